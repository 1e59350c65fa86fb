using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 테두리 지우기 EraseBorder
    /// </summary>
    class EraseBorderActor : HclParamActor
    {
    }
}
