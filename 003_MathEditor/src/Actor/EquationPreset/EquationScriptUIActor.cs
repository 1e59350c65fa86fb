/*
 * Executes a selection from the subscript and superscript gallery combos as a group item under
 * this actor's fixed control id, refreshing the object view on success.
 */
using Hnc.Controls.Views;
using Hnc.Controls;
namespace MathEditor.Actor.EquationPreset
{
    class EquationScriptUIActor : MathEditorSelectEditableActor
    {

        protected override bool OnRun(RunEventArgs args)
        {
            bool bFlag = OnRunGroupItem(args, 54867);
            if (bFlag)
                MathEditorApp.UpdaterManager.Update((uint)FrameWindow.UPDATE_FLAGS.UPDATE_FLAG_UPDATEOBJECT,FrameWindow.UpdatePriority.UP_IMMEDIATE);                   
            return bFlag;
        }

        /// <summary>
        /// The plain gallery is group 0 and the common one is group 1. Other ids return -1, which
        /// makes OnRunGroupItem return false.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == "IDC_SubAndSuperscripts")
                return 0;
            
            if (id == "IDC_CommonSubAndSuperscripts")
                return 1;
            
            return -1;
        }
        
    }
}
