/*
 * Fills the document information dialog from the engine and writes back only its record options.
 * ToDlgSet gathers values from four engine subsets (basic information, the document info record,
 * and the subsets under keys 1043 and 1045) into one flat dialog set, copying each value only when
 * both its subset and the item exist. ToEngineSet reads just the seven record and option strings
 * from the dialog and nests them under the document info key. The file name and the values from
 * 1043 and 1045 therefore flow one way only.
 */
using HncParameterSetModule;
using System.Text;

namespace Hcl.Actor.File
{
    /// <summary>
    /// Dialog actor whose only override supplies the converter below.
    /// </summary>
    class DocInfoDlgActor : HclDlgActor
    {
        /// <summary>
        /// Dialog sets get id 0; engine sets get the actor's SetId.
        /// </summary>
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new DocInfoDlgParameterSetConvert(0, SetId);
        }

        /// <summary>
        /// Converts item by item so it can reach into nested engine subsets and build a nested
        /// subset on the way back.
        /// </summary>
        class DocInfoDlgParameterSetConvert :Hnc.Office.Dlg.IParameterSetConverter
        {
            /// <summary>
            /// Id for sets built by ToDlgSet.
            /// </summary>
            int dlgSetId;
            /// <summary>
            /// Id for the outer set built by ToEngineSet.
            /// </summary>
            int engineSetId;

            public DocInfoDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// Each subset is fetched only after ItemExist confirms it, and each item only after
            /// its own ItemExist check, so an absent subset or item leaves that dialog item unset.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                var pSet = new HncParameterSet(dlgSetId);

                //기본정보
                HncParameterSet pBasicInfoSet = null;
                // The document name is the only value taken from the basic information subset.
                if (engineSet.ItemExist((int)HncParameterKeyModule.HncEngineSetting.Item.BASICINFO))
                    pBasicInfoSet = engineSet.GetItemSet((int)HncParameterKeyModule.HncEngineSetting.Item.BASICINFO);
                if (pBasicInfoSet != null && pBasicInfoSet.ItemExist((int)HncParameterKeyModule.HncDlgsetDocInfo.Item.DOCNAME))
                    pSet.SetString((int)DocIfoDlgKey.DocInfo_DocFileName, pBasicInfoSet.GetString((int)HncParameterKeyModule.HncDlgsetDocInfo.Item.DOCNAME));

                HncParameterSet pDocInfoSet = null;
                // This one subset is read with keys from two groups, the record items and the
                // record option items.
                if (engineSet.ItemExist((int)HncParameterKeyModule.HncParameterKey.EnginKeyType.Item_docinfo))
                    pDocInfoSet = engineSet.GetItemSet((int)HncParameterKeyModule.HncParameterKey.EnginKeyType.Item_docinfo);
                // NEED_TO feeds DocCount_Config_Unit; TO_WHOM and OBJECT below feed the person and
                // purpose items.
                if (pDocInfoSet != null && pDocInfoSet.ItemExist((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord.Item.NEED_TO))
                    pSet.SetString((int)DocIfoDlgKey.DocCount_Config_Unit, pDocInfoSet.GetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord.Item.NEED_TO));
                if (pDocInfoSet != null && pDocInfoSet.ItemExist((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord.Item.TO_WHOM))
                    pSet.SetString((int)DocIfoDlgKey.DocCount_Config_Person, pDocInfoSet.GetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord.Item.TO_WHOM));
                if (pDocInfoSet != null && pDocInfoSet.ItemExist((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord.Item.OBJECT))
                    pSet.SetString((int)DocIfoDlgKey.DocCount_Config_Purpose, pDocInfoSet.GetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord.Item.OBJECT));
                // The four option strings map by name to the DocCountOption items, and ToEngineSet
                // writes them back under the same keys.
                if (pDocInfoSet != null && pDocInfoSet.ItemExist((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item.COUNTOPTION))
                    pSet.SetString((int)DocIfoDlgKey.DocCountOption_CountOption, pDocInfoSet.GetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item.COUNTOPTION));
                if (pDocInfoSet != null && pDocInfoSet.ItemExist((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item.COUNTOPTION_KIND))
                    pSet.SetString((int)DocIfoDlgKey.DocCountOption_CountOptionKind, pDocInfoSet.GetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item.COUNTOPTION_KIND));
                if (pDocInfoSet != null && pDocInfoSet.ItemExist((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item.COUNTOPTION_CHAR))
                    pSet.SetString((int)DocIfoDlgKey.DocCountOption_CountOptionChar, pDocInfoSet.GetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item.COUNTOPTION_CHAR));
                if (pDocInfoSet != null && pDocInfoSet.ItemExist((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item.COUNTOPTION_RESERVED_TYPE))
                    pSet.SetString((int)DocIfoDlgKey.DocCountOption_CountOptionReservedType, pDocInfoSet.GetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item.COUNTOPTION_RESERVED_TYPE));

