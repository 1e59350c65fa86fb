using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 가로, 세로 셀 병합 MergeBasicActor
    /// </summary>
    class MergeBasicActor : HclParamActor
    {
    }
}
