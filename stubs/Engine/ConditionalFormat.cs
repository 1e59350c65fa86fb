// Stand-in for the host engine's conditional formats (HclAppModule.ConditionalFormatManagerProxy and the
// rules of HclDocProxy): the rules live in the in-memory workbook; the manager edits a copy until Apply.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace HclAppModule
{
    /// <summary>One conditional format rule of a sheet. Type and Operator are the engine's numbers
    /// (type 1 cell value, 2 formula, 5 filter; operator 1 between .. 8 less or equal).</summary>
    public partial class ConditionalFormatRule
    {
        public int Priority { get; set; }
        public int Sheet { get; set; }
        public string Range { get; set; }
        public int Type { get; set; }
        public int Operator { get; set; }
        public string First { get; set; }
        public string Second { get; set; }

        /// <summary>The action that made the rule, and its rule type and format style.</summary>
        public int ActionId { get; set; }
        public int RuleType { get; set; }
        public int Style { get; set; }
        public HncParameterSet Dxf { get; set; }

        public ConditionalFormatRule Clone()
        {
            var copy = (ConditionalFormatRule)MemberwiseClone();
            copy.Dxf = Dxf == null ? null : Dxf.Clone();
            return copy;
        }
    }

    public partial class HclDocProxy
    {
        private int lastPriority;

        /// <summary>The conditional format rules of the document's sheets.</summary>
        public IList<ConditionalFormatRule> Conditions { get; } = new List<ConditionalFormatRule>();

        /// <summary>The sheets whose protection is on.</summary>
        public ISet<int> ProtectedSheets { get; } = new HashSet<int>();

        public int GetSheets() { return sheets.Count; }
        public bool GetEnableProtection(int index) { return ProtectedSheets.Contains(index); }

        internal int NewPriority() { return ++lastPriority; }

        /// <summary>The selected cell as an absolute reference ("$B$3").</summary>
        internal string SelectionRange
        {
            get { return "$" + CellRanges.ColumnName(SelectedCol) + "$" + (SelectedRow + 1); }
        }

        /// <summary>Puts the rule a conditional format action sends on the current selection.</summary>
        public void InsertNewCondition(HncParameterSet set)
        {
            var rule = new ConditionalFormatRule
            {
                Priority = NewPriority(),
                Sheet = ActiveSheet,
                Range = SelectionRange,
                ActionId = set.GetInt(16385),
                RuleType = set.GetInt((int)EngineParam.FormatConditionFormat.fuRuleType),
                Style = set.GetInt((int)EngineParam.FormatConditionFormat.fnFormatStyleIndex),
                First = set.GetString((int)EngineParam.FormatConditionFormat.fstrFormatMin),
                Second = set.GetString((int)EngineParam.FormatConditionFormat.fstrFormatMax),
            };
            // Greater, smaller, between and equal compare the cell's value; the others filter the range.
            int[] operators = { 5, 6, 1, 3 };
            int index = rule.ActionId - 54557;
            rule.Type = index >= 0 && index < operators.Length ? 1 : 5;
            rule.Operator = rule.Type == 1 ? operators[index] : 0;
            Conditions.Insert(0, rule);
        }

        /// <summary>Deletes the active sheet's rules: those over the selected cell (action 54613), or all (54614).</summary>
        private void DeleteConditions(bool selectionOnly)
        {
            var gone = Conditions.Where(r => r.Sheet == ActiveSheet && (!selectionOnly || CellRanges.Contains(r.Range, SelectedRow, SelectedCol))).ToList();
            foreach (var rule in gone)
                Conditions.Remove(rule);
        }
    }

    /// <summary>Cell references in A1 form.</summary>
    internal static class CellRanges
    {
        private static readonly Regex Area = new Regex(@"^\$?([A-Za-z]{1,3})\$?(\d+)(?::\$?([A-Za-z]{1,3})\$?(\d+))?$");

        public static string ColumnName(int col)
        {
            string name = "";
            for (col++; col > 0; col = (col - 1) / 26)
                name = (char)('A' + (col - 1) % 26) + name;
            return name;
        }

        private static int ColumnIndex(string name)
        {
            return name.ToUpperInvariant().Aggregate(0, (n, c) => n * 26 + c - 'A' + 1) - 1;
        }

        /// <summary>The areas (first row, first column, last row, last column) of a list of references
        /// such as "$A$1:$B$4,C7"; null when a part is no reference.</summary>
        public static List<int[]> Parse(string text)
        {
            text = (text ?? "").Trim().TrimStart('=');
            if (text.Length == 0)
                return null;
            var areas = new List<int[]>();
            foreach (var part in text.Split(','))
            {
                var m = Area.Match(part.Trim());
                if (!m.Success)
                    return null;
                int r1 = int.Parse(m.Groups[2].Value) - 1, c1 = ColumnIndex(m.Groups[1].Value);
                int r2 = m.Groups[4].Success ? int.Parse(m.Groups[4].Value) - 1 : r1;
                int c2 = m.Groups[3].Success ? ColumnIndex(m.Groups[3].Value) : c1;
                if (r1 < 0 || r2 < 0)
                    return null;
                areas.Add(new[] { Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2) });
            }
            return areas;
        }

        public static bool Contains(string text, int row, int col)
        {
            var areas = Parse(text);
            return areas != null && areas.Any(a => row >= a[0] && row <= a[2] && col >= a[1] && col <= a[3]);
        }
    }

    /// <summary>The rule manager over one document: it works on a copy of the rules, which Apply writes
    /// back and Cancel drops. A rule is known by its priority; priority 0 is a rule not stored yet.</summary>
    public partial class ConditionalFormatManagerProxy : IDisposable
    {
        private static readonly Regex Reference = new Regex(@"^(?:\[([^\]]+)\])?(?:'?([^'!\[\]]+)'?!)?(\$?[A-Za-z]{1,3}\$?\d+(?::\$?[A-Za-z]{1,3}\$?\d+)?)$");
        private static readonly string[] OperatorTexts = { "", "between", "not between", "=", "<>", ">", "<", ">=", "<=" };

        private readonly HclDocProxy doc;
        private List<ConditionalFormatRule> rules;
        private ConditionalFormatRule pending;
        private int sheet;

        public ConditionalFormatManagerProxy(HclDocProxy doc)
        {
            this.doc = doc;
            sheet = doc.GetActiveSheet();
            Cancel();
        }

        /// <summary>0 for a number or a reference into this workbook; else why the value cannot be used.</summary>
        public int CheckValue(string value)
        {
            string text = (value ?? "").Trim();
            if (text.StartsWith("="))
                text = text.Substring(1).Trim();
            double number;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return 0;
            var m = Reference.Match(text);
            if (!m.Success)
                return (int)RangeBaseDlgRes.Formula;
            if (m.Groups[1].Success && !string.Equals(m.Groups[1].Value, doc.GetName(), StringComparison.OrdinalIgnoreCase))
                return (int)RangeBaseDlgRes.OtherBook;
            if (m.Groups[2].Success && !doc.ExistSheetByName(m.Groups[2].Value))
                return (int)RangeBaseDlgRes.RFail;
            return 0;
        }

        public void ChangeSheet(int index)
        {
            sheet = index;
        }

        /// <summary>The priorities of the rules of the chosen sheet, or of those that touch the selection
        /// of the active sheet.</summary>
        public bool GetConditionFormats(bool selectionOnly, List<int> priorities)
        {
            foreach (var rule in rules)
            {
                if (selectionOnly ? rule.Sheet == doc.GetActiveSheet() && CellRanges.Contains(rule.Range, doc.SelectedRow, doc.SelectedCol)
                                  : rule.Sheet == sheet)
                    priorities.Add(rule.Priority);
            }
            return true;
        }

        private ConditionalFormatRule Find(int priority)
        {
            return rules.FirstOrDefault(r => r.Priority == priority);
        }

        public bool GetRange(int priority, ref string range)
        {
            var rule = Find(priority);
            if (rule == null)
                return false;
            range = rule.Range;
            return true;
        }

        public void SetRangeInfo(int priority, string range)
        {
            var rule = Find(priority);
            if (rule != null)
                rule.Range = range;
        }

        public bool CheckRange(string range)
        {
            return CellRanges.Parse(range) != null;
        }

        public void GetActiveCFRangeToString(ref string range)
        {
            range = doc.SelectionRange;
        }

        public int GetCFType(int priority)
        {
            var rule = Find(priority);
            return rule == null ? 0 : rule.Type;
        }

        public int getCFOperator(int priority)
        {
            var rule = Find(priority);
            return rule == null ? 0 : rule.Operator;
        }

        public string GetFirstValue(int priority)
        {
            var rule = Find(priority);
            return rule == null ? "" : rule.First ?? "";
        }

        public string GetSecondValue(int priority)
        {
            var rule = Find(priority);
            return rule == null ? "" : rule.Second ?? "";
        }

        /// <summary>What the rule tests, in words.</summary>
        public string GetConditionText(int priority)
        {
            var rule = Find(priority);
            if (rule == null)
                return "";
            if (rule.Type != 1)
                return rule.First ?? "";
            string text = "Cell value " + OperatorTexts[Math.Max(0, Math.Min(rule.Operator, OperatorTexts.Length - 1))] + " " + rule.First;
            return rule.Operator == 1 || rule.Operator == 2 ? text + " and " + rule.Second : text;
        }

        /// <summary>Copies the rule's format into the set.</summary>
        public bool GetDXF(int priority, ref HncParameterSet set)
        {
            var rule = Find(priority);
            if (rule == null)
                return false;
            if (rule.Dxf != null)
                set.Merge(rule.Dxf);
            return true;
        }

        /// <summary>The engine draws the preview as a GDI bitmap; headless it draws none.</summary>
        public IntPtr MakeFormatPreviewImage(int priority, HncParameterSet set)
        {
            return IntPtr.Zero;
        }

        private bool Stage(int priority, int type, int op, string first, string second)
        {
            pending = new ConditionalFormatRule { Priority = priority, Type = type, Operator = op, First = first, Second = second };
            return true;
        }

        /// <summary>Stages a cell value condition of the condition list's index (0 between, 1 not between);
        /// each value must pass CheckValue, as in the rule dialogs.</summary>
        public bool NewConditionWithCellValueBetween(int priority, int conditionIndex, string first, string second)
        {
            return !string.IsNullOrEmpty(first) && !string.IsNullOrEmpty(second) && CheckValue(first) == 0 && CheckValue(second) == 0 && Stage(priority, 1, conditionIndex + 1, first, second);
        }

        public bool NewConditionWithCellValueOne(int priority, int conditionIndex, string value)
        {
            return !string.IsNullOrEmpty(value) && CheckValue(value) == 0 && Stage(priority, 1, conditionIndex + 1, value, null);
        }

        public bool NewConditionWithFormula(int priority, string formula)
        {
            return !string.IsNullOrEmpty(formula) && Stage(priority, 2, 0, formula, null);
        }

        /// <summary>Gives the staged condition its range and format: a new rule on the active sheet for
        /// priority 0, else the rule of that priority.</summary>
        public bool ApplyNewCondition(string range, HncParameterSet dxf)
        {
            if (!CheckRange(range))
                return false;
            var staged = pending;
            pending = null;
            if (staged == null)
                return true;
            var rule = Find(staged.Priority);
            if (rule == null)
            {
                rule = new ConditionalFormatRule { Priority = doc.NewPriority(), Sheet = doc.GetActiveSheet() };
                rules.Insert(0, rule);
            }
            rule.Type = staged.Type;
            rule.Operator = staged.Operator;
            rule.First = staged.First;
            rule.Second = staged.Second;
            rule.Range = range;
            if (dxf != null)
                rule.Dxf = dxf.Clone();
            return true;
        }

        public void DeleteCondition(int priority)
        {
            rules.RemoveAll(r => r.Priority == priority);
        }

        /// <summary>Writes the edited rules to the document.</summary>
        public void Apply()
        {
            doc.Conditions.Clear();
            foreach (var rule in rules)
                doc.Conditions.Add(rule.Clone());
        }

        /// <summary>Drops the changes: the rules are the document's again.</summary>
        public void Cancel()
        {
            rules = doc.Conditions.Select(r => r.Clone()).ToList();
            pending = null;
        }

        public void Dispose()
        {
        }
    }
}
