// Stand-in for the host engine's defined names, go to, cells and formulas, functions, input values and rich edits (HclAppModule, HncParameterSetModule): plain work over the in-memory workbook of HclDocProxy.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using HncParameterSetModule;

namespace HncParameterSetModule
{
    /// <summary>The actions of the rights manager that the define-name dialog checks.</summary>
    public enum HclAction
    {
        AreaRangeName = 1,
        AreaRangeDescription = 2,
        AreaRangeReferField = 3,
    }
}

namespace HclAppModule
{
    /// <summary>A defined name: its scope is 0 for the workbook, else the sheet's index + 1.</summary>
    public partial class DefinedName
    {
        public string Name { get; set; }
        public int Scope { get; set; }
        public string Reference { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>The items of the engine's name record (set 1072), as the dialogs name them through the document.</summary>
    public sealed partial class DocParamIds
    {
        internal static readonly DocParamIds Instance = new DocParamIds();

        public int UDCELL_NAME_ITEM_ID_SHEET { get { return 16386; } }
        public int UDCELL_NAME_ITEM_ID_TYPE { get { return 16389; } }
    }

    public partial class HclDocProxy
    {
        /// <summary>The document's defined names; a name's number is its place + 1.</summary>
        public IList<DefinedName> Names { get; } = new List<DefinedName>();

        /// <summary>Smart tables, each as sheet, top row, left column, bottom row, right column.</summary>
        public IList<int[]> SmartTables { get; } = new List<int[]>();

        /// <summary>Whether whole rows (every column) or whole columns (every row) are selected.</summary>
        public bool EntireRowsSelected { get { return Selection[1] == 0 && Selection[3] == 16383; } }
        public bool EntireColsSelected { get { return Selection[0] == 0 && Selection[2] == 1048575; } }

        public DocParamIds DocParamId { get { return DocParamIds.Instance; } }

        /// <summary>What a cell holds (a value or a formula starting with "="; a number kept as text without its
        /// apostrophe); "" when empty.</summary>
        public string GetCell(int sheet, int row, int col)
        {
            string content = GetCellContent(sheet, row, col);
            return content.StartsWith("'") ? content.Substring(1) : content;
        }

        /// <summary>What a cell holds as kept, a number kept as text with its apostrophe; "" when empty.</summary>
        public string GetCellContent(int sheet, int row, int col)
        {
            return CellValue(GetSheetName(sheet), row, col);
        }

        public void SetCell(int sheet, int row, int col, string value)
        {
            string key = GetSheetName(sheet) + "!" + new CellArea(null, row, col, row, col).ToString().Replace("$", "");
            if (string.IsNullOrEmpty(value))
                Cells.Remove(key);
            else
                Cells[key] = value;
        }

        // ---- defined names ----

        /// <summary>0 when the name can be defined; 31 invalid, 139 reserved (it reads as a cell), 122 in use.</summary>
        public int ValidDefinedName(string name)
        {
            if (string.IsNullOrEmpty(name) || !Regex.IsMatch(name, @"^[\p{L}_\\][\p{L}\p{Nd}_.\\]*$"))
                return 31;
            if (Regex.IsMatch(name, @"^([A-Za-z]{1,3}\d+|[RrCc]|[Rr]\d*[Cc]\d*)$"))
                return 139;
            return Names.Any(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase)) ? 122 : 0;
        }

        public int GetCellNameCount() { return Names.Count; }

        /// <summary>The number of the name seen from a sheet (its own name first, then the workbook's); sheet -1
        /// looks only at the workbook. -1 when there is none.</summary>
        public int FindName(string name, int sheet)
        {
            Func<int, int> find = scope => Names.ToList().FindIndex(n => n.Scope == scope && string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));
            int index = sheet >= 0 ? find(sheet + 1) : -1;
            if (index < 0)
                index = find(0);
            return index < 0 ? -1 : index + 1;
        }

