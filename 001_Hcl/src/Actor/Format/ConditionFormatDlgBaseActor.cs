/*
 * Supplies conditional-format dialog behaviour. The current action id is stored in engine item
 * 16385. On execute, the set is first passed to DocProxy.InsertNewCondition, then the action runs,
 * then a normal-priority conditional-format refresh of the sheet cells is requested. The action's
 * result is returned.
 */
using System;
using HncParameterSetModule;
using HncSheetLib;
using Hnc.Office.Dlg;
using Hnc.Controls.Views;
using Hnc.Controls;

using HncActionModule ;
using Hcl.Foundation.CellAddr;

namespace Hcl.Actor.Format
{
    class ConditionFormatDlgBaseActor : HclDlgActor
    {
        protected override void OnUpdateEngineSet(HncParameterSetModule.HncParameterSet engineSet)
        {
            engineSet.SetInt(16385, 5, this.ActionId);
        }

        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            DocProxy.InsertNewCondition(set);
            bool bResult = this.Action.Execute(set);
            // The refresh is requested whether the action succeeded or failed.
            HclDlgApp.UpdaterManager.Update(UpdatingType.SHEET_CELLS_CONDITIONFORMAT_UPDATE, FrameWindow.UpdatePriority.ACTION_PRIORITY_NORMAL);
            return bResult;
        }
    }
}
