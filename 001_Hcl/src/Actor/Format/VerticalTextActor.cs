using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 세로쓰기 VerticalText
    /// </summary>
    class VerticalTextActor : HclParamActor
    {
    }
}
