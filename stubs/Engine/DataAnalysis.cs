// Stand-in for the host engine's what-if and list tools (HclAppModule.HclDocProxy and their id tables): the
// consolidation the sheet keeps, scenarios, the record form over the table around the selection, goal seek and
// undo recording, tables (smart tables) and the checks of the Benford analysis and the table resize.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using HncParameterSetModule;

namespace HclAppModule
{
    /// <summary>The engine's command ids that the actors run directly (the command table's id where it names
    /// the same action; numbered on where it names none).</summary>
    public enum HclCommandId
    {
        AddRecordAction = 54265,
        UpdateRecordAction = 54266,
        RemoveRecordAction = 54267,
        BenfordAnalysisAction = 55713,
        CloseDlgCommand,
        /// <summary>The format painter that stays on for several pastes (the unused id next to CopyProperty's).</summary>
        FormatheadlichtValue = 53532,
    }

    /// <summary>The scenario actions that save the values of the changing cells and commit the scenario
    /// (numbered after the scenario actions 54032-54039).</summary>
    public enum ActionId
    {
        IDM_SCENARIO_SAVE = 54040,
        IDM_SCENARIO_EDIT = 54041,
    }

    /// <summary>A scenario of a sheet: its changing cells and the values it gives them.</summary>
    public partial class Scenario
    {
        public int Sheet;
        public string Name, Cells, Comment;
        public int Protect, Hide;
        public List<string> Values = new List<string>();

        public Scenario Clone()
        {
            var copy = (Scenario)MemberwiseClone();
            copy.Values = new List<string>(Values);
            return copy;
        }
    }

    public partial class HclDocProxy
    {
        private HncParameterSet consolidation = new HncParameterSet(0);
        private Scenario pendingScenario;
        private int pendingIndex;
        private Dictionary<string, string> undoCells;

        /// <summary>The consolidation the sheet keeps: function (16385), references (16386), labels in the top
        /// row (16387) and left column (16388), links to the sources (16389).</summary>
        public HncParameterSet Consolidation { get { return consolidation; } }

        public IList<Scenario> Scenarios { get; } = new List<Scenario>();

        /// <summary>The place, among the active sheet's scenarios, of the one last added, edited or shown.</summary>
        public int SelectedScenario { get; set; }

        /// <summary>Stores the dialog's state (false) or gives the stored one back (true).</summary>
        public bool OnDataConsolidation(HncParameterSet set, bool load)
        {
            if (load)
                set.Merge(consolidation);
            else
                consolidation = set.Clone();
            return true;
        }

        private List<Scenario> SheetScenarios()
        {
            return Scenarios.Where(s => s.Sheet == ActiveSheet).ToList();
        }

        /// <summary>The cells a reference text names ("B2,B4:B5"), each as sheet, row and column; null when a part
        /// is not a reference.</summary>
        private List<int[]> CellsOf(string text)
        {
            var cells = new List<int[]>();
            foreach (var part in (text ?? "").Split(','))
            {
                var range = ParseRange(part.Trim().TrimStart('='), ActiveSheet);
                if (range == null)
                    return null;
                for (int row = range[1]; row <= range[3]; row++)
                    for (int col = range[2]; col <= range[4]; col++)
                        cells.Add(new[] { range[0], row, col });
            }
            return cells;
        }

        private static HncParameterArray TextArray(IEnumerable<string> values)
        {
            var array = new HncParameterArray(0);
            int i = 0;
            foreach (var value in values)
                array.SetString(i++, value);
            return array;
        }

        /// <summary>The scenario manager's set (action 54032): the active sheet's scenarios as arrays of names,
        /// comments, changing cells, protect and hide flags (set 16419), the selected one (16416) and whether the
        /// sheet is protected (16432).</summary>
        private void FillScenarioList(HncParameterSet set)
        {
            var list = SheetScenarios();
            var arrays = new HncParameterSet(16419);
            arrays.SetItemArray(16420, TextArray(list.Select(s => s.Name)));
            arrays.SetItemArray(16421, TextArray(list.Select(s => s.Comment)));
            arrays.SetItemArray(16422, TextArray(list.Select(s => s.Cells)));
            var protect = new HncParameterArray(0);
            var hide = new HncParameterArray(0);
            for (int i = 0; i < list.Count; i++)
            {
                protect.SetInt(i, list[i].Protect);
                hide.SetInt(i, list[i].Hide);
            }
            arrays.SetItemArray(16423, protect);
            arrays.SetItemArray(16424, hide);
            set.SetItemSet(16419, arrays);
            set.SetInt(16416, SelectedScenario);
            set.SetInt(16432, GetEnableSheetProtection() ? 1 : 0);
        }

