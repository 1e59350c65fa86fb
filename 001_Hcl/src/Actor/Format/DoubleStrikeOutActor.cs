using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 이중 줄 취소선 DoubleStrikeOut
    /// </summary>
    class DoubleStrikeOutActor : HclParamActor
    {
    }
}
