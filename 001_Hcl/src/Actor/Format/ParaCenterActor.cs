using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 가운데 정렬 ParaCenter
    /// </summary>
    class ParaCenterActor : HclParamActor
    {
    }
}
