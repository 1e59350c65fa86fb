/*
 * Exercises the data-analysis dialogs by scripting them. Host.Run feeds its string to the console,
 * one line per user step, and returns everything the dialogs printed. Each test then searches that
 * text for bracketed headings, tagged messages, "action" lines and numbered item lines. A line
 * "IDC_Name=value" fills a control, "click IDC_Name" presses a button, and OK, Cancel, Yes and No
 * answer the open dialog, so the order of lines is the order of the user's steps. All tests share
 * Host.Book: the constructor takes a snapshot of its cells, and Dispose writes them back and
 * empties the lists the tests fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>Consolidate, scenarios, the record form, data table, goal seek, tables and the Benford analysis,
    /// through their commands; the host's book is put back after each test.</summary>
    public class DataAnalysisTests : IDisposable
    {
        /// <summary>
        /// A snapshot of the book's cells taken before each test; it is a new dictionary, so cell
        /// edits made during the test do not reach it.
        /// </summary>
        private readonly Dictionary<string, string> cells;

        public DataAnalysisTests()
        {
            cells = new Dictionary<string, string>(Host.Book.Cells);
        }

        /// <summary>
        /// xUnit calls this after each test. The cells are cleared before the snapshot is written
        /// back, so cells the test added disappear too, and the scenario, consolidation, table,
        /// selection and protection state are reset so they cannot carry into the next test.
        /// </summary>
        public void Dispose()
        {
            var book = Host.Book;
            book.Cells.Clear();
            foreach (var cell in cells)
                book.Cells[cell.Key] = cell.Value;
            book.Consolidation.RemoveAll(0);
            book.Scenarios.Clear();
            book.SelectedScenario = 0;
            book.SmartTables.Clear();
            book.Selection = null;
            book.SetEnableSheetProtection(false);
        }

        /// <summary>
        /// Puts a scenario straight into the book so that the edit, show and delete tests start
        /// with one listed. Values follow the cells of the range in order: ("B2:B3", "9", "4")
        /// gives B2 the value 9 and B3 the value 4.
        /// </summary>
        private static void AddScenario(string name, string cells, params string[] values)
        {
            Host.Book.Scenarios.Add(new Scenario { Name = name, Cells = cells, Comment = "", Protect = 1, Values = values.ToList() });
        }

        [Fact]
        public void ConsolidateSendsTheAddedAndTheTypedReference()
        {
            // The second reference is typed but never added; the asserted list shows that OK still
            // includes it after the added one.
            string screen = Host.Run("IDC_Reference=Sheet2!A1:B3\nclick IDC_Add\nIDC_Reference=Sheet3!A1:B3\nOK\n", "DataMergeDlg");
            Assert.Contains("action 54171", screen);
            Assert.Contains("16386: [Sheet2!A1:B3, Sheet3!A1:B3]", screen);
            Assert.Contains("16390 = 1", screen);
        }

        [Fact]
        public void ConsolidateRefusesAnEmptyOrRepeatedReferenceAndCancelStillSends()
        {
            // Add on an empty field gives the invalid-reference message, A1:B2 is then added, and
            // adding it again gives the duplicate message. Cancel still sends the one-entry list,
            // with the last item 0 instead of the 1 seen after OK.
            string screen = Host.Run("click IDC_Add\nIDC_Reference=A1:B2\nclick IDC_Add\nclick IDC_Add\nCancel\n", "DataMergeDlg");
            Assert.Contains("[Info] " + Host.Text("IDS_ErrorInvalidReference"), screen);
            Assert.Contains("[Info] " + Host.Text("IDS_ErrorDuplicateReference"), screen);
            Assert.Contains("16386: [A1:B2]", screen);
            Assert.Contains("16390 = 0", screen);
        }

        [Fact]
        public void ScenarioAddSendsTheNameAndKeepsFormulaResultsAsValues()
        {
            // The first "=" separates the control from its value, so the cell value typed is
            // "=2+3". What is stored and sent is its result 5, and an info message reports that.
            string screen = Host.Run("click IDC_Add\nIDC_ScenarioName=Best\nIDC_ChangeCell=B2\nOK\nIDC_SellectedCellInfo.0.1==2+3\nOK\nCancel\n", "DataScenarioDlg");
            Assert.Contains("action 54034", screen);
            Assert.Contains("16388 = Best", screen);
            Assert.Contains("16392 = 1", screen);
            Assert.Contains("16434: [5]", screen);
            Assert.Contains("[Info] " + Host.Text("IDS_ResultFromNameAndFormula"), screen);
            Assert.Contains("IDC_ScenarioList = 0 [Best]", screen);
            Assert.Equal(new[] { "5" }, Host.Book.Scenarios.Single().Values);
        }

        [Fact]
        public void ScenarioOkStaysDisabledWithoutAName()
        {
            // Input ends after OK. A screen line starting with "? " marks input that was not
            // taken, here OK while the name is still empty.
            string screen = Host.Run("click IDC_Add\nOK\n", "DataScenarioDlg");
            Assert.Contains("? OK", screen);
            Assert.DoesNotContain("action 54034", screen);
        }

        [Fact]
        public void OnAProtectedSheetScenarioProtectAndHideAreLockedAndSentAs0()
        {
            // Protecting the sheet before the dialog opens locks the protect check box, so its
            // input is refused and both items go out as 0.
            Host.Book.ProtectSheet(null);
            string screen = Host.Run("click IDC_Add\nIDC_ScenarioName=Best\nIDC_PreventChange=true\nOK\nCancel\nCancel\n", "DataScenarioDlg");
            Assert.Contains("? IDC_PreventChange=true", screen);
            Assert.Contains("16392 = 0", screen);
            Assert.Contains("16393 = 0", screen);
        }

        [Fact]
        public void ScenarioEditSendsTheNewNameAndValues()
        {
            AddScenario("Best", "B2", "7");
            // The add dialog opens under the edit title. The new name and the value 8 land in the
            // book's single scenario.
            string screen = Host.Run("click IDC_Edit\nIDC_ScenarioName=Good\nOK\nIDC_SellectedCellInfo.0.1=8\nOK\nCancel\n", "DataScenarioDlg");
            Assert.Contains("[DataScenarioAddDlg] " + Host.Text("IDS_ScenarioEdit"), screen);
            Assert.Contains("16385 = Good", screen);
            Assert.Contains("action 54038", screen);
            Assert.Equal("Good", Host.Book.Scenarios.Single().Name);
            Assert.Equal(new[] { "8" }, Host.Book.Scenarios.Single().Values);
        }

        [Fact]
        public void ScenarioShowPutsItsValuesInTheCellsAndDeleteRemovesIt()
        {
            AddScenario("Best", "B2:B3", "9", "4");
            string screen = Host.Run("click IDC_Show\nclick IDC_Delete\nCancel\n", "DataScenarioDlg");
            // GetCell takes a zero-based row and column, so (1, 1) is B2 and (2, 1) is B3.
            Assert.Equal(9.0, Host.Book.GetCell(1, 1));
            Assert.Equal(4.0, Host.Book.GetCell(2, 1));
            Assert.Contains("action 54039", screen);
            Assert.Empty(Host.Book.Scenarios);
        }

        [Fact]
        public void ScenarioSummaryNeedsAValidResultCell()
        {
            AddScenario("Best", "B2", "7");
            // There are three OKs. With no result cell there is one error, "zz" gives the
            // invalid-reference error, and C2 runs the action. The last check searches only the
            // text after the action, so the C2 item belongs to that run.
            string screen = Host.Run("click IDC_Summary\nOK\nIDC_ResultCell=zz\nOK\nIDC_ResultCell=C2\nOK\n", "DataScenarioDlg");
            int invalid = screen.IndexOf("[Error] " + Host.Text("IDS_INVALID_REF"));
            Assert.Contains("[Error] " + Host.Text("IDS_MSG_RESULT_CELL"), screen);
            Assert.True(invalid > 0 && screen.IndexOf("action 54037") > invalid);
            Assert.Contains("16389 = C2", screen.Substring(screen.IndexOf("action 54037")));
        }

        [Fact]
        public void RecordDeleteAsksThenRemovesTheRecord()
        {
            // Answering "No" leaves the list as it was. The later asserts show records pear, apple
            // and fig in rows 1 to 3 under a header. Deleting the shown first record, pear, moves
            // apple up to row 1 and leaves row 3 empty.
            Assert.DoesNotContain("action 54267", Host.Run("click IDC_Delete\nNo\nOK\n", "DataRecordDlg"));
            string screen = Host.Run("click IDC_Delete\nYes\nOK\n", "DataRecordDlg");
            Assert.Contains("[DataRecordDlg] Sheet1", screen);
            // The delete action must come before the action that OK runs.
            Assert.True(screen.IndexOf("action 54267") < screen.IndexOf("action 54258"));
            Assert.Equal("apple", Host.Book.GetCell(1, 0));
            Assert.Null(Host.Book.GetCell(3, 0));
        }

        [Fact]
        public void RecordNewAddsARowBelowTheList()
        {
            // New, then filling, then New again commits kiwi to row 4, just below fig, and opens
            // another empty record. The third field is empty because only two were typed.
            string screen = Host.Run("click IDC_New\nIDC_List.0.1=kiwi\nIDC_List.1.1=4\nclick IDC_New\nCancel\n", "DataRecordDlg");
            Assert.Contains("16390: [kiwi, 4, ]", screen);
            Assert.Equal("kiwi", Host.Book.GetCell(4, 0));
            Assert.Equal(4.0, Host.Book.GetCell(4, 1));

            // OK also commits a new record, which goes to row 5 below kiwi.
            Host.Run("click IDC_New\nIDC_List.0.1=lime\nOK\n", "DataRecordDlg");
            Assert.Equal("lime", Host.Book.GetCell(5, 0));
        }

        [Fact]
        public void RecordRefusesANewRecordWhenTheListCannotGrow()
        {
            // With the selection set to this block, the list has no room to grow, so New only
            // shows the warning.
            Host.Book.SetSelection(0, 0, 2, 2);
            string screen = Host.Run("click IDC_New\nCancel\n", "DataRecordDlg");
            Assert.Contains("[Warning] " + Host.Text("IDS_Cannot_List_Expand"), screen);
        }

        [Fact]
        public void RecordNextWithCriteriaStopsAtTheNextMatch()
        {
            // In criteria mode, "fig" in the first field makes Next jump to record 3, shown as
            // [fig, 2, 12].
            string screen = Host.Run("click IDC_Condition\nIDC_List.0.1=fig\nclick IDC_Next\nclick IDC_Delete\nYes\nCancel\n", "DataRecordDlg");
            Assert.Contains("16389 = 3", screen);
            Assert.Contains("16390: [fig, 2, 12]", screen);
        }

        [Theory]
        [InlineData("?i*", "3/3")]
        [InlineData("a?*e", "2/3")]
        [InlineData("*z", "1/3")]
        [InlineData("fig?", "1/3")]
        public void RecordCriteriaWildcardsStandForOneOrManyCharacters(string criterion, string reached)
        {
            // Traced against pear, apple and fig: "?i*" needs one character and then "i", so it
            // matches fig at 3/3, and "a?*e" matches apple at 2/3. "*z" matches nothing, and
            // "fig?" needs a fourth character, so both stay on 1/3. LastIndexOf picks the final
            // counter, and "\r" is dropped so the check holds with either line ending.
            string screen = Host.Run("click IDC_Condition\nIDC_List.0.1=" + criterion + "\nclick IDC_Next\nCancel\n", "DataRecordDlg");
            Assert.StartsWith("IDC_RecordPageNum = " + reached + "\n", screen.Substring(screen.LastIndexOf("IDC_RecordPageNum")).Replace("\r", ""));
        }

        [Fact]
        public void RecordAFailedSearchKeepsTheShownRecord()
        {
            string search = "click IDC_Condition\nIDC_List.0.1=kiwi\nclick IDC_Next\n";
            // The kiwi search fails. Restore discards the first 5, and the 5 typed next lands on
            // pear, which is still shown.
            Host.Run(search + "IDC_List.1.1=5\nclick IDC_Restore\nIDC_List.1.1=5\nOK\n", "DataRecordDlg");
            Assert.Equal("pear", Host.Book.GetCell(1, 0));
            Assert.Equal(5.0, Host.Book.GetCell(1, 1));

            // Delete after the failed search removes pear, the shown record, leaving apple and fig
            // in rows 1 and 2.
            Host.Run(search + "click IDC_Delete\nYes\nCancel\n", "DataRecordDlg");
            Assert.Equal("apple", Host.Book.GetCell(1, 0));
            Assert.Equal("fig", Host.Book.GetCell(2, 0));
        }

        [Fact]
        public void DataTableSendsTheInputCell()
        {
            string screen = Host.Run("IDC_RowInputCell=B2\nOK\n", "DataAnalysisDlg");
            Assert.Contains("action 54168", screen);
            Assert.Contains("16385 = B2", screen);
        }

        [Fact]
        public void DataTableRefusesNoOrAnInvalidInputCell()
        {
            string screen = Host.Run("OK\nIDC_ColInputCell=Sheet2!B2\nOK\nCancel\n", "DataAnalysisDlg");
            // Two refusals are expected: OK with no input cell, and a cell on another sheet.
            // Splitting on the message and subtracting one counts its occurrences.
            Assert.Equal(2, screen.Split(new[] { "[Info] " + Host.Text("IDS_InvalidRef") }, StringSplitOptions.None).Length - 1);
            Assert.DoesNotContain("action 54168", screen);
        }

        [Fact]
        public void GoalSeekChangesTheCellAndSendsTheGoal()
        {
            // Row 1, column 3, counted from zero, is D2, so D2 = B2*2. Seeking 10 by changing B2
            // gives 5, which is checked to two decimals after the second OK accepts the result.
            Host.Book.SetCell(0, 1, 3, "=B2*2");
            string screen = Host.Run("IDC_TargetCell=D2\nIDC_FindValue=10\nIDC_ChangCell=B2\nOK\nOK\n", "FindTargetValueDlg");
            Assert.Contains("action 54241", screen);
            Assert.Contains("16386 = 10", screen);
            Assert.Contains("16390 = 0", screen);
            Assert.Equal(5.0, (double)Host.Book.GetCell(1, 1), 2);
        }

        [Fact]
        public void GoalSeekCancelOnTheResultRunsNothingAndUndoes()
        {
            Host.Book.SetCell(0, 1, 3, "=B2*2");
            // Cancel on the result dialog runs no action and leaves B2 at 3, its value before the
            // seek.
            string screen = Host.Run("IDC_TargetCell=D2\nIDC_FindValue=10\nIDC_ChangCell=B2\nOK\nCancel\n", "FindTargetValueDlg");
            Assert.DoesNotContain("action 54241", screen);
            Assert.Equal(3.0, Host.Book.GetCell(1, 1));
        }

        [Fact]
        public void GoalSeekFailureShowsItsMessageAndKeepsTheInput()
        {
            // "abc" is refused as not a number, and B2:B3 is refused as more than one cell. The
            // fields keep their input each time, so only the changed one is retyped.
            string screen = Host.Run("IDC_FindValue=abc\nOK\nIDC_ChangCell=B2:B3\nIDC_FindValue=1\nOK\nCancel\n", "FindTargetValueDlg");
            Assert.Contains("[Error] " + Host.Text("IDS_GSEEK_RESULT_ONLYNUMBER"), screen);
            Assert.Contains("[Error] " + Host.Text("IDS_GSEEK_ONLY_ONEREFERENCE_CELL"), screen);
            Assert.DoesNotContain("action 54241", screen);
        }

        [Fact]
        public void SmartTableSendsTheRange()
        {
            // The last four numbers of a table entry are the zero-based first row, first column,
            // last row and last column, so A1:C4 gives 0, 0, 3, 2.
            string screen = Host.Run("IDC_Range=A1:C4\nOK\n", "DataSmartTableDlg");
            Assert.Contains("action 55312", screen);
            Assert.Contains("16385 = A1:C4", screen);
            Assert.Equal(new[] { 0, 0, 0, 3, 2 }, Host.Book.SmartTables.Single());
        }

        [Fact]
        public void SmartTableRefusesARangeWithItsMessage()
        {
            Host.Book.SmartTables.Add(new[] { 0, 0, 0, 3, 2 });
            // With the table at A1:C4, an empty range gives the invalid-reference message, whole
            // columns A:C give the whole-range message, and B2:E9 gives the table message. None of
            // them runs the action.
            string screen = Host.Run("IDC_Range=\nOK\nIDC_Range=A:C\nOK\nIDC_Range=B2:E9\nOK\nCancel\n", "DataSmartTableDlg");
            Assert.Contains("[Info] " + Host.Text("IDS_InvalidRef"), screen);
            Assert.Contains("[Info] " + Host.Text("SSERROR_DATA_WHOLE_RANGE"), screen);
            Assert.Contains("[Info] " + Host.Text("SSERROR_DATA_TABLE_RANGE"), screen);
            Assert.DoesNotContain("action 55312", screen);
        }

        [Fact]
        public void TableResizeRunsItsActionFromOk()
        {
            Host.Book.SmartTables.Add(new[] { 0, 0, 0, 3, 2 });
            // OK sends the old range in absolute form, moves the last row to 5 for row 6, and
            // closes the modeless dialog.
            string screen = Host.Run("IDC_Range=A1:C6\nOK\n", "SmartTableResizeDlg");
            Assert.Contains("action 55314", screen);
            Assert.Contains("16392 = $A$1:$C$4", screen);
            Assert.Equal(new[] { 0, 0, 0, 5, 2 }, Host.Book.SmartTables.Single());
            Assert.Null(HclDlgApp.ControlEngine.DlgManager.GetModeless("SmartTableResizeDlg"));
        }

        [Fact]
        public void TableResizeRefusedStaysOpenAndTheCommandShowsItAgain()
        {
            Host.Book.SmartTables.Add(new[] { 0, 0, 0, 3, 2 });
            // B2:C6 runs the action but is refused, and the dialog stays open. The next command
            // reuses that dialog, so no heading is printed, and A1:C5 sets the last row to 4.
            Assert.Contains("action 55314", Host.Run("IDC_Range=B2:C6\nOK\n", "SmartTableResizeDlg"));
            string screen = Host.Run("IDC_Range=A1:C5\nOK\n", "SmartTableResizeDlg");
            Assert.DoesNotContain("[SmartTableResizeDlg]", screen);
            Assert.Equal(new[] { 0, 0, 0, 4, 2 }, Host.Book.SmartTables.Single());
        }

        [Fact]
        public void BenfordRunsTheAnalysisFromOkThenCloses()
        {
            // OK runs the first action and then the second before the modeless dialog closes.
            string screen = Host.Run("IDC_InputDataRange=B2:B4\nIDC_NewWorkSheetName=Digits\nOK\n", "BenfordAnalysisDlg");
            Assert.Contains("16387 = Digits", screen);
            Assert.True(screen.IndexOf("action 55713") < screen.IndexOf("action 55714"));
            Assert.Null(HclDlgApp.ControlEngine.DlgManager.GetModeless("BenfordAnalysisDlg"));
        }

        [Fact]
        public void BenfordRefusedStaysOpenAndTheCommandShowsItAgain()
        {
            // With "zz", only the first action runs and the dialog stays open. The next run prints
            // no heading and completes with the second action.
            string screen = Host.Run("IDC_InputDataRange=zz\nIDC_NewWorkSheetName=Digits\nOK\n", "BenfordAnalysisDlg");
            Assert.Contains("action 55713", screen);
            Assert.DoesNotContain("action 55714", screen);
            screen = Host.Run("IDC_InputDataRange=B2:B4\nOK\n", "BenfordAnalysisDlg");
            Assert.DoesNotContain("[BenfordAnalysisDlg]", screen);
            Assert.Contains("action 55714", screen);
        }
    }
}
