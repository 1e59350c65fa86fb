// Stand-in for the host engine's find/replace and spelling check (HclAppModule): plain searches over the formats and
// texts of the in-memory workbook's cells, and a spelling walk against the document's word list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HncParameterSetModule;

namespace HclAppModule
{
    public partial class HclEngineProxy
    {
        /// <summary>The engine's find and replace actions.</summary>
        public enum CmdFindReplace
        {
            CMD_FIND_EXECUTE = 34260,
            CMD_REPLACE_EXECUTE = 34261,
            CMD_REPLACE_ALL = 34262,
            CMD_FIND_ALL = 34264,
        }
    }

    public partial class HclDocProxy
    {
        // Items of the find/replace set.
        private const int FindText = 16385, ReplaceText = 16386, MatchCase = 16388, Range = 16420, Order = 16421, MatchAllCell = 16424;

        /// <summary>The texts of the cells that hold something, by (sheet, row, column), 0-based.</summary>
        internal Dictionary<Tuple<int, int, int>, string> CellsByPlace()
        {
            var result = new Dictionary<Tuple<int, int, int>, string>();
            foreach (var cell in Cells)
            {
                var area = CellArea.Parse(cell.Key);
                int sheet = area == null ? -1 : SheetIndexOf(area.Sheet);
                if (sheet >= 0 && !string.IsNullOrEmpty(cell.Value))
                    result[Tuple.Create(sheet, area.Top, area.Left)] = cell.Value;
            }
            return result;
        }

        /// <summary>Actions the host has greyed out for this document.</summary>
        public ISet<int> DisabledActions { get; } = new HashSet<int>();

        public bool IsActionEnabled(int actionId) { return !DisabledActions.Contains(actionId); }

        /// <summary>Ends the edit of the selected cell, keeping what was typed when commit is true.</summary>
        public void EndEditMode(bool commit)
        {
            if (EditText != null && commit)
                SetCell(ActiveSheet, SelectedRow, SelectedCol, EditText);
            EditText = null;
        }

        /// <summary>A1-style name of a cell.</summary>
        public static string CellName(int row, int col)
        {
            string letters = "";
            for (int n = col + 1; n > 0; n = (n - 1) / 26)
                letters = (char)('A' + (n - 1) % 26) + letters;
            return letters + (row + 1);
        }

        private static long Place(Tuple<int, int, int> cell, bool byColumns)
        {
            return ((long)cell.Item1 << 48) | ((long)(byColumns ? cell.Item3 : cell.Item2) << 24) | (long)(byColumns ? cell.Item2 : cell.Item3);
        }

        /// <summary>The cells the find set matches (the active sheet or the workbook), in search order: their text
        /// holds the find text and their format the find format's items; with no find text, every cell whose format
        /// holds them (formatted empty cells too).</summary>
        private List<Tuple<int, int, int>> Matches(HncParameterSet set)
        {
            string find = set.GetString(FindText) ?? "";
            if (find.Length == 0 && FindFormat == null)
                return new List<Tuple<int, int, int>>();
            var comparison = set.GetInt(MatchCase) == 1 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            bool wholeCell = set.GetInt(MatchAllCell) == 1, byColumns = set.GetInt(Order) == 1;
            var cells = CellsByPlace();
            if (find.Length == 0)
                foreach (var key in CellFormats.Keys.Select(k => k.Split(',').Select(int.Parse).ToArray()))
                    cells[Tuple.Create(key[0], key[1], key[2])] = GetCell(key[0], key[1], key[2]);
            return cells.Where(c => (set.GetInt(Range) == 1 || c.Key.Item1 == ActiveSheet)
                    && (find.Length == 0 || (wholeCell ? string.Equals(c.Value, find, comparison) : c.Value.IndexOf(find, comparison) >= 0))
                    && (FindFormat == null || Holds(FormatOf(c.Key.Item1, c.Key.Item2, c.Key.Item3), FindFormat)))
                .Select(c => c.Key).OrderBy(k => Place(k, byColumns)).ToList();
        }

        /// <summary>Whether a format holds each item of another (inside its nested sets too).</summary>
        private static bool Holds(HncParameterSet format, HncParameterSet items)
        {
            return items.ItemIds.All(id => items.GetItemSet(id) != null
                ? format.GetItemSet(id) != null && Holds(format.GetItemSet(id), items.GetItemSet(id))
                : format.ItemExist(id) && HncParameterValue.Text(format.GetItem(id)) == HncParameterValue.Text(items.GetItem(id)));
        }

        /// <summary>Selects the first match after the selected cell, going round to the first one.</summary>
        private void FindNext(HncParameterSet set)
        {
            bool byColumns = set.GetInt(Order) == 1;
            long here = Place(Tuple.Create(ActiveSheet, SelectedRow, SelectedCol), byColumns);
            var matches = Matches(set);
            var next = matches.FirstOrDefault(k => Place(k, byColumns) > here) ?? matches.FirstOrDefault();
            if (next != null)
                Select(next);
        }

        private void Select(Tuple<int, int, int> cell)
        {
            ActiveSheet = cell.Item1;
            SelectedRow = cell.Item2;
            SelectedCol = cell.Item3;
        }

