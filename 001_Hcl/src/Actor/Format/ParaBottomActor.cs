using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 아래쪽 정렬 ParaBottom
    /// </summary>
    class ParaBottomActor : HclParamActor
    {
    }
}
