// Stand-in for the host engine's side of the fill, paste, copy as picture, insert and unit convert
// commands (HclAppModule, HncOfficeModule, HncDrawModule, HclUiModule, Hnc.Text.Document): their id
// tables, the workbook's clipboard, selected range and hyperlinks, the auto text entries, the clip art
// catalog (category.ini files and the picture files of each category's folder) and unit conversion.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using HncParameterSetModule;

namespace HclAppModule
{
    /// <summary>The engine's item table that some dialogs name under an alias; they take nothing from it.</summary>
    public static partial class Item
    {
    }

    /// <summary>Items of the paste set (1056) and of the copy-as-picture set (1073).</summary>
    public enum EC_PSTDLG
    {
        PASTTYPE = 0x4001,
        OPERATOR,
        IGNOREBLANK,
        CHANGECOLROW,
        /// <summary>Whether a link may be pasted (the copied cells are still on the clipboard).</summary>
        LINK,
        /// <summary>Whether the clipboard holds cells of the workbook, so the paste options apply.</summary>
        LINK_IMAGE,
        PASTE_BUTTON,
        COPY_AS_PICTURE_LEFT = 0x4001,
        COPY_AS_PICTURE_RIGHT,
    }

    public static partial class HclBase
    {
        /// <summary>The value types of set items (the stand-in's sets keep values without their types).</summary>
        public enum HclSetValueType
        {
            ValueBOOL = 2,
            ValueINT = 4,
            ValueTRUEFALSE = 6,
        }
    }

    /// <summary>A clipboard format the engine offers besides the fixed ones of the paste special dialog.</summary>
    public partial class ClipboardData
    {
        public int Cf { get; set; }
        public uint Tymed { get; set; }
        public string Desc { get; set; }
    }

    public partial class HclEngineProxy
    {
        /// <summary>The engine's own clipboard formats; the stand-in puts none of its own there.</summary>
        public List<ClipboardData> GetClipboardDatas()
        {
            return new List<ClipboardData>();
        }
    }

    public partial class HclUtilProxy
    {
        /// <summary>The file kinds the engine saves, by their numbers.</summary>
        private static readonly Dictionary<int, string> SaveKinds = new Dictionary<int, string>
        {
            { 100, "Spreadsheet (*.cell)|*.cell" },
            { 74, "Excel workbook (*.xlsx)|*.xlsx" },
        };

        /// <summary>The save filter of the given file kinds, "text|pattern|...".</summary>
        public static string GetSaveFilter(int[] kinds)
        {
            return string.Join("|", kinds.Where(SaveKinds.ContainsKey).Select(k => SaveKinds[k]));
        }
    }

    public partial class HclDocProxy
    {
        public bool IsSingleCellSelected()
        {
            var range = Selection;
            return range[0] == range[2] && range[1] == range[3];
        }

        /// <summary>The cells the last Copy put on the clipboard (sheet, top, left, bottom, right), or null.</summary>
        public int[] CopiedRange { get; set; }

        /// <summary>Whether the mouse was set back to selecting after an insert.</summary>
        public bool SelectMouseMode { get; private set; }

        public void SetSelectStateEditor() { SelectMouseMode = true; }

        private List<string> traceCells;
        private int traceIndex;

        /// <summary>Starts walking the selected cells that hold something, row by row.</summary>
        public void StartTraceWorker(int flags)
        {
            var range = Selection;
            traceCells = new List<string>();
            for (int row = range[0]; row <= range[2]; row++)
                for (int col = range[1]; col <= range[3]; col++)
                    if (GetCell(ActiveSheet, row, col).Length > 0)
                        traceCells.Add(GetCell(ActiveSheet, row, col));
            traceIndex = -1;
        }

        public bool NextTraceWorker()
        {
            return traceCells != null && ++traceIndex < traceCells.Count;
        }

        public string GetTraceWorkerString()
        {
            return traceCells != null && traceIndex >= 0 && traceIndex < traceCells.Count ? traceCells[traceIndex] : null;
        }

        /// <summary>The result of a formula as text, or null when it cannot be evaluated.</summary>
        public string GetFormulaResult(string formula, string activeCell)
        {
            string result = null;
            return GetFormulaResult(ref result, formula, activeCell, false, true) ? result : null;
        }

