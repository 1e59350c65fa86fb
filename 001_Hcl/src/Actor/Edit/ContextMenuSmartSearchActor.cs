using TalretecParameterSetModule;
using Talretec.Controls;

namespace Hcl.Actor.Edit
{
    class ContextMenuSmartSearchActor : SmartSearchPenActor
    {
        /// <summary>
        /// SELECT and MODE default to 1 first. The base call runs afterwards, so it can still
        /// overwrite them.
        /// </summary>
        protected override bool OnGetDefault(TalretecParameterSet set)
        {
            set.SetUInt((int)TalretecParameterKeyModule.TalretecDlgsetSearchPen.Item.SELECT, 6, 1);
            set.SetUInt((int)TalretecParameterKeyModule.TalretecDlgsetSearchPen.Item.MODE, 6, 1);
            return base.OnGetDefault(set);
        }
    }
}
