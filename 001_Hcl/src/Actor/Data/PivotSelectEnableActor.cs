/*
 * Writes a sending Button's check state, inverted, into application property 150; other senders
 * are ignored.
 */
using Hcl.Dialog;
using Hnc.Controls.Model;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hcl.Actor.Data
{
    class PivotSelectEnableActor : HclParamActor
    {
        protected override void OnSetRunEventArgs(RunEventArgs args)
        {
            var btn = args.Sender as Button;
            if (btn != null)
            {
                // Null counts as unchecked, so an indeterminate button also gives true.
                bool bEnable = btn.IsChecked != true;

                HclDlgApp.Instance.AppProperty.SetProperty(150u, bEnable);
            }
        }
    }
}
