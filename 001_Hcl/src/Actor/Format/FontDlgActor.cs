using Hcl.Actor.CellFormat;
using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// Font 다이얼로그
    /// </summary>
    class FontDlgActor : ShowCellFormatDlgActor
    {
    }
}
