/*
 * Executes a selection from the operator structure gallery combos as a group item under this
 * actor's fixed control id, refreshing the object view when the frame reports success.
 */
using Hnc.Controls.Views;
using Hnc.Controls;
namespace MathEditor.Actor.EquationPreset
{
    class EquationOperatorUIActor : MathEditorSelectEditableActor
    {

        protected override bool OnRun(RunEventArgs args)
        {
            bool bFlag = OnRunGroupItem(args, 54875);
            if (bFlag)
                MathEditorApp.UpdaterManager.Update((uint)FrameWindow.UPDATE_FLAGS.UPDATE_FLAG_UPDATEOBJECT,FrameWindow.UpdatePriority.UP_IMMEDIATE);                   
            return bFlag;
        }

        /// <summary>
        /// "IDC_BoxedFormulas" is group 0 here, while the accent actor maps it to 1. An unknown id
        /// returns -1, which stops execution.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == "IDC_BoxedFormulas")
                return 0;

            if (id == "IDC_OperatorStructures")
                return 1;

            if (id == "IDC_CommonOperatorStructures")
                return 2;

            return -1;
            
        }
        
    }
}
