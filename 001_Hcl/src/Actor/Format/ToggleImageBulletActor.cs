/*
 * Declares an HclParamActor subclass that adds no members.
 */
using HncParameterSetModule ;
using HncDocModule ;
using HncCoreModule ;
using HncBaseLib ;
using HncShapeLib ;
using HncActionModule ;

namespace Hcl.Actor.Format
{
    class ToggleImageBulletActor : HclParamActor
    {
    }
}