        public bool IsValidRanges(string ranges)
        {
            return IsValidRanges(ranges, true, true, true, false);
        }

        /// <summary>Whether a unit conversion can take the input (isCurSheet false: a value, a formula or one
        /// range) or write to the output (isCurSheet true: one range of the active sheet).</summary>
        public bool CheckRangeForConvDimension(string range, bool isCurSheet)
        {
            var parsed = ParseRange(range, ActiveSheet);
            if (isCurSheet)
                return parsed != null && parsed[0] == ActiveSheet;
            return parsed != null || !IsValidRanges(range);
        }

        /// <summary>The hyperlinks of the cells, by "Sheet!A1": type (16385), address (16386), tooltip (16387), display
        /// text (16388).</summary>
        public IDictionary<string, HncParameterSet> Hyperlinks { get; } = new Dictionary<string, HncParameterSet>();

        private string SelectedCellKey
        {
            get { return GetSheetName(ActiveSheet) + "!" + CellName(SelectedRow, SelectedCol, false); }
        }

        /// <summary>Reads the kind of a link address: 1 web, 2 e-mail, 3 a file path, 0 a place in the workbook
        /// (a cell or a name); false when it is no address.</summary>
        public bool IsHyperLinkURL(ref string url, ref int type)
        {
            string text = (url ?? "").Trim();
            if (text.Length == 0 || text.Contains(" "))
                return false;
            if (text.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
                type = 2;
            else if (text.StartsWith("www.", StringComparison.OrdinalIgnoreCase) || Hnc.Util.PathUtil.IsWebPath(text))
                type = 1;
            else if (ParseRange(text, ActiveSheet) != null || FindName(text, ActiveSheet) > 0)
                type = 0;
            else if (Path.IsPathRooted(text) || text.Contains("\\") || text.Contains("/"))
                type = 3;
            else
                return false;
            url = text;
            return true;
        }

        /// <summary>The full address of a web link ("www." gains "http://").</summary>
        public void GetFullNameUrl(ref string url, ref string fullName)
        {
            fullName = url.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ? "http://" + url : url;
        }

        /// <summary>The place (from 1) of the document's own file kind among the kinds of a save filter.</summary>
        public int GetCurrentSaveFilterIndex(int[] kinds)
        {
            int index = Array.IndexOf(kinds, Name.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? 74 : 100);
            return index < 0 ? 1 : index + 1;
        }

        /// <summary>A series goes down the columns (16385 = 0) unless the selection is wider than tall (1); linear
        /// (16386), by days (16387), a step of 1 (16388), no trend (16390).</summary>
        private void FillSeriesDefault(HncParameterSet set)
        {
            var range = Selection;
            set.SetUInt(16385, range[3] - range[1] > range[2] - range[0] ? 1 : 0);
            set.SetUInt(16386, 0);
            set.SetUInt(16387, 0);
            set.SetDouble(16388, 1);
            set.SetUInt(16390, 0);
        }

        private void FillPasteSpecialDefault(HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.LINK, CopiedRange != null ? 1 : 0);
            set.SetUInt((int)EC_PSTDLG.LINK_IMAGE, CopiedRange != null ? 1 : 0);
        }

        /// <summary>The active sheet (0x4006), the sheets (0x4007) and the defined names (0x4008); editing, the
        /// selected cell's link.</summary>
        private void FillHyperlinkDefault(int actionId, HncParameterSet set)
        {
            set.SetString(0x4006, GetSheetName(ActiveSheet));
            var sheetArray = new HncParameterArray(Sheets.Count);
            for (int i = 0; i < Sheets.Count; i++)
                sheetArray.SetString(i, Sheets[i]);
            set.SetItemArray(0x4007, sheetArray);
            var nameArray = new HncParameterArray(Names.Count);
            for (int i = 0; i < Names.Count; i++)
                nameArray.SetString(i, Names[i].Name);
            set.SetItemArray(0x4008, nameArray);
            HncParameterSet link;
            if (actionId == 55105 && Hyperlinks.TryGetValue(SelectedCellKey, out link))
                set.Merge(link);
        }

