using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 시계 방향 AngleClockWise
    /// </summary>
    class AngleClockWiseActor : HclParamActor
    {
    }
}
