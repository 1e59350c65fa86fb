/*
 * Maps the five function gallery combos to group indexes 0 to 4 and executes the selected item
 * under this actor's fixed control id, refreshing the object view on success.
 */
using Hnc.Controls.Views;
using Hnc.Controls;
namespace MathEditor.Actor.EquationPreset
{
    class EquationFunctionUIActor : MathEditorSelectEditableActor
    {

        protected override bool OnRun(RunEventArgs args)
        {
            bool bFlag = OnRunGroupItem(args, 54872);
            if (bFlag)
                MathEditorApp.UpdaterManager.Update((uint)FrameWindow.UPDATE_FLAGS.UPDATE_FLAG_UPDATEOBJECT,FrameWindow.UpdatePriority.UP_IMMEDIATE);                   
            return bFlag;
        }

        /// <summary>
        /// For example, IDC_InverseHyperbolicFunc gives group 3. "IDC_CommonFunc" is group 4 here
        /// but group 1 in the limit-and-log actor, so the same id means different groups per actor.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == "IDC_TrigFunc")
                return 0;

            if (id == "IDC_InverseFunc")
                return 1;

            if (id == "IDC_HyperbolicFunc")
                return 2;

            if (id == "IDC_InverseHyperbolicFunc")
                return 3;
            
            if (id == "IDC_CommonFunc")
                return 4;

            return -1;
            
        }
        
    }
}
