using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 회계용 이중 밑줄 FontUnderlineAccountDouble
    /// </summary>
    class FontUnderlineAccountDoubleActor : HclParamActor
    {
    }
}
