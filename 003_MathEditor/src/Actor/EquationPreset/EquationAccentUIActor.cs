/*
 * Turns a selection in one of the accent gallery combos into a group-item command. The combo's Id
 * picks the group, its selected index picks the item, and both go to the frame with this actor's
 * fixed control id. On success the object view updates at once.
 */
using Hnc.Controls.Views;
using Hnc.Controls;
namespace MathEditor.Actor.EquationPreset
{
    class EquationAccentUIActor : MathEditorSelectEditableActor
    {

        protected override bool OnRun(RunEventArgs args)
        {
            bool bFlag = OnRunGroupItem(args, 54873);
            if (bFlag)
                MathEditorApp.UpdaterManager.Update((uint)FrameWindow.UPDATE_FLAGS.UPDATE_FLAG_UPDATEOBJECT,FrameWindow.UpdatePriority.UP_IMMEDIATE);                   
            return bFlag;
        }

        /// <summary>
        /// Ids not listed here return -1, and OnRunGroupItem then returns false without executing
        /// anything. "IDC_BoxedFormulas" maps to 1 here but to 0 in the operator actor, because
        /// each actor numbers its own groups.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == "IDC_Accent")
                return 0;

            if (id == "IDC_BoxedFormulas")
                return 1;

            if (id == "IDC_OverAndUnderbars")
                return 2;

            if (id == "IDC_CommonAccentObject")
                return 3;

            return -1;
            
        }
        
    }
}
