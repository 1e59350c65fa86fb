// Stand-in for the host engine's auto filter and pivot table access (HclAppModule.HclAutoFilterDataProxy,
// ProtoCommand, CHclPivotObjProxy): plain working objects over values that the host (or a test) puts in.
// What the host would apply to the document (a filter, a sort) is printed to standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using HncParameterSetModule;

namespace HclAppModule
{
    /// <summary>The engine's command numbers for the auto filter.</summary>
    public static partial class ProtoCommand
    {
        public const int kComRemoveAutoFilter = 1;
        public const int kComSortAutoFilterAscending = 2;
        public const int kComSortAutoFilterDescending = 3;
        public const int kComDataOptionalAutoFilter = 4;
        public const int kComAutoFilterCustom = 5;
        public const int kComAutoFilterTop10 = 6;
        public const int kComAutoFilterAbove = 7;
    }

    /// <summary>One column of an auto filter: its distinct values, which of them are shown, the cell and
    /// font colors found in it and the filter in force.</summary>
    public partial class HclAutoFilterDataProxy
    {
        private readonly List<object> values = new List<object>();
        private readonly List<bool> status = new List<bool>();
        private readonly List<uint[]> cellColors = new List<uint[]>();
        private readonly List<uint> fontColors = new List<uint>();

        /// <summary>A column holding these distinct values (strings, numbers or DateTime), all shown.</summary>
        public HclAutoFilterDataProxy(params object[] columnValues)
        {
            foreach (var value in columnValues)
            {
                values.Add(value);
                status.Add(true);
            }
            StatusBlank = true;
        }

        public string FieldName { get; set; }
        public bool HasBlank { get; set; }
        public bool StatusBlank { get; set; }
        public int FilteredType { get; set; }
        public bool HasCellDefaultColor { get; set; }
        public bool HasFontDefaultColor { get; set; }

        /// <summary>The color filter in force: fore color, back color, pattern, cell (1) or font (0); null when none.</summary>
        public int[] FilteredColor { get; set; }

        public void AddCellColor(uint foreColor, uint backColor, int pattern)
        {
            cellColors.Add(new[] { foreColor, backColor, (uint)pattern });
        }

        public void AddFontColor(uint color)
        {
            fontColors.Add(color);
        }

        public int GetSrclistCount() { return values.Count; }

        public string GetString(int index)
        {
            if (index < 0 || index >= values.Count)
                return "";
            var value = values[index];
            if (value is DateTime)
                return ((DateTime)value).ToString("d", CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
        }

        public bool IsDateType(int index)
        {
            return index >= 0 && index < values.Count && values[index] is DateTime;
        }

        /// <summary>"year;month;day", with ";hour;minute;second" when the value has a time of day.</summary>
        public string GetDateTimeString(int index)
        {
            var date = (DateTime)values[index];
            string text = string.Format(CultureInfo.InvariantCulture, "{0};{1};{2}", date.Year, date.Month, date.Day);
            if (date.TimeOfDay != TimeSpan.Zero)
                text += string.Format(CultureInfo.InvariantCulture, ";{0};{1};{2}", date.Hour, date.Minute, date.Second);
            return text;
        }

        /// <summary>Bits of the kinds of value in the column: 1 text, 2 number, 4 date, 8 colored cells or fonts.</summary>
        public int GetDataType()
        {
            int type = 0;
            if (values.Any(v => v is string)) type |= 1;
            else if (values.Any(v => v is DateTime)) type |= 4;
            else if (values.Count > 0) type |= 2;
            if (cellColors.Count > 0 || fontColors.Count > 0) type |= 8;
            return type;
        }

        public int GetFilteredType() { return FilteredType; }

        public bool GetStatus(int index) { return index >= 0 && index < status.Count && status[index]; }

        /// <summary>Index -2 is the blank entry.</summary>
        public void SetStatus(int index, bool shown)
        {
            if (index == -2)
                StatusBlank = shown;
            else if (index >= 0 && index < status.Count)
                status[index] = shown;
        }

        public bool IsExistBlank() { return HasBlank; }
        public bool GetStatusBlank() { return StatusBlank; }

        /// <summary>Applies the value filter: every value (all = true) or the values whose status is shown.</summary>
        public void SetAutoFilter(bool all)
        {
            var shown = all ? values.Select((v, i) => GetString(i)) : values.Select((v, i) => i).Where(i => status[i]).Select(GetString);
            Console.Out.WriteLine("autofilter values " + (all ? "(all)" : string.Join(", ", shown)) + (HasBlank && StatusBlank ? " +blank" : ""));
            Console.Out.Flush();
        }

        public void DoAction(int command, int type)
        {
            Console.Out.WriteLine(string.Format(CultureInfo.InvariantCulture, "autofilter command {0} {1}", command, type));
            Console.Out.Flush();
        }

        /// <summary>The custom filter of the column: read into the set, or applied from it.</summary>
        public void FilterCustom(HncParameterSet set, bool read)
        {
            FilterSet(ref custom, set, read, "custom");
        }

        /// <summary>The top 10 filter of the column: read into the set, or applied from it.</summary>
        public void FilterTop10(HncParameterSet set, bool read)
        {
            FilterSet(ref top10, set, read, "top10");
        }

        private HncParameterSet custom, top10;

        private void FilterSet(ref HncParameterSet stored, HncParameterSet set, bool read, string kind)
        {
            if (read)
            {
                if (stored != null)
                    set.Merge(stored);
                return;
            }
            stored = set.Clone();
            Console.Out.WriteLine("autofilter " + kind);
            Console.Out.WriteLine(set.Dump());
            Console.Out.Flush();
        }

        public void FilterColor(uint foreColor, uint backColor, int pattern, bool isCell)
        {
            FilteredColor = new[] { (int)foreColor, (int)backColor, pattern, isCell ? 1 : 0 };
            Console.Out.WriteLine(string.Format(CultureInfo.InvariantCulture, "autofilter color {0:X8} {1:X8} {2} {3}", foreColor, backColor, pattern, isCell ? "cell" : "font"));
            Console.Out.Flush();
        }

        public bool HasCellDefColor() { return HasCellDefaultColor; }
        public bool HasFontDefColor() { return HasFontDefaultColor; }
        public int GetCellColorListCount() { return cellColors.Count; }
        public int GetFontColorListCount() { return fontColors.Count; }

        public void GetCellColor(int index, ref uint foreColor, ref uint backColor, ref int pattern)
        {
            if (index < 0 || index >= cellColors.Count)
                return;
            foreColor = cellColors[index][0];
            backColor = cellColors[index][1];
            pattern = (int)cellColors[index][2];
        }

        public void GetFontColor(int index, ref uint color)
        {
            if (index >= 0 && index < fontColors.Count)
                color = fontColors[index];
        }

        /// <summary>False when no color filter is in force.</summary>
        public bool GetFilteredColor(ref uint foreColor, ref uint backColor, ref int pattern, ref int isCell)
        {
            if (FilteredColor == null)
                return false;
            foreColor = (uint)FilteredColor[0];
            backColor = (uint)FilteredColor[1];
            pattern = FilteredColor[2];
            isCell = FilteredColor[3];
            return true;
        }
    }

