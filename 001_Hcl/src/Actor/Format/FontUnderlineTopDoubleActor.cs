using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 이중 위 밑줄 FontUnderlineTopDouble
    /// </summary>
    class FontUnderlineTopDoubleActor : HclParamActor
    {
    }
}
