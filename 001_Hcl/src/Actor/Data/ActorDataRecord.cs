/*
 * Connects the record dialog to the worksheet document. DataRecordDlgActor maps eight dialog items
 * to record parameters and defaults the combo operation to the next-button case. In OnInit it
 * gives the dialog callbacks for sheet queries, the record manager, and add, update and delete.
 * Each record callback first converts the dialog's set to an engine set through the actor's
 * converter. It then either calls the document proxy or runs an action through the action manager
 * under the actor's marker. The three param actors at the end add no behaviour to HclParamActor.
 */
using System;
using Hnc.Controls;
using Hnc.Office.Dlg;
using Hnc.Office.UI;
using HncParameterSetModule;
using HclAppModule;
using Hcl.Dialog;
using ConvertDir = Hnc.Office.Dlg.ParameterSetConverter.ConvertDir;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// 记录对话框
    /// </summary>
    internal class DataRecordDlgActor : HclDlgActor
    {
        /// <summary>
        /// Pairs dialog items with engine record fields by position, all converted both ways. The
        /// first five pairs share one item type and the last three share another.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add((int)DataRecordDlg.ItemId.ID_StartRow, 5, (int)EC_RECORD_FIELDv2.RECORD_I_nMatchingState, 5, false, ConvertDir.Both);
            converter.Add((int)DataRecordDlg.ItemId.ID_StartCol, 5, (int)EC_RECORD_FIELDv2.RECORD_I_nDataSheet, 5, false, ConvertDir.Both);
            converter.Add((int)DataRecordDlg.ItemId.ID_EndRow, 5, (int)EC_RECORD_FIELDv2.RECORD_I_nHistorySheet, 5, false, ConvertDir.Both);
            converter.Add((int)DataRecordDlg.ItemId.ID_EndCol, 5, (int)EC_RECORD_FIELDv2.RECORD_I_nResultSheet, 5, false, ConvertDir.Both);
            converter.Add((int)DataRecordDlg.ItemId.ID_CurrentPosition, 5, (int)EC_RECORD_FIELDv2.RECORD_I_nComboOp, 5, false, ConvertDir.Both);

            converter.Add((int)DataRecordDlg.ItemId.ID_RecordArray, 32769, (int)EC_RECORD_FIELDv2.RECORD_I_lrefName, 32769, false, ConvertDir.Both);
            converter.Add((int)DataRecordDlg.ItemId.ID_RecordArrayEditable, 32769, (int)EC_RECORD_FIELDv2.RECORD_I_lrefData, 32769, false, ConvertDir.Both);
            converter.Add((int)DataRecordDlg.ItemId.ID_RecordInfo, 32769, (int)EC_RECORD_FIELDv2.RECORD_B_nValue, 32769, false, ConvertDir.Both);

            return converter;
        }

        /// <summary>
        /// The base fills its defaults first. The combo operation is then overwritten with the
        /// next-button value, so that value always wins over any default the base wrote.
        /// </summary>
        protected override bool OnGetDefault(HncParameterSet set)
        {
            bool act_cmd_base = base.OnGetDefault(set);
            set.SetInt((int)EC_RECORD_FIELDv2.RECORD_I_nComboOp, (int)HclBase.HclSetValueType.ValueINT, (int)EC_RECORD_COMBO_OP.RECORD_OP_ON_NEXT_BUTTON);
            return act_cmd_base;
        }

        protected override bool OnInit(HclCommand command)
        {
            // The base runs first so Dlg is available for the seven callback registrations that
            // follow; its result is returned unchanged.
            bool actCmdBase = base.OnInit(command);

            (this.Dlg as DataRecordDlg).GetActiveSheet += new Func<int>(this.GetActiveSheet);
            (this.Dlg as DataRecordDlg).GetSheetName += new Func<int, string>(this.GetSheetName);
            (this.Dlg as DataRecordDlg).GetEnableSheetProtection += new Func<bool>(this.GetEnableSheetProtection);
            (this.Dlg as DataRecordDlg).OnDataRecordManager += new Func<HncParameterSet, int, bool>(this.OnDataRecordManager);
            (this.Dlg as DataRecordDlg).RecordManagerUpdate += new Action<HncParameterSet>(this.UpdateRecord);
            (this.Dlg as DataRecordDlg).RecordManagerAdd += new Action<HncParameterSet>(this.AddRecord);
            (this.Dlg as DataRecordDlg).RecordManagerDelete += new Func<HncParameterSet, bool>(this.DeleteRecord);

            return actCmdBase;
        }

        public int GetActiveSheet()
        {
            return DocProxy.GetActiveSheet();
        }

        public string GetSheetName(int sheetNum)
        {
            return DocProxy.GetSheetName(sheetNum);
        }

        public bool GetEnableSheetProtection()
        {
            return DocProxy.GetEnableSheetProtection();
        }

        /// <summary>
        /// Converts the dialog set to the engine layout, lets the document proxy process it with
        /// the given flag, and returns the proxy's answer.
        /// </summary>
        public bool OnDataRecordManager(HncParameterSet set, int flag)
        {
            IParameterSetConverter converter = this.ParameterSetConverter;
            HncParameterSet engine_set = converter.ToEngineSet(set);
            return DocProxy.OnDataRecordManager(engine_set, flag);
        }

        /// <summary>
        /// Adds a record through the add action. The action's result is discarded, so the dialog
        /// receives no success or failure value.
        /// </summary>
        public void AddRecord(HncParameterSet set)
        {
            IParameterSetConverter converter = this.ParameterSetConverter;
            HncParameterSet engine_set = converter.ToEngineSet(set);
            HclActionManager.GetInstance().ExecuteAction(Marker, (int)HclCommandId.AddRecordAction, engine_set);
        }

        /// <summary>
        /// Same conversion and dispatch as AddRecord, using the update action.
        /// </summary>
        public void UpdateRecord(HncParameterSet set)
        {
            IParameterSetConverter converter = this.ParameterSetConverter;
            HncParameterSet engine_set = converter.ToEngineSet(set);
            HclActionManager.GetInstance().ExecuteAction(Marker, (int)HclCommandId.UpdateRecordAction, engine_set);
        }

        /// <summary>
        /// Unlike add and update, this returns the action manager's result from the remove action
        /// to the dialog.
        /// </summary>
        public bool DeleteRecord(HncParameterSet set)
        {
            IParameterSetConverter converter = this.ParameterSetConverter;
            HncParameterSet engine_set = converter.ToEngineSet(set);

            return HclActionManager.GetInstance().ExecuteAction(Marker, (int)HclCommandId.RemoveRecordAction, engine_set);
        }
    }

    internal class DataRecordUpdateActor : HclParamActor
    {

    }

    internal class DataRecordAddActor : HclParamActor
    {

    }

    internal class DataRecordDeleteActor : HclParamActor
    {

    }
}
