/*
 * Adds no members; all of its behavior is inherited as is from HclParamActor.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HclAppModule;
using HncParameterModule;
using HncParameterSetModule;
using Hcl.Dialog;

namespace Hcl.Actor.Data
{
    internal class PivotLayoutOutlineActor : HclParamActor
    {
    }
}
