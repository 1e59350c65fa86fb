// Stand-in for the host engine's pivot tables (HclAppModule: CHclPivotMgrProxy, CHclPivotObjProxy,
// CHclPivotLayoutMgrProxy, HclPivotOLAPProxy) and the ids of their sets: the document holds one pivot table on
// Sheet1 over the table A1:C4 (rows by its first field, the sum of its second), its fields read from the cells;
// the pivot dialogs' actions start from its values (HclDocProxy.FillDefault). What the host would apply is
// printed. The OLAP access is over ODBC: its server is a data source of this machine, its catalogs the source's
// databases, its cubes a catalog's tables.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using HncParameterSetModule;

namespace HncParameterSetModule
{
    public static partial class HncParameterSetId
    {
        public const int _PARAM_SETID_PIVOT_FIELD_SETTING_NAME = 20;
        public const int _PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY = 21;
        public const int _PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY_IDX = 22;
        public const int _PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY_DATA_IDX = 23;
        public const int _PARAM_SETID_PIVOTLAYOUT_FIELDTYPE = 24;
        public const int _PARAM_SETID_PIVOTFIELDSETTING_NUMBERFORMAT = 25;
        public const int _PARAM_SETID_PIVOT_INFO = 26;
        public const int _PARAM_SETID_PIVOT_SHEETID = 27;
        public const int _PARAM_SETID_PIVOT_OBJ_ID = 28;
        public const int _PARAM_SETID_PIVOT_OBJ_FIELD_INDEX = 29;
        public const int _PARAM_SETID_PIVOTFIELDLIST = 30;
        public const int _PARAM_SETID_MULTIPLE = 31;
        public const int _PARAM_SETID_CELLFORMAT_LIST = 32;

        // Items of the cell format dialog's set, as that dialog holds them: its number format (read when it
        // opens, written on OK) and its value format flag (1 when the user confirmed a changed format).
        public const int _PARAM_SETID_CELLFORMAT_USERNUMBERCODE = 16;
        public const int _PARAM_SETID_RESULT = 8;
    }
}

namespace HclAppModule
{
    public static partial class TdActions
    {
        public const int TD_GET_PIVOT_INFO = 2;
    }

    /// <summary>The items of a pivot object's info set: its sheet and its id.</summary>
    public static partial class HclParameterSet
    {
        public enum ItemId
        {
            DocKey = 16385,
            NID = 16386,
        }
    }

    /// <summary>A field of a pivot table: a column of its source, or a calculated field (its formula).</summary>
    public partial class PivotField
    {
        public string Name, Caption, Formula;
        public int Column = -1;

        /// <summary>Subtotals: 0 none, 1 automatic, else the custom functions' bits (function i is bit i + 1).</summary>
        public int Subtotal = 1;

        /// <summary>Auto sort: 65535 manual, 1 ascending, 2 descending; by the field itself (65535) or a data field.</summary>
        public int SortOption = 65535, SortField = 65535;

        /// <summary>Auto show: off (0) or on, the top (1) or bottom items, how many, by which data field.</summary>
        public int AutoShow, ShowTop = 1, ShowCount = 10, ShowField;

        /// <summary>The fields shown as properties of the field's items.</summary>
        public List<string> PropertyMembers = new List<string>();
    }

    /// <summary>A field of the data area: the field it summarizes, its caption, function and number format.</summary>
    public partial class PivotDataField
    {
        public int Field, Function, Format;
        public string Caption;
    }

    public enum PivotFieldKind
    {
        Text,
        Number,
        Date,
    }

    public partial class CHclPivotObjProxy
    {
        /// <summary>The summary functions, by index.</summary>
        public static readonly string[] Functions = { "Sum", "Count", "Average", "Max", "Min", "Product", "Count Numbers", "StdDev", "StdDevp", "Var", "Varp" };

