/*
 * Runs the default equation gallery selection through OnRunGroupItem. This class has no
 * OnGetGroupIndex override, so the base maps every combo id to group 0 and only the selected item
 * index varies.
 */
using Hnc.Controls.Views;
using Hnc.Controls;
namespace MathEditor.Actor.EquationPreset
{
    class EquationDefaultUIActor : MathEditorSelectEditableActor
    {

        protected override bool OnRun(RunEventArgs args)
        {
            bool bFlag = OnRunGroupItem(args, 54864);
            if (bFlag)
                MathEditorApp.UpdaterManager.Update((uint)FrameWindow.UPDATE_FLAGS.UPDATE_FLAG_UPDATEOBJECT,FrameWindow.UpdatePriority.UP_IMMEDIATE);                   
            return bFlag;
        }
    }
}
