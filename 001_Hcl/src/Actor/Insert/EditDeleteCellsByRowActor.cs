using Hnc.Controls;

namespace Hcl.Actor.Insert
{
    /// <summary>
    /// 행 삭제하기 EditDeleteCellsByRow
    /// </summary>
    class EditDeleteCellsByRowActor : HclParamActor
    {
    }
}
