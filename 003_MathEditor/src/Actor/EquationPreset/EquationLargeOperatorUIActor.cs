/*
 * Executes a selection from the large operator gallery combos as a group item under this actor's
 * fixed control id, with groups 0 to 4, and refreshes the object view immediately on success.
 */
using Hnc.Controls.Views;
using Hnc.Controls;
namespace MathEditor.Actor.EquationPreset
{
    class EquationLargeOperatorUIActor : MathEditorSelectEditableActor
    {

        protected override bool OnRun(RunEventArgs args)
        {
            bool bFlag = OnRunGroupItem(args, 54870);
            if (bFlag)
                MathEditorApp.UpdaterManager.Update((uint)FrameWindow.UPDATE_FLAGS.UPDATE_FLAG_UPDATEOBJECT,FrameWindow.UpdatePriority.UP_IMMEDIATE);                   
            return bFlag;
        }

        /// <summary>
        /// For example, IDC_UnionsAndIntersections with item 5 selected becomes group 2, item 5. An
        /// unmatched id returns -1 and OnRunGroupItem reports false.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == "IDC_Summation")
                return 0;

            if (id == "IDC_ProductsAndCoProducts")
                return 1;

            if (id == "IDC_UnionsAndIntersections")
                return 2;

            if (id == "IDC_OtherLargeOperators")
                return 3;

            if (id == "IDC_CommonLargeOperators")
                return 4;

            return -1;
        }
        
    }
}
