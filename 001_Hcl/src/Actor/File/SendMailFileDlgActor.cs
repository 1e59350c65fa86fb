/*
 * Adds nothing to HclParamActor; every behaviour comes from the base class.
 */
using HncParameterSetModule;
using Hnc.Controls;
using HncParameterKeyModule;

namespace Hcl.Actor.File
{
    class SendMailFileDlgActor : HclParamActor
    {
    }
}
