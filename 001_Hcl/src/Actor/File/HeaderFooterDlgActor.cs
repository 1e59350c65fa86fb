using TalretecActionModule ;
using TalretecParameterSetModule ;
using TalretecTableModule ;
using System.IO ;
using Hcl.Dialog;
using Talretec.Office.Dlg;
using Talretec.Controls.Views;
using Talretec.Foundation.Model.Doc;
using HnxDlgLib;

namespace Hcl.Actor.File
{
    /// <summary>
    /// Reuses the page setup actor unchanged for the header and footer dialog.
    /// </summary>
    class HeaderFooterDlgActor : PageSetupDlgActor
    {
    }
}
