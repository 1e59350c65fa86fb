/*
 * Supplies the fallback grouping step: it runs the created action on the prepared set, or returns
 * false when there is no action.
 */
using System;

using Hnc.Controls;
using HncParameterSetModule;

namespace Hcl.Actor.Data
{
    internal class PivotFieldGroupDlgActor : PivotFieldNumDateGroupActor
    {
        protected override bool DoGroup()
        {
            return (Action != null && Action.Execute(Set));
        }
    }
}
