using HncParameterSetModule;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 다이얼로그를 실행하는 Actor (강조표시설정 - 해당 값 포함)
    /// </summary>
    class ConditionFormatStessSameDlgActor : ConditionFormatStressDlgValueCheckBaseActor
    {
        /// <summary>
        /// UI에서 입력된 정보를 엔진계층 파라메터셋에 갱신하기 전 출력한다.
        /// </summary>
        /// <param name="engineSet">대화상자에서 입력된 정보를 변환한 엔진계층에서 사용하는 파라메터셋</param>
        protected override void OnUpdateEngineSet(HncParameterSet engineSet)
        {
            // Runs after base so the fixed rule type 2 replaces whatever the dialog's uint items
            // supplied.
            base.OnUpdateEngineSet(engineSet);
            engineSet.SetUInt((int)EngineParam.FormatConditionFormat.fuRuleType, (int)HclDataType.PARAMITEM_TYPE_UINT, 2);
        }
    }
}
