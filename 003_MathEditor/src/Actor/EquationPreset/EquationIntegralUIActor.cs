/*
 * Executes a selection from the integral gallery combos as a group item under this actor's fixed
 * control id, with groups 0 to 2, and refreshes the object view on success.
 */
using Hnc.Controls.Views;
using Hnc.Controls;
namespace MathEditor.Actor.EquationPreset
{
    class EquationIntegralUIActor : MathEditorSelectEditableActor
    {

        protected override bool OnRun(RunEventArgs args)
        {
            bool bFlag = OnRunGroupItem(args, 54869);
            if (bFlag)
                MathEditorApp.UpdaterManager.Update((uint)FrameWindow.UPDATE_FLAGS.UPDATE_FLAG_UPDATEOBJECT,FrameWindow.UpdatePriority.UP_IMMEDIATE);                   
            return bFlag;
        }

        /// <summary>
        /// Each id matches exactly, so a combo with another id gives -1 and its selection is not
        /// executed.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == "IDC_Integral")
                return 0;

            if (id == "IDC_ContourIntegral")
                return 1;

            if (id == "IDC_Differential")
                return 2;

            return -1;
        }
        
    }
}
