using Hnc.Controls;

namespace Hcl.Actor.Insert
{
    /// <summary>
    /// 붙이기 InsertPasteRow
    /// </summary>
    class InsertPasteRowActor : HclParamActor
    {
    }
}