        /// <summary>Replaces the find text of a cell (none: its text stays) and puts the replace format on it.</summary>
        private void Replace(Tuple<int, int, int> cell, HncParameterSet set)
        {
            if (ReplaceFormat != null)
                FormatCell(cell.Item1, cell.Item2, cell.Item3, ReplaceFormat);
            if (string.IsNullOrEmpty(set.GetString(FindText)))
                return;
            string replace = set.GetString(ReplaceText) ?? "";
            if (set.GetInt(MatchAllCell) == 1)
            {
                SetCell(cell.Item1, cell.Item2, cell.Item3, replace);
                return;
            }
            var options = set.GetInt(MatchCase) == 1 ? RegexOptions.None : RegexOptions.IgnoreCase;
            SetCell(cell.Item1, cell.Item2, cell.Item3, Regex.Replace(GetCell(cell.Item1, cell.Item2, cell.Item3), Regex.Escape(set.GetString(FindText)), m => replace, options));
        }

        private readonly List<Tuple<int, int, int>> findResults = new List<Tuple<int, int, int>>();

        /// <summary>The set of the last find or replace, which RepeatFind (34263) finds again.</summary>
        private HncParameterSet lastFind;

        /// <summary>Runs a find or replace action on the cells.</summary>
        private void ApplyFindReplace(int actionId, HncParameterSet set)
        {
            lastFind = set.Clone();
            var matches = Matches(set);
            switch ((HclEngineProxy.CmdFindReplace)actionId)
            {
                case HclEngineProxy.CmdFindReplace.CMD_FIND_EXECUTE:
                    FindNext(set);
                    break;
                case HclEngineProxy.CmdFindReplace.CMD_REPLACE_EXECUTE:
                    var here = Tuple.Create(ActiveSheet, SelectedRow, SelectedCol);
                    if (matches.Contains(here))
                        Replace(here, set);
                    FindNext(set);
                    break;
                case HclEngineProxy.CmdFindReplace.CMD_REPLACE_ALL:
                    foreach (var cell in matches)
                        Replace(cell, set);
                    break;
                case HclEngineProxy.CmdFindReplace.CMD_FIND_ALL:
                    findResults.Clear();
                    findResults.AddRange(matches);
                    break;
            }
        }

        public void SetFindResultRelease() { findResults.Clear(); }

        public int GetFindResultCount() { return findResults.Count; }

        /// <summary>The columns of a result: book, sheet, cell, value.</summary>
        public int GetFindResultSubCount() { return 4; }

        public bool GetFindResultItem(int index, ref string[] items)
        {
            if (index < 0 || index >= findResults.Count || items == null)
                return false;
            var cell = findResults[index];
            var values = new[] { Name, GetSheetName(cell.Item1), CellName(cell.Item2, cell.Item3), GetCell(cell.Item1, cell.Item2, cell.Item3) };
            for (int i = 0; i < items.Length && i < values.Length; i++)
                items[i] = values[i];
            return true;
        }

        /// <summary>Moves the selection to the first of the listed results.</summary>
        public bool GoToListItem(List<int> indexes)
        {
            var valid = (indexes ?? new List<int>()).Where(i => i >= 0 && i < findResults.Count).ToList();
            if (valid.Count == 0)
                return false;
            Select(findResults[valid[0]]);
            return true;
        }

        /// <summary>The engine draws the format previews as GDI bitmaps; headless it draws none.</summary>
        public IntPtr GetFindReplaceDXFPreviewImage(bool isFind) { return IntPtr.Zero; }

        /// <summary>The cell whose format the find (or replace) format was taken from.</summary>
        public string FindDxf { get; set; }
        public string ReplaceDxf { get; set; }

        /// <summary>The find and replace formats (set 1098): a picked cell's, or the items the format dialog sent;
        /// null when there is none.</summary>
        public HncParameterSet FindFormat { get; set; }
        public HncParameterSet ReplaceFormat { get; set; }

        /// <summary>Keeps the format the format dialog sent (53620 find, 53633 replace) or drops it (53621, 53634).</summary>
        private void ApplyFindReplaceFormat(int actionId, HncParameterSet set)
        {
            var format = actionId == 53620 || actionId == 53633 ? set.Clone() : null;
            if (actionId == 53620 || actionId == 53621)
            {
                FindFormat = format;
                FindDxf = null;
            }
            else
            {
                ReplaceFormat = format;
                ReplaceDxf = null;
            }
        }

        /// <summary>The edit of the last pick on the sheet: headless a range is picked by typing its reference there.</summary>
        public IHclPickRangeSiteCli PickSite { get; set; }

