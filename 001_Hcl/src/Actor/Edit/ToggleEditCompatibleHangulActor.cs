/*
 * Adds nothing to HclParamActor; every behaviour comes from the base class.
 */
namespace Hcl.Actor.Edit
{
    class ToggleEditCompatibleHangulActor : HclParamActor
    {
    }
}
