using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 굵게 Bold
    /// </summary>
    class BoldActor : HclParamActor
    {
    }
}
