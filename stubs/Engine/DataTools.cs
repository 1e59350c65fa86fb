// Stand-in for the host engine's data tools (HclAppModule.HclDocProxy and the data commands' id tables):
// the cells of the in-memory workbook, cell references, the selection, the validation checks and the
// values the engine hands the sort, subtotal, validation, remove duplicates and advanced filter dialogs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using HncParameterSetModule;

namespace HclAppModule
{
    /// <summary>The engine's item id tables; the files alias it and take nothing from it yet.</summary>
    public static partial class Item
    {
    }

    public partial class HclDocProxy
    {
        private int[] selection;

        /// <summary>Puts a value (text, number or date) in a cell of a sheet, 0-based; null empties it. A text
        /// that reads as a number is kept as text, marked with a leading apostrophe as the sheet does.</summary>
        public void SetCell(int sheet, int row, int col, object value)
        {
            double number;
            var text = value as string;
            if (text != null && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                text = "'" + text;
            SetCell(sheet, row, col, text ?? (value is IFormattable ? ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture) : (string)null));
        }

        /// <summary>The value of a cell of the active sheet: a number, a text, or null when empty.</summary>
        public object GetCell(int row, int col)
        {
            string text = GetCellContent(ActiveSheet, row, col);
            double number;
            if (string.IsNullOrEmpty(text))
                return null;
            if (text.StartsWith("'"))
                return text.Substring(1);
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : text;
        }

        /// <summary>The selected range of the active sheet: first row, first column, last row, last column
        /// (0-based); by default the active cell.</summary>
        public int[] Selection
        {
            get { return selection ?? new[] { SelectedRow, SelectedCol, SelectedRow, SelectedCol }; }
            set { selection = value; }
        }

        /// <summary>The sort levels the sheet keeps from its last sort, each first row, first column, last row,
        /// last column, direction and order (0 ascending, 1 descending).</summary>
        public IList<int[]> SortLevels { get; } = new List<int[]>();

        /// <summary>Whether the sort dialog's selection marks are shown on the sheet.</summary>
        public bool SelectionDataShown { get; private set; }

        public void ToggleSelectionData(bool show) { SelectionDataShown = show; }

        public void SetSelection(int row1, int col1, int row2, int col2)
        {
            SetSelection(row1, col1, row2, col2, row1, col1);
        }

        public void SetSelection(int row1, int col1, int row2, int col2, int activeRow, int activeCol)
        {
            selection = new[] { Math.Min(row1, row2), Math.Min(col1, col2), Math.Max(row1, row2), Math.Max(col1, col2) };
            SelectedRow = activeRow;
            SelectedCol = activeCol;
        }

        /// <summary>The host redraws the selection and the range; headless nothing is drawn.</summary>
        public void CheckSelection(bool updateAllViews) { }

        public void InvalidateRange(int row1, int col1, int row2, int col2) { }

        /// <summary>The cell's value as the sheet shows it; an empty cell gives "".</summary>
        public string GetFormattedText(int row, int col, bool calcIfFormula)
        {
            return Text(GetCell(row, col));
        }

        /// <summary>Whether the cell holds a number stored as text.</summary>
        public bool CanValueTextToNumber(int row, int col)
        {
            var text = GetCell(row, col) as string;
            double number;
            return text != null && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out number);
        }

        /// <summary>The letters of a column ("A", "AB"), with "$" before them for an absolute reference.</summary>
        public string RefUnParseCol(int col, bool relativeRef)
        {
            string letters = "";
            for (int n = col + 1; n > 0; n = (n - 1) / 26)
                letters = (char)('A' + (n - 1) % 26) + letters;
            return (relativeRef ? "" : "$") + letters;
        }

        private static readonly Regex reference = new Regex(
            @"^(?:(?:'(?<sheet>[^']+)'|(?<sheet>[^!':]+))!)?(?:\$?(?<c1>[A-Za-z]{1,3})\$?(?<r1>\d+)(?::\$?(?<c2>[A-Za-z]{1,3})\$?(?<r2>\d+))?|\$?(?<c1>[A-Za-z]{1,3}):\$?(?<c2>[A-Za-z]{1,3})|\$?(?<r1>\d+):\$?(?<r2>\d+))$");