        /// <summary>A pivot table of the document at the location over the source range, a field for each column.</summary>
        public CHclPivotObjProxy(HclDocProxy doc, int id, int sheet, string source, string location)
            : this(false)
        {
            Doc = doc;
            Id = id;
            Sheet = sheet;
            Source = source;
            Location = location;
            Name = "PivotTable" + id;
            var area = CellArea.Parse(source);
            for (int col = area.Left; col <= area.Right; col++)
            {
                string name = Cell(area.Top, col);
                Fields.Add(new PivotField { Name = name, Caption = name, Column = col });
            }
        }

        public HclDocProxy Doc { get; private set; }
        public int Id { get; private set; }
        public int Sheet { get; private set; }
        public string Name { get; set; }
        public string Source { get; private set; }
        public string Location { get; private set; }
        public List<PivotField> Fields { get; } = new List<PivotField>();
        public List<PivotDataField> DataFields { get; } = new List<PivotDataField>();

        /// <summary>The pivot table's options as the options dialog's action holds them (16386 on).</summary>
        public HncParameterSet Options { get; } = DefaultOptions();

        private static HncParameterSet DefaultOptions()
        {
            var set = new HncParameterSet(0);
            foreach (int item in new[] { 16386, 16387, 16406, 16407, 16416 })
                set.SetUInt(item, 1);
            foreach (int item in new[] { 16388, 16400, 16402, 16403, 16404, 16408, 16409, 16417 })
                set.SetUInt(item, 0);
            set.SetInt(16401, 1);
            set.SetString(16389, "");
            set.SetString(16405, "");
            return set;
        }

        private string Cell(int row, int col)
        {
            var area = CellArea.Parse(Source);
            string text = Doc.GetCell(Doc.GetSheetIndex(area.Sheet), row, col);
            return text.StartsWith("'") ? text.Substring(1) : text;
        }

        /// <summary>Puts a field in the data area with the function.</summary>
        public void AddDataField(int field, int function)
        {
            Axis[field] = 8;
            DataFields.Add(new PivotDataField { Field = field, Function = function, Caption = Functions[function] + " : " + Fields[field].Caption });
        }

        /// <summary>The values of a source field, as the cells hold them (a text that reads as a number keeps its mark).</summary>
        public List<string> Values(int field)
        {
            var area = CellArea.Parse(Source);
            var values = new List<string>();
            for (int row = area.Top + 1; field >= 0 && field < Fields.Count && Fields[field].Column >= 0 && row <= area.Bottom; row++)
                values.Add(Doc.GetCellContent(Doc.GetSheetIndex(area.Sheet), row, Fields[field].Column));
            return values.Where(v => v != "").ToList();
        }

        /// <summary>A field of numbers, of dates or else of text.</summary>
        public PivotFieldKind Kind(int field)
        {
            var values = Values(field);
            if (values.Count == 0)
                return PivotFieldKind.Text;
            double number;
            DateTime date;
            if (values.All(v => double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out number)))
                return PivotFieldKind.Number;
            if (values.All(v => DateTime.TryParse(v, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)))
                return PivotFieldKind.Date;
            return PivotFieldKind.Text;
        }

        /// <summary>The fields of an area (1 row, 2 column, 4 page, 8 data), by index.</summary>
        public List<int> AreaFields(int axis)
        {
            return Axis.Where(a => a.Value == axis).Select(a => a.Key).OrderBy(f => f).ToList();
        }

        /// <summary>The cells the table occupies from its location: a header row, a row per item of its row field
        /// and a total row; a column per row field, then one per data field.</summary>
        public CellArea Area
        {
            get
            {
                var at = CellArea.Parse(Location);
                var rows = AreaFields(1);
                int items = rows.Count == 0 ? 0 : Values(rows[0]).Distinct().Count();
                return new CellArea(at.Sheet, at.Top, at.Left, at.Top + items + 1, at.Left + rows.Count + DataFields.Count - 1);
            }
        }

        public int GetPivotObjID() { return Id; }

        public int GetFieldsCount() { return Fields.Count; }

