/*
 * Declares an HclParamActor subclass with no members of its own.
 */
using HncParameterSetModule ;

namespace Hcl.Actor.Format
{
    class ColWidthAutoFitActor : HclParamActor
    {
    }
}
