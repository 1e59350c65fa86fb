using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 합친 셀 선택 SelectMergeCell
    /// </summary>
    class SelectMergeCellActor : HclParamActor
    {
    }
}
