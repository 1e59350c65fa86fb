using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 글자 크기 --크게-- CharShapeHeightInc
    /// </summary>
    class CharShapeHeightIncActor : HclParamActor
    {
    }
}
