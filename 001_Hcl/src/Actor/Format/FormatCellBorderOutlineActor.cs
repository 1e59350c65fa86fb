using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 테두리 바깥쪽 FormatCellBorderOutline
    /// </summary>
    class FormatCellBorderOutlineActor : HclParamActor
    {
    }
}