        /// <summary>A field's caption (or its source name), with its subtotals or, for its property info, how many
        /// fields show as its properties.</summary>
        public bool GetFieldInfo(int field, ref string name, ref int value, bool propertyInfo, bool sourceName = false)
        {
            if (field < 0 || field >= Fields.Count)
                return false;
            name = sourceName ? Fields[field].Name : Fields[field].Caption;
            value = propertyInfo ? Fields[field].PropertyMembers.Count : Fields[field].Subtotal;
            return true;
        }

        public bool GetDataFieldInfo(int dataIndex, ref string name, ref string caption, ref int function, ref int format, ref bool noCalc)
        {
            if (dataIndex < 0 || dataIndex >= DataFields.Count)
                return false;
            var data = DataFields[dataIndex];
            name = Fields[data.Field].Name;
            caption = data.Caption;
            function = data.Function;
            format = data.Format;
            noCalc = Fields[data.Field].Formula != null;
            return true;
        }

        /// <summary>The field at a place of the field tree and the area it is in (0 none).</summary>
        public void MatchedFieldInfo(ref int viewIndex, ref int axis)
        {
            int value;
            if (viewIndex < 0 || viewIndex >= Fields.Count)
                viewIndex = -1;
            axis = viewIndex >= 0 && Axis.TryGetValue(viewIndex, out value) ? value : 0;
        }

        /// <summary>A field of a plain table has one level: the field itself.</summary>
        public void GetLevelsInfo(int field, ref List<string> levels)
        {
            if (field >= 0 && field < Fields.Count)
                levels.Add(Fields[field].Caption);
        }

