// Stand-in for the host engine's program options (HclAppModule.HclEngineProxy, HclDocProxy): the option
// groups of the options dialog kept in memory, the custom lists (the built-in ones first), lists imported
// from a range of the workbook's cells, the PDF drivers, the rollback of the settings, the version
// information; whether 3D objects can be rendered (HncOfficeModule.Render3DUtil).
using System;
using System.Collections.Generic;
using System.Linq;
using HncParameterSetModule;

namespace HclAppModule
{
    public partial class HclEngineProxy
    {
        /// <summary>The built-in custom lists, which cannot be deleted.</summary>
        internal static readonly string[] BuiltInLists =
        {
            "Sun,Mon,Tue,Wed,Thu,Fri,Sat",
            "Sunday,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday",
            "Jan,Feb,Mar,Apr,May,Jun,Jul,Aug,Sep,Oct,Nov,Dec",
            "January,February,March,April,May,June,July,August,September,October,November,December",
        };

        private HncParameterSet options;
        private List<string> customLists;

        /// <summary>The custom lists, items separated by ","; the built-in lists come first.</summary>
        public IList<string> CustomLists
        {
            get { return customLists ?? (customLists = BuiltInLists.ToList()); }
        }

        /// <summary>The option groups of the options dialog (1173 calculation, 1175 display, 1176 editing,
        /// 1177 saving, 1179 fonts, 1180 other), by group id.</summary>
        public HncParameterSet Options
        {
            get { return options ?? (options = DefaultOptions()); }
        }

        private static HncParameterSet Group(int id, params object[] items)
        {
            var group = new HncParameterSet(id);
            for (int i = 0; i < items.Length; i += 2)
            {
                if (items[i + 1] is string)
                    group.SetString((int)items[i], (string)items[i + 1]);
                else if (items[i + 1] is double)
                    group.SetDouble((int)items[i], (double)items[i + 1]);
                else
                    group.SetUInt((int)items[i], (int)items[i + 1]);
            }
            return group;
        }

        private static HncParameterSet DefaultOptions()
        {
            var set = new HncParameterSet(0);
            // Sheets of a new book, font and size, bars, headers, tooltips, memo marks, zeros, grid and its colour, scroll bars, sheet tabs.
            set.SetItemSet(1175, Group(1175, 16405, 3, 16406, "Arial", 16407, 10, 16385, 1, 16386, 1, 16400, 1, 16401, 1, 16403, 0,
                16399, 1, 16387, 1, 16395, 1, 16392, 1, 16389, 0, 16394, 1, 16393, 0, 16404, 0, 16397, 0xD9D9D9, 16390, 1, 16391, 1, 16388, 1));
            // Editing in the cell, percent entry, moving ranges with their warning, Enter moves (down), auto complete, merged cells, hyperlinks.
            set.SetItemSet(1176, Group(1176, 16385, 1, 16391, 1, 16386, 1, 16387, 1, 16388, 1, 16389, 0, 16390, 1, 16393, 0, 16401, 1));
            // Backup copy and its folder, temporary files notice, default Excel format, auto save every 10 minutes.
            set.SetItemSet(1177, Group(1177, 16393, 0, 16394, "", 16395, 1, 16387, 0, 16388, 0, 16392, 1, 16391, 10));
            // Font preview, recent fonts (5), fonts by category.
            set.SetItemSet(1179, Group(1179, 16387, 1, 16386, 1, 16385, 5, 16388, 0));
            // Automatic recalculation, iteration (100 times, change 0.001), recalculation requests, auto fill, 1904 dates, formula expansion, external references.
            set.SetItemSet(1173, Group(1173, 16385, 0, 16386, 0, 16387, 100, 16388, 0.001, 16389, 0, 16390, 0, 16392, 1, 16391, 0,
                16393, 1, 16394, 1, 16397, 1));
            // Live preview, malware blocking, PDF driver, start folder, user name, selection overlay.
            set.SetItemSet(1180, Group(1180, 16386, 1, 16389, 1, 16390, "", 16387, "", 16388, "", 16385, 0));
            return set;
        }

        /// <summary>Puts the program's settings back as installed: the options and the custom lists.</summary>
        public void DoRegRollback()
        {
            options = null;
            customLists = null;
        }

        /// <summary>The printer drivers that write PDF files.</summary>
        public string[] GetPDFDriverNames()
        {
            return new[] { HclPrinterManagerProxy.PdfPrinter };
        }

        /// <summary>The options as the options dialog reads them: each group, and the custom lists (group 1174:
        /// the lists 16385, how many are built in 16386, the range to import from 16389).</summary>
        internal void FillOptions(HncParameterSet set, string selection)
        {
            foreach (var id in Options.ItemIds.ToList())
                set.SetItemSet(id, Options.GetItemSet(id).Clone());
            var lists = FillCustomLists(new HncParameterSet(1174));
            lists.SetString(16389, selection);
            set.SetItemSet(1174, lists);
        }

        /// <summary>The custom lists (16385) and how many of them are built in (16386).</summary>
        internal HncParameterSet FillCustomLists(HncParameterSet set)
        {
            var array = new HncParameterArray(CustomLists.Count);
            for (int i = 0; i < CustomLists.Count; i++)
                array.SetString(i, CustomLists[i]);
            set.SetItemArray(16385, array);
            set.SetInt(16386, BuiltInLists.Length);
            return set;
        }

