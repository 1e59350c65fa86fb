/*
 * Moves the current pivot field into the data area. OnModify returns 1 and leaves the set alone,
 * and OnExecute makes one layout change on the selected pivot table and then refreshes the
 * document view.
 */
using HclAppModule;
using HncParameterSetModule;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hcl.Dialog;

namespace Hcl.Actor.Data
{
    internal class PivotMoveDataActor : HclParamActor
    {
        #region Overrides
        protected override int OnModify(HncParameterSet set)
        {
            return 1;
        }


        protected override bool OnExecute(HncParameterSet set)
        {
            CHclPivotLayoutMgrProxy layoutMgr = DocProxy.GetPivotLayoutManager();
            CHclPivotObjProxy pivotObj = layoutMgr.GetSelectedPivotObj();
            if (pivotObj != null)
            {
                int nSrcPos = -1;
                int nSrcId = -1;
                int nDstPos = -1;
                int nDstId = -1;

                // Destination position and id come back first, then source position and id.
                layoutMgr.GetCurrentItemInfo(ref nDstPos, ref nDstId, ref nSrcPos, ref nSrcId);

                layoutMgr.Start((uint)TdChanges.TD_PIVOT_FIELD_FIELD);
                layoutMgr.SetSrcPivotField(nSrcPos, nSrcId, -1, nDstPos);
                // The target area is TD_DATA; the other positions are passed as -1.
                layoutMgr.SetDstPivotField(-1, (int)TD_AREA.TD_DATA, -1);
                // End receives true only when the field list is not in delayed-update mode.
                layoutMgr.End(pivotObj.GetPivotFieldList().IsDelayedUpdateMode() == false);
            }

            // The refresh happens even without a selected pivot; the result is always true.
            HclDlgApp.UpdaterManager.Update((uint)UIComponents.kDocument, FrameWindow.UpdatePriority.Max);

            return true;
        }
        #endregion Overrides
    }
}
