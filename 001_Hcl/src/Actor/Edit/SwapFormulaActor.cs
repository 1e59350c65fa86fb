/*
 * Gives the command the application's IDS_Swap string as its undo/redo name, then returns whatever
 * HclParamActor's OnInit returns.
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
    [Guid("a972633d-0f88-11e3-b4a4-d017c2aa6c69")]
    class SwapFormulaActor : HclParamActor
    {
        protected override bool OnInit(HclCommand command)
        {
            string str = command.Engine.StringManager.GetFormatString("IDS_Swap", ContainerType.Application);
            // Skipped for a null or empty string, leaving the prior label.
            if (string.IsNullOrEmpty(str) == false)
            {
                command.UndoRedo = str;
            }
            return base.OnInit(command);
        }
    }
}
