using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 테두리 그리기 DrawCellBorder
    /// </summary>
    class DrawCellBorderActor : HclParamActor
    {
    }
}
