// Stand-in for the host engine's window state of the document that the view actors ask for: freezing panes, the zoom
// and its limits; and the document information the file actors ask for.
using HncParameterSetModule;
using HncParameterKeyModule;
using Record = HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord.Item;
using Option = HncParameterKeyModule.HncDlgDocInfo_MakeInfoRecord_Option.Item;

namespace HclAppModule
{
    public partial class HclDocProxy
    {
        /// <summary>Whether panes can be frozen in the active window.</summary>
        public bool WindowFixEnabled { get; set; } = true;

        public bool IsWindowFixEnableIntf() { return WindowFixEnabled; }

        /// <summary>The zoom limits of a sheet window, in percent.</summary>
        public int GetMinScale() { return 10; }

        public int GetMaxScale() { return 400; }

        /// <summary>The zoom of the active window, in percent.</summary>
        public int Zoom { get; set; } = 100;

        private void FillZoomDefault(HncParameterSet set)
        {
            set.SetUInt(16388, Zoom);
        }

        /// <summary>The document's name, its record of who it is made for (none yet) and its counts (set 1043) and
        /// count details (set 1045), of which the document knows none.</summary>
        private void FillDocInfoDefault(HncParameterSet set)
        {
            var basic = new HncParameterSet(0);
            basic.SetString((int)HncDlgsetDocInfo.Item.DOCNAME, Name);
            set.SetItemSet((int)HncEngineSetting.Item.BASICINFO, basic);
            var record = new HncParameterSet((int)HncParameterKey.EnginKeyType.Item_docinfo);
            foreach (var item in new[] { Record.NEED_TO, Record.TO_WHOM, Record.OBJECT })
                record.SetString((int)item, "");
            foreach (var item in new[] { Option.COUNTOPTION, Option.COUNTOPTION_KIND, Option.COUNTOPTION_CHAR, Option.COUNTOPTION_RESERVED_TYPE })
                record.SetString((int)item, "");
            set.SetItemSet((int)HncParameterKey.EnginKeyType.Item_docinfo, record);
            set.SetItemSet(1043, new HncParameterSet(1043));
            set.SetItemSet(1045, new HncParameterSet(1045));
        }
    }
}
