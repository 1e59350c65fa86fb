/*
 * Declares an actor that adds no members to HclParamActor.
 */
using HncParameterSetModule ;
using HncTableModule ;

namespace Hcl.Actor.Format
{
    class RowHeightAutoFitActor : HclParamActor
    {
    }
}
