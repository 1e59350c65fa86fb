// Stand-in for the host engine's external data (HclAppModule): the document's database connection over
// ODBC (System.Data.Odbc connects, checks and runs statements; the data source list and the catalog come
// from the ODBC driver manager itself, odbc32.dll, which Mono maps to unixODBC), the query wizard's query
// manager, the OLE DB utility of the pivot table source, and what the workbook keeps of it: defined names
// and the ranges that hold imported queries.
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using HncParameterSetModule;

namespace HclAppModule
{
    public partial class HclDocProxy
    {
        private OdbcConnection database;
        private string databaseError;

        /// <summary>The imported queries: each keeps its name, connection, SQL, the values bound to it and the cell
        /// it starts at.</summary>
        public IList<ImportedQuery> ImportedQueries { get; } = new List<ImportedQuery>();

        /// <summary>The query manager of the query dialog last opened on the document: the values of its queries.</summary>
        internal HclQueryManagerProxy QueryManager;

        private string[] QueryValues(string sql)
        {
            return QueryManager == null ? new string[0] : QueryManager.BoundValues(sql);
        }

        public string[] GetCellNames() { return Names.Select(n => n.Name).ToArray(); }

        /// <summary>Whether the sheet name of a reference ("My Sheet!A1", or the name alone) must be quoted:
        /// it holds a character other than letters, digits, '_' and '.', or (when asked) starts with a digit.</summary>
        public bool NeedsQuotes(string input, bool checkFirstDigit)
        {
            int bang = (input ?? "").LastIndexOf('!');
            string sheet = bang < 0 ? input ?? "" : input.Substring(0, bang);
            return Regex.IsMatch(sheet, @"[^\p{L}\p{N}_.]") || (checkFirstDigit && sheet.Length > 0 && char.IsDigit(sheet[0]));
        }

        /// <summary>The data sources the driver manager knows: name, then driver, for each.</summary>
        public bool GetDataSourceList(List<string> list)
        {
            return OdbcCatalog.DataSources(list, out databaseError);
        }

        public string GetDBLastErrMsg() { return databaseError; }

        /// <summary>Connects to the data source; the driver is the one the connection string names. No window
        /// asks for what the string lacks.</summary>
        public bool OpenDataBase(string connect, string driver, bool bHelpWindow)
        {
            CloseDataBase();
            try
            {
                database = new OdbcConnection(connect);
                database.Open();
                return true;
            }
            catch (OdbcException e)
            {
                databaseError = e.Message;
                database = null;
                return false;
            }
        }

        public void CloseDataBase()
        {
            if (database != null)
                database.Close();
            database = null;
        }

        public bool IsDBOpened() { return database != null; }

        /// <summary>The connection string of the open data source.</summary>
        public string GetConnect() { return database == null ? "" : database.ConnectionString; }

        /// <summary>The tables of the open data source.</summary>
        public bool GetTableNameList(List<string> tableNameList)
        {
            var rows = database == null ? null : OdbcCatalog.Tables(database.ConnectionString, out databaseError);
            if (rows == null)
                return false;
            tableNameList.AddRange(rows.Select(r => r[0]));
            return true;
        }

        /// <summary>The columns of a table: names only, or six fields each (name, type name, size, decimal
        /// digits, the ODBC nullable code and the ODBC type code).</summary>
        public bool GetColDataList(List<string> list, string tableName, bool isColumnDataOnly)
        {
            var rows = database == null ? null : OdbcCatalog.Columns(database.ConnectionString, tableName, out databaseError);
            if (rows == null)
                return false;
            foreach (var row in rows)
                list.AddRange(isColumnDataOnly ? row.Take(1) : row);
            return true;
        }

        /// <summary>Whether the data source takes the statement (prepared, not run).</summary>
        public bool IsValidQuery(string sql)
        {
            return Run(sql, command => command.Prepare());
        }

        /// <summary>The values of one column of the statement's result.</summary>
        public bool GetExecuteQueryValues(string sql, int index, List<string> values)
        {
            return Run(sql, command =>
            {
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        values.Add(Convert.ToString(reader.GetValue(index)));
            });
        }

        /// <summary>The statement's result column by column (result[i] holds the rows of field i), with the
        /// field names.</summary>
        public bool GetExecuteQueryResult(string sql, List<List<string>> result, List<string> columns)
        {
            return Run(sql, command =>
            {
                using (var reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        columns.Add(reader.GetName(i));
                        result.Add(new List<string>());
                    }
                    while (reader.Read())
                        for (int i = 0; i < reader.FieldCount; i++)
                            result[i].Add(Convert.ToString(reader.GetValue(i)));
                }
            });
        }

