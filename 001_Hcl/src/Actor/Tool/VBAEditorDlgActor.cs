/*
 * Declares the VBA editor actor, which adds nothing to HclParamActor.
 */
using Hnc.Controls.Views;
using HncParameterSetModule;

using Hcl.Actor;
using Hcl.Dialog;
using Hcl.Proxy;
using Hcl.Define;

namespace Hcl.Actor.Tool
{
    internal class VBAEditorDlgActor : HclParamActor
    {
    }
}
