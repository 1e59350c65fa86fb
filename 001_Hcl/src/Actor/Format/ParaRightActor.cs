using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 오른쪽 정렬 ParaRight
    /// </summary>
    class ParaRightActor : HclParamActor
    {
    }
}
