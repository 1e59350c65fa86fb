using HncParameterSetModule;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 다이얼로그를 실행하는 Actor (강조표시설정 - 해당 기간)
    /// </summary>
    class ConditionFormatStessDateDlgActor : ConditionFormatStressDlgBaseActor
    {
    }
}
