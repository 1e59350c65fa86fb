using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 위쪽 정렬 ParaTop
    /// </summary>
    class ParaTopActor : HclParamActor
    {
    }
}
