using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 한 글자 간격 늘리기 IncreaseSpacing
    /// </summary>
    class IncreaseSpacingActor : HclParamActor
    {
    }
}