        /// <summary>Fills the name record (set 1072) of a name number; with referenceCheck, 16393 counts the
        /// names whose reference uses it.</summary>
        public bool GetName(int number, HncParameterSet set, bool referenceCheck)
        {
            if (set == null || number < 1 || number > Names.Count)
                return false;
            var name = Names[number - 1];
            set.SetString(16385, name.Name);
            set.SetUInt(DocParamId.UDCELL_NAME_ITEM_ID_SHEET, name.Scope);
            set.SetUInt(16388, 1);
            set.SetUInt(DocParamId.UDCELL_NAME_ITEM_ID_TYPE, 0);
            set.SetUInt(16390, 1);
            set.SetString(16391, name.Reference);
            set.SetString(16392, name.Comment ?? "");
            var word = new Regex(@"(?<![\w.])" + Regex.Escape(name.Name) + @"(?![\w.(])", RegexOptions.IgnoreCase);
            set.SetUInt(16393, referenceCheck ? Names.Count(n => n != name && word.IsMatch(n.Reference ?? "")) : 0);
            return true;
        }

        /// <summary>Defines a name from the define dialog's engine set: 16388 name, 16386 reference, 16389 the
        /// sheet index or -1, 16390 comment; in edit mode (16396 = 0) 16398 names the number it replaces.</summary>
        public bool OnInsertDefineName(HncParameterSet set, bool execute)
        {
            string text = set.GetString(16388);
            if (string.IsNullOrEmpty(text))
                return false;
            int number = set.ItemExist(16398) ? set.GetInt(16398) : 0;
            DefinedName name;
            if (set.ItemExist(16396) && set.GetInt(16396) == 0 && number >= 1 && number <= Names.Count)
                name = Names[number - 1];
            else
            {
                int scope = set.ItemExist(16389) ? Math.Max(-1, set.GetInt(16389)) + 1 : 0;
                name = Names.FirstOrDefault(n => n.Scope == scope && string.Equals(n.Name, text, StringComparison.OrdinalIgnoreCase));
                if (name == null)
                    Names.Add(name = new DefinedName { Scope = scope });
            }
            name.Name = text;
            name.Reference = set.GetString(16386) ?? "";
            name.Comment = set.GetString(16390) ?? "";
            return true;
        }

        /// <summary>Deletes names by number; 0 on success, 1 when a number is unknown (nothing is deleted).</summary>
        public int DeleteDefineNames(int[] numbers)
        {
            if (numbers == null || numbers.Any(n => n < 1 || n > Names.Count))
                return 1;
            foreach (int number in numbers.Distinct().OrderByDescending(n => n))
                Names.RemoveAt(number - 1);
            return 0;
        }

        /// <summary>Puts a name into the cell being edited (starting a formula when no cell is in edit mode).</summary>
        public void PasteDefinedName(string name)
        {
            EditText = (EditText ?? "=") + name;
        }

        // ---- go to and selection ----

        private static readonly Regex CellPattern = new Regex(@"^\$?([A-Za-z]{1,3})\$?(\d+)$");

        /// <summary>A cell's row and column (0-based) from A1 text, or null.</summary>
        internal static int[] ParseCell(string text)
        {
            var m = CellPattern.Match(text ?? "");
            if (!m.Success)
                return null;
            int col = 0;
            foreach (char c in m.Groups[1].Value.ToUpperInvariant())
                col = col * 26 + (c - 'A' + 1);
            int row = int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
            return row < 1 ? null : new[] { row - 1, col - 1 };
        }

        /// <summary>A reference's sheet and its first and last cells: sheet, top, left, bottom, right; or null.</summary>
        internal int[] ParseRange(string text, int sheet)
        {
            text = (text ?? "").Trim();
            int bang = text.LastIndexOf('!');
            if (bang >= 0)
            {
                sheet = GetSheetIndex(text.Substring(0, bang).Trim('\''));
                text = text.Substring(bang + 1);
            }
            var parts = text.Split(':');
            var first = ParseCell(parts[0]);
            var last = parts.Length == 2 ? ParseCell(parts[1]) : parts.Length == 1 ? first : null;
            if (sheet < 0 || first == null || last == null)
                return null;
            return new[] { sheet, Math.Min(first[0], last[0]), Math.Min(first[1], last[1]), Math.Max(first[0], last[0]), Math.Max(first[1], last[1]) };
        }

