/*
 * Sets the command's undo/redo text to the application-level IDS_Swap format string when one
 * exists, then returns the base initialisation result, exactly as the other swap actors do.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using Hcl.Dialog;
using Hnc.Controls.Model;
using Hnc.Controls;
using Hnc.Controls.Widgets;


namespace Hcl.Actor.Edit
{
    [Guid("e6364d19-d17d-434b-8e6d-af3e3c98c75d")]
    class SwapFormatActor : HclParamActor
    {
        protected override bool OnInit(HclCommand command)
        {
            string str = command.Engine.StringManager.GetFormatString("IDS_Swap", ContainerType.Application);
            if (string.IsNullOrEmpty(str) == false)
            {
                command.UndoRedo = str;
            }
            return base.OnInit(command);
        }
    }
}
