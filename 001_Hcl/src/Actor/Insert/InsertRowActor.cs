using Hnc.Controls;

namespace Hcl.Actor.Insert
{
    /// <summary>
    /// 행 삽입 InsertRow
    /// </summary>
    class InsertRowActor : HclParamActor
    {
    }
}
