/*
 * When run, shows the left-to-right icon on the toolbar button and stores LEFT_TO_RIGHT as the
 * application's text direction property.
 */
using Hnc.Framework;
using Hnc.Controls;
using Hcl.Dialog;


namespace Hcl.Actor.Format
{
    /// <summary>
    /// 왼쪽에서 오른쪽으로
    /// </summary>
    class TextLeftToRightActor : TextDirectionButtonActor
    {
         /// <summary>
         /// Sender must be a View with a Button parent, or the cast or Image assignment throws.
         /// </summary>
         protected override void OnSetRunEventArgs(RunEventArgs args)
        {
            (((Hnc.Controls.Views.View)args.Sender).Parent as Hnc.Controls.Widgets.Button).Image = HclDlgApp.ImageManager.GetImage("sm_textlefttoright.png");

            HclDlgApp.Instance.AppProperty.SetProperty((uint)EngineProperty.TextDirection, LEFT_TO_RIGHT);
        }
    }
}
