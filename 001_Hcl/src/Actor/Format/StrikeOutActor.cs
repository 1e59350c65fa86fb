using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 취소선 StrikeOut
    /// </summary>
    class StrikeOutActor : HclParamActor
    {
    }
}