        /// <summary>Selects the reference (a cell, a range, whole rows 2:3 or whole columns B:C) or defined name that
        /// 16385 holds, its first cell active; false when it names nothing.</summary>
        public bool OnEditGoto(HncParameterSet set, bool fromDlg)
        {
            string text = set.GetString(16385);
            int number = FindName(text, ActiveSheet);
            if (number > 0)
                text = Names[number - 1].Reference;
            text = Regex.Replace((text ?? "").Trim(), @"^(.*!)?\$?(\d+):\$?(\d+)$", "${1}A$2:XFD$3");
            text = Regex.Replace(text, @"^(.*!)?\$?([A-Za-z]{1,3}):\$?([A-Za-z]{1,3})$", "${1}${2}1:${3}1048576");
            var range = ParseRange(text, ActiveSheet);
            if (range == null)
                return false;
            ActiveSheet = range[0];
            SetSelection(range[1], range[2], range[3], range[4]);
            return true;
        }

        /// <summary>Whether the active sheet hides rows or columns (their size is 0).</summary>
        public bool GetHaveHiddenRange()
        {
            return RowHeights.Values.Any(h => h == 0) || ColWidths.Values.Any(w => w == 0);
        }

        private int[] SelectedSmartTable()
        {
            return SmartTables.FirstOrDefault(t => t[0] == ActiveSheet && SelectedRow >= t[1] && SelectedRow <= t[3] && SelectedCol >= t[2] && SelectedCol <= t[4]);
        }

        public bool IsSmartTableSelected() { return SelectedSmartTable() != null; }

        public bool IsOnFirstRowInSmartTable()
        {
            var table = SelectedSmartTable();
            return table != null && SelectedRow == table[1];
        }

        /// <summary>The active cell as a reference with its sheet, e.g. Sheet1!$B$3.</summary>
        internal string SelectionReference()
        {
            return GetSheetName(ActiveSheet) + "!" + CellName(SelectedRow, SelectedCol, true);
        }

        internal static string CellName(int row, int col, bool absolute)
        {
            string letters = "";
            for (int c = col + 1; c > 0; c = (c - 1) / 26)
                letters = (char)('A' + (c - 1) % 26) + letters;
            return absolute ? "$" + letters + "$" + (row + 1) : letters + (row + 1);
        }

        private void FillDefineNameDefault(HncParameterSet set)
        {
            set.SetUInt(16387, 1);
            set.SetString(16386, SelectionReference());
        }

        private void FillGotoDefault(HncParameterSet set)
        {
            set.SetUInt(16389, 1);
            var history = new HncParameterArray(GotoHistory.Count);
            for (int i = 0; i < GotoHistory.Count; i++)
                history.SetString(i, GotoHistory[i]);
            set.SetItemArray(16386, history);
        }

        /// <summary>The cells earlier go-tos reached ("Sheet1!B3"), the latest last.</summary>
        public IList<string> GotoHistory { get; } = new List<string>();

        /// <summary>Goes to the reference or name of 16385 and keeps the cell reached in the history.</summary>
        private bool ApplyGoto(HncParameterSet set)
        {
            if (!OnEditGoto(set, false))
                return false;
            string reached = GetSheetName(ActiveSheet) + "!" + CellName(SelectedRow, SelectedCol);
            GotoHistory.Remove(reached);
            GotoHistory.Add(reached);
            return true;
        }

        /// <summary>The function goes into the cell's edit as a formula: after the text being edited, else after "=" (16390).</summary>
        private void FillFunctionDefault(HncParameterSet set)
        {
            set.SetString(16390, EditText ?? "=");
        }

        /// <summary>-1 (ask the user) for cells; the whole rows or columns selected say themselves what to delete.</summary>
        private void FillRemoveDefault(HncParameterSet set)
        {
            set.SetInt(16385, EntireRowsSelected ? 2 : EntireColsSelected ? 3 : -1);
        }

        // ---- formulas ----