        /// <summary>The changing cells of 16389 (IDS_CELLVALUE) with their values (IDS_CELLVALUEDISPLAY): those a
        /// scenario being edited gives them, else what the cells hold.</summary>
        private void FillScenarioValues(HncParameterSet set, Scenario scenario)
        {
            var cells = CellsOf(set.GetString(16389)) ?? new List<int[]>();
            set.SetItemArray((int)HclParameterSetModule.HclParameterSet.Item.IDS_CELLVALUE, TextArray(cells.Select(c => CellName(c[1], c[2], true))));
            set.SetItemArray((int)HclParameterSetModule.HclParameterSet.Item.IDS_CELLVALUEDISPLAY, TextArray(cells.Select((c, i) =>
                scenario != null && i < scenario.Values.Count ? scenario.Values[i] : Text(GetCell(c[1], c[2])))));
        }

        private void FillScenarioDefault(int actionId, HncParameterSet set)
        {
            var list = SheetScenarios();
            int index = set.GetInt(16416);
            var selected = index >= 0 && index < list.Count ? list[index] : null;
            switch (actionId)
            {
                case 54032:
                    FillScenarioList(set);
                    break;
                case 54034: // a new scenario: the selection as its changing cells
                    var area = Selection;
                    set.SetString(16389, CellName(area[0], area[1], false) + (area[0] == area[2] && area[1] == area[3] ? "" : ":" + CellName(area[2], area[3], false)));
                    set.SetString(16391, "");
                    set.SetInt(16392, 1);
                    set.SetInt(16393, 0);
                    break;
                case 54035: // the selected scenario
                    if (selected == null)
                        break;
                    set.SetString(16385, selected.Name);
                    set.SetString(16389, selected.Cells);
                    set.SetString(16387, selected.Comment);
                    set.SetInt(16392, selected.Protect);
                    set.SetInt(16393, selected.Hide);
                    break;
                case 54036:
                case (int)ActionId.IDM_SCENARIO_EDIT:
                    FillScenarioValues(set, null);
                    break;
                case 54038:
                    FillScenarioValues(set, pendingScenario);
                    break;
            }
        }

        /// <summary>The scenario actions: add (54034) or edit (54035) a scenario's name, changing cells and flags,
        /// save the values (IDM_SCENARIO_SAVE) and commit it (IDM_SCENARIO_EDIT; 54038 does both), delete the
        /// selected one (54039, the set's list follows). Changing cells that are not cells of this sheet are refused.</summary>
        private bool ApplyScenario(int actionId, HncParameterSet set)
        {
            var list = SheetScenarios();
            int index = set.GetInt(16416);
            switch (actionId)
            {
                case 54034:
                case 54035:
                    var cells = CellsOf(set.GetString(16389));
                    if (cells == null || cells.Count == 0 || cells.Any(c => c[0] != ActiveSheet))
                        return false;
                    bool edit = actionId == 54035;
                    if (edit && (index < 0 || index >= list.Count))
                        return false;
                    pendingScenario = edit ? list[index].Clone() : new Scenario { Sheet = ActiveSheet };
                    pendingIndex = edit ? index : -1;
                    pendingScenario.Name = set.GetString(edit ? 16385 : 16388);
                    pendingScenario.Cells = set.GetString(16389);
                    pendingScenario.Comment = set.GetString(edit ? 16387 : 16391) ?? "";
                    pendingScenario.Protect = set.GetInt(16392);
                    pendingScenario.Hide = set.GetInt(16393);
                    break;
                case 54038:
                case (int)ActionId.IDM_SCENARIO_SAVE:
                case (int)ActionId.IDM_SCENARIO_EDIT:
                    if (pendingScenario == null)
                        return false;
                    var values = set.GetItemArray((int)HclParameterSetModule.HclParameterSet.Item.IDS_CELLVALUEDISPLAY);
                    if (actionId != (int)ActionId.IDM_SCENARIO_EDIT && values != null)
                        pendingScenario.Values = Enumerable.Range(0, values.GetCount()).Select(values.GetString).ToList();
                    if (actionId == (int)ActionId.IDM_SCENARIO_SAVE)
                        break;
                    if (pendingIndex >= list.Count)
                        return false;
                    if (pendingIndex >= 0)
                        Scenarios[Scenarios.IndexOf(list[pendingIndex])] = pendingScenario;
                    else
                        Scenarios.Add(pendingScenario);
                    SelectedScenario = SheetScenarios().IndexOf(pendingScenario);
                    pendingScenario = null;
                    break;
                case 54039:
                    if (index < 0 || index >= list.Count)
                        return false;
                    Scenarios.Remove(list[index]);
                    SelectedScenario = Math.Max(0, Math.Min(index, list.Count - 2));
                    FillScenarioList(set);
                    break;
            }
            return true;
        }

