using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 폭 같게 FormatCellWidthEqual
    /// </summary>
    class FormatCellWidthEqualActor : HclParamActor
    {
    }
}