        /// <summary>Evaluates a formula (with or without "="): an array constant, numbers, "text", references
        /// and ranges, names, + - * / and the functions the evaluator knows; a cell kept as text is text, which the
        /// functions over a range skip. A range gives an array string when asked (its texts in quotes).</summary>
        public bool GetFormulaResult(ref string result, string formula, string activeCell, bool getArrayStr, bool local)
        {
            if (IsArrayConstant((formula ?? "").Trim().TrimStart('=')))
            {
                result = formula.Trim().TrimStart('=');
                return true;
            }
            try
            {
                var value = new FormulaEvaluator(this, formula).Evaluate();
                var list = value as List<object>;
                if (list != null)
                    result = getArrayStr ? "{" + string.Join(",", list.Select(v => (v as string ?? "").Length > 0 ? "\"" + v + "\"" : FormulaEvaluator.Text(v))) + "}" : FormulaEvaluator.Text(list.FirstOrDefault());
                else
                    result = FormulaEvaluator.Text(value);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public bool GetParamFormulaResult(ref string result, string function, int param, string formula, string activeCell, bool getArrayStr, bool local)
        {
            return GetFormulaResult(ref result, formula, activeCell, getArrayStr, local);
        }

        /// <summary>The stepping of a cell's formula; the formula stepping dialog hands row, column and sheet
        /// (its set's items 16385 to 16387), which its actor passes on in that order.</summary>
        public CHclFormulaAnalyzerProxy GetFormulaAnalyzer(int row, int col, int sheet)
        {
            return new CHclFormulaAnalyzerProxy(this, sheet, row, col);
        }

        // ---- functions ----

        public HncParameterSet LoadRecentFuncList(HncParameterSet set)
        {
            var names = new HncParameterArray(0);
            for (int i = 0; i < FunctionCatalog.Recent.Count; i++)
                names.SetString(i, FunctionCatalog.Recent[i]);
            set.SetItemArray(16396, names);
            return set;
        }

        public int GetFuncIdFromName(string name) { return FunctionCatalog.IdOf(name); }

        /// <summary>Fills the function's information (16385 id, else 16386 name) into the set.</summary>
        public bool GetFuncInfo(HncParameterSet set)
        {
            int id = set.GetUInt(16385);
            return FunctionCatalog.Fill(id > 0 ? id : FunctionCatalog.IdOf(set.GetString(16386)), set);
        }

        public HncParameterSet GetFuncParamsInfo(HncParameterSet set)
        {
            GetFuncInfo(set);
            return set;
        }

        /// <summary>The description of one parameter: its name in the function's parameter list.</summary>
        public string GetFuncParamDesc(string paramsInfo, int param, int total)
        {
            var names = (paramsInfo ?? "").Split(';');
            return names[Math.Max(0, Math.Min(param, names.Length - 1))];
        }

        public void SetEditText(string text, int selStart, int selEnd)
        {
            EditText = text;
        }

        /// <summary>Ends the cell edit; saved, the edited text goes into the active cell.</summary>
        public void EndEdit(bool save, bool moveSelection, bool update)
        {
            if (save && EditText != null)
                SetCell(ActiveSheet, SelectedRow, SelectedCol, EditText);
            EditText = null;
        }

        /// <summary>The function wizard's OK: the function goes first in the recent list and the edit is saved.</summary>
        public void InsertFunction(HncParameterSet set)
        {
            string name = set.GetString(16386);
            if (FunctionCatalog.IdOf(name) > 0)
            {
                FunctionCatalog.Recent.Remove(name);
                FunctionCatalog.Recent.Insert(0, name);
            }
            EndEdit(true, true, true);
        }

        /// <summary>Checks a value typed into the input box against its type (1 number, 4 logical, 8 reference;
        /// anything else takes the text).</summary>
        public bool ExcuteInputValue(string value, int type, out string returnValue)
        {
            returnValue = value;
            double number;
            switch (type)
            {
                case 1:
                    if (!double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                        return false;
                    returnValue = number.ToString(CultureInfo.InvariantCulture);
                    return true;
                case 4:
                    bool flag;
                    return bool.TryParse(value, out flag);
                case 8:
                    return ParseRange(value.TrimStart('='), ActiveSheet) != null;
                default:
                    return true;
            }
        }
    }

    /// <summary>The functions the engine knows: each signature gives the parameters (name:type, [optional],
    /// ... repeated) and a short description; the id is the place + 1.</summary>
    internal static class FunctionCatalog
    {
        private static readonly string[] Signatures =
        {
            "FV(rate:0,nper:0,pmt:0,[pv:0],[type:0])|Future value of an investment.",
            "NPV(rate:0,value1:0,[value2:0],...)|Net present value of cash flows.",
            "PMT(rate:0,nper:0,pv:0,[fv:0],[type:0])|Payment of a loan.",
            "PV(rate:0,nper:0,pmt:0,[fv:0],[type:0])|Present value of an investment.",
            "RATE(nper:0,pmt:0,pv:0,[fv:0],[type:0],[guess:0])|Interest rate per period.",
            "CONCATENATE(text1:1,[text2:1],...)|Joins texts.",
            "LEFT(text:1,[num_chars:0])|First characters of a text.",
            "LEN(text:1)|Number of characters of a text.",
            "MID(text:1,start_num:0,num_chars:0)|Characters from the middle of a text.",
            "RIGHT(text:1,[num_chars:0])|Last characters of a text.",
            "UPPER(text:1)|Text in capitals.",
            "CHOOSE(index_num:0,value1:9,[value2:9],...)|Value chosen by its index.",
            "HLOOKUP(lookup_value:9,table_array:3,row_index_num:0,[range_lookup:2])|Looks up a value in the top row.",
            "INDEX(array:3,row_num:0,[column_num:0])|Value at a row and column of a range.",
            "MATCH(lookup_value:9,lookup_array:3,[match_type:0])|Position of a value in a range.",
            "VLOOKUP(lookup_value:9,table_array:3,col_index_num:0,[range_lookup:2])|Looks up a value in the first column.",
            "AND(logical1:2,[logical2:2],...)|TRUE when all arguments are TRUE.",
            "IF(logical_test:2,[value_if_true:9],[value_if_false:9])|Chooses a value by a condition.",
            "NOT(logical:2)|Reverses a logical value.",
            "OR(logical1:2,[logical2:2],...)|TRUE when any argument is TRUE.",
            "DATE(year:0,month:0,day:0)|Date from year, month and day.",
            "DAY(serial_number:0)|Day of a date.",
            "MONTH(serial_number:0)|Month of a date.",
            "NOW()|Current date and time.",
            "TODAY()|Current date.",
            "YEAR(serial_number:0)|Year of a date.",
            "ABS(number:0)|Absolute value.",
            "INT(number:0)|Rounds down to an integer.",
            "ROUND(number:0,num_digits:0)|Rounds to a number of digits.",
            "SUM(number1:0,[number2:0],...)|Adds its arguments.",
            "SUMIF(range:3,criteria:9,[sum_range:3])|Adds the cells that meet a condition.",
            "COS(number:0)|Cosine of an angle.",
            "PI()|The number pi.",
            "SIN(number:0)|Sine of an angle.",
            "TAN(number:0)|Tangent of an angle.",
            "AVERAGE(number1:0,[number2:0],...)|Average of its arguments.",
            "COUNT(value1:9,[value2:9],...)|Counts the numbers.",
            "MAX(number1:0,[number2:0],...)|Largest value.",
            "MIN(number1:0,[number2:0],...)|Smallest value.",
            "STDEV(number1:0,[number2:0],...)|Standard deviation of a sample.",
            "ISBLANK(value:9)|TRUE for an empty cell.",
            "ISERROR(value:9)|TRUE for an error value.",
            "ISNUMBER(value:9)|TRUE for a number.",
            "ISTEXT(value:9)|TRUE for a text.",
            "BIN2DEC(number:1)|Binary to decimal.",
            "CONVERT(number:0,from_unit:1,to_unit:1)|Converts between units.",
            "DEC2BIN(number:0,[places:0])|Decimal to binary.",
            "HEX2DEC(number:1)|Hexadecimal to decimal.",
            "DAVERAGE(database:3,field:9,criteria:3)|Average of database entries.",
            "DCOUNT(database:3,field:9,criteria:3)|Counts database entries with numbers.",
            "DMAX(database:3,field:9,criteria:3)|Largest database entry.",
            "DSUM(database:3,field:9,criteria:3)|Sum of database entries.",
        };

        /// <summary>The recently used functions, the last used first.</summary>
        internal static readonly List<string> Recent = new List<string> { "SUM", "AVERAGE", "IF", "COUNT", "MAX", "SIN", "SUMIF", "PMT" };

        private static string NameAt(int index)
        {
            return Signatures[index].Substring(0, Signatures[index].IndexOf('('));
        }

        internal static int IdOf(string name)
        {
            for (int i = 0; i < Signatures.Length; i++)
                if (string.Equals(NameAt(i), name, StringComparison.OrdinalIgnoreCase))
                    return i + 1;
            return 0;
        }

        internal static bool Fill(int id, HncParameterSet set)
        {
            if (id < 1 || id > Signatures.Length)
                return false;
            string signature = Signatures[id - 1];
            int open = signature.IndexOf('('), close = signature.IndexOf(')');
            var parameters = signature.Substring(open + 1, close - open - 1).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var names = new HncParameterArray(0);
            var types = new HncParameterArray(0);
            int count = 0, optional = 0;
            foreach (var parameter in parameters.Where(p => p != "..."))
            {
                bool isOptional = parameter.StartsWith("[");
                var parts = parameter.Trim('[', ']').Split(':');
                names.SetString(count, parts[0]);
                types.SetInt(count++, int.Parse(parts[1], CultureInfo.InvariantCulture));
                if (isOptional)
                    optional++;
            }
            set.SetUInt(16385, id);
            set.SetString(16386, NameAt(id - 1));
            set.SetString(16398, signature.Substring(signature.IndexOf('|') + 1));
            set.SetString(16399, string.Join(";", Enumerable.Range(0, count).Select(i => names.GetString(i))));
            set.SetString(16410, "/function/" + NameAt(id - 1) + ".htm");
            set.SetString(16411, Regex.Replace(signature.Substring(0, close + 1), @":\d+", ""));
            set.SetInt(16407, count);
            set.SetInt(16408, optional);
            set.SetInt(16409, parameters.Contains("...") ? 1 : 0);
            set.SetItemArray(16405, types);
            set.SetItemArray(16406, names);
            set.SetString(16412, ",");
            return true;
        }
    }

    /// <summary>A small formula evaluator over the workbook; a value is a double, a string or a list (a range or an array constant).
    /// What it cannot read throws FormatException.</summary>
    internal sealed class FormulaEvaluator
    {
        private static readonly Regex Token = new Regex(@"\G\s*(""[^""]*""|\{[^{}]*\}|\d+(\.\d+)?|('[^']+'|[\p{L}_\\][\p{L}\p{Nd}_.\\]*)!\$?[A-Za-z]{1,3}\$?\d+(:\$?[A-Za-z]{1,3}\$?\d+)?|\$?[A-Za-z]{1,3}\$?\d+(:\$?[A-Za-z]{1,3}\$?\d+)?(?![\w(])|[\p{L}_\\][\p{L}\p{Nd}_.\\]*|[-+*/(),:])");
        private readonly HclDocProxy doc;
        private readonly List<string> tokens = new List<string>();
        private int pos;

        public FormulaEvaluator(HclDocProxy doc, string formula)
        {
            this.doc = doc;
            string text = (formula ?? "").Trim();
            if (text.StartsWith("=") || text.StartsWith("@"))
                text = text.Substring(1);
            int at = 0;
            for (var m = Token.Match(text); m.Success && m.Length > 0; m = Token.Match(text, at))
            {
                tokens.Add(m.Groups[1].Value);
                at = m.Index + m.Length;
            }
            if (text.Substring(at).Trim().Length > 0 || tokens.Count == 0)
                throw new FormatException(formula);
        }

        public object Evaluate()
        {
            object value = Sum();
            if (pos != tokens.Count)
                throw new FormatException();
            return value;
        }

        private string Peek { get { return pos < tokens.Count ? tokens[pos] : null; } }

        private object Sum()
        {
            object left = Product();
            while (Peek == "+" || Peek == "-")
            {
                bool add = tokens[pos++] == "+";
                double right = Number(Product());
                left = add ? Number(left) + right : Number(left) - right;
            }
            return left;
        }

        private object Product()
        {
            object left = Unary();
            while (Peek == "*" || Peek == "/")
            {
                bool multiply = tokens[pos++] == "*";
                double right = Number(Unary());
                left = multiply ? Number(left) * right : Number(left) / right;
            }
            return left;
        }

        private object Unary()
        {
            if (Peek == "-") { pos++; return -Number(Unary()); }
            if (Peek == "+") { pos++; return Number(Unary()); }
            string token = Peek;
            if (token == null)
                throw new FormatException();
            pos++;
            double number;
            if (token == "(")
            {
                object inner = Sum();
                Expect(")");
                return inner;
            }
            if (token.StartsWith("\""))
                return token.Trim('"');
            if (token.StartsWith("{"))
                return token.Trim('{', '}').Split(',').Select(Constant).ToList();
            if (double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number;
            if (Peek == "(")
            {
                pos++;
                var args = new List<object>();
                while (Peek != ")")
                {
                    args.Add(Sum());
                    if (Peek == ",") pos++; else break;
                }
                Expect(")");
                return Call(token.ToUpperInvariant(), args);
            }
            int named = doc.FindName(token, doc.ActiveSheet);
            if (named > 0)
                return new FormulaEvaluator(doc, doc.Names[named - 1].Reference).Evaluate();
            var range = doc.ParseRange(token, doc.ActiveSheet);
            if (range == null)
                throw new FormatException(token);
            var values = new List<object>();
            for (int row = range[1]; row <= range[3]; row++)
                for (int col = range[2]; col <= range[4]; col++)
                    values.Add(CellValue(range[0], row, col));
            return values.Count == 1 && !token.Contains(":") ? values[0] : values;
        }

        /// <summary>One item of an array constant: a number or a "text".</summary>
        private static object Constant(string item)
        {
            double number;
            item = item.Trim();
            if (Regex.IsMatch(item, @"^""[^""]*""$"))
                return item.Trim('"');
            if (double.TryParse(item, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number;
            throw new FormatException(item);
        }

        private object CellValue(int sheet, int row, int col)
        {
            string content = doc.GetCellContent(sheet, row, col);
            double number;
            if (content.StartsWith("'"))
                return content.Substring(1);
            if (content.StartsWith("="))
                return new FormulaEvaluator(doc, content).Evaluate();
            return double.TryParse(content, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : content;
        }

        private void Expect(string token)
        {
            if (Peek != token)
                throw new FormatException();
            pos++;
        }

        private static object Call(string name, List<object> args)
        {
            var numbers = args.SelectMany(a => a is List<object> ? (List<object>)a : new List<object> { a }).OfType<double>().ToList();
            switch (name)
            {
                case "SUM": return numbers.Sum();
                case "AVERAGE": return numbers.Count == 0 ? Number(null) : numbers.Average();
                case "COUNT": return (double)numbers.Count;
                case "MAX": return numbers.Count == 0 ? 0 : numbers.Max();
                case "MIN": return numbers.Count == 0 ? 0 : numbers.Min();
                case "ABS": return Math.Abs(Number(One(args)));
                case "INT": return Math.Floor(Number(One(args)));
                case "PI": return Math.PI;
                case "CONVERTK": return UnitConversion.Convert(args, Number);
                default: throw new FormatException(name);
            }
        }

        private static object One(List<object> args)
        {
            if (args.Count != 1)
                throw new FormatException();
            return args[0];
        }

        private static double Number(object value)
        {
            if (value is double)
                return (double)value;
            var text = value as string;
            double number = 0;
            if (text != null && (text.Length == 0 || double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)))
                return number;
            throw new FormatException();
        }

        public static string Text(object value)
        {
            return value is double ? ((double)value).ToString(CultureInfo.InvariantCulture) : value as string ?? "";
        }
    }

    /// <summary>Steps through the formula of one cell: each step replaces its next reference by the value,
    /// until only the result is left.</summary>
    public partial class CHclFormulaAnalyzerProxy : IDisposable
    {
        private static readonly Regex Reference = new Regex(@"('[^']+'!|[\p{L}_][\p{L}\p{Nd}_.]*!)?\$?[A-Za-z]{1,3}\$?\d+(:\$?[A-Za-z]{1,3}\$?\d+)?(?![\w(])");
        private readonly HclDocProxy doc;
        private readonly int sheet, row, col;
        private string current;
        private int calced;

        public CHclFormulaAnalyzerProxy(HclDocProxy doc, int sheet, int row, int col)
            : this(doc.GetCell(sheet, row, col))
        {
            this.doc = doc;
            this.sheet = sheet;
            this.row = row;
            this.col = col;
            current = Formula;
        }

        public string GetFormulaString() { return current; }
        public bool IsReferToFormula() { return Formula.StartsWith("="); }
        public bool IsReferToEmptyCell() { return Formula.Length == 0; }
        public int GetCalcedSubExpression() { return calced; }
        public string GetRefName() { return doc.GetSheetName(sheet) + "!" + HclDocProxy.CellName(row, col, false); }

        private Match Next()
        {
            return IsReferToFormula() ? Reference.Match(current, 1) : Match.Empty;
        }

        /// <summary>The next reference to evaluate; the whole formula once no reference is left; null when done.</summary>
        public string GetNextSubExpression()
        {
            int pos = 0, len = 0;
            return GetNextSubExpression(ref pos, ref len) ? current.Substring(pos, len) : null;
        }

        public bool GetNextSubExpression(ref int pos, ref int len)
        {
            var m = Next();
            if (m.Success) { pos = m.Index; len = m.Length; return true; }
            if (!IsReferToFormula() || GetResultFormatedText() != null)
                return false;
            pos = 1;
            len = current.Length - 1;
            return true;
        }

        public void CalcNextSubExpression()
        {
            int pos = 0, len = 0;
            string value = "";
            if (!GetNextSubExpression(ref pos, ref len) || !doc.GetFormulaResult(ref value, current.Substring(pos, len), null, true, true))
                return;
            current = current.Substring(0, pos) + (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _) || value.StartsWith("{") ? value : "\"" + value + "\"") + current.Substring(pos + len);
            calced++;
        }

        /// <summary>The result once the formula is reduced to one value, else null.</summary>
        public string GetResultFormatedText()
        {
            string value = "";
            if (IsReferToFormula() && !Regex.IsMatch(current, @"^=(-?\d+(\.\d+)?|""[^""]*""|\{[^}]*\})$"))
                return null;
            doc.GetFormulaResult(ref value, current, null, true, true);
            return value;
        }

        /// <summary>An analyzer for the cell that the next reference names, when it is one cell.</summary>
        public CHclFormulaAnalyzerProxy GetNextRefAnalyzer()
        {
            var m = Next();
            var range = m.Success ? doc.ParseRange(m.Value, sheet) : null;
            if (range == null || range[1] != range[3] || range[2] != range[4])
                return null;
            return new CHclFormulaAnalyzerProxy(doc, range[0], range[1], range[2]);
        }

        public void Dispose()
        {
        }
    }

    public partial class HclEngineProxy
    {
        private IHclFuncParamDialogSiteCli funcParamDlg;

        /// <summary>Keeps the open function wizard (null when it closes).</summary>
        public void SetFuncParamDlg(IHclFuncParamDialogSiteCli dlg) { funcParamDlg = dlg; }

        public IHclFuncParamDialogSiteCli GetFuncParamDlg() { return funcParamDlg; }
    }

    /// <summary>The function wizard the engine keeps while it is open; it refreshes the wizard in place.</summary>
    public interface IHclFuncParamDialogSiteCli
    {
        void UpdateDialog(HncParameterSet set);
    }

    /// <summary>The three parts (left, center, right) of a header or footer being edited.</summary>
    public partial class HclRichEditProxy
    {
        private readonly string[] parts = { "", "", "" };
        private int curEditIndex;

        public HclRichEditProxy(HclDocProxy doc)
        {
            Doc = doc;
        }

        public HclDocProxy Doc { get; private set; }
        public bool IsHeader { get; private set; }

        public void InitRichEditCtrl(int editIndex, bool isHeader)
        {
            IsHeader = isHeader;
            SetCurEditIndex(editIndex);
        }

        /// <summary>The engine makes a native rich edit window; headless there is none.</summary>
        public IntPtr CreateRichEditCtrl(int editIndex, IntPtr parent)
        {
            return IntPtr.Zero;
        }

        public int GetCurEditIndex() { return curEditIndex; }

        public void SetCurEditIndex(int index)
        {
            if (index >= 0 && index < parts.Length)
                curEditIndex = index;
        }

        /// <summary>Headless the parts keep no selection.</summary>
        public void SetSel(int editIndex, int start, int end)
        {
        }

        public string GetEditText(int editIndex)
        {
            return editIndex >= 0 && editIndex < parts.Length ? parts[editIndex] : null;
        }

        /// <summary>Adds text (a field such as &amp;[Page]) at the end of the current part.</summary>
        public void AppendText(string text)
        {
            parts[curEditIndex] += text;
        }
    }
}

namespace HncParameterSetModule
{
    public partial class HncParameterSet
    {
        /// <summary>Makes the target a copy of this set's items.</summary>
        public void Clone(HncParameterSet target)
        {
            if (target == null || target == this)
                return;
            target.items.Clear();
            target.Merge(this);
        }

        public void RemoveAll(uint removeSetId)
        {
            RemoveAll((int)removeSetId);
        }
    }
}
