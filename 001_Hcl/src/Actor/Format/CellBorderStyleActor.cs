/*
 * Declares a cell border style actor that adds nothing beyond HclParamActor.
 */
using parser;
using Hcl.Widgets;
using Hnc.Office.Dlg;
using Hcl.Define;

namespace Hcl.Actor.Format
{
    class CellBorderStyleActor : HclParamActor
    {
    }
}
