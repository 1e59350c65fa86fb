/*
 * Fills the data-field settings dialog for the data field chosen in a field list. SetSelectedFIeld
 * must be called before Run, so that OnGetDefault reads the right data field from the selected
 * pivot table. OnGetDefault then writes that field's name, summary, number format and location
 * into the set.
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
    /// PivotTableWSDataFieldSetting Dialog 계약
    /// </summary>
    internal class PivotTableWSDataFieldSettingDlgActor : PivotDataFieldSettingDlgActor
    {
        #region Override

        /// <summary>
        /// Set only by SetSelectedFIeld. m_dataIdx picks the data field, and m_field is stored as
        /// the summary data index.
        /// </summary>
        public int m_field;
        public int m_dataIdx;

        protected override bool OnGetDefault(HncParameterSet set)
        {
            CHclPivotLayoutMgrProxy pivotlayoutMgr = DocProxy.GetPivotLayoutManager();
            CHclPivotObjProxy pivotobj = pivotlayoutMgr.GetSelectedPivotObj();

            if (pivotobj == null) return false;

            string sName = null;
            string sSummaryOpt = null;
            int nSummaryIdx = 0;
            int formatIdx = 0;
            bool bNoCalc = false;
            // The defaults fail when no pivot is selected or when the data-field lookup returns
            // false.
            if (!pivotobj.GetDataFieldInfo(m_dataIdx, ref sName, ref sSummaryOpt, ref nSummaryIdx, ref formatIdx, ref bNoCalc))
                return false;

            // The name and summary items, together with field type 0, are written only when both
            // strings came back non-null.
            if (sName != null && sSummaryOpt != null)
            {                
                set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOTLAYOUT_FIELDTYPE, HncParameterType.Int, 0);
                set.SetString((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY, sSummaryOpt);
                set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY_IDX, HncParameterType.Int, nSummaryIdx);
                set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY_DATA_IDX, HncParameterType.Int, m_field);
                set.SetString((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_NAME, sName);
            }
            
            string sNumFmt = "";
            // The number-format text is always written, because the base class opens its
            // cell-format dialog only when that item exists.
            DocProxy.GetValueFormat(formatIdx, ref sNumFmt);
            set.SetString((uint)HncParameterSetId._PARAM_SETID_PIVOTFIELDSETTING_NUMBERFORMAT, sNumFmt);

            set.SetUInt((uint)HncParameterSetId._PARAM_SETID_PIVOTFIELDSETTING_FIELDINDEX, HncParameterType.UnsignedInt, m_dataIdx);

            // The sheet id is taken from the active sheet, not from the pivot object.
            int sheetId = DocProxy.GetActiveSheet();
            set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_SHEETID, HncParameterType.Int, sheetId);
            set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_OBJ_ID, HncParameterType.Int, pivotobj.GetPivotObjID());

            return true;
        }

        #endregion Override

        public void SetSelectedFIeld(int field, int dataIdx)
        {
            m_field = field; m_dataIdx = dataIdx;

            return;
        }
    }
}