        /// <summary>The fields that may show as properties of the field's items, for the whole field (its "all"
        /// level, none) and its one level, each marked whether it is still free; and those in use.</summary>
        public void GetPropertyMembersInfo(int field, ref List<List<KeyValuePair<string, bool>>> info, ref List<string> used)
        {
            if (field < 0 || field >= Fields.Count)
                return;
            var own = Fields[field];
            info.Add(new List<KeyValuePair<string, bool>>());
            info.Add(Fields.Where(f => f != own && f.Formula == null).Select(f => new KeyValuePair<string, bool>(f.Name, !own.PropertyMembers.Contains(f.Name))).ToList());
            used.AddRange(own.PropertyMembers);
        }
    }

    /// <summary>The document's pivot tables, their calculated fields and OLAP cubes.</summary>
    public partial class CHclPivotMgrProxy
    {
        private readonly HclDocProxy doc;

        public CHclPivotMgrProxy(HclDocProxy doc)
        {
            this.doc = doc;
        }

        public CHclPivotObjProxy GetPivotObj(int sheet, int id)
        {
            return doc.Pivots.FirstOrDefault(p => p.Sheet == sheet && p.Id == id);
        }

        /// <summary>A calculated field: by its place among the fields, or (index -1) by its name.</summary>
        public bool GetFormulaField(int sheet, int id, int index, ref string field, ref string formula)
        {
            var pivot = GetPivotObj(sheet, id);
            if (pivot == null)
                return false;
            string name = field;
            var found = index < 0 ? pivot.Fields.FirstOrDefault(f => f.Formula != null && f.Name == name)
                : index < pivot.Fields.Count && pivot.Fields[index].Formula != null ? pivot.Fields[index] : null;
            if (found == null)
                return false;
            field = found.Name;
            formula = found.Formula;
            return true;
        }

        private static readonly Regex Token = new Regex(@"\s*('(?<name>[^']+)'|(?<name>[\p{L}_][\p{L}\p{Nd}_.]*)|\d+(\.\d+)?|[-+*/^()&])");

        /// <summary>Adds, changes or (isDelete) removes a calculated field. A formula is "=" and an expression of
        /// numbers and the names of the table's fields joined by operators; any other is refused.</summary>
        public bool SetFormulaField(int sheet, int id, string fieldName, string formula, bool isDelete)
        {
            var pivot = GetPivotObj(sheet, id);
            if (pivot == null || string.IsNullOrEmpty(fieldName))
                return false;
            var field = pivot.Fields.FirstOrDefault(f => f.Name == fieldName);
            if (isDelete)
            {
                if (field == null || field.Formula == null)
                    return false;
                int index = pivot.Fields.IndexOf(field);
                pivot.Fields.RemoveAt(index);
                var axis = pivot.Axis.ToList();
                pivot.Axis.Clear();
                foreach (var a in axis.Where(a => a.Key != index))
                    pivot.Axis[a.Key > index ? a.Key - 1 : a.Key] = a.Value;
                pivot.DataFields.RemoveAll(d => d.Field == index);
                pivot.DataFields.ForEach(d => d.Field -= d.Field > index ? 1 : 0);
                Print(pivot, "calculated field " + fieldName + " deleted");
                return true;
            }
            if (field != null && field.Formula == null || !IsFieldFormula(pivot, formula))
                return false;
            if (field == null)
                pivot.Fields.Add(field = new PivotField { Name = fieldName, Caption = fieldName });
            field.Formula = formula;
            Print(pivot, "calculated field " + fieldName + " " + formula);
            return true;
        }

        private static bool IsFieldFormula(CHclPivotObjProxy pivot, string formula)
        {
            if (formula == null || !formula.StartsWith("=") || formula.Substring(1).Trim().Length == 0)
                return false;
            string rest = formula.Substring(1);
            int at = 0, depth = 0;
            bool operand = true;   // an operand (or "(" or a sign) comes next, else an operator or ")"
            for (var m = Token.Match(rest); m.Success && m.Index == at; m = m.NextMatch())
            {
                at += m.Length;
                string name = m.Groups["name"].Success ? m.Groups["name"].Value : null, token = m.Value.Trim();
                if (name != null && !pivot.Fields.Any(f => string.Equals(f.Name, name, StringComparison.CurrentCultureIgnoreCase)))
                    return false;
                bool value = name != null || char.IsDigit(token[0]), sign = token == "-" || token == "+";
                if (token == ")" ? operand || --depth < 0 : (value || token == "(") != operand && !(operand && sign))
                    return false;
                if (token == "(")
                    depth++;
                operand = token != ")" && !value;
            }
            return rest.Substring(at).Trim().Length == 0 && !operand && depth == 0;
        }

        public bool RecalcPivotTable(int sheet, int id, bool refresh)
        {
            var pivot = GetPivotObj(sheet, id);
            if (pivot != null)
                Print(pivot, "recalculated");
            return pivot != null;
        }

        private static void Print(CHclPivotObjProxy pivot, string text)
        {
            Console.Out.WriteLine("pivot " + pivot.Name + ": " + text);
            Console.Out.Flush();
        }

        /// <summary>The cubes of an OLAP source: the tables of its catalog.</summary>
        public bool GetCubeDefs(string connectString, ref List<string> cubes)
        {
            string error;
            var rows = OdbcCatalog.Tables(HclPivotOLAPProxy.OdbcConnect(connectString), out error);
            if (rows != null)
                cubes.AddRange(rows.Select(r => r[0]));
            return rows != null;
        }
    }

    /// <summary>The engine's OLAP access over ODBC: one provider, whose server is a data source of this machine.</summary>
    public partial class HclPivotOLAPProxy
    {
        /// <summary>The OLE DB providers for OLAP installed: display name and provider id; the one over ODBC here.</summary>
        public bool GetProviders(ref Dictionary<string, string> providers)
        {
            providers["OLE DB Provider for ODBC Drivers"] = "MSDASQL";
            return providers.Count > 0;
        }

        /// <summary>Connects with the dialog's string; false when the source refuses it.</summary>
        public bool OpenFromInitializationString(string connectString)
        {
            try
            {
                using (var connection = new System.Data.Odbc.OdbcConnection(OdbcConnect(connectString)))
                    connection.Open();
                return true;
            }
            catch (System.Data.Odbc.OdbcException)
            {
                return false;
            }
        }

        /// <summary>The catalogs of the server: the data source's databases.</summary>
        public bool GetCatalogNames(string connectString, ref List<string> catalogs)
        {
            string error;
            var rows = OdbcCatalog.Catalogs(OdbcConnect(connectString), out error);
            if (rows != null)
                catalogs.AddRange(rows.Select(r => r[0]));
            return rows != null;
        }

        /// <summary>The ODBC string of an OLAP one: its Data Source is the data source name, its Initial Catalog the
        /// database; with integrated security the source's own logon, else the typed user and password.</summary>
        internal static string OdbcConnect(string connectString)
        {
            var olap = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = connectString };
            var odbc = new System.Data.Odbc.OdbcConnectionStringBuilder { Dsn = Value(olap, "Data Source") };
            if (!olap.ContainsKey("Integrated Security"))
            {
                odbc["UID"] = Value(olap, "User ID");
                odbc["PWD"] = Value(olap, "Password");
            }
            if (olap.ContainsKey("Initial Catalog"))
                odbc["DATABASE"] = olap["Initial Catalog"];
            return odbc.ConnectionString;
        }

        private static string Value(System.Data.Common.DbConnectionStringBuilder builder, string key)
        {
            object value;
            return builder.TryGetValue(key, out value) ? (string)value : "";
        }
    }

    public partial class CHclPivotLayoutMgrProxy
    {
        /// <summary>How the field list shows the drag over it: 0 a field may drop there, -1 not.</summary>
        public int ListBoxState { get; private set; } = -1;

        /// <summary>Where the layout change started (1 the field tree).</summary>
        public int GetStartType() { return (int)change; }

        public void NotifyListBoxState(int state, bool redraw) { ListBoxState = state; }

        public void ClearDragDropInfo()
        {
            change = 0;
            srcPos = srcId = dstArea = dstPos = -1;
            ListBoxState = -1;
        }
    }

    public partial class HclDocProxy
    {
        private List<CHclPivotObjProxy> pivots;

        /// <summary>The document's pivot tables: one on Sheet1 at F3 over the table A1:C4, rows by its first
        /// field, the sum of its second.</summary>
        public IList<CHclPivotObjProxy> Pivots
        {
            get
            {
                if (pivots == null)
                {
                    var pivot = new CHclPivotObjProxy(this, 1, 0, "Sheet1!$A$1:$C$4", "Sheet1!$F$3");
                    pivot.Axis[0] = 1;
                    pivot.AddDataField(1, 0);
                    pivots = new List<CHclPivotObjProxy> { pivot };
                }
                return pivots;
            }
        }

        /// <summary>The layout manager; the selection lies in the first pivot table.</summary>
        private CHclPivotLayoutMgrProxy NewPivotLayout()
        {
            return new CHclPivotLayoutMgrProxy { SelectedPivot = Pivots.FirstOrDefault(), Document = this };
        }

        /// <summary>The pivot field of the active cell's column in the selected pivot table: a row field's index and its
        /// position among the row fields, or a data field's source field and its position among the data fields;
        /// left as given outside the table.</summary>
        internal void ActivePivotItem(ref int pos, ref int id)
        {
            var pivot = PivotLayout.SelectedPivot;
            int column = SelectedPivotColumn(false);
            if (pivot == null || column < 0)
                return;
            var rows = pivot.AreaFields(1);
            pos = column < rows.Count ? column : column - rows.Count;
            id = column < rows.Count ? rows[column] : pivot.DataFields[pos].Field;
        }

        /// <summary>The pivot field the user works on: the layout's current field, else the row field of the active
        /// cell's column, else the first row field.</summary>
        private int CurrentPivotField(CHclPivotObjProxy pivot)
        {
            var rows = pivot.AreaFields(1);
            int column = SelectedPivotColumn(false);
            return PivotLayout.CurrentId >= 0 ? PivotLayout.CurrentId : column >= 0 && column < rows.Count ? rows[column] : rows.DefaultIfEmpty(0).First();
        }

        /// <summary>The column of the selected pivot table (its row fields', then its data fields') that holds the
        /// active cell, anywhere in the table or only below its header; -1 outside.</summary>
        private int SelectedPivotColumn(bool belowHeader)
        {
            var area = PivotLayout.SelectedPivot == null ? null : PivotLayout.SelectedPivot.Area;
            return area != null && GetSheetIndex(area.Sheet) == ActiveSheet && SelectedRow >= area.Top + (belowHeader ? 1 : 0)
                && SelectedRow <= area.Bottom && SelectedCol >= area.Left && SelectedCol <= area.Right ? SelectedCol - area.Left : -1;
        }

        /// <summary>The sheet a reference names (the active one when it names none), or -1.</summary>
        public int RangeToSheetIndex(string range)
        {
            var area = CellArea.Parse(range);
            return area == null ? -1 : area.Sheet == null ? ActiveSheet : GetSheetIndex(area.Sheet);
        }

        public bool IsEqualRange(string first, string second)
        {
            var a = CellArea.Parse(first);
            var b = CellArea.Parse(second);
            return a != null && b != null && RangeToSheetIndex(first) == RangeToSheetIndex(second)
                && a.Top == b.Top && a.Left == b.Left && a.Bottom == b.Bottom && a.Right == b.Right;
        }

        /// <summary>Whether a pivot table's source has data below its header row.</summary>
        public bool CheckMultiRow(string range)
        {
            var area = CellArea.Parse(range);
            return area != null && area.Bottom > area.Top;
        }

        /// <summary>The pivot table dialog: a new table (54208) over the region of the active cell on a new sheet,
        /// or (54354) the selected table, its source, place and areas.</summary>
        private void FillPivotTable(int actionId, HncParameterSet set)
        {
            var pivot = actionId == 54354 ? PivotLayout.SelectedPivot : null;
            set.SetInt(16385, 0);
            var region = GetCurrentRegion();
            set.SetString(16388, pivot != null ? pivot.Source : new CellArea(GetSheetName(ActiveSheet), region[0], region[1], region[2], region[3]).ToString());
            set.SetInt(16389, pivot != null ? 1 : 0);
            set.SetString(16410, "");
            set.SetString(16390, pivot != null ? pivot.Location : "");
            set.SetUInt(16411, pivot == null ? 1 : 0);
            set.SetUInt(16413, GetEnableBookProtection() ? 1 : 0);
            set.SetInt(16414, -1);
            set.SetInt(16408, pivot == null ? -1 : pivot.Id);
            if (pivot == null)
                return;
            foreach (var area in new[] { new[] { 16392, 4 }, new[] { 16394, 1 }, new[] { 16395, 2 }, new[] { 16396, 8 } })
            {
                var fields = pivot.AreaFields(area[1]);
                var array = new HncParameterArray(0);
                for (int i = 0; i < fields.Count; i++)
                    array.SetInt(i, fields[i]);
                set.SetItemArray(area[0], array);
            }
        }

        /// <summary>The field (or, where the selection lies in the data area, the data field) of the field settings.</summary>
        private void FillPivotFieldSetting(HncParameterSet set)
        {
            var pivot = PivotLayout.SelectedPivot;
            if (pivot == null)
                return;
            int field = CurrentPivotField(pivot);
            if (SelectionInPivotData && pivot.DataFields.Count > 0)
            {
                var data = pivot.DataFields[PivotLayout.CurrentPos >= 0 && PivotLayout.CurrentPos < pivot.DataFields.Count ? PivotLayout.CurrentPos : 0];
                field = data.Field;
                string format = "";
                GetValueFormat(data.Format, ref format);
                set.SetString(HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_NAME, pivot.Fields[field].Name);
                set.SetString(HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY, data.Caption);
                set.SetUInt(HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY_IDX, data.Function);
                set.SetUInt(HncParameterSetId._PARAM_SETID_PIVOTLAYOUT_FIELDTYPE, 0);
                set.SetString(HncParameterSetId._PARAM_SETID_PIVOTFIELDSETTING_NUMBERFORMAT, format);
            }
            else if (field < pivot.Fields.Count)
            {
                set.SetString(HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_NAME, pivot.Fields[field].Name);
                set.SetString(HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY, pivot.Fields[field].Caption);
                set.SetUInt(HncParameterSetId._PARAM_SETID_PIVOT_FIELD_SETTING_SUMMARY_IDX, pivot.Fields[field].Subtotal);
                set.SetUInt(HncParameterSetId._PARAM_SETID_PIVOTLAYOUT_FIELDTYPE, 1);
            }
            set.SetInt(HncParameterSetId._PARAM_SETID_PIVOT_SHEETID, pivot.Sheet);
            set.SetInt(HncParameterSetId._PARAM_SETID_PIVOT_OBJ_ID, pivot.Id);
            set.SetInt(HncParameterSetId._PARAM_SETID_PIVOT_OBJ_FIELD_ID, field);
        }

        /// <summary>A field's sort and auto show settings (34832; TD_GET_PIVOT_INFO for the table and field its set names).</summary>
        private void FillPivotFieldAdvanced(HncParameterSet set, CHclPivotObjProxy pivot, int field)
        {
            if (pivot == null || field < 0 || field >= pivot.Fields.Count)
                return;
            var f = pivot.Fields[field];
            set.SetInt(16385, f.SortOption);
            set.SetInt(16386, f.SortField);
            set.SetUInt(16387, f.AutoShow);
            set.SetUInt(16388, f.ShowTop);
            set.SetUInt(16389, f.ShowCount);
            set.SetInt(16390, f.ShowField);
            var names = new HncParameterArray(0);
            for (int i = 0; i < pivot.DataFields.Count; i++)
                names.SetString(i, pivot.DataFields[i].Caption);
            set.SetItemArray(16391, names);
            set.SetString(16392, f.Caption);
        }

        /// <summary>How the current field groups (TD_GET_NUMBER_GROUP_VALUE) and its range (54370): numbers by a
        /// step (type 0x80), dates by units (months, 16); a text field groups its chosen items.</summary>
        private void FillPivotGroup(int actionId, HncParameterSet set)
        {
            var pivot = PivotLayout.SelectedPivot;
            if (pivot == null)
                return;
            int field = CurrentPivotField(pivot);
            var kind = pivot.Kind(field);
            if (kind == PivotFieldKind.Text)
                return;
            if (actionId == TdActions.TD_GET_NUMBER_GROUP_VALUE)
            {
                set.SetUInt(HncParameterSetId._PARAM_SETID_PIVOT_GROUP_NAME, TdGroupName.TD_FIELD_NUMBER_GROUP);
                set.SetInt(HncParameterSetId._PARAM_SETID_PIVOT_OBJ_FIELD_ID, kind == PivotFieldKind.Number ? 0x80 : 16);
                return;
            }
            // The auto start and end flags go in the items the group dialogs' converters name for them.
            set.SetUInt(HncParameterSetId._PARAM_SETID_GROUP_PIVOTID, 1);
            set.SetUInt(HncParameterSetId._PARAM_SETID_GROUP_PIVOTFIELD_INDEX, 1);
            var culture = CultureInfo.CurrentCulture;
            if (kind == PivotFieldKind.Number)
            {
                var numbers = pivot.Values(field).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToList();
                string min = numbers.Min().ToString(culture), max = numbers.Max().ToString(culture);
                set.SetString(HncParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_START, min);
                set.SetString(HncParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_STOP, max);
                set.SetString(HncParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_BOUNDARY_START, min);
                set.SetString(HncParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_BOUNDARY_END, max);
                set.SetString(HncParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_UNIT, "");
                return;
            }
            var dates = pivot.Values(field).Select(v => DateTime.Parse(v, CultureInfo.InvariantCulture)).ToList();
            string first = dates.Min().ToString("d", culture), last = dates.Max().ToString("d", culture);
            set.SetString(HncParameterSetId._PARAM_SETID_GROUP_DATEGROUP_START, first);
            set.SetString(HncParameterSetId._PARAM_SETID_GROUP_DATEGROUP_STOP, last);
            set.SetString(HncParameterSetId._PARAM_SETID_GROUP_DATEGROUP_BOUNDARY_START, first);
            set.SetString(HncParameterSetId._PARAM_SETID_GROUP_DATEGROUP_BOUNDARY_END, last);
            set.SetString(HncParameterSetId._PARAM_SETID_GROUP_DATEGROUP_UNITBIT, "1");
            set.SetInt(HncParameterSetId._PARAM_SETID_PIVOT_OBJ_FIELD_ID, 16);
        }

        /// <summary>The fields a calculated field may use and the table it goes in.</summary>
        private void FillPivotFormula(HncParameterSet set)
        {
            var pivot = PivotLayout.SelectedPivot;
            if (pivot == null)
                return;
            var names = new HncParameterArray(0);
            for (int i = 0; i < pivot.Fields.Count; i++)
                names.SetString(i, pivot.Fields[i].Name);
            set.SetItemArray(HncParameterSetId._PARAM_SETID_PIVOTFIELDLIST, names);
            var info = new HncParameterSet(HncParameterSetId._PARAM_SETID_PIVOT_OBJ_INFO);
            info.SetInt((int)HclParameterSet.ItemId.DocKey, pivot.Sheet);
            info.SetInt((int)HclParameterSet.ItemId.NID, pivot.Id);
            set.SetItemSet(HncParameterSetId._PARAM_SETID_PIVOT_OBJ_INFO, info);
        }

        /// <summary>The pivot filter menu's field (54361, its index in 16394): its axis, the fields of that axis and their
        /// names, the field's items (its distinct source values) with their check state (all shown) and indexes.</summary>
        private void FillPivotFilter(HncParameterSet set, CHclPivotObjProxy pivot)
        {
            int field = set.GetUInt(16394), axis;
            pivot.Axis.TryGetValue(field, out axis);
            var fields = pivot.AreaFields(axis);
            var items = pivot.Values(field).Select(v => v.StartsWith("'") ? v.Substring(1) : v).Distinct().ToList();
            HncParameterArray indexes = new HncParameterArray(0), names = new HncParameterArray(0), strings = new HncParameterArray(0),
                checks = new HncParameterArray(0), itemIndexes = new HncParameterArray(0);
            for (int i = 0; i < fields.Count; i++)
            {
                indexes.SetUInt(i, fields[i]);
                names.SetString(i, pivot.Fields[fields[i]].Caption);
            }
            for (int i = 0; i < items.Count; i++)
            {
                strings.SetString(i, items[i]);
                checks.SetUInt(i, 1);
                itemIndexes.SetUInt(i, i);
            }
            set.SetUInt(16393, axis);
            set.SetItemArray(16401, indexes);
            set.SetItemArray(16402, names);
            set.SetItemArray(16391, strings);
            set.SetItemArray(16392, checks);
            set.SetUInt(16400, items.Count);
            set.SetItemArray(16403, itemIndexes);
        }

        /// <summary>The values the pivot table actions start from.</summary>
        private void FillPivot(int actionId, HncParameterSet set)
        {
            var pivot = PivotLayout.SelectedPivot;
            switch (actionId)
            {
                case 54208:
                case 54354:
                    FillPivotTable(actionId, set);
                    break;
                case 54360:
                    if (pivot == null)
                        return;
                    set.SetString(16385, pivot.Name);
                    set.Merge(pivot.Options);
                    break;
                case 54359:
                    FillPivotFieldSetting(set);
                    break;
                case 34832:
                    if (pivot != null)
                        FillPivotFieldAdvanced(set, pivot, CurrentPivotField(pivot));
                    break;
                case TdActions.TD_GET_PIVOT_INFO:
                    FillPivotFieldAdvanced(set, GetPivotManager().GetPivotObj(set.GetInt(16395), set.GetInt(16394)), set.GetInt(HncParameterSetId._PARAM_SETID_PIVOT_OBJ_FIELD_INDEX));
                    break;
                case TdActions.TD_GET_NUMBER_GROUP_VALUE:
                case 54370:
                    FillPivotGroup(actionId, set);
                    break;
                case 54356:
                    FillPivotFormula(set);
                    break;
                case 54361:
                    if (pivot != null)
                        FillPivotFilter(set, pivot);
                    break;
            }
        }
    }
}
