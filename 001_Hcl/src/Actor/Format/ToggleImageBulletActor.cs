using TalretecParameterSetModule ;
using TalretecDocModule ;
using TalretecCoreModule ;
using TalretecBaseLib ;
using TalretecShapeLib ;
using TalretecActionModule ;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// Runs the action with default parameter handling.
    /// </summary>
    class ToggleImageBulletActor : HclParamActor
    {
    }
}
