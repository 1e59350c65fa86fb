using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 단일 밑줄 FontUnderlineBottom
    /// </summary>
    class FontUnderlineBottomActor : HclParamActor
    {
    }
}
