using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 짧은 밑줄 UnderlineShort
    /// </summary>
    class UnderlineShortActor : HclParamActor
    {
    }
}