        /// <summary>The unit converter starts on the ordinary units (0x4001), the selected cell as input (0x4008)
        /// and output (0x4007), written over the input (0x4002) as values (0x4005), from the first unit (0x4003)
        /// to the second (0x4004), with no formula yet (0x4006).</summary>
        private void FillUnitConvertDefault(HncParameterSet set)
        {
            set.SetUInt(0x4001, 0);
            set.SetUInt(0x4002, 0);
            set.SetUInt(0x4003, 0);
            set.SetUInt(0x4004, 1);
            set.SetUInt(0x4005, 1);
            set.SetString(0x4006, "");
            set.SetString(0x4007, GetSelection(false));
            set.SetString(0x4008, GetSelection(false));
        }

        /// <summary>Copy keeps the selection on the clipboard; Cut takes it away (a cut cannot be linked); a new
        /// link goes on the selected cell; HyperlinkRemove (55106) takes the selected cell's away.</summary>
        private void ApplyEditInsertAction(int actionId, HncParameterSet set)
        {
            if (actionId == 53508)
            {
                var range = Selection;
                CopiedRange = new[] { ActiveSheet, range[0], range[1], range[2], range[3] };
            }
            else if (actionId == 53507)
                CopiedRange = null;
            else if (actionId == 55106)
                Hyperlinks.Remove(SelectedCellKey);
            else if (set != null)
            {
                var link = new HncParameterSet(set.GetSetId());
                foreach (long item in new long[] { 0x4001, 0x4002, 0x4003, 0x4004 })
                    if (set.ItemExist(item))
                        link.SetItem(item, set.GetItem(item));
                Hyperlinks[SelectedCellKey] = link;
            }
        }
    }

    /// <summary>The workbook's catalog of clip art: category.ini of the suite's and of the user's clip art
    /// folder lists the categories ([section] name=folder); a category's pictures are the picture files of its
    /// folder. Paths may start with ${SharedData} or ${UserData}.</summary>
    public partial class HclDrawTemplateMgrProxy : IDisposable
    {
        private static readonly string[] PictureTypes = { ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".wmf", ".emf" };
        private string sysPath, userPath, sysSection, userSection;
        private readonly Dictionary<string, List<KeyValuePair<string, string>>> categories = new Dictionary<string, List<KeyValuePair<string, string>>>();
        private readonly Dictionary<string, List<KeyValuePair<string, string>>> items = new Dictionary<string, List<KeyValuePair<string, string>>>();

        public void SetPath(string sysPath, string userPath)
        {
            this.sysPath = sysPath;
            this.userPath = userPath;
        }

        public void SetSectionName(string sysSection, string userSection)
        {
            this.sysSection = sysSection;
            this.userSection = userSection;
        }

        /// <summary>Reads the categories; false when the suite's category.ini is missing.</summary>
        public bool LoadCategory()
        {
            string sysIni = Path.Combine(Hnc.Office.Dlg.PathUtil.PathToAbsolute(sysPath ?? ""), "category.ini");
            if (!File.Exists(sysIni))
                return false;
            categories[sysSection ?? ""] = ReadSection(sysIni, sysSection);
            categories[userSection ?? ""] = ReadSection(Path.Combine(Hnc.Office.Dlg.PathUtil.PathToAbsolute(userPath ?? ""), "category.ini"), userSection);
            return true;
        }

