using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 셀 병합 MergeCell
    /// </summary>
    class MergeCellActor : HclParamActor
    {
    }
}