        /// <summary>Puts a scenario's values into its changing cells; refused (the cells are locked) on a protected
        /// sheet.</summary>
        public bool ScenarioDisplay(int index, string lockedCellsMessage)
        {
            var list = SheetScenarios();
            if (index < 0 || index >= list.Count || GetEnableSheetProtection())
                return false;
            var cells = CellsOf(list[index].Cells) ?? new List<int[]>();
            for (int i = 0; i < cells.Count && i < list[index].Values.Count; i++)
                SetCell(cells[i][0], cells[i][1], cells[i][2], list[index].Values[i]);
            SelectedScenario = index;
            return true;
        }

        // ---- the record form: engine items 16385 first row, 16386 first column, 16387 last row, 16388 last
        // column, 16389 the record's place below the header row, 16390 the record's values, 16391 which of them
        // can be edited (not formulas), 16392 which columns hold numbers ----

        /// <summary>The record form's set (action 54258): the selected cells, or the table around the active cell
        /// (its first row the header), empty value arrays and the columns that hold numbers.</summary>
        private void FillRecordDefault(HncParameterSet set)
        {
            var region = Selection;
            if (region[0] == region[2] && region[1] == region[3])
                region = GetCurrentRegion();
            set.SetInt(16385, region[0]);
            set.SetInt(16386, region[1]);
            set.SetInt(16387, region[2]);
            set.SetInt(16388, region[3]);
            set.SetItemArray(16390, new HncParameterArray(0));
            set.SetItemArray(16391, new HncParameterArray(0));
            var numeric = new HncParameterArray(0);
            for (int col = region[1]; col <= region[3]; col++)
                numeric.SetInt(col - region[1], GetCell(region[0] + 1, col) is double ? 1 : 0);
            set.SetItemArray(16392, numeric);
        }

        private static HncParameterArray ArrayItem(HncParameterSet set, int itemId)
        {
            var array = set.GetItemArray(itemId);
            if (array == null)
                set.SetItemArray(itemId, array = new HncParameterArray(0));
            return array;
        }

        /// <summary>The record form's requests: 2 writes the values of a record (0 is the header row) into the
        /// set's arrays, 3 checks that the list can grow by a row (the row below it is empty); others do nothing.</summary>
        public bool OnDataRecordManager(HncParameterSet set, int flag)
        {
            int first = set.GetInt(16385), left = set.GetInt(16386), last = set.GetInt(16387), right = set.GetInt(16388);
            switch (flag)
            {
                case 2:
                    int row = first + set.GetInt(16389);
                    HncParameterArray values = ArrayItem(set, 16390), editable = ArrayItem(set, 16391);
                    values.SetCount(right - left + 1);
                    editable.SetCount(right - left + 1);
                    for (int col = left; col <= right; col++)
                    {
                        values.SetString(col - left, Text(GetCell(row, col)));
                        editable.SetUInt(col - left, GetCell(ActiveSheet, row, col).StartsWith("=") ? 0 : 1);
                    }
                    return true;
                case 3:
                    return !Filled(last + 1, last + 1, left, right);
            }
            return true;
        }

