/*
 * Opens one of two dialogs on behalf of a parameter action. OnModify checks whether the current
 * range lies in pivot table data, creates a dialog actor for the matching command, initializes it,
 * lets it modify the given set and then disposes it.
 */
using Hnc.ActionManager;

using HncParameterSetModule;
using System.Runtime.InteropServices;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// Actor class that makes PivotField Setting dialog("PIVOT_FIELD_SETTING") is called.
    /// </summary>
    [ComVisible(false)]
    class PivotFieldSettingCmdDlgActor : HclParamActor
    {
        protected override int OnModify(HncParameterSet set)
        {
            int result = 0;

            HclCommand cmd = null;
            HclDlgActor actor = null;

            // True selects the "PivotDataFieldSettingDlg" command and false the
            // "PivotFieldSettingDlg" command.
            bool isInDataPivot = DocProxy.IsRangeInPivotTableData();
            if (isInDataPivot)
            {
                cmd = HclDlgApp.CommandManager.GetCommand("PivotDataFieldSettingDlg") as HclCommand;
                actor = HclDlgApp.ActorManager.Create(cmd.Name, Marker) as HclDlgActor;
            }
            else
            {
                cmd = HclDlgApp.CommandManager.GetCommand("PivotFieldSettingDlg") as HclCommand;
                actor = HclDlgApp.ActorManager.Create(cmd.Name, Marker) as HclDlgActor;
            }

            // The result stays 0 when no actor is created or Init fails, and the actor is disposed
            // even when Init fails.
            if (actor != null)
            {
                if (actor.Init(cmd))
                {
                    result = actor.Modify(set);
                }
                actor.Dispose();
                actor = null;
            }

            return result;
        }
    }
}
