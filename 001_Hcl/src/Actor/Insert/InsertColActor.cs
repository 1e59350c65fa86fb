using Hnc.Controls;

namespace Hcl.Actor.Insert
{
    /// <summary>
    /// 열 삽입 InsertCol
    /// </summary>
    class InsertColActor : HclParamActor
    {
    }
}
