using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 회계용 단일 밑줄 FontUnderlineAccount
    /// </summary>
    class FontUnderlineAccountActor : HclParamActor
    {
    }
}
