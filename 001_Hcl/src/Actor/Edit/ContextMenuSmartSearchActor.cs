/*
 * Sets the search pen SELECT and MODE items to 1 before the inherited defaults, so the
 * context-menu command starts with both set.
 */
using HncParameterSetModule;
using Hnc.Controls;

namespace Hcl.Actor.Edit
{
    class ContextMenuSmartSearchActor : SmartSearchPenActor
    {
        protected override bool OnGetDefault(HncParameterSet set)
        {
            set.SetUInt((int)HncParameterKeyModule.HncDlgsetSearchPen.Item.SELECT, 6, 1);
            set.SetUInt((int)HncParameterKeyModule.HncDlgsetSearchPen.Item.MODE, 6, 1);
            return base.OnGetDefault(set);
        }
    }
}
