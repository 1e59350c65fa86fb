using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 왼쪽 여백 줄이기 DecreaseLeftMargin
    /// </summary>
    class DecreaseLeftMarginActor : HclParamActor
    {
    }
}
