/*
 * Tests rules of the host's document model on the shared Host.Book, which the constructor prepares
 * and Dispose restores for each test. A1 holds Item, Sheet1 is active at its first cell with no
 * selection, and the defined names are saved and cleared so each test starts with none. The static
 * constructor points ODBCINI at the example's odbc.ini when it is unset. Temporary query files and
 * imported queries that a test adds are removed in finally.
 */
using System;
using System.IO;
using System.Linq;
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>The stand-ins' rules that a new user meets first: formulas, sorting, query values, list sources,
    /// sparkline locations and calculated pivot fields.</summary>
    public class StandInRulesTests : IDisposable
    {
        private readonly HclDocProxy book = Host.Book;
        private readonly DefinedName[] names;

        static StandInRulesTests()
        {
            // Set only when missing, so an ODBCINI already in the environment wins. The path
            // climbs five folders from the test output to examples/HclHost.
            if (Environment.GetEnvironmentVariable("ODBCINI") == null)
                Environment.SetEnvironmentVariable("ODBCINI", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../examples/HclHost/odbc.ini")));
        }

        public StandInRulesTests()
        {
            book.EditText = null;
            book.SetCell(0, 0, 0, "Item");
            book.ActiveSheet = 0;
            book.Selection = null;
            book.SelectedRow = 0;
            book.SelectedCol = 0;
            // Names are copied before clearing so Dispose can add them back in their old order.
            names = book.Names.ToArray();
            book.Names.Clear();
        }

        public void Dispose()
        {
            // Undoes what a test may have changed in A1, the selection and the names.
            book.SetCell(0, 0, 0, "Item");
            book.Selection = null;
            book.Names.Clear();
            foreach (var name in names)
                book.Names.Add(name);
        }

        [Fact]
        public void FunctionWizardPutsAFormulaInTheCell()
        {
            // Searches for sum, picks the first function and fills parameter rows 0 and 1. OK then
            // writes the formula into A1, the selected cell.
            Host.Run("IDC_FunctionSearch=sum\nIDC_Funtions=0\nIDC_FuntionParams.0.1=B2:B4\nIDC_FuntionParams.1.1=5\nOK\n", "FunctionDlg");
            Assert.Equal("=SUM(B2:B4,5)", book.GetCellContent(0, 0, 0));
        }

        [Fact]
        public void RangeFunctionsSkipNumbersKeptAsText()
        {
            book.Names.Add(new DefinedName { Name = "Codes", Reference = "=Sheet1!$C$2:$C$4", Comment = "" });
            book.Names.Add(new DefinedName { Name = "Total", Reference = "=SUM(Sheet1!$C$2:$C$4)", Comment = "" });
            string screen = Host.Run("", "ManageDefinedNameDlg");
            // C2:C4 holds numbers stored as text, shown as strings. SUM over them gives 0 because
            // the range functions skip text.
            Assert.Contains(": Codes | {\"10\",\"7\",\"12\"} |", screen);
            Assert.Contains(": Total | 0 |", screen);
        }

        [Fact]
        public void SortOfOneCellCoversItsTableWithItsHeader()
        {
            // With only A1 selected, the sort grows to the table around it and detects a header
            // row.
            string screen = Host.Run("OK\n", "DataSortDlg");
            Assert.Contains("IDC_UseHeader = True", screen);
            // Only the text from the action onward is checked, so the same numbers elsewhere on
            // the screen do not count.
            string action = screen.Substring(screen.IndexOf("action 54160"));
            // A1:C4, the header row left out of the rows sorted.
            foreach (string item in new[] { "16385 = 1", "16386 = 3", "16387 = 0", "16388 = 2", "16391 = 1", "16400: [A, B, C]" })
                Assert.Contains(item, action);
        }

        [Fact]
        public void EachImportedQueryKeepsItsOwnValues()
        {
            // The prefix ends at the value of the first row condition, which Apple or Pear
            // completes.
            const string wizard = "click IDC_Next\nclick IDC_InsertAllButton\nclick IDC_Next\nIDC_ListView_RowConditions.0.0=0\nIDC_ListView_RowConditions.0.1=";
            // A fresh GUID in the name keeps repeated or parallel runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "hcl-query-" + Guid.NewGuid().ToString("N") + ".dqy");
            int kept = book.ImportedQueries.Count;
            try
            {
                // Two queries are imported, the second placed at Sheet1!E1. EditQueryDlg then
                // saves one to the file, whose last line is its condition value.
                Host.Run(wizard + "Apple\nclick IDC_Next\nclick IDC_Next\nOK\nIDC_FileNameEdit=First\nOK\n"
                    + wizard + "Pear\nclick IDC_Next\nclick IDC_Next\nOK\nIDC_FileNameEdit=Second\nIDC_Selection=Sheet1!E1\nOK\n"
                    + "click IDC_Next\nclick IDC_Button_SaveQuery\nFileName=" + file + "\nOK\nOK\n", "NewQueryDlg", "NewQueryDlg", "EditQueryDlg");
                // The first query, edited after the second was imported, is saved with its own value.
                Assert.Equal("Apple", File.ReadAllLines(file).Last());
            }
            finally
            {
                File.Delete(file);
                // Removes only the queries added from index kept onward, leaving earlier ones in
                // place.
                while (book.ImportedQueries.Count > kept)
                    book.ImportedQueries.RemoveAt(kept);
            }
        }

        [Fact]
        public void ListSourceIsOneRowOrOneColumn()
        {
            var history = HclActionHistoryProxy.Instance.Actions;
            // Counts action 54167 in the history. The two-column source A1:B3 must add none, and
            // the one-column A1:A3 must add one.
            int before = history.Count(a => a == 54167);
            Host.Run("IDC_LimitObject=3\nIDC_SubEdit1==A1:B3\nOK\n", "DataValidateDlg");
            Assert.Equal(before, history.Count(a => a == 54167));
            Host.Run("IDC_LimitObject=3\nIDC_SubEdit1==A1:A3\nOK\n", "DataValidateDlg");
            Assert.Equal(before + 1, history.Count(a => a == 54167));
        }

        [Fact]
        public void SparklineLocationMustMatchItsDataAndAFieldFormulaNeedsItsOperators()
        {
            // E2:G9 does not fit the B2:C4 data and is refused. E2:F2, one cell for each of the
            // two data columns, is accepted.
            string screen = Host.Run("IDC_DataRange=Sheet1!B2:C4\nIDC_DataPosition=Sheet1!E2:G9\nOK\nIDC_DataPosition=Sheet1!E2:F2\nOK\n", "SparklineLineSparkDlg");
            Assert.Contains("[Info] The data range or the location range is not valid.", screen);
            Assert.Contains("16388 = Sheet1!E2:F2", screen);
            // Qty and Code have no operator between them, so no calculated field is reported.
            screen = Host.Run("IDC_Formula==Qty Code\nOK\n", "PivotFieldFormulaDlg");
            Assert.DoesNotContain("calculated field", screen);
        }
    }
}