        /// <summary>The record actions: add a row below the list, update or remove the record at 16389 (the rows
        /// below move up); formulas are not written over.</summary>
        private bool ApplyRecord(int actionId, HncParameterSet set)
        {
            int first = set.GetInt(16385), left = set.GetInt(16386), last = set.GetInt(16387), right = set.GetInt(16388);
            int row = actionId == (int)HclCommandId.AddRecordAction ? last + 1 : first + set.GetInt(16389);
            if (row <= first || row > (actionId == (int)HclCommandId.AddRecordAction ? last + 1 : last))
                return false;
            var values = set.GetItemArray(16390);
            for (int col = left; col <= right; col++)
            {
                if (actionId == (int)HclCommandId.RemoveRecordAction)
                {
                    for (int r = row; r < last; r++)
                        SetCell(ActiveSheet, r, col, GetCell(ActiveSheet, r + 1, col));
                    SetCell(ActiveSheet, last, col, (string)null);
                }
                else if (values != null && !GetCell(ActiveSheet, row, col).StartsWith("="))
                    SetCell(ActiveSheet, row, col, values.GetString(col - left));
            }
            return true;
        }

        // ---- goal seek ----

        /// <summary>Starts keeping what the cells hold, so that the changes made until the end can be undone.</summary>
        public void BeginUndoRecording(int undoId)
        {
            undoCells = new Dictionary<string, string>(Cells);
        }

        /// <summary>Ends the recording: kept, or the cells go back to what they held at its start.</summary>
        public void EndUndoRecording(bool keep)
        {
            if (!keep && undoCells != null)
            {
                Cells.Clear();
                foreach (var cell in undoCells)
                    Cells[cell.Key] = cell.Value;
            }
            undoCells = null;
        }

