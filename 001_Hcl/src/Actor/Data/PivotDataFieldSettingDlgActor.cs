/*
 * Drives the data-field settings dialog: it maps the field name, summary text and summary index
 * between the dialog and engine sets, and lets the dialog open a nested cell-format dialog to edit
 * the field's number format. OnInit subscribes DataFieldCellFormat to the dialog's event and
 * Dispose removes it, so the handler is live only between those two calls. The nested dialog reads
 * the number format from EngineSet and pulls a lazily created CellFormatValue through a callback.
 * When the user confirms, it writes the chosen code back into EngineSet.
 */
using System;

using HncParameterSetModule;

using Hnc.Controls;
using Hnc.Controls.Dialogs;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

using Hcl.Actor.CellFormat;
using Hcl.Actor.Data;
using Hcl.Dialog;
using Hcl.Widgets;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// <see cref="Hcl.Dialog.PivotDataFieldSettingDlg"/> Actor.
    /// </summary>
    internal class PivotDataFieldSettingDlgActor : HclDlgActor
    {
        /// <summary>
        /// Created on the first cell-format request and reused after that; this actor owns it and
        /// disposes it in Dispose.
        /// </summary>
        ShowCellFormatDlgActor.CellFormatValue formatValue;
        private bool disposed;

        #region Overrides
        protected override void Dispose(bool disposing)
        {
            // The flag turns a second Dispose call into a no-op, so the event is not removed twice
            // and base.Dispose runs only once.
            if (disposed)
                return;

            if (disposing)
            {
                UnregisterEvent();

                if (formatValue != null)
                {
                    formatValue.Dispose();
                    formatValue = null;
                }
            }

            base.Dispose(disposing);
            disposed = true;
        }

        protected void UnregisterEvent()
        {
            PivotDataFieldSettingDlg dlg = Dlg as PivotDataFieldSettingDlg;

            dlg.DataFieldCellFormat -= DataFieldCellFormat;
        }

        protected override bool OnInit(HclCommand command)
        {
            // Base initialization runs first; the cast below assumes Dlg is a
            // PivotDataFieldSettingDlg by then.
            bool res = base.OnInit(command);

            PivotDataFieldSettingDlg dlg = Dlg as PivotDataFieldSettingDlg;

            dlg.DataFieldCellFormat += DataFieldCellFormat;

            return res;
        }
        /// <summary>
        /// Param Set Converter를 구한다.
        /// </summary>
        /// <returns>Dialog와 연결된 Converter </returns>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            // Dialog slots 0, 1 and 2 map in both directions to the field name, the summary text
            // and the summary index.
            converter.Add(0, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_NAME, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);

            converter.Add(1, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(2, HncParameterType.UnsignedInt, (uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY_IDX, HncParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        protected override void OnDlgSetSettingCompleted(ref HncParameterSet engineSet)
        {
        }

        protected override void OnDlgSetToEngineSet(ref HncParameterSet engineSet, HncParameterSet dlgSet)
        {
            // Copies the same three slots by hand rather than through the converter.
            engineSet.SetString((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_NAME, dlgSet.GetString(0));
            engineSet.SetString((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY, dlgSet.GetString(1));
            engineSet.SetUInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY_IDX, HncParameterType.UnsignedInt, dlgSet.GetUInt(2));
        }
        #endregion Overrides

        #region Methods
        public ShowCellFormatDlgActor.CellFormatValue ShowCellFormatDlgActor_getCellFormatValue()
        {
            return this.formatValue;
        }

        bool DataFieldCellFormat()
        {
            string szVal = "";

            // Without a number-format item in EngineSet there is nothing to edit, so no dialog
            // opens and false is returned.
            if (EngineSet.ItemExist((uint)HncParameterSetId._PARAM_SETID_PIVOTFIELDSETTING_NUMBERFORMAT) == false)
                return false;

            if (formatValue == null)
                formatValue = new ShowCellFormatDlgActor.CellFormatValue(DocProxy);

            szVal = EngineSet.GetString((uint)HncParameterSetId._PARAM_SETID_PIVOTFIELDSETTING_NUMBERFORMAT);

            #region Show CellFormatDlg

            var dlg = new CellFormatDlg(HclDlgApp.ControlEngine, Marker);

            // The cell-format dialog fetches formatValue through this callback. Unhooking it below
            // with a newly built delegate works because delegates compare equal by target and
            // method.
            dlg.ValueFormat += new Func<ShowCellFormatDlgActor.CellFormatValue>(ShowCellFormatDlgActor_getCellFormatValue);

            // The set id combines two ids with bitwise OR, and the current number code is
            // preloaded as the user number code.
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet((uint)HncParameterSetId._PARAM_SETID_MULTIPLE
            | (uint)HncParameterSetId._PARAM_SETID_CELLFORMAT_LIST);
            set.SetString((uint)HncParameterSetId._PARAM_SETID_CELLFORMAT_USERNUMBERCODE, szVal);

            dlg.Set = set;

            bool? dlgRes = dlg.ShowDialog();
            // The code is written back only when ShowDialog returns true and the set's result item
            // equals Dialog.OK; otherwise EngineSet keeps its old format.
            if (dlgRes == true &&
                dlg.Set.GetInt((uint)HncParameterSetId._PARAM_SETID_RESULT) == Hnc.Controls.Views.Dialog.OK)
            {
                szVal = dlg.Set.GetString((uint)HncParameterSetId._PARAM_SETID_CELLFORMAT_USERNUMBERCODE);

                EngineSet.SetString((uint)HncParameterSetId._PARAM_SETID_PIVOTFIELDSETTING_NUMBERFORMAT, szVal);
            }

            dlg.ValueFormat -= new Func<ShowCellFormatDlgActor.CellFormatValue>(ShowCellFormatDlgActor_getCellFormatValue);

            dlg.Dispose();

            dlg = null;

            #endregion Show CellFormatDlg

            // True means the dialog was shown, whether or not the user confirmed it.
            return true;
        }
        #endregion Methods
    }
}
