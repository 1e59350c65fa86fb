/*
 * Executes a selection from the symbol gallery combos as a group item under this actor's fixed
 * control id, then refreshes the object view immediately if it succeeded.
 */
using Hnc.Controls.Views;
using Hnc.Controls;
namespace MathEditor.Actor.EquationPreset
{
    class EquationSymbolUIActor : MathEditorSelectEditableActor
    {

        protected override bool OnRun(RunEventArgs args)
        {
            bool bFlag = OnRunGroupItem(args, 54865);
            if (bFlag)
                MathEditorApp.UpdaterManager.Update((uint)FrameWindow.UPDATE_FLAGS.UPDATE_FLAG_UPDATEOBJECT,FrameWindow.UpdatePriority.UP_IMMEDIATE);                   
            return bFlag;
        }

        /// <summary>
        /// Eight combos map to groups 0 to 7 in the order tested. For example, IDC_Arrows with item
        /// 10 selected gives group 4, item 10. Ids must match exactly as written, or -1 stops
        /// execution.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == "IDC_BasicMath")
                return 0;
            if (id == "IDC_GreekLetters")
                return 1;
            if (id == "IDC_LetterLikeSymbols")
                return 2;
            if (id == "IDC_Operator")
                return 3;
            if (id == "IDC_Arrows")
                return 4;
            if (id == "IDC_NagatedRelations")
                return 5;
            if (id == "IDC_Script")
                return 6;
            if (id == "IDC_Geometry")
                return 7;
            return -1;
        }
        
    }
}
