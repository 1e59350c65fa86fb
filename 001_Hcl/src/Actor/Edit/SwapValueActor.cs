/*
 * Before base initialisation, names the command's undo/redo step with IDS_Swap looked up for the
 * Application container.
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
    [Guid("860c8639-367f-4069-95be-7eb79588361d")]
    class SwapValueActor : HclParamActor
    {
        protected override bool OnInit(HclCommand command)
        {
            string str = command.Engine.StringManager.GetFormatString("IDS_Swap", ContainerType.Application);
            if (string.IsNullOrEmpty(str) == false)
            {
                command.UndoRedo = str;
            }
            // The label step never fails init; the returned value is always the base result.
            return base.OnInit(command);
        }
    }
}
