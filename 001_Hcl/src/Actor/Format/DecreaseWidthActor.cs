using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 세로 방향의 문자 크기 줄이기 DecreaseWidth
    /// </summary>
    class DecreaseWidthActor : HclParamActor
    {
    }
}
