using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 짧은 취소선 StrikeOutShort
    /// </summary>
    class StrikeOutShortActor : HclParamActor
    {
    }
}