        private static List<KeyValuePair<string, string>> ReadSection(string path, string section)
        {
            var entries = new List<KeyValuePair<string, string>>();
            if (!File.Exists(path))
                return entries;
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.IndexOf('=') > 0)
                    entries.Add(new KeyValuePair<string, string>(line.Substring(0, line.IndexOf('=')).Trim(), line.Substring(line.IndexOf('=') + 1).Trim()));
            }
            return entries;
        }

        private static List<KeyValuePair<string, string>> Get(Dictionary<string, List<KeyValuePair<string, string>>> table, string section)
        {
            List<KeyValuePair<string, string>> entries;
            return section != null && table.TryGetValue(section, out entries) ? entries : null;
        }

        private static string Key(Dictionary<string, List<KeyValuePair<string, string>>> table, string section, int index)
        {
            var entries = Get(table, section);
            return entries != null && index >= 0 && index < entries.Count ? entries[index].Key : null;
        }

        private static string Value(Dictionary<string, List<KeyValuePair<string, string>>> table, string section, int index)
        {
            var entries = Get(table, section);
            return entries != null && index >= 0 && index < entries.Count ? entries[index].Value : null;
        }

        /// <summary>The number of categories of a section; -1 for a section that was not read.</summary>
        public int GetCategoryIdCount(string section) { var e = Get(categories, section); return e == null ? -1 : e.Count; }
        public string GetCategoryIdStr(string section, int index) { return Key(categories, section, index); }
        public string GetCategoryValueStr(string section, int index) { return Value(categories, section, index); }

        /// <summary>Reads the pictures of a category from its folder in each section; false when no section has it.</summary>
        public bool LoadItem(string category, int loadType)
        {
            bool found = false;
            items.Clear();
            foreach (string section in new[] { sysSection ?? "", userSection ?? "" })
            {
                var pictures = new List<KeyValuePair<string, string>>();
                var entry = (Get(categories, section) ?? new List<KeyValuePair<string, string>>()).FirstOrDefault(c => c.Key == category);
                string folder = entry.Key == null ? null : Hnc.Office.Dlg.PathUtil.PathToAbsolute(entry.Value);
                if (folder != null && Directory.Exists(folder))
                {
                    found = true;
                    foreach (string file in Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal))
                        if (PictureTypes.Contains(Path.GetExtension(file).ToLowerInvariant()))
                            pictures.Add(new KeyValuePair<string, string>(Path.GetFileNameWithoutExtension(file), file));
                }
                items[section] = pictures;
            }
            return found;
        }

        public int GetItemIdCount(string section) { var e = Get(items, section); return e == null ? -1 : e.Count; }
        public string GetItemIdStr(string section, int index) { return Key(items, section, index); }
        public string GetItemValueStr(string section, int index) { return Value(items, section, index); }

        public void Dispose()
        {
            categories.Clear();
            items.Clear();
        }
    }

    /// <summary>Unit conversion for the formula CONVERTK(value, group, from, to): groups 1-5 are the ordinary
    /// units, 6-24 the scientific ones; units count from 1 in the order of the unit strings (IDS_Unit*).</summary>
    internal static class UnitConversion
    {
        /// <summary>Each group's units as their size in the group's first unit.</summary>
        private static readonly double[][] Factors =
        {
            new double[] { 1, 0.01, 0.001, 1000, 0.0254, 0.3048, 0.9144, 1609.344 },   // length: m, cm, mm, km, in, ft, yd, mi
            new double[] { 1, 0.001, 1000, 0.45359237, 0.028349523125 },               // weight: kg, g, t, lb, oz
            new double[] { 1, 0.001, 1, 0.003785411784, 0.000946352946 },              // volume: l, ml, dm3, gal, qt
            new double[] { 1, 0.0001, 1000000, 10000, 0.09290304, 4046.8564224 },      // area: m2, cm2, km2, ha, ft2, ac
            null,                                                                // temperature: C, F, K
            new double[] { 1, 1e-6, 1e-9, 1e-10 },                                     // length: m, um, nm, angstrom
            new double[] { 1, 1e-6, 1e-12 },                                           // area: m2, mm2, um2
            new double[] { 1, 0.001, 1e-6, 1e-9 },                                     // volume: m3, l, cm3, mm3
            new double[] { 1, 0.001, 1e-6 },                                           // amount: mol, mmol, umol
            new double[] { 1, 0.001, 1.66053906660e-27 },                              // mass: kg, g, u
            new double[] { 1, 1000, 0.001 },                                           // density: kg/m3, g/cm3, g/l
            new double[] { 1, 1e-5, 9.80665 },                                         // force: N, dyn, kgf
            new double[] { 1, 100000, 101325, 133.322387415 },                         // pressure: Pa, bar, atm, mmHg
            new double[] { 1, 1e6, 9806650 },                                          // stress: Pa, MPa, kgf/mm2
            new double[] { 1, 1 / 3.6, 0.44704, 0.514444 },                            // speed: m/s, km/h, mph, kn
            new double[] { 1, 0.1, 0.001 },                                            // viscosity: Pa s, P, cP
            new double[] { 1, 1e-4, 1e-6 },                                            // kinematic viscosity: m2/s, St, cSt
            new double[] { 1, Math.PI / 30, Math.PI / 180 },                           // angular velocity: rad/s, rpm, deg/s
            new double[] { 1, 0.001, 1 / 3600.0 },                                     // flow: m3/s, l/s, m3/h
            new double[] { 1, 4.184, 1000, 3600000 },                                  // energy: J, cal, kJ, kWh
            new double[] { 1, 1000, 745.69987158227 },                                 // power: W, kW, hp
            new double[] { 1, 1.163 },                                                 // heat transfer: W/(m2 K), kcal/(h m2 C)
            new double[] { 1, 1.163 },                                                 // thermal conductivity: W/(m K), kcal/(h m C)
            new double[] { 1, 4184 },                                                  // specific heat: J/(kg K), kcal/(kg C)
        };

        public static object Convert(List<object> args, Func<object, double> number)
        {
            if (args.Count != 4)
                throw new FormatException();
            double value = number(args[0]);
            int group = (int)number(args[1]), from = (int)number(args[2]), to = (int)number(args[3]);
            if (group < 1 || group > Factors.Length)
                throw new FormatException();
            if (group == 5)
            {
                if (from < 1 || from > 3 || to < 1 || to > 3)
                    throw new FormatException();
                double celsius = from == 1 ? value : from == 2 ? (value - 32) / 1.8 : value - 273.15;
                return to == 1 ? celsius : to == 2 ? celsius * 1.8 + 32 : celsius + 273.15;
            }
            var factors = Factors[group - 1];
            if (from < 1 || from > factors.Length || to < 1 || to > factors.Length)
                throw new FormatException();
            return value * factors[from - 1] / factors[to - 1];
        }
    }
}

