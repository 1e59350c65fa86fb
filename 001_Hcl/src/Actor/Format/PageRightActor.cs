using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 오른쪽 페이지 PageRight
    /// </summary>
    class PageRightActor : HclParamActor
    {
    }
}
