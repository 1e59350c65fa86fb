using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 왼쪽 페이지 PageLeft
    /// </summary>
    class PageLeftActor : HclParamActor
    {
    }
}
