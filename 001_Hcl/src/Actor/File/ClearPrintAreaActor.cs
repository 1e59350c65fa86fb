/*
 * Declares another HclParamActor subclass that adds no members of its own.
 */
using HncParameterSetModule;
using HncSheetLib;
using Hcl.Foundation.CellAddr;

namespace Hcl.Actor.File
{    
    class ClearPrintAreaActor : HclParamActor
    {
    }
}
