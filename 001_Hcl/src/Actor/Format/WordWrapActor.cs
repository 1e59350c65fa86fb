using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 줄바꿈 WordWrap
    /// </summary>
    class WordWrapActor : HclParamActor
    {
    }
}
