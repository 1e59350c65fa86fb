/*
 * Declares a page layout view actor with no members beyond HclParamActor.
 */
using parser;
using Hcl.Define;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hcl.Actor.View
{
    class PageLayoutViewActor : HclParamActor
    {
    }
}
