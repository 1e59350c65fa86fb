/*
 * When run, swaps the toolbar button's image to the text-context icon and stores TEXT_CONTEXT as
 * the text direction property.
 */
using Hnc.Framework;
using Hnc.Controls;
using Hcl.Dialog;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 글 맥락에 따라
    /// </summary>
    class TextContextActor : TextDirectionButtonActor
    {
        /// <summary>
        /// Sender must be a View whose Parent is a Button, or the cast or assignment throws.
        /// </summary>
        protected override void OnSetRunEventArgs(RunEventArgs args)
        {
            (((Hnc.Controls.Views.View)args.Sender).Parent as Hnc.Controls.Widgets.Button).Image = HclDlgApp.ImageManager.GetImage("sm_textcontext.png");
            HclDlgApp.Instance.AppProperty.SetProperty((uint)EngineProperty.TextDirection, TEXT_CONTEXT);
        }
    }
}