namespace HncOfficeModule
{
    /// <summary>The auto text entries, by name, with their texts; saved in memory.</summary>
    public partial class AutoTextProxy
    {
        private static readonly AutoTextProxy instance = new AutoTextProxy();
        private readonly List<string> texts = new List<string>();

        public static AutoTextProxy GetInstance() { return instance; }

        /// <summary>How often the entries were saved.</summary>
        public int Saves { get; private set; }

        /// <summary>The longest name an entry may have.</summary>
        public int MaxKeyLen() { return 20; }

        public string GetText(int index) { return index >= 0 && index < texts.Count ? texts[index] : null; }

        /// <summary>Puts an entry at the index; an entry of the same name is replaced. False without a name.</summary>
        public bool Insert(int index, string key, string text)
        {
            if (string.IsNullOrEmpty(key))
                return false;
            int old = Names.IndexOf(key);
            if (old >= 0)
            {
                Names.RemoveAt(old);
                texts.RemoveAt(old);
            }
            index = Math.Max(0, Math.Min(index, Names.Count));
            Names.Insert(index, key);
            texts.Insert(index, text ?? "");
            return true;
        }

        public void Save() { Saves++; }
    }

    /// <summary>The clip art search by key words; the engine builds its index once.</summary>
    public static partial class ClipartUtilProxy
    {
        public static bool InitKeySearch(int language) { return true; }
    }
}

namespace HncDrawModule
{
    /// <summary>Items of the drawing sets that the insert actors fill.</summary>
    public static partial class MarkerParameterId
    {
        /// <summary>The text a new text box starts with.</summary>
        public const int HorizText = 0x4001;
    }

    public static partial class FillPictureParamId
    {
        public const int PictureList = 0x4001;
        public const int IsSelectChange = 0x4002;
    }

    public static partial class FillPictureParamType
    {
        public const int Flag = 2;
    }
}

namespace HclUiModule
{
    /// <summary>The host's frame around the framework's window.</summary>
    public partial class HclFrame
    {
        private readonly Hnc.Controls.Views.FrameWindow window;

        public HclFrame(Hnc.Controls.Views.FrameWindow window)
        {
            this.window = window;
        }

        public IntPtr GetWindowHandle(bool topLevel) { return window.GetWindowHandle(topLevel); }

        public static implicit operator HclFrame(Hnc.Controls.Views.FrameWindow window)
        {
            return window == null ? null : new HclFrame(window);
        }
    }
}

namespace Hnc.Text.Document
{
    public static partial class DocConst
    {
        /// <summary>What a link into the workbook points at: a cell of a sheet or a defined name.</summary>
        public enum HypLinkRefSheetItem
        {
            HypLinkRefSheet = 0,
            HypLinkRefDefinedName = 1,
        }
    }
}
