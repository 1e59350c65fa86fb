using Hnc.Controls;

namespace Hcl.Actor.Insert
{
    /// <summary>
    /// 행 삽입 InsertCellsByRow
    /// </summary>
    class InsertCellsByRowActor : HclParamActor
    {
    }
}
