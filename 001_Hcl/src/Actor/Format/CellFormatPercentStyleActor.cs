using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 백분률 형식 CellFormatPercentStyle
    /// </summary>
    class CellFormatPercentStyleActor : HclParamActor
    {
    }
}
