using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 왼쪽 여백 늘리기 IncreaseLeftMargin
    /// </summary>
    class IncreaseLeftMarginActor : HclParamActor
    {
    }
}
