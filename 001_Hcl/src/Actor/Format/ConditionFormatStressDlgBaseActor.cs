/*
 * Converts the highlight-rule dialog's values to and from the engine's conditional-format items.
 * OnCreateParameterSetConverter builds the nested converter with dialog set id 0 and this actor's
 * SetId. ToDlgSet turns the engine's numeric min and max into dialog text fields. ToEngineSet
 * copies those text fields back, along with the rule type and style index. Derived actors in this
 * document, such as the greater and smaller ones, also write fuRuleType in their OnUpdateEngineSet
 * overrides.
 */
using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 강조표시설정 다이얼로그 베이스 Actor
    /// </summary>
    class ConditionFormatStressDlgBaseActor : ConditionFormatDlgBaseActor
    {
        /// <summary>
        /// 조건부 서식 대화상자(강조표시설정) 베이스에 대하여 파라메터셋 변환자를 생성한다.
        /// </summary>
        /// <returns>파라메터셋변환자</returns>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The dialog side always uses set id 0, and the engine side uses the actor's own
            // SetId, so each conversion creates sets with those ids.
            return new ConditionFormatBaseDlgParameterSetConvert(0, SetId);
        }

        /// <summary>
        /// 강조 표시 다이얼로그 베이스 컨버터 클래스
        /// </summary>
        private class ConditionFormatBaseDlgParameterSetConvert : IParameterSetConverter
        {
            /// <summary>
            /// Both ids are fixed at construction, and every set this converter creates is built
            /// with one of them.
            /// </summary>
            private int dlgSetId = 0;
            private int engineSetId = 0;

            /// <summary>
            /// 강조 표시 다이얼로그 베이스 컨버터 생성자
            /// </summary>
            /// <param name="dlgSetId">대화 상자 SetId</param>
            /// <param name="engineSetId">엔진계층 SetId</param>
            public ConditionFormatBaseDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// 엔진계층 파라미터셋을 대화상자 파라미터셋으로 변환
            /// </summary>
            /// <param name="engineSet">엔진계층 파라미터셋</param>
            /// <returns>대화상자 파라미터셋</returns>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                // Only items present in the engine set are copied, so the dialog set can come back
                // empty.
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);

                // The min is read as a double and written as text, so 3.5 becomes "3.5" in
                // StringParam1. The decimal separator follows the current culture.
                if (engineSet.ItemExist((int)EngineParam.FormatConditionFormat.fFormatMin) == true)
                {
                    double value = engineSet.GetDouble((int)EngineParam.FormatConditionFormat.fFormatMin);
                    dlgSet.SetString((int)ParamItemID.StringParam1, System.Convert.ToString(value));
                }

                if (engineSet.ItemExist((int)EngineParam.FormatConditionFormat.fFormatMax) == true)
                {
                    double value = engineSet.GetDouble((int)EngineParam.FormatConditionFormat.fFormatMax);
                    dlgSet.SetString((int)ParamItemID.StringParam2, System.Convert.ToString(value));
                }

                return dlgSet;
            }

            /// <summary>
            /// 대화상자 파라미터셋을 엔진계층 파라미터셋으로 변환
            /// </summary>
            /// <param name="dlgSet">대화상자 파라미터셋</param>
            /// <returns>엔진계층 파라미터셋</returns>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                // On the way back, the text goes into the string items fstrFormatMin and
                // fstrFormatMax, not the double items that ToDlgSet reads.
                HncParameterSet engineSet = new HncParameterSet(engineSetId);

                if (dlgSet.ItemExist((int)ParamItemID.StringParam1) == true)
                {
                    engineSet.SetString((int)EngineParam.FormatConditionFormat.fstrFormatMin, dlgSet.GetString((int)ParamItemID.StringParam1));
                }

                if (dlgSet.ItemExist((int)ParamItemID.StringParam2) == true)
                {
                    engineSet.SetString((int)EngineParam.FormatConditionFormat.fstrFormatMax, dlgSet.GetString((int)ParamItemID.StringParam2));
                }

                // UintParam1 and UintParam2 both target fuRuleType. When both exist, UintParam2 is
                // written last, so its value is the one kept.
                if (dlgSet.ItemExist((int)ParamItemID.UintParam1) == true)
                {
                    engineSet.SetUInt((int)EngineParam.FormatConditionFormat.fuRuleType, (int)ParaDataType.PARAMITEM_TYPE_UINT, dlgSet.GetUInt((int)ParamItemID.UintParam1));
                }

                if (dlgSet.ItemExist((int)ParamItemID.UintParam2) == true)
                {
                    engineSet.SetUInt((int)EngineParam.FormatConditionFormat.fuRuleType, (int)ParaDataType.PARAMITEM_TYPE_UINT, dlgSet.GetUInt((int)ParamItemID.UintParam2));
                }

                // IntParam1 carries the chosen style index into fnFormatStyleIndex.
                if (dlgSet.ItemExist((int)ParamItemID.IntParam1) == true)
                {
                    engineSet.SetInt((int)EngineParam.FormatConditionFormat.fnFormatStyleIndex, (int)ParaDataType.PARAMITEM_TYPE_INT, dlgSet.GetInt((int)ParamItemID.IntParam1));
                }

                return engineSet;
            }
        }

    }
}
