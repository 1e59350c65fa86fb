using Hnc.Controls;

namespace Hcl.Actor.Insert
{
    /// <summary>
    /// 열 붙이기 InsertPasteCol
    /// </summary>
    class InsertPasteColActor : HclParamActor
    {
    }
}
