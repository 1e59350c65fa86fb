/*
 * Declares a PageSetupDlgActor subclass that reuses its page-setup behaviour and adds no members.
 */
using HncActionModule ;
using HncParameterSetModule ;
using HncTableModule ;
using System.IO ;
using Hcl.Dialog;
using Hnc.Office.Dlg;
using Hnc.Controls.Views;
using Hnc.Foundation.Model.Doc;
using HnxDlgLib;

namespace Hcl.Actor.File
{
    class HeaderFooterDlgActor : PageSetupDlgActor
    {
    }
}
