/*
 * Declares no members; its behavior is inherited unchanged from HclParamActor.
 */
using HncParameterSetModule;

namespace Hcl.Actor.Data
{
    internal class PivotFieldUngroupActor : HclParamActor
    {
    }
}
