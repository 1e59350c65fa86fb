using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 왼쪽 정렬 ParaLeft
    /// </summary>
    class ParaLeftActor : HclParamActor
    {
    }
}