        /// <summary>Whether the text is one or more references (separated by ','), each a cell, a range, whole
        /// columns or whole rows, on a sheet of the document (IsValidRanges takes whole rows and columns so).</summary>
        private bool IsReferenceText(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return false;
            foreach (var part in text.Split(','))
            {
                var m = reference.Match(part.Trim());
                if (!m.Success)
                    return false;
                if (m.Groups["sheet"].Success && !ExistSheetByName(m.Groups["sheet"].Value))
                    return false;
                foreach (var g in new[] { "c1", "c2" })
                    if (m.Groups[g].Success && ColumnOf(m.Groups[g].Value) > 16383)
                        return false;
                foreach (var g in new[] { "r1", "r2" })
                    if (m.Groups[g].Success && (!int.TryParse(m.Groups[g].Value, out int row) || row < 1 || row > 1048576))
                        return false;
            }
            return true;
        }

        private static int ColumnOf(string letters)
        {
            int col = 0;
            foreach (char c in letters.ToUpperInvariant())
                col = col * 26 + (c - 'A' + 1);
            return col - 1;
        }

        /// <summary>The value a validation limit stands for: a reference "=A1" gives the cell's value, a
        /// leading "=" is dropped.</summary>
        private string LimitValue(string text)
        {
            text = (text ?? "").Trim();
            if (!text.StartsWith("="))
                return text;
            text = text.Substring(1).Trim();
            var m = reference.Match(text);
            if (m.Success && m.Groups["c1"].Success && m.Groups["r1"].Success && !m.Groups["c2"].Success)
                return Text(GetCell(int.Parse(m.Groups["r1"].Value) - 1, ColumnOf(m.Groups["c1"].Value)));
            return text;
        }

