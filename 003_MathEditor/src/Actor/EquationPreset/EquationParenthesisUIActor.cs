/*
 * Executes a selection from the bracket gallery combos as a group item under this actor's fixed
 * control id, with groups 0 to 4, and refreshes the object view on success.
 */
using Hnc.Controls.Views;
using Hnc.Controls;
namespace MathEditor.Actor.EquationPreset
{
    class EquationParenthesisUIActor : MathEditorSelectEditableActor
    {

        protected override bool OnRun(RunEventArgs args)
        {
            bool bFlag = OnRunGroupItem(args, 54871);
            if (bFlag)
                MathEditorApp.UpdaterManager.Update((uint)FrameWindow.UPDATE_FLAGS.UPDATE_FLAG_UPDATEOBJECT,FrameWindow.UpdatePriority.UP_IMMEDIATE);                   
            return bFlag;
        }

        /// <summary>
        /// For example, IDC_CasesAndStacks with item 0 selected becomes group 3, item 0. An id
        /// outside these five returns -1 and the selection is ignored.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == "IDC_Bracket")
                return 0;

            if (id == "IDC_BracketsWithSeparators")
                return 1;

            if (id == "IDC_SingleBracket")
                return 2;

            if (id == "IDC_CasesAndStacks")
                return 3;

            if (id == "IDC_CommonBrackets")
                return 4;

            return -1;
            
        }
        
    }
}
