using Hnc.Controls;

namespace Hcl.Actor.Insert
{
    /// <summary>
    /// 시트 삽입 InsertSheet
    /// </summary>
    class InsertSheetActor : HclParamActor
    {
    }
}