        /// <summary>Keeps the options of the groups the set holds; a recalculation asked for is done at once.</summary>
        internal void ApplyOptions(HncParameterSet set)
        {
            foreach (var id in Options.ItemIds.ToList())
            {
                var group = set.GetItemSet(id);
                var kept = Options.GetItemSet(id);
                if (group == null)
                    continue;
                foreach (var item in kept.ItemIds.ToList())
                    if (group.ItemExist(item))
                        kept.SetItem(item, group.GetItem(item));
            }
            Options.GetItemSet(1173).SetUInt(16389, 0);
            Options.GetItemSet(1173).SetUInt(16390, 0);
            var lists = set.GetItemSet(1174);
            if (lists != null)
                ApplyCustomLists(lists, true);
        }

        /// <summary>Keeps the lists of the set (16385), when it holds them and says they changed (16387) or changed is
        /// not asked.</summary>
        internal void ApplyCustomLists(HncParameterSet set, bool always)
        {
            var array = set.GetItemArray(16385);
            if (array == null || !always && set.GetInt(16387) == 0)
                return;
            customLists = Enumerable.Range(0, array.GetCount()).Select(array.GetString).ToList();
        }
    }

    public partial class HclDocProxy
    {
        /// <summary>Whether the active window shows the sheet in the normal view (not page layout or page break preview).</summary>
        public bool NormalView { get; set; } = true;

        public bool IsNormalView() { return NormalView; }

        /// <summary>The defaults of the options (54108), custom list (54110), list import (54111) and about (54311) actions.</summary>
        private void FillOptions(int actionId, HncParameterSet set)
        {
            var engine = HclEngineProxy.GetInstance();
            switch (actionId)
            {
                case 54108:
                    var s = Selection;
                    engine.FillOptions(set, new CellArea(null, s[0], s[1], s[2], s[3]).ToString());
                    break;
                case 54110:
                    // The lists at the top for the command, and in group 1174 for the sort dialog.
                    engine.FillCustomLists(set);
                    set.SetItemSet(1174, engine.FillCustomLists(new HncParameterSet(1174)));
                    break;
                case 54111:
                    // Whether the range (16386) spans several columns (16387) and several rows (16388): the user chooses
                    // between a list per row and a list per column (16389, rows first) only when it spans both.
                    var area = CellArea.Parse(set.GetString(16386));
                    set.SetUInt(16387, area != null && area.Right > area.Left ? 1 : 0);
                    set.SetUInt(16388, area != null && area.Bottom > area.Top ? 1 : 0);
                    set.SetUInt(16389, 0);
                    break;
                case 54311:
                    // Where the program is and its version; no licence file or serial number is made up.
                    var version = typeof(HclEngineProxy).Assembly.GetName().Version;
                    set.SetString(ParamID.sAppPath, AppDomain.CurrentDomain.BaseDirectory);
                    set.SetString(ParamID.sMajorVer, version.Major.ToString());
                    set.SetString(ParamID.sMinorVer, version.Minor.ToString());
                    set.SetString(ParamID.sBuildVer, version.Build.ToString());
                    set.SetString(ParamID.sOSVersion, Environment.OSVersion.VersionString);
                    break;
            }
        }

        /// <summary>Keeps the options (54108) and the custom lists (54110, at the top or in group 1174); imports the
        /// lists of a range (54111).</summary>
        private void ApplyOptions(int actionId, HncParameterSet set)
        {
            var engine = HclEngineProxy.GetInstance();
            if (set == null)
                return;
            if (actionId == 54108)
                engine.ApplyOptions(set);
            else if (actionId == 54110)
            {
                engine.ApplyCustomLists(set, false);
                if (set.GetItemSet(1174) != null)
                    engine.ApplyCustomLists(set.GetItemSet(1174), false);
            }
            else if (actionId == 54111)
                ImportLists(set);
        }

        /// <summary>Adds to the lists the dialog holds (16385, items separated by ", ") a list per row (16389 = 0) or per
        /// column of the range (16386), items the texts of its cells; a list already there sets 16390, one without
        /// text 16391.</summary>
        private void ImportLists(HncParameterSet set)
        {
            var lists = set.GetItemArray(16385);
            var area = CellArea.Parse(set.GetString(16386));
            int sheet = area == null ? -1 : area.Sheet == null ? ActiveSheet : GetSheetIndex(area.Sheet);
            bool byRow = set.GetInt(16389) == 0;
            set.SetUInt(16390, 0);
            set.SetUInt(16391, sheet < 0 ? 1 : 0);
            if (sheet < 0 || lists == null)
                return;
            for (int line = byRow ? area.Top : area.Left; line <= (byRow ? area.Bottom : area.Right); line++)
            {
                var items = new List<string>();
                for (int i = byRow ? area.Left : area.Top; i <= (byRow ? area.Right : area.Bottom); i++)
                {
                    string text = (byRow ? GetCell(sheet, line, i) : GetCell(sheet, i, line)).Trim();
                    if (text.Length > 0)
                        items.Add(text);
                }
                string list = string.Join(", ", items);
                if (list.Length == 0)
                    set.SetUInt(16391, 1);
                else if (Enumerable.Range(0, lists.GetCount()).Any(i => lists.GetString(i) == list))
                    set.SetUInt(16390, 1);
                else
                    lists.SetString(lists.GetCount(), list);
            }
        }
    }
}

namespace HncOfficeModule
{
    /// <summary>The 3D rendering of objects; headless there is no device to render with.</summary>
    public static partial class Render3DUtil
    {
        public static bool IsUnsupported()
        {
            return true;
        }
    }
}
