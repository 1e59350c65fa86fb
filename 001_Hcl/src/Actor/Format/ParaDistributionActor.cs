using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 배분 정렬 ParaDistribution
    /// </summary>
    class ParaDistributionActor : HclParamActor
    {
    }
}
