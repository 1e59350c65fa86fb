using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 세로 방향의 문자 크기 늘리기 IncreaseWidth
    /// </summary>
    class IncreaseWidthActor : HclParamActor
    {
    }
}