        /// <summary>Goal seek: changes the cell of 16387 until the formula of 16385 gives the value of 16386. On
        /// success 16389 is the value reached and 16390 the status (9 when no value was found: the cell holds no
        /// formula over the changing cell, or the search does not meet the goal). Fails with 16390 = 4 for a goal
        /// that is not a number, 1 or 2 for a target that is not one cell, 6 or 7 for a changing cell that is not
        /// one cell, 8 when the changing cell holds a formula.</summary>
        public bool SetGoalSeek(ref HncParameterSet set)
        {
            double goal;
            int status = 0;
            var target = CellsOf(set.GetString(16385));
            var changing = CellsOf(set.GetString(16387));
            if (!double.TryParse(set.GetString(16386), NumberStyles.Float, CultureInfo.InvariantCulture, out goal))
                status = 4;
            else if (target == null || target.Count == 0)
                status = 1;
            else if (target.Count > 1)
                status = 2;
            else if (changing == null || changing.Count == 0)
                status = 6;
            else if (changing.Count > 1)
                status = 7;
            else if (GetCell(changing[0][0], changing[0][1], changing[0][2]).StartsWith("="))
                status = 8;
            if (status != 0)
            {
                set.SetUInt(16390, status);
                return false;
            }
            int[] t = target[0], c = changing[0];
            Func<double, double?> miss = x =>
            {
                SetCell(c[0], c[1], c[2], x.ToString("R", CultureInfo.InvariantCulture));
                string result = "";
                double value;
                return GetFormulaResult(ref result, GetCell(t[0], t[1], t[2]), null, false, true)
                    && double.TryParse(result, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value - goal : (double?)null;
            };
            string start = GetCell(c[0], c[1], c[2]);
            double x0, x1;
            double.TryParse(start.TrimStart('\''), NumberStyles.Float, CultureInfo.InvariantCulture, out x0);
            x1 = x0 == 0 ? 1 : x0 * 1.01;
            double? f0 = GetCell(t[0], t[1], t[2]).StartsWith("=") ? miss(x0) : null, f1 = f0 == null ? null : miss(x1);
            for (int step = 0; step < 100 && f0 != null && f1 != null && Math.Abs(f1.Value) > 0.001 && f1 != f0; step++)
            {
                double x2 = x1 - f1.Value * (x1 - x0) / (f1.Value - f0.Value);
                x0 = x1; f0 = f1; x1 = x2; f1 = miss(x1);
            }
            bool found = f1 != null && Math.Abs(f1.Value) <= 0.001;
            if (!found)
                SetCell(c[0], c[1], c[2], start);
            string reached = "";
            GetFormulaResult(ref reached, GetCell(t[0], t[1], t[2]).StartsWith("=") ? GetCell(t[0], t[1], t[2]) : GetSheetName(t[0]) + "!" + CellName(t[1], t[2], false), null, false, true);
            set.SetString(16389, reached.TrimStart('\''));
            set.SetUInt(16390, found ? 0 : 9);
            return true;
        }

        public bool GetFormulaResult(ref string result, string formula)
        {
            return GetFormulaResult(ref result, formula, null, false, true);
        }

        // ---- tables ----

        private string TableText(int[] table)
        {
            return CellName(table[1], table[2], true) + ":" + CellName(table[3], table[4], true);
        }

        /// <summary>The table dialog's set (action 55312): the current region (16385), whether its first row holds
        /// headers (16386: only texts in it) and the sheet (16387).</summary>
        private void FillSmartTableDefault(HncParameterSet set)
        {
            var region = GetCurrentRegion();
            set.SetString(16385, TableText(new[] { ActiveSheet, region[0], region[1], region[2], region[3] }));
            bool headers = Enumerable.Range(region[1], region[3] - region[1] + 1).All(col => GetCell(region[0], col) is string);
            set.SetUInt(16386, headers && region[2] > region[0] ? 1 : 0);
            set.SetUInt(16387, ActiveSheet);
        }

        /// <summary>0 when a table can be made of the range on the sheet; 210 not a reference, 211 several areas,
        /// 212 whole rows or columns, 213 on another sheet, 214 over another table.</summary>
        public uint CheckSmartTableRange(int sheet, string text)
        {
            text = (text ?? "").Trim().TrimStart('=');
            if (text.Contains(","))
                return IsValidRanges(text, true, true, true, false) ? 211u : 210u;
            var range = ParseRange(text, sheet);
            if (range == null)
                return IsValidRanges(text, true, false, true, false) ? 212u : 210u;
            if (range[0] != sheet)
                return 213;
            if (SmartTables.Any(t => t[0] == sheet && t[1] <= range[3] && range[1] <= t[3] && t[2] <= range[4] && range[2] <= t[4]))
                return 214;
            return 0;
        }

        /// <summary>The table resize dialog's set (action 55314): the table at the selection (16392) and its sheet.</summary>
        private void FillSmartTableResizeDefault(HncParameterSet set)
        {
            var table = SelectedSmartTable();
            if (table == null)
                return;
            set.SetString(16392, TableText(table));
            set.SetUInt(16387, table[0]);
        }

        /// <summary>Makes a table (55312), or resizes the table of 16392 to the range of 16385 (55314): the header
        /// stays in its row and the new range overlaps the old one, else the resize is refused.</summary>
        private bool ApplySmartTable(int actionId, HncParameterSet set)
        {
            int sheet = set.ItemExist(16387) ? set.GetInt(16387) : ActiveSheet;
            var range = ParseRange(set.GetString(16385), sheet);
            if (actionId == 55312)
            {
                if (range == null || CheckSmartTableRange(sheet, set.GetString(16385)) != 0)
                    return false;
                SmartTables.Add(range);
                return true;
            }
            var old = ParseRange(set.GetString(16392), sheet);
            int place = old == null ? -1 : SmartTables.ToList().FindIndex(t => t.SequenceEqual(old));
            if (place < 0 || range == null || range[0] != old[0] || range[1] != old[1] || range[3] <= range[1]
                || range[1] > old[3] || old[1] > range[3] || range[2] > old[4] || old[2] > range[4])
                return false;
            SmartTables[place] = range;
            return true;
        }

        // ---- Benford analysis: 16385 the input range, 16386 0 for a new sheet (named by 16387), else the output
        // range 16388 ----

        private bool CheckBenfordAnalysis(HncParameterSet set)
        {
            if (!IsValidRanges(set.GetString(16385), true, false, true, false))
                return false;
            if (set.GetInt(16386) == 0)
                return !string.IsNullOrWhiteSpace(set.GetString(16387)) && !ExistSheetByName(set.GetString(16387).Trim());
            return IsValidRanges(set.GetString(16388), true, false, true, false);
        }

        /// <summary>Fills the sets of the data tools of this part (called from FillDefault).</summary>
        private void FillDataAnalysisDefault(int actionId, HncParameterSet set)
        {
            if (actionId == 54171)
                set.Merge(consolidation);
            else if (actionId == 54258)
                FillRecordDefault(set);
            else if (actionId == 55312)
                FillSmartTableDefault(set);
            else if (actionId == 55314)
                FillSmartTableResizeDefault(set);
            else
                FillScenarioDefault(actionId, set);
        }

        /// <summary>Takes the changes of the data tools of this part (called from ApplyAction); false refuses.</summary>
        private bool ApplyDataAnalysis(int actionId, HncParameterSet set)
        {
            switch (actionId)
            {
                case 54171: // consolidate: the sheet keeps the references and options
                    OnDataConsolidation(set, false);
                    return true;
                case (int)HclCommandId.AddRecordAction:
                case (int)HclCommandId.UpdateRecordAction:
                case (int)HclCommandId.RemoveRecordAction:
                    return ApplyRecord(actionId, set);
                case 55312:
                case 55314:
                    return ApplySmartTable(actionId, set);
                case (int)HclCommandId.BenfordAnalysisAction:
                    return CheckBenfordAnalysis(set);
                default:
                    return ApplyScenario(actionId, set);
            }
        }
    }
}

namespace HclParameterSetModule
{
    /// <summary>The item ids of the engine's sets that the dialogs name.</summary>
    public static partial class HclParameterSet
    {
        public enum Item
        {
            /// <summary>The changing cells of a scenario.</summary>
            IDS_CELLVALUE = 16433,
            /// <summary>The values a scenario gives them.</summary>
            IDS_CELLVALUEDISPLAY = 16434,
        }
    }
}

namespace HncWorksheetInterface
{
    /// <summary>The kinds of sheet protection (flags beside the contents flag 0x40000000).</summary>
    public enum HULE_SheetProtectionValueType
    {
        HNCWORKSHEETINTERFACE_SHEET_PROTECTION_OBJECT = 0x20000000,
    }
}

namespace HclEngineWrapper
{
    /// <summary>The actions the rights manager is asked about by number.</summary>
    public enum HclDRMPublicAction
    {
    }

    public partial class HclDRMManagerProxy
    {
        public bool CheckActionExecute(HclDRMPublicAction action) { return Allowed(); }
    }
}

/// <summary>Item ids of the data table (what-if analysis) action: the row and the column input cell.</summary>
public enum EC_ANALYZE_PARAM
{
    ANALYZEDRANGE = 16385,
    CATEGORYRANGE,
}

/// <summary>Item ids of the Benford analysis action.</summary>
public enum EC_BENFORD_ANALYSIS_PARAM
{
    FIRSTRANGE = 16385,
    COMPARERANGE,
    SUMMARY,
    GRAPHIC,
}

/// <summary>Item ids of the record form's set.</summary>
public enum EC_RECORD_FIELDv2
{
    RECORD_I_nMatchingState = 16385,
    RECORD_I_nDataSheet,
    RECORD_I_nHistorySheet,
    RECORD_I_nResultSheet,
    RECORD_I_nComboOp,
    RECORD_I_lrefName,
    RECORD_I_lrefData,
    RECORD_B_nValue,
}

/// <summary>What the record form's buttons do; the next button shows the first record.</summary>
public enum EC_RECORD_COMBO_OP
{
    RECORD_OP_ON_NEXT_BUTTON = 1,
}
