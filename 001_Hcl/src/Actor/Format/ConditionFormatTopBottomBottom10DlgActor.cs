using HncParameterSetModule;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 다이얼로그를 실행하는 Actor(상위하위 규칙 설정 - 하위 10개)
    /// </summary>
    class ConditionFormatTopBottomBottom10DlgActor : ConditionFormatTopBottomDlgBaseActor
    {
        /// <summary>
        /// UI에서 입력된 정보를 엔진계층 파라메터셋에 갱신하기 전 출력한다.
        /// </summary>
        /// <param name="engineSet">대화상자에서 입력된 정보를 변환한 엔진계층에서 사용하는 파라메터셋</param>
        protected override void OnUpdateEngineSet(HncParameterSet engineSet)
        {
            // Applied after base; rule type 1 selects the bottom side and replaces anything the
            // base wrote.
            base.OnUpdateEngineSet(engineSet);
            engineSet.SetUInt((int)EngineParam.FormatConditionFormat.fuRuleType, (int)HclDataType.PARAMITEM_TYPE_UINT, 1);
        }
        
    }
}
