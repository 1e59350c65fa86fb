using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 셀에 맞춤 FitCell
    /// </summary>
    class FitCellActor : HclParamActor
    {
    }
}
