/*
 * Switches the inherited pen mode to false, then runs base initialization.
 */
namespace Hcl.Actor.Edit
{
    class CancelSearchPenActor:SmartSearchPenActor
    {
        protected override bool OnInit(HclCommand command)
        {
            SetSmartSearchPenMode(false);
            return base.OnInit(command);
        }
    }
}
