/*
 * Connects the data validation dialog to the document and translates its parameter set. The actor
 * attaches seven callbacks that forward range, formula, min/max, date, time and number checks to
 * the document proxy. The nested converter replaces the generic item-by-item mapping. The engine
 * keeps validation settings in four nested sub-sets keyed by DV_B_sheetItem, DV_B_engineItem,
 * DV_B_errorItem and DV_B_Hyperlink. The dialog keeps flat fields plus whole copies of those
 * sub-sets. ToDlgSet flattens the groups into dialog fields, and ToEngineSet rebuilds the four
 * groups from the flat fields.
 */
using System;
using Hnc.Controls;
using Hnc.Office.Dlg;
using Hcl.Dialog;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// 数据有效性对话框
    /// </summary>
    internal class DataValidateDlgActor : HclDlgActor
    {
        /// <summary>
        /// Returns the nested converter below instead of a flat ParameterSetConverter. The dialog
        /// side uses set id 0 and the engine side uses the command's SetId.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new DataVaildateDlgConverter(0, SetId);
        }

        protected override bool OnInit(HclCommand command)
        {
            // The base runs first so Dlg is set before the seven callbacks are attached; the base
            // result is returned as is.
            bool actCmdBase = base.OnInit(command);
            (Dlg as DataValidateDlg).IsValidRanges += new Func<string, bool>(this.IsValidRanges);
            (Dlg as DataValidateDlg).IsFormulaCustom += new Func<string, bool>(this.IsFormulaCustom);
            (Dlg as DataValidateDlg).CheckDVFormula += new Func<string, bool>(this.CheckDVFormula);
            (Dlg as DataValidateDlg).DataValidateCompareValue += new Func<string, string, int>(this.DataValidateCompareValue);
            (Dlg as DataValidateDlg).DataValidateIsDate += new Func<string, bool>(this.DataValidateIsDate);
            (Dlg as DataValidateDlg).DataValidateIsTime += new Func<string, bool>(this.DataValidateIsTime);
            (Dlg as DataValidateDlg).DataValidateCheckNumber += new Func<string, int>(this.DataValidateCheckNumber);
            return actCmdBase;
        }

        public bool IsValidRanges(string range)
        {
            // Range check with the first and third flags set, a combination used by neither the
            // scenario nor the analysis dialog.
            return DocProxy.IsValidRanges(range, true, false, true, false);
        }

        public bool IsFormulaCustom(string range)
        {
            return DocProxy.IsFormulaCustom(range);
        }

        public bool CheckDVFormula(string strValue)
        {
            return DocProxy.CheckDVFormula(strValue);
        }

        /// <summary>
        /// Returns the proxy's integer comparison of the minimum and maximum text unchanged.
        /// </summary>
        public int DataValidateCompareValue(string strMin, string strMax)
        {
            return DocProxy.DataValidateCompareValue(strMin, strMax);
        }

        public bool DataValidateIsDate(string strRef)
        {
            return DocProxy.DataValidateIsDate(strRef);
        }

        public bool DataValidateIsTime(string strRef)
        {
            return DocProxy.DataValidateIsTime(strRef);
        }

        /// <summary>
        /// Passes the proxy's integer verdict on the number text back unchanged.
        /// </summary>
        public int DataValidateCheckNumber(string strValue)
        {
            return DocProxy.DataValidateCheckNumber(strValue);
        }

        /// <summary>
        /// Two-way translator between the flat dialog set and the engine's nested validation set.
        /// It stores only the two set ids, so one instance can convert in either direction any
        /// number of times.
        /// </summary>
        class DataVaildateDlgConverter : IParameterSetConverter
        {
            /// <summary>
            /// Id given to every set that ToDlgSet creates, including the placeholder groups.
            /// </summary>
            private int dlgSetId;
            /// <summary>
            /// Id of the top-level set that ToEngineSet returns. The nested groups use their own
            /// engine keys as ids instead.
            /// </summary>
            private int engineSetId;

            public DataVaildateDlgConverter(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// Builds a new dialog set. Each dialog field is written only when its engine item
            /// exists, so an absent engine value leaves the field unset rather than zero or empty.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engine_set)
            {
                HncParameterSetModule.HncParameterSet dlg_set = new HncParameterSetModule.HncParameterSet(this.dlgSetId);

                // Placeholder so the ItemExist checks below always have a set to query. It is
                // replaced when the engine set carries the sheet group.
                HncParameterSetModule.HncParameterSet engine_set1 = new HncParameterSetModule.HncParameterSet(this.dlgSetId);

                if (engine_set.ItemExist((int)EC_DVEngineParams.DV_B_sheetItem))
                {
                    // The whole sheet group is also stored in the dialog set under TimesDlg, in
                    // addition to being flattened field by field below.
                    engine_set1 = engine_set.GetItemSet((int)EC_DVEngineParams.DV_B_sheetItem);
                    dlg_set.SetItemSet((int)DataValidateDlg.Fields.TimesDlg, engine_set1);
                }

                // The next seven blocks copy the sheet group: four unsigned flags, the special
                // value and tip text as strings, and the invalid style as an int.
                if (engine_set1.ItemExist((int)EC_DVWhatParams.DV_B_ignoreblank))
                {
                    dlg_set.SetUInt((int)DataValidateDlg.Fields.CheckBoxBlankValue,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, engine_set1.GetUInt((int)EC_DVWhatParams.DV_B_ignoreblank));
                }

                if (engine_set1.ItemExist((int)EC_DVWhatParams.DV_B_ingnore_erro))
                {
                    dlg_set.SetUInt((int)DataValidateDlg.Fields.CheckBoxInvalidDataValue,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, engine_set1.GetUInt((int)EC_DVWhatParams.DV_B_ingnore_erro));
                }

                if (engine_set1.ItemExist((int)EC_DVWhatParams.DV_B_validtype))
                {
                    dlg_set.SetUInt((int)DataValidateDlg.Fields.CheckBoxAllow,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, engine_set1.GetUInt((int)EC_DVWhatParams.DV_B_validtype));
                }

                if (engine_set1.ItemExist((int)EC_DVWhatParams.DV_B_ingnore_special))
                {
                    dlg_set.SetUInt((int)DataValidateDlg.Fields.CheckBoxSpeciaValue,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, engine_set1.GetUInt((int)EC_DVWhatParams.DV_B_ingnore_special));
                }

                if (engine_set1.ItemExist((int)EC_DVWhatParams.DV_I_special_value))
                {
                    dlg_set.SetString((int)DataValidateDlg.Fields.TxtSpeciaValue, engine_set1.GetString((int)EC_DVWhatParams.DV_I_special_value));
                }

                if (engine_set1.ItemExist((int)EC_DVWhatParams.DV_B_tipvalue))
                {
                    dlg_set.SetString((int)DataValidateDlg.Fields.TxtTipData, engine_set1.GetString((int)EC_DVWhatParams.DV_B_tipvalue));
                }

                if (engine_set1.ItemExist((int)EC_DVWhatParams.DV_B_ivalid_style))
                {
                    dlg_set.SetInt((int)DataValidateDlg.Fields.Invalid_style_Type,
                        (int)HclBase.HclSetValueType.ValueINT, engine_set1.GetInt((int)EC_DVWhatParams.DV_B_ivalid_style));
                }

                // Engine group, using the same placeholder pattern and stored whole under CompDlg.
                // It supplies the type and the max and min expression strings.
                HncParameterSetModule.HncParameterSet engine_set2 = new HncParameterSetModule.HncParameterSet(this.dlgSetId);
                if (engine_set.ItemExist((int)EC_DVEngineParams.DV_B_engineItem))
                {
                    engine_set2 = engine_set.GetItemSet((int)EC_DVEngineParams.DV_B_engineItem);
                    dlg_set.SetItemSet((int)DataValidateDlg.Fields.CompDlg, engine_set2);
                }

                if (engine_set2.ItemExist((int)EC_DVEngineParams.DV_B_type_engine))
                {
                    dlg_set.SetUInt((int)DataValidateDlg.Fields.CombType,
                        (int)HclBase.HclSetValueType.ValueTRUEFALSE, engine_set2.GetUInt((int)EC_DVEngineParams.DV_B_type_engine));
                }

                if (engine_set2.ItemExist((int)EC_DVEngineParams.DV_B_max_expret))
                {
                    dlg_set.SetString((int)DataValidateDlg.Fields.TxtMax, engine_set2.GetString((int)EC_DVEngineParams.DV_B_max_expret));
                }

                if (engine_set2.ItemExist((int)EC_DVEngineParams.DV_B_min_expret))
                {
                    dlg_set.SetString((int)DataValidateDlg.Fields.TxtMin, engine_set2.GetString((int)EC_DVEngineParams.DV_B_min_expret));
                }

                // Error group, stored whole under ErrorStopDlg. If the engine set has none,
                // ErrorStopDlg and all four error fields (show, style, title, message) stay absent
                // from the dialog set.
                HncParameterSetModule.HncParameterSet engine_set3 = new HncParameterSetModule.HncParameterSet(this.dlgSetId);
                if (engine_set.ItemExist((int)EC_DVEngineParams.DV_B_errorItem))
                {
                    engine_set3 = engine_set.GetItemSet((int)EC_DVEngineParams.DV_B_errorItem);
                    dlg_set.SetItemSet((int)DataValidateDlg.Fields.ErrorStopDlg, engine_set3);
                }

                if (engine_set3.ItemExist((int)EC_DVEngineParams.DV_B_erro_show))
                {
                    dlg_set.SetUInt((int)DataValidateDlg.Fields.CheckBoxMon0029,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, engine_set3.GetUInt((int)EC_DVEngineParams.DV_B_erro_show));
                }

                if (engine_set3.ItemExist((int)EC_DVEngineParams.DV_B_erro_style))
                {
                    dlg_set.SetUInt((int)DataValidateDlg.Fields.ErrorStyleType,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, engine_set3.GetUInt((int)EC_DVEngineParams.DV_B_erro_style));
                }

                if (engine_set3.ItemExist((int)EC_DVEngineParams.DV_B_erro_title))
                {
                    dlg_set.SetString((int)DataValidateDlg.Fields.TxtTitle, engine_set3.GetString((int)EC_DVEngineParams.DV_B_erro_title));
                }

                if (engine_set3.ItemExist((int)EC_DVEngineParams.DV_B_erro_string))
                {
                    dlg_set.SetString((int)DataValidateDlg.Fields.TxtErrorData, engine_set3.GetString((int)EC_DVEngineParams.DV_B_erro_string));
                }

                // Hyperlink group, stored whole under HyperlinkDlg; it supplies only the hyperlink
                // validation flag.
                HncParameterSetModule.HncParameterSet engine_set4 = new HncParameterSetModule.HncParameterSet(this.dlgSetId);
                if (engine_set.ItemExist((int)EC_DVEngineParams.DV_B_Hyperlink))
                {
                    engine_set4 = engine_set.GetItemSet((int)EC_DVEngineParams.DV_B_Hyperlink);
                    dlg_set.SetItemSet((int)DataValidateDlg.Fields.HyperlinkDlg, engine_set4);
                }

                if (engine_set4.ItemExist((int)EC_DVEngineParams.DV_B_Hyperlink_validation))
                {
                    dlg_set.SetUInt((int)DataValidateDlg.Fields.CheckBoxHyperlinkValidGroup,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, engine_set4.GetUInt((int)EC_DVEngineParams.DV_B_Hyperlink_validation));
                }

                return dlg_set;
            }

            /// <summary>
            /// Rebuilds the engine layout. Each of the four groups is a new set whose id is its own
            /// engine key. It is filled from whichever dialog fields exist and then attached under
            /// that key.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlg_set)
            {
                HncParameterSetModule.HncParameterSet engine_set = new HncParameterSetModule.HncParameterSet(this.engineSetId);

                // Sheet group built from the seven sheet-related fields; any missing dialog field
                // is skipped.
                HncParameterSetModule.HncParameterSet engine_set1 = new HncParameterSetModule.HncParameterSet((int)EC_DVEngineParams.DV_B_sheetItem);

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.CheckBoxBlankValue))
                {
                    engine_set1.SetUInt((int)EC_DVWhatParams.DV_B_ignoreblank,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, dlg_set.GetUInt((int)DataValidateDlg.Fields.CheckBoxBlankValue));
                }

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.CheckBoxInvalidDataValue))
                {
                    engine_set1.SetUInt((int)EC_DVWhatParams.DV_B_ingnore_erro,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, dlg_set.GetUInt((int)DataValidateDlg.Fields.CheckBoxInvalidDataValue));
                }

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.CheckBoxAllow))
                {
                    engine_set1.SetUInt((int)EC_DVWhatParams.DV_B_validtype,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, dlg_set.GetUInt((int)DataValidateDlg.Fields.CheckBoxAllow));
                }

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.CheckBoxSpeciaValue))
                {
                    engine_set1.SetUInt((int)EC_DVWhatParams.DV_B_ingnore_special,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, dlg_set.GetUInt((int)DataValidateDlg.Fields.CheckBoxSpeciaValue));
                }

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.TxtSpeciaValue))
                {
                    engine_set1.SetString((int)EC_DVWhatParams.DV_I_special_value,
                        dlg_set.GetString((int)DataValidateDlg.Fields.TxtSpeciaValue));
                }

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.TxtTipData))
                {
                    engine_set1.SetString((int)EC_DVWhatParams.DV_B_tipvalue,
                        dlg_set.GetString((int)DataValidateDlg.Fields.TxtTipData));
                }

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.Invalid_style_Type))
                {
                    engine_set1.SetInt((int)EC_DVWhatParams.DV_B_ivalid_style,
                        (int)HclBase.HclSetValueType.ValueINT,
                        dlg_set.GetInt((int)DataValidateDlg.Fields.Invalid_style_Type));
                }

                // Attached even when no sheet field was present, so the returned engine set
                // carries all four groups every time, some possibly empty.
                engine_set.SetItemSet((int)EC_DVEngineParams.DV_B_sheetItem, engine_set1);

                // Engine group built from the type and the max and min text.
                HncParameterSetModule.HncParameterSet engine_set2 = new HncParameterSetModule.HncParameterSet((int)EC_DVEngineParams.DV_B_engineItem);

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.CombType))
                {
                    engine_set2.SetUInt((int)EC_DVEngineParams.DV_B_type_engine,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, dlg_set.GetUInt((int)DataValidateDlg.Fields.CombType));
                }

                // Example: a dialog set holding only TxtMax "10" yields an engine set whose engine
                // group contains just the max expression "10", beside three empty groups.
                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.TxtMax))
                {
                    engine_set2.SetString((int)EC_DVEngineParams.DV_B_max_expret,
                       dlg_set.GetString((int)DataValidateDlg.Fields.TxtMax));
                }

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.TxtMin))
                {
                    engine_set2.SetString((int)EC_DVEngineParams.DV_B_min_expret,
                        dlg_set.GetString((int)DataValidateDlg.Fields.TxtMin));
                }

                engine_set.SetItemSet((int)EC_DVEngineParams.DV_B_engineItem, engine_set2);

                // Error group built from the show flag, style, title and message.
                HncParameterSetModule.HncParameterSet engine_set3 = new HncParameterSetModule.HncParameterSet((int)EC_DVEngineParams.DV_B_errorItem);

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.CheckBoxMon0029))
                {
                    engine_set3.SetUInt((int)EC_DVEngineParams.DV_B_erro_show,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, dlg_set.GetUInt((int)DataValidateDlg.Fields.CheckBoxMon0029));
                }

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.ErrorStyleType))
                {
                    engine_set3.SetUInt((int)EC_DVEngineParams.DV_B_erro_style,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, dlg_set.GetUInt((int)DataValidateDlg.Fields.ErrorStyleType));
                }

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.TxtTitle))
                {
                    engine_set3.SetString((int)EC_DVEngineParams.DV_B_erro_title,
                        dlg_set.GetString((int)DataValidateDlg.Fields.TxtTitle));
                }

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.TxtErrorData))
                {
                    engine_set3.SetString((int)EC_DVEngineParams.DV_B_erro_string,
                        dlg_set.GetString((int)DataValidateDlg.Fields.TxtErrorData));
                }

                engine_set.SetItemSet((int)EC_DVEngineParams.DV_B_errorItem, engine_set3);

                // The hyperlink group holds only the validation flag.
                HncParameterSetModule.HncParameterSet engine_set4 = new HncParameterSetModule.HncParameterSet((int)EC_DVEngineParams.DV_B_Hyperlink);

                if (dlg_set.ItemExist((int)DataValidateDlg.Fields.CheckBoxHyperlinkValidGroup))
                {
                    engine_set4.SetUInt((int)EC_DVEngineParams.DV_B_Hyperlink_validation,
                        (uint)HclBase.HclSetValueType.ValueTRUEFALSE, dlg_set.GetUInt((int)DataValidateDlg.Fields.CheckBoxHyperlinkValidGroup));
                }

                engine_set.SetItemSet((int)EC_DVEngineParams.DV_B_Hyperlink, engine_set4);

                return engine_set;
            }
        }
    }
}
