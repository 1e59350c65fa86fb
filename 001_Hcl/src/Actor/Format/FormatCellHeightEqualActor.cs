using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 높이 같게 FormatCellHeightEqual
    /// </summary>
    class FormatCellHeightEqualActor : HclParamActor
    {
    }
}
