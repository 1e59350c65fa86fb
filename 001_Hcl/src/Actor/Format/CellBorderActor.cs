using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 테두리 CellBorder
    /// </summary>
    class CellBorderActor : HclParamActor
    {
    }
}