        /// <summary>Runs a step on the statement over the open connection, with the values the query manager
        /// bound to it; a failure keeps the driver's message.</summary>
        private bool Run(string sql, Action<OdbcCommand> step)
        {
            if (database == null || string.IsNullOrEmpty(sql))
                return false;
            try
            {
                using (var command = new OdbcCommand(sql, database))
                {
                    foreach (string value in QueryValues(sql))
                        command.Parameters.Add(new OdbcParameter { Value = value });
                    step(command);
                }
                return true;
            }
            catch (OdbcException e)
            {
                databaseError = e.Message;
                return false;
            }
        }

        private CHclPivotMgrProxy pivotManager;

        public CHclPivotMgrProxy GetPivotManager() { return pivotManager ?? (pivotManager = new CHclPivotMgrProxy(this)); }

        /// <summary>An imported query run (54224, 54225) defines its name and keeps the query where its
        /// result goes (a new sheet at A1 when 16390 is 0, else the range 16388); an edited one (54226) takes
        /// its new connection and SQL.</summary>
        private void ApplyExternalData(int actionId, HncParameterSet set)
        {
            string name = set.GetString(16385);
            var query = ImportedQueries.FirstOrDefault(q => q.Name == name);
            if (actionId == 54226)
            {
                if (query != null)
                {
                    query.Connect = set.GetString(16386);
                    query.Sql = set.GetString(16387);
                    query.Values = QueryValues(query.Sql);
                }
                return;
            }
            var target = set.GetInt(16390) == 0 ? new CellArea(set.GetString(16391), 0, 0, 0, 0) : CellArea.Parse(set.GetString(16388));
            if (target == null || string.IsNullOrEmpty(name))
                return;
            if (set.GetInt(16390) == 0 && !ExistSheetByName(target.Sheet))
                Sheets.Add(target.Sheet);
            Names.Add(new DefinedName { Name = name, Reference = "=" + target.ToString() });
            // The result replaces a query imported at the same cell.
            string sheet = target.Sheet ?? GetSheetName(ActiveSheet);
            foreach (var old in ImportedQueries.Where(q => q.Row == target.Top && q.Col == target.Left && string.Equals(q.Sheet, sheet, StringComparison.OrdinalIgnoreCase)).ToList())
                ImportedQueries.Remove(old);
            ImportedQueries.Add(new ImportedQuery { Name = name, Connect = set.GetString(16386), Sql = set.GetString(16387), Values = QueryValues(set.GetString(16387)), Sheet = sheet, Row = target.Top, Col = target.Left });
        }