    public partial class HclDocProxy
    {
        /// <summary>The auto filter data of the active cell's column: the distinct values of its cells under the
        /// header of the current region (numbers as numbers), a blank when one is empty; their distinct fills and
        /// font colours (CellFormats), and whether some cell has no fill or the automatic font colour.</summary>
        public HclAutoFilterDataProxy GetAutoFilterData()
        {
            var region = GetCurrentRegion();
            var rows = Enumerable.Range(region[0] + 1, region[2] - region[0]).ToList();
            var cells = rows.Select(row => GetCell(row, SelectedCol)).ToList();
            var data = new HclAutoFilterDataProxy(cells.Where(v => v != null).Distinct().ToArray()) { HasBlank = cells.Contains(null) };
            var formats = rows.Select(row => FormatOf(ActiveSheet, row, SelectedCol)).ToList();
            var fills = formats.Select(f => f.GetItemSet(23041)).Select(c => new[] { (uint)c.GetUInt(16466), (uint)c.GetUInt(16467), (uint)c.GetUInt(16465) }).ToList();
            foreach (var fill in fills.Where(c => c[1] != 0xffffffff || c[2] != 0).GroupBy(c => string.Join(",", c)).Select(g => g.First()))
                data.AddCellColor(fill[0], fill[1], (int)fill[2]);
            var fonts = formats.Select(f => (uint)f.GetItemSet(23042).GetUInt(16507)).ToList();
            foreach (var color in fonts.Where(c => c != 0).Distinct())
                data.AddFontColor(color);
            data.HasCellDefaultColor = fills.Any(c => c[1] == 0xffffffff && c[2] == 0);
            data.HasFontDefaultColor = fonts.Contains(0);
            return data;
        }
    }

    /// <summary>A pivot table as the filter menu sees it. A plain (not OLAP) table answers its filter
    /// through the engine action's set; the OLAP member calls keep their lists here.</summary>
    public partial class CHclPivotObjProxy
    {
        private readonly Dictionary<int, List<string>> filterMembers = new Dictionary<int, List<string>>();
        private readonly Dictionary<int, bool> filterAll = new Dictionary<int, bool>();
        private readonly Dictionary<int, List<List<string>>> hiddenMembers = new Dictionary<int, List<List<string>>>();

        public CHclPivotObjProxy(bool isOlap = false)
        {
            IsOlap = isOlap;
            Axis = new Dictionary<int, int>();
            Items = new Dictionary<int, List<KeyValuePair<string, string>>>();
        }

