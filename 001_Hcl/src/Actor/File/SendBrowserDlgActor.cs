/*
 * Adds nothing to HclParamActor; every behaviour comes from the base class.
 */
using HncParameterSetModule;
using Hnc.Controls;

namespace Hcl.Actor.File
{
    class SendBrowserDlgActor : HclParamActor
    {
    }
}
