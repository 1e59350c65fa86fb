/*
 * Serves the calculated-field formula dialog. OnInit hooks six dialog callbacks to this actor's
 * methods, which read and change formula fields through the document's pivot manager. Apart from
 * GetFields and NeedsQuotes, each callback first reads a sheet id and a pivot id from the
 * PIVOT_OBJ_INFO subset of the dialog set, so that subset must be present when the dialog calls
 * them. GetFields instead lists source field names from the set that GetDefault fills.
 */
using HclAppModule;
using HncParameterSetModule;

using Hnc.Controls;
using Hnc.Office.Dlg;

using Hcl.Actor.Data;
using Hcl.Dialog;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// <see cref="Hcl.Dialog.PivotFieldFormulaDlg"/> Actor.
    /// </summary>
    internal class PivotFieldFormulaDlgActor : HclDlgActor
    {
        /// <summary>
        /// Item keys inside the PIVOT_OBJ_INFO subset, under which the sheet id and the pivot
        /// object id are read.
        /// </summary>
        private const uint PivotSheetItemId = 16385;
        private const uint PivotObjItemId = 16386;

        protected override bool OnInit(HclCommand command)
        {
            bool res = base.OnInit(command);

            PivotFieldFormulaDlg dlg = Dlg as PivotFieldFormulaDlg;

            // Hooks are attached only after base.OnInit, and the cast assumes Dlg is a
            // PivotFieldFormulaDlg.
            dlg.GetFields += this.GetFields;
            dlg.GetFormulaFields += this.GetFormulaFields;
            dlg.GetFormula += this.GetFormula;
            dlg.NeedsQuotes += this.NeedsQuotes;
            dlg.RecalcPivotTable += this.RecalcPivotTable;
            dlg.SetFormulaField += this.SetFormulaField;

            return res;
        }

        public DataSource GetFields()
        {
            // Field names are listed only when GetDefault fills the dialog set; otherwise the
            // method returns null.
            if (GetDefault(((PivotFieldFormulaDlg)Dlg).Set))
            {
                HncParameterArray array = null;
                array = ((PivotFieldFormulaDlg)Dlg).Set.GetItemArray((uint)HncParameterSetId._PARAM_SETID_PIVOTFIELDLIST);
                if (array != null)
                {
                    DataSource data = new DataSource(HclDlgApp.ControlEngine);
                    int inNum;
                    inNum = array.GetCount();
                    // Each array entry becomes one item, in array order; an empty array yields an
                    // empty DataSource, not null.
                    for (int i = 0; i < inNum; i++)
                    {
                        data.Add(array.GetString(i));
                    }
                    return data;
                }
            }
            return null;
        }

        public string GetFormula(string formulaField)
        {
            CHclPivotMgrProxy pivotMgr = this.DocProxy.GetPivotManager();
            if (pivotMgr != null)
            {
                HncParameterSet set = ((PivotFieldFormulaDlg)Dlg).Set.GetItemSet((uint)HncParameterSetId._PARAM_SETID_PIVOT_OBJ_INFO);
                int nSheetId = set.GetInt(PivotSheetItemId);
                int nPivotId = set.GetInt(PivotObjItemId);
                string formulaString = null;
                // Passes index -1 together with the field name. Null is returned when the manager
                // is missing, when the lookup fails, or when no formula text comes back.
                if (pivotMgr.GetFormulaField(nSheetId, nPivotId, -1, ref formulaField, ref formulaString) && formulaString != null)
                {
                    return formulaString;
                }
            }
            return null;
        }

        public DataSource GetFormulaFields()
        {
            CHclPivotMgrProxy pivotMgr = this.DocProxy.GetPivotManager();
            if (pivotMgr != null)
            {
                HncParameterSet set = ((PivotFieldFormulaDlg)Dlg).Set.GetItemSet((uint)HncParameterSetId._PARAM_SETID_PIVOT_OBJ_INFO);
                int nSheetId = set.GetInt(PivotSheetItemId);
                int nPivotId = set.GetInt(PivotObjItemId);

                CHclPivotObjProxy pivotObj = pivotMgr.GetPivotObj(nSheetId, nPivotId);
                if (pivotObj != null)
                {
                    string formulaField = "";
                    string formulaString = "";
                    DataSource fieldList = new DataSource(HclDlgApp.ControlEngine);
                    int nCount;

                    nCount = pivotObj.GetFieldsCount();
                    // Every field index from 0 to GetFieldsCount()-1 is probed, and only those for
                    // which GetFormulaField succeeds add a name. Example: with 5 fields where
                    // indexes 3 and 4 succeed, the list holds two names.
                    for (int i = 0; i < nCount; i++)
                    {
                        if (pivotMgr.GetFormulaField(nSheetId, nPivotId, i, ref formulaField, ref formulaString))
                        {
                            fieldList.Add(formulaField);
                        }
                    }
                    return fieldList;
                }
            }
            return null;
        }

        public bool SetFormulaField(string fieldName, string formulaString, bool isDelete)
        {
            CHclPivotMgrProxy pivotMgr = this.DocProxy.GetPivotManager();
            if (pivotMgr != null)
            {
                HncParameterSet set = ((PivotFieldFormulaDlg)Dlg).Set.GetItemSet((uint)HncParameterSetId._PARAM_SETID_PIVOT_OBJ_INFO);
                int nSheetId = set.GetInt(PivotSheetItemId);
                int nPivotId = set.GetInt(PivotObjItemId);
                // isDelete is passed straight through; false is returned when no pivot manager
                // exists.
                return pivotMgr.SetFormulaField(nSheetId, nPivotId, fieldName, formulaString, isDelete);
            }
            return false;
        }

        public bool NeedsQuotes(string sInput)
        {
            // Asks the document, with the second argument fixed to false.
            return this.DocProxy.NeedsQuotes(sInput, false);
        }

        public bool RecalcPivotTable()
        {
            CHclPivotMgrProxy pivotMgr = this.DocProxy.GetPivotManager();
            if (pivotMgr != null)
            {
                HncParameterSet set = ((PivotFieldFormulaDlg)Dlg).Set.GetItemSet((uint)HncParameterSetId._PARAM_SETID_PIVOT_OBJ_INFO);
                int nSheetId = set.GetInt(PivotSheetItemId);
                int nPivotId = set.GetInt(PivotObjItemId);
                // Recalculates the pivot identified in the dialog set, with the third argument
                // fixed to true.
                return pivotMgr.RecalcPivotTable(nSheetId, nPivotId, true);
            }
            return false;
        }
    }
}
