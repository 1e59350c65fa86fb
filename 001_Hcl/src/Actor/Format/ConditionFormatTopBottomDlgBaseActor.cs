using Hnc.Controls;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hcl.Dialog;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 상위/하위 규칙설정 베이스 Actor
    /// </summary>
    class ConditionFormatTopBottomDlgBaseActor : ConditionFormatDlgBaseActor
    {
        /// <summary>
        /// 상위/하위규칙설정 베이스에 대하여 파라메터셋 변환자를 생성한다.
        /// </summary>
        /// <returns>파라메터셋변환자</returns>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The dialog set id is always 0; the engine side uses this actor's SetId.
            return new ConditionFormatBaseDlgParameterSetConvert(0, SetId);
        }

        /// <summary>
        /// 상위/하위규칙설정 베이스 컨버터 클래스
        /// </summary>
        private class ConditionFormatBaseDlgParameterSetConvert : IParameterSetConverter
        {
            private int dlgSetId = 0;
            private int engineSetId = 0;

            /// <summary>
            /// 상위/하위규칙설정 베이스 컨버터 생성자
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
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);

                // The dialog always opens with 10, whatever the engine set holds, so the count or
                // percent never reflects an existing rule.
                dlgSet.SetDouble((int)ParamItemID.DoubleParam1, (int)EngineParam.ValueTypePara.System, 10);

                return dlgSet;
            }

            /// <summary>
            /// 대화상자 파라미터셋을 엔진계층 파라미터셋으로 변환
            /// </summary>
            /// <param name="dlgSet">대화상자 파라미터셋</param>
            /// <returns>엔진계층 파라미터셋</returns>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet engineSet = new HncParameterSet(engineSetId);

                if (dlgSet.ItemExist((int)ParamItemID.DoubleParam1) == true)
                {
                    // The number is sent as text in fstrFormatMin, e.g. 10.0 becomes "10";
                    // Convert.ToString follows the current culture.
                    double value = dlgSet.GetDouble((int)ParamItemID.DoubleParam1);
                    engineSet.SetString((int)EngineParam.FormatConditionFormat.fstrFormatMin, System.Convert.ToString(value));
                }

                if (dlgSet.ItemExist((int)ParamItemID.IntParam1) == true)
                {
                    engineSet.SetInt((int)EngineParam.FormatConditionFormat.fnFormatStyleIndex, (int)ParaDataType.PARAMITEM_TYPE_INT, dlgSet.GetInt((int)ParamItemID.IntParam1));
                }

                return engineSet;
            }
        }
    }
}
