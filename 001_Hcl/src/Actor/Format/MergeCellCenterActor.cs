using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 셀 병합 MergeCellCenter
    /// </summary>
    class MergeCellCenterActor : HclParamActor
    {
    }
}
