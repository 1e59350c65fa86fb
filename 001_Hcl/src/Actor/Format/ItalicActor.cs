using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 기울임 Italic
    /// </summary>
    class ItalicActor : HclParamActor
    {
    }
}
