/*
 * Fills the field settings dialog for the field index passed to SetSelectedFIeld before Run,
 * reading that field from the selected pivot table.
 */
using HclAppModule;
using HncParameterSetModule;

using Hnc.Controls.Views;
using Hnc.Controls.Dialogs;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

using Hcl.Actor.Data;
using Hcl.Dialog;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// PivotTableWSFieldSetting Dialog 계약 
    /// </summary>
    internal class PivotTableWSFieldSettingDlgActor : PivotFieldSettingDlgActor
    {
        #region Override

        public int m_field;
        public int m_dataIdx;

        protected override bool OnGetDefault(HncParameterSet set)
        {
            CHclPivotLayoutMgrProxy pivotlayoutMgr = DocProxy.GetPivotLayoutManager();
            CHclPivotObjProxy pivotobj = pivotlayoutMgr.GetSelectedPivotObj();
            bool bRes = false;

            if (pivotobj != null)
            {
                string name = null, fName = null;
                int idx = 0;
                // The two calls differ only in the last flag. The first result goes into the
                // summary item and the second into the name item, and only the second call's
                // success counts.
                bRes = pivotobj.GetFieldInfo(m_field, ref fName, ref idx, false, false);
                bRes = pivotobj.GetFieldInfo(m_field, ref name, ref idx, false, true);

                if (bRes && name != null && fName != null)
                {
                    // Field type 1 is nonzero, so if it comes back unchanged, the base
                    // OnDlgSetToEngineSet writes back only the field type.
                    set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOTLAYOUT_FIELDTYPE, HncParameterType.Int, 1);
                    set.SetString((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY, fName);
                    set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY_IDX, HncParameterType.Int, idx);
                    set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY_DATA_IDX, HncParameterType.Int, m_field);
                    set.SetString((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_NAME, name);                    
                }

                // The sheet and object ids are written whenever a pivot is selected, even if the
                // lookup failed; the method still returns that lookup's result.
                int sheetId = DocProxy.GetActiveSheet();
                set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_SHEETID, HncParameterType.Int, sheetId);
                set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_OBJ_ID, HncParameterType.Int, pivotobj.GetPivotObjID());
            }
            return bRes;
        }

        #endregion Override

        public void SetSelectedFIeld(int field, int dataIdx)
        {
            m_field = field; m_dataIdx = dataIdx;

            return;
        }
    }
}