        /// <summary>0 for an integer, 1 for a real number, 2 for text; a date is the number of its day (and time).</summary>
        public int DataValidateCheckNumber(string value)
        {
            string text = LimitValue(value);
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out long whole))
                return 0;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double real))
                return 1;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date))
                return date.TimeOfDay == TimeSpan.Zero ? 0 : 1;
            return 2;
        }

        public bool DataValidateIsDate(string value)
        {
            return DateTime.TryParse(LimitValue(value), CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date);
        }

        public bool DataValidateIsTime(string value)
        {
            string text = LimitValue(value);
            return text.Contains(":") && DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out DateTime time);
        }

        /// <summary>Compares two limits as numbers, else as dates or times, else as text: -1, 0 or 1.</summary>
        public int DataValidateCompareValue(string min, string max)
        {
            string a = LimitValue(min), b = LimitValue(max);
            if (double.TryParse(a, NumberStyles.Float, CultureInfo.CurrentCulture, out double x) && double.TryParse(b, NumberStyles.Float, CultureInfo.CurrentCulture, out double y))
                return x.CompareTo(y);
            if (DateTime.TryParse(a, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out DateTime d1) && DateTime.TryParse(b, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out DateTime d2))
                return d1.CompareTo(d2);
            return Math.Sign(string.Compare(a, b, StringComparison.CurrentCulture));
        }

        /// <summary>Whether a custom validation formula parses: "=" and an expression with balanced
        /// parentheses and quotes that does not end in an operator.</summary>
        public bool IsFormulaCustom(string formula)
        {
            return CheckDVFormula(formula);
        }

        public bool CheckDVFormula(string formula)
        {
            if (formula == null || !formula.StartsWith("="))
                return false;
            string body = formula.Substring(1).Trim();
            if (body.Length == 0 || "+-*/^&=<>,(".IndexOf(body[body.Length - 1]) >= 0)
                return false;
            int depth = 0;
            bool quoted = false;
            foreach (char c in body)
            {
                if (c == '"') quoted = !quoted;
                else if (!quoted && c == '(') depth++;
                else if (!quoted && c == ')' && --depth < 0) return false;
            }
            return depth == 0 && !quoted;
        }

        private static string Text(object value)
        {
            if (value == null) return "";
            if (value is DateTime) return ((DateTime)value).ToString("d", CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>The block of filled cells around the active cell (its current region): first row, first
        /// column, last row, last column; the active cell alone when nothing is around it.</summary>
        public int[] GetCurrentRegion()
        {
            int r1 = SelectedRow, c1 = SelectedCol, r2 = r1, c2 = c1;
            for (bool grown = true; grown;)
            {
                grown = false;
                if (r1 > 0 && Filled(r1 - 1, r1 - 1, c1 - 1, c2 + 1)) { r1--; grown = true; }
                if (Filled(r2 + 1, r2 + 1, c1 - 1, c2 + 1)) { r2++; grown = true; }
                if (c1 > 0 && Filled(r1 - 1, r2 + 1, c1 - 1, c1 - 1)) { c1--; grown = true; }
                if (Filled(r1 - 1, r2 + 1, c2 + 1, c2 + 1)) { c2++; grown = true; }
            }
            return new[] { r1, c1, r2, c2 };
        }

        private bool Filled(int row1, int row2, int col1, int col2)
        {
            return CellsByPlace().Keys.Any(k => k.Item1 == ActiveSheet && k.Item2 >= row1 && k.Item2 <= row2 && k.Item3 >= col1 && k.Item3 <= col2);
        }

        private string RangeText(int[] range)
        {
            return RefUnParseCol(range[1], false) + "$" + (range[0] + 1) + ":" + RefUnParseCol(range[3], false) + "$" + (range[2] + 1);
        }

        /// <summary>The sort dialog's set (action 54160): the selection as the sort area (a single cell: its current
        /// region, whose first row of texts is its header, sorted by the active cell's column), its column letters and row
        /// numbers, the active cell, and the levels the sheet keeps from its last sort (the items of DataSortDlg.ParameterId).</summary>
        private void FillSortDefault(HncParameterSet set)
        {
            var area = Selection;
            bool region = area[0] == area[2] && area[1] == area[3];
            if (region)
                area = GetCurrentRegion();
            bool header = region && area[2] > area[0] && Enumerable.Range(area[1], area[3] - area[1] + 1).All(c => GetCell(area[0], c) is string);
            set.SetInt(16385, area[0]);
            set.SetInt(16386, area[2]);
            set.SetInt(16387, area[1]);
            set.SetInt(16388, area[3]);
            set.SetInt(16389, 0);   // by columns
            set.SetInt(16390, 0);   // not case sensitive
            set.SetInt(16391, header ? 1 : 0);   // a region's row of texts is its header
            set.SetInt(16392, 1);   // a header takes one row
            set.SetInt(16393, 1);   // or one column
            set.SetInt(16394, 0);
            set.SetUInt(16395, 0);  // not whole rows
            set.SetUInt(16396, 0);  // not whole columns
            set.SetInt(16397, 0);
            var rows = new HncParameterArray(0);
            for (int r = area[0]; r <= area[2]; r++)
                rows.SetString(r - area[0], (r + 1).ToString(CultureInfo.InvariantCulture));
            var cols = new HncParameterArray(0);
            for (int c = area[1]; c <= area[3]; c++)
                cols.SetString(c - area[1], RefUnParseCol(c, true));
            set.SetItemArray(16399, rows);
            set.SetItemArray(16400, cols);
            set.SetInt(16402, SelectedRow);
            set.SetInt(16403, SelectedCol);
            var levels = new HncParameterArray[7];
            for (int i = 0; i < levels.Length; i++)
                levels[i] = new HncParameterArray(0);
            // A region sorts by the active cell's column unless the sheet keeps levels.
            var stored = region && SortLevels.Count == 0 ? new List<int[]> { new[] { area[0], SelectedCol, area[2], SelectedCol, 0, 0 } } : SortLevels;
            for (int n = 0; n < stored.Count; n++)
            {
                for (int i = 0; i < 6; i++)
                    levels[i].SetInt(n, stored[n][i]);
                levels[6].SetString(n, "");
            }
            int[] ids = { 16404, 16406, 16405, 16407, 16408, 16410, 16411 };
            for (int i = 0; i < ids.Length; i++)
                set.SetItemArray(ids[i], levels[i]);
        }

        /// <summary>The subtotal dialog's set (action 54166): the headers of the current region (16390).</summary>
        private void FillSubtotalDefault(HncParameterSet set)
        {
            var region = GetCurrentRegion();
            var headers = new HncParameterArray(0);
            for (int c = region[1]; c <= region[3]; c++)
                headers.SetString(c - region[1], GetFormattedText(region[0], c, true));
            set.SetItemArray(16390, headers);
        }

        /// <summary>The remove duplicates dialog's set (action 54174): the current region (first row 16385, last
        /// row 16386, first column 16387, last column 16388), no header (16389) and no chosen columns (16392).</summary>
        private void FillRemoveDuplicatesDefault(HncParameterSet set)
        {
            var region = GetCurrentRegion();
            set.SetInt(16385, region[0]);
            set.SetInt(16386, region[2]);
            set.SetInt(16387, region[1]);
            set.SetInt(16388, region[3]);
            set.SetUInt(16389, 0);
            set.SetItemArray(16392, new HncParameterArray(0));
        }

        /// <summary>The advanced filter's set (action 54179): filter in place over the current region.</summary>
        private void FillAdvancedFilterDefault(HncParameterSet set)
        {
            set.SetInt(16385, 0);
            set.SetString(16388, RangeText(GetCurrentRegion()));
        }

        /// <summary>The validation of the active cell (action 54167): none (any value), blanks ignored, the
        /// stop alert shown.</summary>
        private void FillValidationDefault(HncParameterSet set)
        {
            var sheet = new HncParameterSet((int)EC_DVEngineParams.DV_B_sheetItem);
            sheet.SetUInt((int)EC_DVWhatParams.DV_B_ignoreblank, 1);
            sheet.SetInt((int)EC_DVWhatParams.DV_B_ivalid_style, 0);
            set.SetItemSet((int)EC_DVEngineParams.DV_B_sheetItem, sheet);
            var engine = new HncParameterSet((int)EC_DVEngineParams.DV_B_engineItem);
            engine.SetUInt((int)EC_DVEngineParams.DV_B_type_engine, 0);
            set.SetItemSet((int)EC_DVEngineParams.DV_B_engineItem, engine);
            var error = new HncParameterSet((int)EC_DVEngineParams.DV_B_errorItem);
            error.SetUInt((int)EC_DVEngineParams.DV_B_erro_show, 1);
            error.SetUInt((int)EC_DVEngineParams.DV_B_erro_style, 0);
            set.SetItemSet((int)EC_DVEngineParams.DV_B_errorItem, error);
        }

        /// <summary>A validation (action 54167) whose list (type 3) takes its items from a range is refused unless
        /// the range is one row or one column.</summary>
        private bool ApplyValidation(HncParameterSet set)
        {
            var engine = set.GetItemSet((int)EC_DVEngineParams.DV_B_engineItem);
            string source = engine == null ? "" : engine.GetString((int)EC_DVEngineParams.DV_B_min_expret) ?? "";
            var area = engine != null && engine.GetInt((int)EC_DVEngineParams.DV_B_type_engine) == 3 && source.StartsWith("=")
                ? CellArea.Parse(source.Substring(1)) : null;
            return area == null || area.Top == area.Bottom || area.Left == area.Right;
        }
    }
}

