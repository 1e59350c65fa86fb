/*
 * Gives the scenario dialog three callbacks into the document proxy, attached after base
 * initialisation: showing a scenario by index, checking object-level sheet protection, and
 * validating range text.
 */
using System;
using Hnc.Controls;
using HclAppModule;
using HncWorksheetInterface;
using Hcl.Dialog;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// 情景对话框
    /// </summary>
    internal class DataScenarioDlgActor : HclDlgActor
    {
        protected override bool OnInit(HclCommand command)
        {
            bool actCmdBase = base.OnInit(command);
            (this.Dlg as DataScenarioDlg).DisplayScenario += new Func<int, bool>(this.DisplayScenario);
            (this.Dlg as DataScenarioDlg).GetEnableScenarioSheetProtection += new Func<bool>(this.GetEnableScenarioSheetProtection);
            (this.Dlg as DataScenarioDlg).IsValidRanges += new Func<string, bool>(this.IsValidRanges);
            return actCmdBase;
        }

        public bool DisplayScenario(int index)
        {
            // Passes the localized locked-cell error message to the proxy along with the scenario
            // index and returns the proxy's result.
            bool res = this.DocProxy.ScenarioDisplay(
                index,
                HclDlgApp.StringManager.GetString("SSERROR_LOCKED_CELLS_CANNOT_BE_MODIFIED", false));

            return res;
        }

        public bool GetEnableScenarioSheetProtection()
        {
            return this.DocProxy.GetEnableSheetProtection(
                 (int)HULE_SheetProtectionValueType.HNCWORKSHEETINTERFACE_SHEET_PROTECTION_OBJECT);
        }

        public bool IsValidRanges(string ranges)
        {
            // Same proxy range check as the analysis dialog, except that the first flag is set.
            return this.DocProxy.IsValidRanges(ranges, true, false, false, false);
        }
    }
}
