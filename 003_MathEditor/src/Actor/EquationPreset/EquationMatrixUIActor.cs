/*
 * Executes a selection from the matrix gallery combos as a group item under this actor's fixed
 * control id, with groups 0 to 4, then refreshes the object view on success.
 */
using Hnc.Controls.Views;
using Hnc.Controls;
namespace MathEditor.Actor.EquationPreset
{
    class EquationMatrixUIActor : MathEditorSelectEditableActor
    {

        protected override bool OnRun(RunEventArgs args)
        {
            bool bFlag = OnRunGroupItem(args, 54876);
            if (bFlag)
                MathEditorApp.UpdaterManager.Update((uint)FrameWindow.UPDATE_FLAGS.UPDATE_FLAG_UPDATEOBJECT,FrameWindow.UpdatePriority.UP_IMMEDIATE);                   
            return bFlag;
        }

        /// <summary>
        /// For example, combo IDC_Dots with item 3 selected leads to
        /// ExecuteGroupItemSelected(54876, 1, 3, false). Unknown ids return -1 and nothing is
        /// executed.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == "IDC_EmptyMatrices")
                return 0;

            if (id == "IDC_Dots")
                return 1;

            if (id == "IDC_IdentityMatrices")
                return 2;

            if (id == "IDC_MatricesWidthBrackets")
                return 3;

            if (id == "IDC_SparseMatrices")
                return 4;

            return -1;
        }
        
    }
}
