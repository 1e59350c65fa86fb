/*
 * Sets the undo/redo caption for a swap command from the localized "IDS_Swap" string, then defers
 * all remaining initialization to HclParamActor.
 */
using parser;
using Hcl.Widgets;
using Hcl.Define;

namespace Hcl.Actor.Edit
{
    class SwapActor : HclParamActor
    {
        protected override bool OnInit(HclCommand command)
        {
            string undoredo = command.Engine.StringManager.GetFormatString("IDS_Swap", Hnc.Controls.ContainerType.Document);
            if (!string.IsNullOrEmpty(undoredo))
            {
                command.UndoRedo = undoredo;
            }

            return base.OnInit(command);
        }
    }
}
