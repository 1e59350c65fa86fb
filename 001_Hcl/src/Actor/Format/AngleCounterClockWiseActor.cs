using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 반시계 방향 AngleCounterClockWise
    /// </summary>
    class AngleCounterClockWiseActor : HclParamActor
    {
    }
}
