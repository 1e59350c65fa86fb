using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 글자 크기 --작게-- CharShapeHeightDec
    /// </summary>
    class CharShapeHeightDecActor : HclParamActor
    {
    }
}
