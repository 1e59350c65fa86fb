using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 양쪽 ParaBoth
    /// </summary>
    class ParaBothActor : HclParamActor
    {
    }
}
