/*
 * When run, shows the right-to-left icon on the toolbar button and stores RIGHT_TO_LEFT as the
 * application's text direction property.
 */
using Hnc.Framework;
using Hnc.Controls;
using Hcl.Dialog;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 오른쪽에서 왼쪽으로
    /// </summary>
    class TextRightToLeftActor : TextDirectionButtonActor
    {
        /// <summary>
        /// Sender must be a View with a Button parent, or the cast or Image assignment throws.
        /// </summary>
        protected override void OnSetRunEventArgs(RunEventArgs args)
        {
            (((Hnc.Controls.Views.View)args.Sender).Parent as Hnc.Controls.Widgets.Button).Image = HclDlgApp.ImageManager.GetImage("sm_textrighttoleft.png");

            HclDlgApp.Instance.AppProperty.SetProperty((uint)EngineProperty.TextDirection, RIGHT_TO_LEFT);
        }
    }
}
