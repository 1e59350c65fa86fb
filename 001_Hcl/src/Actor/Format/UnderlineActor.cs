using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 밑줄 Underline
    /// </summary>
    class UnderlineActor : HclParamActor
    {
    }
}