                HncParameterSet pCountSet = null;
                // The engine keys do not map in order: 16391 goes to dialog item 4, then 16389,
                // 16390, 16388, 16385, 16386 and 16387 fill items 12 to 17.
                if (engineSet.ItemExist(1043))
                    pCountSet = engineSet.GetItemSet(1043);
                if (pCountSet != null && pCountSet.ItemExist(16391))
                    pSet.SetString(4, pCountSet.GetString(16391));
                if (pCountSet != null && pCountSet.ItemExist(16389))
                    pSet.SetString(12, pCountSet.GetString(16389));
                if (pCountSet != null && pCountSet.ItemExist(16390))
                    pSet.SetString(13, pCountSet.GetString(16390));
                if (pCountSet != null && pCountSet.ItemExist(16388))
                    pSet.SetString(14, pCountSet.GetString(16388));
                if (pCountSet != null && pCountSet.ItemExist(16385))
                    pSet.SetString(15, pCountSet.GetString(16385));
                if (pCountSet != null && pCountSet.ItemExist(16386))
                    pSet.SetString(16, pCountSet.GetString(16386));
                if (pCountSet != null && pCountSet.ItemExist(16387))
                    pSet.SetString(17, pCountSet.GetString(16387));

                HncParameterSet pCountInfoSet = null;
                // Item 18 gets an integer typed 5 from 16385; items 19 to 23 get strings from
                // 16390, 16386, 16387, 16388 and 16389 in that order.
                if (engineSet.ItemExist(1045))
                    pCountInfoSet = engineSet.GetItemSet(1045);
                if (pCountInfoSet != null && pCountInfoSet.ItemExist(16385))
                    pSet.SetInt(18, 5, pCountInfoSet.GetInt(16385));
                if (pCountInfoSet != null && pCountInfoSet.ItemExist(16390))
                    pSet.SetString(19, pCountInfoSet.GetString(16390));
                if (pCountInfoSet != null && pCountInfoSet.ItemExist(16386))
                    pSet.SetString(20, pCountInfoSet.GetString(16386));
                if (pCountInfoSet != null && pCountInfoSet.ItemExist(16387))
                    pSet.SetString(21, pCountInfoSet.GetString(16387));
                if (pCountInfoSet != null && pCountInfoSet.ItemExist(16388))
                    pSet.SetString(22, pCountInfoSet.GetString(16388));
                if (pCountInfoSet != null && pCountInfoSet.ItemExist(16389))
                    pSet.SetString(23, pCountInfoSet.GetString(16389));

                // If the engine set has none of the subsets, this returns an empty dialog set.
                return pSet;
            }

            /// <summary>
            /// Each absent dialog string defaults to string.Empty, so the engine subset always
            /// receives all seven keys, and an absent or empty dialog value reaches the engine as
            /// an empty string.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                string str_Unit = string.Empty;
                string str_Person = string.Empty;
                string str_Purpose = string.Empty;
                string str_Option = string.Empty;
                string str_OptionKind = string.Empty;
                string str_OptionChar = string.Empty;
                string str_OptionReservedType = string.Empty;
                if (dlgSet.ItemExist((int)DocIfoDlgKey.DocCount_Config_Unit))
                    str_Unit = dlgSet.GetString((int)DocIfoDlgKey.DocCount_Config_Unit);
                if (dlgSet.ItemExist((int)DocIfoDlgKey.DocCount_Config_Person))
                    str_Person = dlgSet.GetString((int)DocIfoDlgKey.DocCount_Config_Person);
                if (dlgSet.ItemExist((int)DocIfoDlgKey.DocCount_Config_Purpose))
                    str_Purpose = dlgSet.GetString((int)DocIfoDlgKey.DocCount_Config_Purpose);
                if (dlgSet.ItemExist((int)DocIfoDlgKey.DocCountOption_CountOption))
                    str_Option = dlgSet.GetString((int)DocIfoDlgKey.DocCountOption_CountOption);
                if (dlgSet.ItemExist((int)DocIfoDlgKey.DocCountOption_CountOptionKind))
                    str_OptionKind = dlgSet.GetString((int)DocIfoDlgKey.DocCountOption_CountOptionKind);
                if (dlgSet.ItemExist((int)DocIfoDlgKey.DocCountOption_CountOptionChar))
                    str_OptionChar = dlgSet.GetString((int)DocIfoDlgKey.DocCountOption_CountOptionChar);
                if (dlgSet.ItemExist((int)DocIfoDlgKey.DocCountOption_CountOptionReservedType))
                    str_OptionReservedType = dlgSet.GetString((int)DocIfoDlgKey.DocCountOption_CountOptionReservedType);

                // The outer set carries the actor's SetId; the strings go into an inner set whose
                // id is the document info key.
                HncParameterSet pDestSet = new HncParameterSet(engineSetId);
                HncParameterSet pEngineSet = new HncParameterSet((int)HncParameterKeyModule.HncParameterKey.EnginKeyType.Item_docinfo);

                pEngineSet.SetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord.Item.NEED_TO, str_Unit);
                pEngineSet.SetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord.Item.TO_WHOM, str_Person);
                pEngineSet.SetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord.Item.OBJECT, str_Purpose);
                pEngineSet.SetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item.COUNTOPTION, str_Option);
                pEngineSet.SetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item.COUNTOPTION_KIND, str_OptionKind);
                pEngineSet.SetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item.COUNTOPTION_CHAR, str_OptionChar);
                pEngineSet.SetString((int)HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item.COUNTOPTION_RESERVED_TYPE, str_OptionReservedType);

                // The inner set is attached under the same key ToDlgSet reads from, so a round
                // trip returns each edited string to the dialog item it came from.
                pDestSet.SetItemSet((int)HncParameterKeyModule.HncParameterKey.EnginKeyType.Item_docinfo, pEngineSet);

                return pDestSet;
            }
        }
    }
}