        /// <summary>The imported query whose result starts at the selected cell of the active sheet fills the
        /// set of its edit (54226).</summary>
        private void FillEditQuery(HncParameterSet set)
        {
            var query = ImportedQueries.FirstOrDefault(q => q.Row == SelectedRow && q.Col == SelectedCol
                && string.Equals(q.Sheet, GetSheetName(ActiveSheet), StringComparison.OrdinalIgnoreCase));
            if (query == null)
                return;
            set.SetString(16385, query.Name);
            set.SetString(16386, query.Connect);
            set.SetString(16387, query.Sql);
            if (QueryManager != null)
                QueryManager.Bind(query.Sql, query.Values);
        }
    }

    public partial class ImportedQuery
    {
        public string Name, Connect, Sql, Sheet;
        public string[] Values = new string[0];
        public int Row, Col;
    }

    public partial class CHclPivotMgrProxy
    {
        private readonly HclOLEDBUtilProxy oledbUtil = new HclOLEDBUtilProxy();

        public HclOLEDBUtilProxy GetOLEDBUtil() { return oledbUtil; }
    }

    /// <summary>The engine's OLE DB utility. The OLE DB provider for ODBC ("Provider=MSDASQL;DSN=...") is served
    /// over ODBC; other providers are not there.</summary>
    public partial class HclOLEDBUtilProxy
    {
        /// <summary>The provider's window that builds a connection string; headless the user types it.</summary>
        public bool PromptPopupDlg(ref string connection, ref string error)
        {
            Hnc.Foundation.UI.Screen.Show("[Data Link Properties] connection string:");
            connection = Hnc.Foundation.UI.Screen.Read() ?? "";
            return connection.Length > 0;
        }

        /// <summary>The tables of the source, with as many fields each as asked (name, record count, field count,
        /// created, changed; ODBC knows no dates).</summary>
        public bool GetTableList(string connectString, int fieldCount, ref string[,] tableInfo, ref string errmsg)
        {
            var parts = (connectString ?? "").Split(';').Where(p => p.Trim().Length > 0).ToList();
            var provider = parts.FirstOrDefault(p => p.Trim().StartsWith("Provider=", StringComparison.OrdinalIgnoreCase));
            if (provider == null || !provider.Trim().Substring(9).StartsWith("MSDASQL", StringComparison.OrdinalIgnoreCase))
            {
                errmsg = "The OLE DB provider is not available: " + (provider ?? connectString);
                return false;
            }
            string connect = string.Join(";", parts.Where(p => p != provider));
            var tables = OdbcCatalog.Tables(connect, out errmsg);
            if (tables == null)
                return false;
            tableInfo = new string[tables.Count, fieldCount];
            try
            {
                using (var connection = new OdbcConnection(connect))
                {
                    connection.Open();
                    string quote = OdbcCatalog.IdentifierQuote(connect);
                    for (int i = 0; i < tables.Count; i++)
                    {
                        string name = tables[i][0];
                        var columns = OdbcCatalog.Columns(connect, name, out errmsg);
                        string count;
                        using (var command = new OdbcCommand("SELECT COUNT(*) FROM " + quote + name.Replace(quote, quote + quote) + quote, connection))
                            count = Convert.ToString(command.ExecuteScalar());
                        var row = new[] { name, count, columns == null ? "" : columns.Count.ToString(), "", "" };
                        for (int f = 0; f < fieldCount && f < row.Length; f++)
                            tableInfo[i, f] = row[f];
                    }
                }
            }
            catch (OdbcException e)
            {
                errmsg = e.Message;
                return false;
            }
            return true;
        }
    }

    /// <summary>The query wizard's query: the chosen columns, the conditions of each (operators in the order of
    /// the dialog's condition list) and the sorts; MakeQuery builds the SQL with the condition values as
    /// parameters, which the document binds when it runs the statement.</summary>
    public partial class HclQueryManagerProxy : IDisposable
    {
        private static readonly string[] Operators = { "=", "<>", ">", ">=", "<", "<=", "LIKE", "NOT LIKE" };
        private readonly Dictionary<string, string[]> bound = new Dictionary<string, string[]>();

        private class Condition
        {
            public string Value;
            public int Operator, AndOr;
        }

        private readonly List<Tuple<string, string, int>> selected = new List<Tuple<string, string, int>>();
        private readonly Dictionary<int, List<Condition>> conditions = new Dictionary<int, List<Condition>>();
        private readonly List<Tuple<string, int>> sorts = new List<Tuple<string, int>>();
        private string query = "";

        /// <summary>A new manager (a new query dialog) keeps the values of its own queries for the active document.</summary>
        public HclQueryManagerProxy()
        {
            if (HclDocProxy.Active != null)
                HclDocProxy.Active.QueryManager = this;
        }

        /// <summary>The values bound to a statement that this manager built or read; none for any other.</summary>
        public string[] BoundValues(string sql)
        {
            string[] values;
            return sql != null && bound.TryGetValue(sql, out values) ? values : new string[0];
        }

        /// <summary>Binds an imported query's values again to its statement, when the query is edited.</summary>
        internal void Bind(string sql, string[] values) { bound[sql] = values; }

        public void ClearDataSelected() { selected.Clear(); }

        public void SetDataSelected(string table, string column, int dataType)
        {
            selected.Add(Tuple.Create(table, column, dataType));
        }

        public bool GetSelectedDataList(List<string> tables, List<string> columns, List<int> types)
        {
            tables.AddRange(selected.Select(s => s.Item1));
            columns.AddRange(selected.Select(s => s.Item2));
            types.AddRange(selected.Select(s => s.Item3));
            return true;
        }

        /// <summary>Values of binary columns are not offered as conditions.</summary>
        public bool IsEnableConditionDataType(int dataType)
        {
            return dataType != -2 && dataType != -3 && dataType != -4;
        }

        private List<Condition> ConditionsOf(int column)
        {
            List<Condition> list;
            if (column < 0 || column >= selected.Count)
                return null;
            if (!conditions.TryGetValue(column, out list))
                conditions[column] = list = new List<Condition>();
            return list;
        }

        private Condition ConditionAt(int column, int index)
        {
            var list = ConditionsOf(column);
            return list != null && index >= 0 && index < list.Count ? list[index] : null;
        }

        public int GetConditionDataCount(int column)
        {
            var list = ConditionsOf(column);
            return list == null ? 0 : list.Count;
        }

        public bool AddConditionData(int column, string value, int op)
        {
            var list = ConditionsOf(column);
            if (list == null || op < 0 || op >= Operators.Length)
                return false;
            list.Add(new Condition { Value = value, Operator = op });
            return true;
        }

        public bool SetConditionDataValue(int column, int index, string value)
        {
            var condition = ConditionAt(column, index);
            if (condition == null)
                return false;
            condition.Value = value;
            return true;
        }

        /// <summary>How the condition joins the next one of its column: 0 AND, 1 OR.</summary>
        public bool SetConditionDataCondition(int column, int index, int andOr)
        {
            var condition = ConditionAt(column, index);
            if (condition == null)
                return false;
            condition.AndOr = andOr;
            return true;
        }

        public bool GetConditionData(int column, int index, ref string value, ref int op, ref int andOr)
        {
            var condition = ConditionAt(column, index);
            if (condition == null)
                return false;
            value = condition.Value;
            op = condition.Operator;
            andOr = condition.AndOr;
            return true;
        }

        public void ClearAllCondition() { conditions.Clear(); }

        public int GetSortDataCount() { return sorts.Count; }

        public bool AddSortData(string column)
        {
            sorts.Add(Tuple.Create(column, 0));
            return true;
        }

        public bool SetSortData(int index, string column)
        {
            if (index < 0 || index >= sorts.Count)
                return false;
            sorts[index] = Tuple.Create(column, sorts[index].Item2);
            return true;
        }

        /// <summary>The order of a sort: 0 ascending, 1 descending.</summary>
        public bool SetSortData(int index, int order)
        {
            if (index < 0 || index >= sorts.Count)
                return false;
            sorts[index] = Tuple.Create(sorts[index].Item1, order);
            return true;
        }

        public bool GetSortData(int index, ref string column, ref int order)
        {
            if (index < 0 || index >= sorts.Count)
                return false;
            column = sorts[index].Item1;
            order = sorts[index].Item2;
            return true;
        }

        public bool DeleteSortData(int index)
        {
            if (index < 0 || index >= sorts.Count)
                return false;
            sorts.RemoveAt(index);
            return true;
        }

        public void SetQuery(string sql) { query = sql ?? ""; }
        public string GetQuery() { return query; }

        /// <summary>Whether the first length characters are letters and digits only.</summary>
        public bool IsAlNum(string text, int length)
        {
            return text.Take(length).All(char.IsLetterOrDigit);
        }

        private string Quote(string name)
        {
            return name.Contains(" ") || !IsAlNum(name, name.Length) ? "`" + name.Replace("`", "``") + "`" : name;
        }

        /// <summary>SELECT the chosen columns FROM their tables, WHERE each column meets its conditions (joined
        /// by their AND/OR, columns joined by AND; each value a parameter), ORDER BY the sorts.</summary>
        public void MakeQuery()
        {
            var values = new List<string>();
            var sql = new StringBuilder("SELECT ");
            sql.Append(string.Join(", ", selected.Select(s => Quote(s.Item1) + "." + Quote(s.Item2))));
            sql.Append(" FROM ").Append(string.Join(", ", selected.Select(s => Quote(s.Item1)).Distinct()));
            var where = new List<string>();
            for (int i = 0; i < selected.Count; i++)
            {
                var list = ConditionsOf(i);
                if (list.Count == 0)
                    continue;
                var part = new StringBuilder("(");
                for (int c = 0; c < list.Count; c++)
                {
                    if (c > 0)
                        part.Append(list[c - 1].AndOr == 1 ? " OR " : " AND ");
                    part.Append(Quote(selected[i].Item1) + "." + Quote(selected[i].Item2) + " " + Operators[list[c].Operator] + " ?");
                    values.Add(list[c].Value);
                }
                where.Add(part.Append(")").ToString());
            }
            if (where.Count > 0)
                sql.Append(" WHERE ").Append(string.Join(" AND ", where));
            if (sorts.Count > 0)
                sql.Append(" ORDER BY ").Append(string.Join(", ", sorts.Select(s => s.Item1 + (s.Item2 == 1 ? " DESC" : " ASC"))));
            query = sql.ToString();
            bound[query] = values.ToArray();
        }

        /// <summary>Saves the query as a query file: XLODBC, 1, the connection, the SQL, then the values bound
        /// to it, one a line.</summary>
        public void SaveQueryFile(string path, string connect)
        {
            File.WriteAllLines(path, new[] { "XLODBC", "1", connect ?? "", query }.Concat(BoundValues(query)));
        }

        /// <summary>The SQL of a query file (its bound values bound again), or the text of a plain SQL file;
        /// null when the file cannot be read or holds none.</summary>
        public string GetQueryFromFile(string path)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                return null;
            }
            if (lines.Length > 0 && lines[0] == "XLODBC")
            {
                if (lines.Length < 4 || lines[3].Length == 0)
                    return null;
                if (lines.Length > 4)
                    bound[lines[3]] = lines.Skip(4).ToArray();
                return lines[3];
            }
            string sql = string.Join("\n", lines).Trim();
            return sql.Length == 0 ? null : sql;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The ODBC driver manager's data source list and catalog (SQLDataSources, SQLTables, SQLColumns).</summary>
    internal static class OdbcCatalog
    {
        private const string Lib = "odbc32.dll";
        private const short HandleEnv = 1, HandleDbc = 2, HandleStmt = 3;
        private const short NoData = 100, CWChar = -8;

        [DllImport(Lib)] private static extern short SQLAllocHandle(short type, IntPtr input, out IntPtr output);
        [DllImport(Lib)] private static extern short SQLFreeHandle(short type, IntPtr handle);
        [DllImport(Lib)] private static extern short SQLSetEnvAttr(IntPtr env, int attribute, IntPtr value, int length);
        [DllImport(Lib)] private static extern short SQLDisconnect(IntPtr dbc);
        [DllImport(Lib)] private static extern short SQLFetch(IntPtr stmt);
        [DllImport(Lib)] private static extern short SQLGetData(IntPtr stmt, ushort column, short type, byte[] buffer, IntPtr length, out IntPtr indicator);
        [DllImport(Lib, CharSet = CharSet.Unicode)]
        private static extern short SQLDataSourcesW(IntPtr env, ushort direction, StringBuilder name, short nameMax, out short nameLength, StringBuilder description, short descriptionMax, out short descriptionLength);
        [DllImport(Lib, CharSet = CharSet.Unicode)]
        private static extern short SQLDriverConnectW(IntPtr dbc, IntPtr window, string connect, short connectLength, StringBuilder result, short resultMax, out short resultLength, ushort completion);
        [DllImport(Lib, CharSet = CharSet.Unicode)]
        private static extern short SQLTablesW(IntPtr stmt, string catalog, short catalogLength, string schema, short schemaLength, string table, short tableLength, string type, short typeLength);
        [DllImport(Lib, CharSet = CharSet.Unicode)]
        private static extern short SQLColumnsW(IntPtr stmt, string catalog, short catalogLength, string schema, short schemaLength, string table, short tableLength, string column, short columnLength);
        [DllImport(Lib, CharSet = CharSet.Unicode)]
        private static extern short SQLGetInfoW(IntPtr dbc, ushort infoType, StringBuilder value, short valueMax, out short valueLength);
        [DllImport(Lib, CharSet = CharSet.Unicode)]
        private static extern short SQLGetDiagRecW(short type, IntPtr handle, short record, StringBuilder state, out int nativeError, StringBuilder message, short messageMax, out short messageLength);

        private static bool Ok(short ret) { return ret == 0 || ret == 1; }

        private static string Diagnostic(short type, IntPtr handle)
        {
            var state = new StringBuilder(6);
            var message = new StringBuilder(1024);
            int native;
            short length;
            return Ok(SQLGetDiagRecW(type, handle, 1, state, out native, message, (short)message.Capacity, out length)) ? message.ToString() : "ODBC error";
        }

        private static IntPtr NewEnvironment()
        {
            IntPtr env;
            SQLAllocHandle(HandleEnv, IntPtr.Zero, out env);
            SQLSetEnvAttr(env, 200, new IntPtr(3), 0); // SQL_ATTR_ODBC_VERSION: ODBC 3
            return env;
        }

        public static bool DataSources(List<string> list, out string error)
        {
            IntPtr env = NewEnvironment();
            var name = new StringBuilder(256);
            var description = new StringBuilder(256);
            short nameLength, descriptionLength, ret;
            error = null;
            for (ushort direction = 2; Ok(ret = SQLDataSourcesW(env, direction, name, 256, out nameLength, description, 256, out descriptionLength)); direction = 1)
            {
                list.Add(name.ToString());
                list.Add(description.ToString());
            }
            if (ret != NoData)
                error = Diagnostic(HandleEnv, env);
            SQLFreeHandle(HandleEnv, env);
            return ret == NoData;
        }

        /// <summary>Connects to the source and hands a statement to the call; null when either fails.</summary>
        private static T WithStatement<T>(string connect, Func<IntPtr, IntPtr, T> call, out string error) where T : class
        {
            IntPtr env = NewEnvironment(), dbc, stmt = IntPtr.Zero;
            SQLAllocHandle(HandleDbc, env, out dbc);
            short length;
            T result = null;
            error = null;
            if (!Ok(SQLDriverConnectW(dbc, IntPtr.Zero, connect, (short)connect.Length, null, 0, out length, 0)))
                error = Diagnostic(HandleDbc, dbc);
            else
            {
                SQLAllocHandle(HandleStmt, dbc, out stmt);
                result = call(dbc, stmt);
                if (result == null)
                    error = Diagnostic(HandleStmt, stmt);
                SQLFreeHandle(HandleStmt, stmt);
                SQLDisconnect(dbc);
            }
            SQLFreeHandle(HandleDbc, dbc);
            SQLFreeHandle(HandleEnv, env);
            return result;
        }

        /// <summary>The rows of a catalog call's result, the given columns of each as text.</summary>
        private static List<string[]> Fetch(IntPtr stmt, short ret, params ushort[] columns)
        {
            if (!Ok(ret))
                return null;
            var rows = new List<string[]>();
            var buffer = new byte[4096];
            IntPtr indicator;
            while (Ok(SQLFetch(stmt)))
                rows.Add(columns.Select(c => Ok(SQLGetData(stmt, c, CWChar, buffer, new IntPtr(buffer.Length), out indicator)) && indicator.ToInt64() >= 0
                    ? Encoding.Unicode.GetString(buffer, 0, (int)Math.Min(indicator.ToInt64(), buffer.Length - 2)) : "").ToArray());
            return rows;
        }

        /// <summary>A text the driver tells about the connection (SQLGetInfo).</summary>
        private static string Info(IntPtr dbc, ushort infoType)
        {
            var value = new StringBuilder(256);
            short length;
            return Ok(SQLGetInfoW(dbc, infoType, value, 512, out length)) ? value.ToString() : null;
        }

        /// <summary>The tables of the connection's database (SQL_DATABASE_NAME).</summary>
        public static List<string[]> Tables(string connect, out string error)
        {
            return WithStatement(connect, (dbc, stmt) =>
            {
                string catalog = Info(dbc, 16);
                return Fetch(stmt, SQLTablesW(stmt, catalog, (short)(catalog ?? "").Length, null, 0, "%", 1, "TABLE", 5), 3);
            }, out error);
        }

        /// <summary>The databases of the source (SQLTables with SQL_ALL_CATALOGS).</summary>
        public static List<string[]> Catalogs(string connect, out string error)
        {
            return WithStatement(connect, (dbc, stmt) => Fetch(stmt, SQLTablesW(stmt, "%", 1, "", 0, "", 0, null, 0), 1), out error);
        }

        /// <summary>Name, type name, size, decimal digits, nullable and data type of each column.</summary>
        public static List<string[]> Columns(string connect, string table, out string error)
        {
            return WithStatement(connect, (dbc, stmt) =>
            {
                string catalog = Info(dbc, 16);
                return Fetch(stmt, SQLColumnsW(stmt, catalog, (short)(catalog ?? "").Length, null, 0, table, (short)table.Length, "%", 1), 4, 6, 7, 9, 11, 5);
            }, out error);
        }

        /// <summary>The character that quotes names in the source's SQL (SQL_IDENTIFIER_QUOTE_CHAR).</summary>
        public static string IdentifierQuote(string connect)
        {
            string error;
            return (WithStatement(connect, (dbc, stmt) => Info(dbc, 29), out error) ?? "\"").Trim();
        }
    }
}

namespace parser
{
    /// <summary>Item ids of the add-in range dialogs' sets.</summary>
    public enum dialog_param_code
    {
        PARAM_equationstring = 0,
    }
}
