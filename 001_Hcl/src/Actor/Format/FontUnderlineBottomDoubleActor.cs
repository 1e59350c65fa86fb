using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 이중 밑줄 FontUnderlineBottomDouble
    /// </summary>
    class FontUnderlineBottomDoubleActor : HclParamActor
    {
    }
}
