using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 아래 첨자 CharShapeSubscript
    /// </summary>
    class CharShapeSubscriptActor : HclParamActor
    {
    }
}
