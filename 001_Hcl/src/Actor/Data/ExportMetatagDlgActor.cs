/*
 * Gives the export dialog the manifest id of the sending view's add-in adapter; the sender must be
 * a View and Dlg an ExportMetatagDlg.
 */
using System;
using System.Runtime.InteropServices;
using Hcl.Dialog;
using Hnc.Controls.Model;
using Hnc.Controls;
using Hnc.Controls.Views;

namespace Hcl.Actor.Data
{
    [Guid("8694D414-F26D-4C25-9539-5B360225B8CB")]
    class ExportMetatagDlgActor : HclDlgActor
    {
        protected override void OnSetRunEventArgs(RunEventArgs args)
        {
            (this.Dlg as ExportMetatagDlg).ID = ((Hnc.Controls.Views.View)args.Sender).AddinAdapter.Manifest.Id;
        }
    }
}
