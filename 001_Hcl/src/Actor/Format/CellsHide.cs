/*
 * Declares an actor type that inherits HclParamActor and adds no members.
 */
using HncParameterSetModule ;
using HncSheetLib ;

namespace Hcl.Actor.Format
{
    class CellsHide : HclParamActor
    {
    }
}
