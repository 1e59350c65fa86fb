using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 위 첨자 CharShapeSuperscript
    /// </summary>
    class CharShapeSuperscriptActor : HclParamActor
    {
    }
}