        public bool IsOlap { get; private set; }

        /// <summary>The axis of each field (1 row, 2 column, 4 page, 8 data).</summary>
        public Dictionary<int, int> Axis { get; private set; }

        /// <summary>The members of each field: caption and unique name.</summary>
        public Dictionary<int, List<KeyValuePair<string, string>>> Items { get; private set; }

        public bool IsOLAPPivotTable() { return IsOlap; }

        /// <summary>The pivot table's field list pane; a delayed one applies layout changes only on request.</summary>
        public CHclPivotFieldListProxy FieldList { get; } = new CHclPivotFieldListProxy();

        public CHclPivotFieldListProxy GetPivotFieldList() { return FieldList; }

        public void GetItemsShowHideInfo(int field, ref int axis, ref List<int> showHide, ref List<string> itemStrings, ref List<string> uniqueNames)
        {
            int value;
            if (Axis.TryGetValue(field, out value))
                axis = value;
            List<KeyValuePair<string, string>> items;
            if (!Items.TryGetValue(field, out items))
                return;
            var hidden = new HashSet<string>(hiddenMembers.ContainsKey(field) ? hiddenMembers[field].SelectMany(l => l) : Enumerable.Empty<string>());
            foreach (var item in items)
            {
                itemStrings.Add(item.Key);
                uniqueNames.Add(item.Value);
                showHide.Add(hidden.Contains(item.Value) ? 0 : 1);
            }
        }

        public void GetHiddenMembersSet(int field, ref List<List<string>> hidden)
        {
            List<List<string>> stored;
            hidden = hiddenMembers.TryGetValue(field, out stored) ? stored.Select(l => new List<string>(l)).ToList() : new List<List<string>>();
        }

        public void SetHiddenMembersSet(int field, ref List<List<string>> hidden, ref List<List<string>> dontCare)
        {
            hiddenMembers[field] = hidden.Select(l => new List<string>(l)).ToList();
            Console.Out.WriteLine("pivot field " + field + " hidden " + string.Join(", ", hidden.SelectMany(l => l)));
            Console.Out.Flush();
        }

        public void GetFilterMemberSet(int field, ref List<string> members, ref bool checkAll)
        {
            List<string> stored;
            members = filterMembers.TryGetValue(field, out stored) ? new List<string>(stored) : new List<string>();
            bool all;
            checkAll = filterAll.TryGetValue(field, out all) && all;
        }

        public void SetFilterMemberSet(int field, List<string> members, bool multiSelect)
        {
            filterMembers[field] = new List<string>(members);
            filterAll[field] = multiSelect;
            Console.Out.WriteLine("pivot field " + field + " members " + string.Join(", ", members));
            Console.Out.Flush();
        }

        /// <summary>The children of the member at the path (field level first); none in a plain member list.</summary>
        public void GetChildMemberInfo(int field, List<int> path, ref List<int> checkStatus, ref List<string> itemStrings, ref List<string> uniqueNames)
        {
        }
    }
}

namespace HclAppModule
{
    public partial class CHclPivotFieldListProxy
    {
        public bool DelayedUpdate { get; set; }

        public bool IsDelayedUpdateMode() { return DelayedUpdate; }
    }

    /// <summary>Moves pivot fields between the areas of the selected pivot table; the host would apply it, here it is printed.</summary>
    public partial class CHclPivotLayoutMgrProxy
    {
        private uint change;
        private int srcPos, srcId, dstArea, dstPos;

        /// <summary>The pivot table the selection lies in, or null.</summary>
        public CHclPivotObjProxy SelectedPivot { get; set; }

        /// <summary>The document whose active cell stands for the field the user clicked.</summary>
        public HclDocProxy Document { get; set; }

        /// <summary>The field the user works on: its area position and id.</summary>
        public int CurrentPos { get; set; } = -1;
        public int CurrentId { get; set; } = -1;

        public CHclPivotObjProxy GetSelectedPivotObj() { return SelectedPivot; }

        public void GetCurrentItemInfo(ref int dstPos, ref int dstId, ref int srcPos, ref int srcId)
        {
            srcPos = CurrentPos;
            srcId = CurrentId;
            if (CurrentId < 0 && Document != null)
                Document.ActivePivotItem(ref srcPos, ref srcId);
        }

        public void Start(uint change) { this.change = change; srcPos = srcId = dstArea = dstPos = -1; }

        public void SetSrcPivotField(int pos, int id, int area, int dstPos) { srcPos = pos; srcId = id; this.dstPos = dstPos; }

        public void SetDstPivotField(int pos, int area, int id) { dstArea = area; }

        public void End(bool apply)
        {
            Console.Out.WriteLine("pivot layout {0}: field {1} at {2} to area {3}{4}", change, srcId, srcPos, dstArea, apply ? "" : " (delayed)");
            Console.Out.Flush();
        }
    }
}