namespace HclBase
{
    /// <summary>The value type tags of the engine's set items.</summary>
    public enum HclSetValueType
    {
        ValueBOOL = 1,
        ValueINT = 5,
        ValueTRUEFALSE = 9,
    }
}

namespace HncParameterSetModule
{
    public partial class HncParameterSet
    {
        public void SetUInt(long itemId, uint type, long value) { SetUInt(itemId, value); }
    }

    public partial class HncParameterArray
    {
        public void SetInt(int index, int type, long value) { SetInt(index, value); }
    }
}

// Item ids of the data validation sets (the main set's sub-sets and the items inside them).
public enum EC_DVEngineParams
{
    DV_B_sheetItem = 16385,
    DV_B_engineItem,
    DV_B_errorItem,
    DV_B_Hyperlink,
    DV_B_type_engine,
    DV_B_min_expret,
    DV_B_max_expret,
    DV_B_erro_show,
    DV_B_erro_style,
    DV_B_erro_title,
    DV_B_erro_string,
    DV_B_Hyperlink_validation,
}

// Item ids of the validation's sheet sub-set.
public enum EC_DVWhatParams
{
    DV_B_ignoreblank = 16385,
    DV_B_ingnore_erro,
    DV_B_validtype,
    DV_B_ingnore_special,
    DV_I_special_value,
    DV_B_tipvalue,
    DV_B_ivalid_style,
}

// Item ids of the text merge and split commands.
public enum EC_TXT_PARAM
{
    OPERAND1 = 16385,
    RADIORANGE,
}
