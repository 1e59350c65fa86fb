using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 단일 위 밑줄 FontUnderlineTop
    /// </summary>
    class FontUnderlineTopActor : HclParamActor
    {
    }
}
