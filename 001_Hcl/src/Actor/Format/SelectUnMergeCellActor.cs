using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 합친 셀 나누기 SelectUnMergeCell
    /// </summary>
    class SelectUnMergeCellActor : HclParamActor
    {
    }
}
