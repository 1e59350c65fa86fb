using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 세로 가운데 정렬 ParaMiddle
    /// </summary>
    class ParaMiddleActor : HclParamActor
    {
    }
}
