/*
 * Drives the query wizard, the query edit and target dialogs and the folder command through
 * Host.Run against the ODBC sample database. It checks the SQL, connection string, target and
 * sheet name printed with each import action. The static constructor points ODBCINI at the example
 * host's odbc.ini unless the environment already sets it. Assertions often slice the screen from
 * the import action, so earlier wizard text can't satisfy them. Names, sheets, files and folders a
 * test adds are removed in finally.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>External data: queries from the sample database (.ci/database; DSN HclSample) into the workbook.</summary>
    public class ExternalDataTests
    {
        /// <summary>
        /// The path is made absolute from the base directory, so the folder test's change of
        /// current directory can't move it.
        /// </summary>
        static ExternalDataTests()
        {
            if (Environment.GetEnvironmentVariable("ODBCINI") == null)
                Environment.SetEnvironmentVariable("ODBCINI", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../examples/HclHost/odbc.ini")));
        }

        /// <summary>
        /// Splitting gives one more piece than there are matches: "a?b?" split on "?" gives three
        /// pieces, so the count is 2. Overlapping matches count once.
        /// </summary>
        private static int Count(string text, string part)
        {
            return text.Split(new[] { part }, StringSplitOptions.None).Length - 1;
        }

        /// <summary>The lines that write SQL on the wizard's SQL page and go on to its last page.</summary>
        private static string Sql(string sql)
        {
            // With the query manager off, the first Next reaches the SQL page, and the second
            // Next, after the SQL is typed, reaches the last page, where the caller's OK finishes.
            return "IDC_UseQueryManager=false\nclick IDC_Next\nIDC_QueryEdit=" + sql + "\nclick IDC_Next\n";
        }

        [Fact]
        public void QueryWrittenInSqlIsImportedIntoTheSelection()
        {
            // The first OK ends the wizard and the target dialog follows. Stock and its OK start
            // the import, and with no place chosen the target is Sheet1!A1.
            string screen = Host.Run(Sql("SELECT name, qty FROM items") + "OK\nIDC_FileNameEdit=Stock\nOK\n", "NewQueryDlg");
            string action = screen.Substring(screen.IndexOf("action 54225"));
            Assert.Contains("16387 = SELECT name, qty FROM items", action);
            Assert.Contains("16385 = Stock", action);
            Assert.Contains("16386 = DSN=HclSample", action);
            Assert.Contains("16388 = Sheet1!A1", action);
        }

        [Fact]
        public void WizardBuildsTheQueryFromTheChosenColumnsAndBindsAFilterValue()
        {
            // name = O'Brien OR name = the second value the column holds; sorted by qty, descending.
            string screen = Host.Run("click IDC_Next\nclick IDC_InsertAllButton\nclick IDC_Next\n"
                + "IDC_ListView_RowConditions.0.0=0\nIDC_ListView_RowConditions.0.1=O'Brien\nIDC_ListView_RowConditions.0.3=true\n"
                + "IDC_ListView_RowConditions.1.0=0\nIDC_ListView_RowConditions.1.1=1\nclick IDC_Next\n"
                + "IDC_ListView_SortOrder.0.1=1\nIDC_ListView_SortOrder.0.4=true\nclick IDC_Next\n"
                + "click IDC_Button_ViewQuery\nOK\nOK\nIDC_FileNameEdit=Filtered\nOK\n", "NewQueryDlg");
            // Both filter values go into the statement as ? placeholders, so the quote in O'Brien
            // never enters the SQL text.
            const string sql = "SELECT items.name, items.qty FROM items WHERE (items.name = ? OR items.name = ?) ORDER BY items.qty DESC";
            Assert.Contains("[ViewSqlDlg]\n  IDC_Edit_QueryStatement = " + sql, screen);
            // The values are bound: the preview ran without a driver error, and the import goes on.
            Assert.DoesNotContain("[Info]", screen);
            Assert.Contains("action 54225", screen);
            Assert.Contains("16387 = " + sql, screen);
        }

        [Fact]
        public void SqlPageKeepsEmptyOrWrongSqlAndOkWaitsForTheLastPage()
        {
            // The first OK comes before the last page and is refused. Next with empty SQL gives
            // the Info, and Next with an unknown column gets the driver's error, so the wizard
            // stays put. The last OK is refused too: two refused OKs and no action.
            string screen = Host.Run("OK\nIDC_UseQueryManager=false\nclick IDC_Next\nclick IDC_Next\nIDC_QueryEdit=SELECT price FROM items\nclick IDC_Next\nOK\n", "NewQueryDlg");
            Assert.Contains("[Info] Write a query first.", screen);
            Assert.Contains("Unknown column 'price'", screen);
            Assert.Equal(2, Count(screen, "? OK"));
            Assert.DoesNotContain("action", screen);
        }

        [Fact]
        public void SavedQueryOpensAgainAndAnUnreadableFileIsReported()
        {
            // A GUID in the name keeps each run's file apart from any left by another run.
            string file = Path.Combine(Path.GetTempPath(), "hcl-query-" + Guid.NewGuid().ToString("N") + ".dqy");
            try
            {
                // The query is saved, Prev goes back, and the SQL is cleared. The missing file
                // gives the Info, and the saved file is then opened. Since the edit was empty, the
                // SQL in the action can only have come from the file.
                string screen = Host.Run(Sql("SELECT qty FROM items") + "click IDC_Button_SaveQuery\nFileName=" + file + "\nOK\nclick IDC_Prev\n"
                    + "IDC_QueryEdit=\nclick IDC_OpenSQLButton\nFileName=" + file + ".missing\nOK\nclick IDC_OpenSQLButton\nFileName=" + file + "\nOK\n"
                    + "click IDC_Next\nOK\nIDC_FileNameEdit=Saved\nOK\n", "NewQueryDlg");
                Assert.Contains("[Info] The query file cannot be opened.", screen);
                Assert.Contains("16387 = SELECT qty FROM items", screen.Substring(screen.IndexOf("action 54225")));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EditingAnImportedQueryStartsOnItsSqlAndKeepsItsTarget()
        {
            string screen = Host.Run(Sql("SELECT name, qty FROM items") + "OK\nIDC_FileNameEdit=Edited\nOK\n"
                + "IDC_QueryEdit=SELECT name FROM items WHERE qty > 6\nclick IDC_Next\nOK\n", "NewQueryDlg", "EditQueryDlg");
            // Slicing just past the import action keeps the wizard pages out of edit. The +1 drops
            // the first letter, so that action no longer matches as a whole.
            string edit = screen.Substring(screen.IndexOf("action 54225") + 1);
            Assert.Contains("[QueryDlg] Step 2: write the query", edit);
            Assert.Contains("IDC_QueryEdit = SELECT name, qty FROM items", edit);
            Assert.DoesNotContain("[ImportDatabaseDlg]", edit);
            string action = edit.Substring(edit.IndexOf("action 54226"));
            Assert.Contains("16385 = Edited", action);
            Assert.Contains("16387 = SELECT name FROM items WHERE qty > 6", action);
        }

        [Fact]
        public void TargetDialogRefusesTakenNamesBadSheetNamesAndBadRanges()
        {
            // Budget is added to the shared workbook's names so that the second try hits a taken
            // name. It is removed in finally.
            var budget = new HclAppModule.DefinedName { Name = "Budget", Reference = "=Sheet1!$A$1" };
            Host.Book.Names.Add(budget);
            try
            {
                // "my data" is refused as a name, Budget as taken, Sheet2 as an existing sheet,
                // a/b as a sheet name and Nowhere!A1 as a reference. That makes five Info lines,
                // the a/b one with a text of its own.
                string screen = Host.Run("IDC_FileNameEdit=my data\nOK\nIDC_FileNameEdit=Budget\nOK\nIDC_FileNameEdit=Sales\nIDC_DestRadio=0\n"
                    + "IDC_NewNameEdit=Sheet2\nOK\nIDC_NewNameEdit=a/b\nOK\nIDC_DestRadio=1\nIDC_Selection=Nowhere!A1\nOK\n", "ExecuteQueryDlg");
                Assert.Contains("[Info] The name is not valid.", screen);
                Assert.Contains("[Info] This name is already defined.", screen);
                Assert.Contains("[Info] A sheet of this name already exists.", screen);
                Assert.Contains("[Info] The reference is not valid.", screen);
                Assert.Equal(5, Count(screen, "[Info]"));
                Assert.DoesNotContain("action", screen);
            }
            finally
            {
                Host.Book.Names.Remove(budget);
            }
        }

        [Fact]
        public void NewSheetTakesTheFirstFreeQuerySheetName()
        {
            // The sheet list is copied first so that the query sheets added beyond it can be
            // removed from the end in finally.
            var sheets = Host.Book.Sheets.ToList();
            try
            {
                string first = Host.Run("IDC_FileNameEdit=Orders\nIDC_DestRadio=0\nOK\n", "ExecuteQueryDlg");
                Assert.Contains("IDC_NewNameEdit = Query1", first);
                Assert.Contains("16390 = 0", first);
                Assert.Contains("16391 = Query1", first);
                // The second run shows Query2 because the first import added a sheet named Query1.
                Assert.Contains("IDC_NewNameEdit = Query2", Host.Run("", "ExecuteQueryDlg"));
            }
            finally
            {
                while (Host.Book.Sheets.Count > sheets.Count)
                    Host.Book.Sheets.RemoveAt(sheets.Count);
            }
        }

        [Fact]
        public void NewSheetNameWithABackslashIsRefused()
        {
            // The literal "a\\b" is the three characters a, backslash, b.
            string screen = Host.Run("IDC_FileNameEdit=Sales\nIDC_DestRadio=0\nIDC_NewNameEdit=a\\b\nOK\n", "ExecuteQueryDlg");
            Assert.Contains("[Info] 시트 이름은 비워둘 수 없으며", screen);
            Assert.DoesNotContain("action", screen);
        }

        [Fact]
        public void FolderCommandSendsTheFolderAfterItsPreview()
        {
            // Outside Windows, C:\hcl is one plain folder name, so making root the current
            // directory lets the dialog find C:\hcl as a relative path.
            string root = Path.Combine(Path.GetTempPath(), "hcl-folder-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "C:\\hcl"));
            File.WriteAllText(Path.Combine(root, "C:\\hcl", "a.cell"), "");
            string old = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(root);
            try
            {
                // The first OK closes the folder dialog and opens the preview, whose OK sends the
                // folder.
                string screen = Host.Run("IDC_FolderPath=C:\\hcl\nOK\nOK\n", "OpenFolderDlg");
                Assert.Contains("[PreviewFileDlg]", screen);
                Assert.Contains("action 54227\n  16385 = C:\\hcl", screen);
                // "reports" is not drive-rooted, so OK is refused and nothing runs.
                Assert.DoesNotContain("action", Host.Run("IDC_FolderPath=reports\nOK\n", "OpenFolderDlg"));
            }
            finally
            {
                Directory.SetCurrentDirectory(old);
                Directory.Delete(root, true);
            }
        }
    }
}