        /// <summary>The format of the cell picked on the sheet (the first cell of the picked range), else of the active cell.</summary>
        public void SetFindReplaceDXF(bool isFind)
        {
            string picked = PickSite == null ? "" : (PickSite.GetText() ?? "").Trim().TrimStart('=').Replace("$", "").Split(':')[0];
            string cell = picked.Length == 0 ? GetSheetName(ActiveSheet) + "!" + CellName(SelectedRow, SelectedCol)
                : picked.Contains("!") ? picked : GetSheetName(ActiveSheet) + "!" + picked;
            var area = CellArea.Parse(cell);
            var format = area == null || SheetIndexOf(area.Sheet) < 0 ? null : FormatOf(SheetIndexOf(area.Sheet), area.Top, area.Left).Clone();
            if (isFind) { FindDxf = cell; FindFormat = format; } else { ReplaceDxf = cell; ReplaceFormat = format; }
        }

        /// <summary>The words the spelling check knows (the engine's dictionary and the user's).</summary>
        public ISet<string> SpellingWords { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>Walks the words of the active document's cells and stops at each one its word list lacks.</summary>
    public partial class HclSpellingHelper : IDisposable
    {
        private readonly HclDocProxy doc = HclDocProxy.Active;
        private readonly HashSet<string> skipped = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private Tuple<int, int, int> cell;
        private int start;
        private string word;

        private static long Place(Tuple<int, int, int> cell)
        {
            return ((long)cell.Item1 << 48) | ((long)cell.Item2 << 24) | (long)cell.Item3;
        }

        /// <summary>Stops at the next unknown word after the current one, or at the first when restarting.</summary>
        private void MoveNext(bool restart)
        {
            long from = restart || cell == null ? -1 : Place(cell);
            int fromStart = restart ? -1 : start;
            foreach (var c in doc.CellsByPlace().OrderBy(c => Place(c.Key)).Where(c => Place(c.Key) >= from).ToList())
                foreach (Match m in Regex.Matches(c.Value, @"\p{L}+"))
                {
                    if (Place(c.Key) == from && m.Index <= fromStart || doc.SpellingWords.Contains(m.Value) || skipped.Contains(m.Value))
                        continue;
                    cell = c.Key;
                    start = m.Index;
                    word = m.Value;
                    return;
                }
            cell = null;
            word = null;
        }

        public void OnSkip(bool isReStart) { MoveNext(isReStart); }
        public void OnStartFromCeiling() { MoveNext(true); }
        public void OnCheckOtherArea() { MoveNext(true); }

        public void OnSkipAll()
        {
            if (word != null)
                skipped.Add(word);
            MoveNext(false);
        }

        public void OnReplace(string replaceWord)
        {
            if (word == null)
                return;
            string text = doc.GetCell(cell.Item1, cell.Item2, cell.Item3);
            doc.SetCell(cell.Item1, cell.Item2, cell.Item3, text.Substring(0, start) + replaceWord + text.Substring(start + word.Length));
            MoveNext(false);
        }

        public void OnReplaceAll(string replaceWord)
        {
            if (word == null)
                return;
            var pattern = @"(?<!\p{L})" + Regex.Escape(word) + @"(?!\p{L})";
            foreach (var c in doc.CellsByPlace())
                doc.SetCell(c.Key.Item1, c.Key.Item2, c.Key.Item3, Regex.Replace(c.Value, pattern, m => replaceWord));
            MoveNext(false);
        }

        /// <summary>1 while the check stands on an unknown word, 0 when there is none left.</summary>
        public int GetCurState() { return word == null ? 0 : 1; }

        public bool OnInsertDic()
        {
            if (word == null)
                return false;
            doc.SpellingWords.Add(word);
            MoveNext(false);
            return true;
        }

        /// <summary>Where the unknown word stands.</summary>
        public string GetErrorAttr()
        {
            return cell == null ? null : doc.GetSheetName(cell.Item1) + "!" + HclDocProxy.CellName(cell.Item2, cell.Item3);
        }

        public string GetErrorWord() { return word; }

        /// <summary>The kind of error: 0 spelling; -1 none.</summary>
        public int GetErrorDepthType() { return word == null ? -1 : 0; }

        /// <summary>Known words at most two edits away from the unknown one, nearest first.</summary>
        public List<string> GetSuggestionWordList()
        {
            if (word == null)
                return new List<string>();
            return doc.SpellingWords.Select(w => Tuple.Create(w, Distance(word.ToLowerInvariant(), w.ToLowerInvariant())))
                .Where(t => t.Item2 <= 2).OrderBy(t => t.Item2).ThenBy(t => t.Item1, StringComparer.Ordinal).Select(t => t.Item1).ToList();
        }

        public int GetSuggestionCount() { return GetSuggestionWordList().Count; }

        private static int Distance(string a, string b)
        {
            var row = Enumerable.Range(0, b.Length + 1).ToArray();
            for (int i = 1; i <= a.Length; i++)
            {
                int diagonal = row[0];
                row[0] = i;
                for (int j = 1; j <= b.Length; j++)
                {
                    int above = row[j];
                    row[j] = Math.Min(Math.Min(row[j] + 1, row[j - 1] + 1), diagonal + (a[i - 1] == b[j - 1] ? 0 : 1));
                    diagonal = above;
                }
            }
            return row[b.Length];
        }

        public void OnExit()
        {
            cell = null;
            word = null;
        }

        public bool IsErrorHelp() { return false; }

        public int GetHelpInfo() { return -1; }

        public void Dispose() { }
    }
}
