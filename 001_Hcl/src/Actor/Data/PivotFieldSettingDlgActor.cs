/*
 * Runs the field settings dialog for pivot fields, mapping the name, summary text, summary index
 * and field type between the dialog and engine sets. The dialog's FieldSettingAdv event, hooked in
 * OnInit, opens the advanced settings dialog on a PIVOT_INFO subset. That subset is either taken
 * from EngineSet or built from its sheet, object and field ids and then filled by a pivot-info
 * action. When copying back, the field type decides how much is written: everything for type 0,
 * only the type for any other value.
 */
using System;

using HclAppModule;
using HncParameterSetModule;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

using Hnc.Office.Dlg;

using Hcl.Actor.Data;
using Hcl.Dialog;
using Hnc.Controls.Dialogs;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// <see cref="Hcl.Dialog.PivotFieldSettingDlg"/> Actor.
    /// </summary>
    internal class PivotFieldSettingDlgActor : HclDlgActor
    {
        /// <summary>
        /// Item keys inside the PIVOT_INFO subset for the sheet id and the pivot object id.
        /// </summary>
        private const uint PivotInfoSheetItemId = 16395;
        private const uint PivotInfoObjItemId = 16394;

        protected override bool OnInit(HclCommand command)
        {
            bool res = base.OnInit(command);

            PivotFieldSettingDlg dlg = Dlg as PivotFieldSettingDlg;

            dlg.FieldSettingAdv += this.FieldSettingAdv;

            return res;
        }

        #region Overrides


        /// <summary>
        /// Param Set Converter를 구한다.
        /// </summary>
        /// <returns>Dialog와 연결된 Converter </returns>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);

            converter.Add(0, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_NAME, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);

            converter.Add(1, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(2, HncParameterType.UnsignedInt, (uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY_IDX, HncParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);
            // Slot 3 adds the field type to the same three slots that the data-field actor maps.
            converter.Add(3, HncParameterType.UnsignedInt, (uint)HncParameterSetId._PARAM_SETID_PIVOTLAYOUT_FIELDTYPE, HncParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        protected override void OnDlgSetSettingCompleted(ref HncParameterSet engineSet)
        {
        }

        protected override void OnDlgSetToEngineSet(ref HncParameterSet engineSet, HncParameterSet dlgSet)
        {
            var fieldType = dlgSet.GetUInt(3);
            // Example: field type 0 copies the name, summary, summary index and type. Field type 2
            // writes only the type, so this method sets no name or summary in engineSet.
            if (fieldType == 0) // data
            {
                engineSet.SetString((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_NAME, dlgSet.GetString(0));
                engineSet.SetString((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY, dlgSet.GetString(1));
                engineSet.SetUInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY_IDX, HncParameterType.UnsignedInt, dlgSet.GetUInt(2));
                engineSet.SetUInt((uint)HncParameterSetId._PARAM_SETID_PIVOTLAYOUT_FIELDTYPE, HncParameterType.UnsignedInt, dlgSet.GetUInt(3));
            }
            else // row, col, page
            {                
                engineSet.SetUInt((uint)HncParameterSetId._PARAM_SETID_PIVOTLAYOUT_FIELDTYPE, HncParameterType.UnsignedInt, fieldType);
            }
        }

        #endregion Overrides

        public bool FieldSettingAdv()
        {
            bool result = false;
            HncParameterSetModule.HncAction getAction = null;
            HncParameterSetModule.HncParameterSet set = null;

            // If this action cannot be created, nothing opens and false is returned.
            getAction = HclActionManager.GetInstance().CreateAction(this.Marker, (uint)TdActions.TD_GET_PIVOT_INFO);
            if (getAction != null)
            {
                // A new PIVOT_INFO subset is built from EngineSet's sheet id, object id and field
                // id; the field id is stored under the field-index key.
                if (this.EngineSet.ItemExist((uint)HncParameterSetId._PARAM_SETID_PIVOT_INFO) == false)
                {
                    set = new HncParameterSetModule.HncParameterSet((uint)HncParameterSetId._PARAM_SETID_PIVOT_INFO);
                    set.SetInt(PivotInfoSheetItemId, HncParameterType.Int, this.EngineSet.GetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_SHEETID));
                    set.SetInt(PivotInfoObjItemId, HncParameterType.Int, this.EngineSet.GetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_OBJ_ID));
                    set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_OBJ_FIELD_INDEX, HncParameterType.Int, this.EngineSet.GetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_OBJ_FIELD_ID));

                    // If the defaults cannot be filled, the new set is disposed and the dialog is
                    // skipped.
                    if (getAction.GetDefault(set) == false)
                    {
                        set.Dispose();
                        set = null;
                    }
                }
                else
                {
                    // Otherwise the subset already held in EngineSet is handed to the dialog.
                    set = this.EngineSet.GetItemSet((uint)HncParameterSetId._PARAM_SETID_PIVOT_INFO);
                }

                if (set != null)
                {
                    PivotFieldSettingAdvDlg dlg = new PivotFieldSettingAdvDlg(HclDlgApp.ControlEngine, this.Marker, set);
                    bool? dlgRes = dlg.ShowDialog();

                    if ((dlgRes != null) && (dlgRes == true) )
                    {
                        set = dlg.Set;
                        // The dialog's set is attached to EngineSet only when no PIVOT_INFO item
                        // exists yet; a subset taken from EngineSet is not stored again.
                        if (this.EngineSet.ItemExist((uint)HncParameterSetId._PARAM_SETID_PIVOT_INFO) == false)
                            this.EngineSet.SetItemSet((uint)HncParameterSetId._PARAM_SETID_PIVOT_INFO, set);

                        // True only when the dialog returned true. The dialog and the action are
                        // each disposed once they have been created.
                        result = true;
                    }

                    dlg.Dispose();
                    dlg = null;
                }

                getAction.Dispose();
                getAction = null;
            }

            return result;
        }
    }
}
