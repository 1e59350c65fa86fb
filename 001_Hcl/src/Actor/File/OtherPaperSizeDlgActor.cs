/*
 * Declares a PageSetupDlgActor subclass that adds no members.
 */
using HncParameterSetModule;
namespace Hcl.Actor.File
{
    class OtherPaperSizeDlgActor : PageSetupDlgActor
    {
    }
}
