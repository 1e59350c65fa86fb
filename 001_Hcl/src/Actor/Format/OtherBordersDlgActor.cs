using Hcl.Actor.CellFormat;
using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 다른 테두리 OtherBordersDlg
    /// </summary>
    class OtherBordersDlgActor : ShowCellFormatDlgActor
    {
    }
}
