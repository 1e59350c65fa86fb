/*
 * Passes the dialog the manifest id of the sending view's add-in adapter; the sender must be a
 * View and Dlg an AddInRangePickableDlg.
 */
using System;
using System.Runtime.InteropServices;
using Hcl.Dialog;
using Hnc.Controls.Model;
using Hnc.Controls;
using Hnc.Controls.Views;

namespace Hcl.Actor.Data
{
    [Guid("BB615A5F-AF6E-4536-AF57-B193D62B009A")]
    class AddInRangePickableDlgActor : HclDlgActor
    {
        protected override void OnSetRunEventArgs(RunEventArgs args)
        {
            (this.Dlg as AddInRangePickableDlg).ID = ((Hnc.Controls.Views.View)args.Sender).AddinAdapter.Manifest.Id;
        }
    }
}
