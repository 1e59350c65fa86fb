/*
 * Labels the command's undo/redo entry with the application IDS_Swap string, then defers to
 * HclParamActor's initialisation.
 */
using System;
using System.Runtime.InteropServices;
using Hcl.Dialog;
using Hnc.Controls;
using Hnc.Controls.Model;

namespace Hcl.Actor.Edit
{
    [Guid("36C4C2BD-F368-419b-B1AE-AD962DE3A097")]
    class SwapExceptBorderActor : HclParamActor
    {
        protected override bool OnInit(HclCommand command)
        {
            string str = command.Engine.StringManager.GetFormatString("IDS_Swap", ContainerType.Application);
            // A null or empty lookup leaves the existing label untouched.
            if (string.IsNullOrEmpty(str) == false)
            {
                command.UndoRedo = str;
            }
            return base.OnInit(command);
        }
    }
}
