using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 그림자 테두리 DrawBorder
    /// </summary>
    class DrawBorderActor : HclParamActor
    {
    }
}
