using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 보통 CharShapeNormal
    /// </summary>
    class CharShapeNormalActor : HclParamActor
    {
    }
}
