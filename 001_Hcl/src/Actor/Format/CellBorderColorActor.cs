/*
 * Declares a cell border color actor relying entirely on inherited HclParamActor behavior.
 */
using Hcl.Widgets;
using Hnc.Office.Dlg;
using parser;
using Hcl.Define;

namespace Hcl.Actor.Format
{
    class CellBorderColorActor : HclParamActor
    {
    }
}
