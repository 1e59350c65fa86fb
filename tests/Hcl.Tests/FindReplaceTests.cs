/*
 * Exercises the modeless find and find-and-replace dialog, and the spelling dialog site, against
 * the shared host workbook. The constructor snapshots the cells and clears them, along with the
 * spelling words, disabled actions, edit text and selection. Dispose puts the cells back, clears
 * the disabled actions and closes any dialog still open, so the next test starts with no find
 * dialog. Because the dialog is modeless, several Host.Run calls in one test act on the same open
 * dialog, and Open fetches it so its controls can be read directly.
 */
using System;
using Hcl.Actor.Tool;
using HclAppModule;
using Hnc.Controls.Widgets;
using IxlaDor.Dlg.Dialog;
using Xunit;

namespace Hcl.Tests
{
    public class FindReplaceTests : IDisposable
    {
        /// <summary>
        /// Read once per test instance; xUnit builds a new instance for each test, so this is the
        /// workbook that test runs against.
        /// </summary>
        private readonly HclDocProxy book = Host.Book;
        private readonly System.Collections.Generic.Dictionary<string, string> savedCells;

        public FindReplaceTests()
        {
            // The copy must be taken before Clear, which empties the very dictionary being saved.
            savedCells = new System.Collections.Generic.Dictionary<string, string>(book.Cells);
            book.Cells.Clear();
            book.SpellingWords.Clear();
            book.DisabledActions.Clear();
            book.EditText = null;
            // The chained assignment sets all three to 0: the first sheet, with A1 selected.
            book.ActiveSheet = book.SelectedRow = book.SelectedCol = 0;
        }

        /// <summary>Closes the find dialog that a test left open, and lets the document's actions run again.</summary>
        public void Dispose()
        {
            // Only the cells are restored from the snapshot; spelling words and edit text stay as
            // the test left them.
            book.Cells.Clear();
            foreach (var cell in savedCells)
                book.Cells[cell.Key] = cell.Value;
            book.DisabledActions.Clear();
            // A test that ends with Cancel has already closed the dialog, so Open returns null
            // here.
            var dlg = Open();
            if (dlg != null)
                dlg.Close();
        }

        /// <summary>The open modeless find dialog, under either of its keys.</summary>
        private static FindDlg_HCell Open()
        {
            var dlgs = HclDlgApp.ControlEngine.DlgManager;
            // The dialog is registered under the key of whichever command opened it, so both keys
            // are tried; the cast yields null when neither is open.
            return (dlgs.GetModeless("FindDlg_HCell") ?? dlgs.GetModeless("FindReplaceDlg_HCell")) as FindDlg_HCell;
        }

        private static bool? Checked(string id)
        {
            // Finds the control by id in the open dialog and reads its check state, which is
            // nullable on ICheckable.
            return ((ICheckable)Open().Find(id, true)).IsChecked;
        }

        private static bool Expanded(string id)
        {
            return ((Expander)Open().Find(id, true)).IsExpand;
        }

        [Fact]
        public void FindSendsTheStringAndMatchCaseWhenChecked()
        {
            // Match case is switched on only between the two finds.
            string screen = Host.Run("IDC_FindString=Total\nclick IDC_Find\nIDC_MatchCase=true\nclick IDC_Find\n", "FindDlg");
            Assert.Contains("[FindDlg_HCell]", screen);
            var finds = screen.Split(new[] { "action 34260" }, StringSplitOptions.None);
            // Two finds give three pieces: the text before the first action, then one piece per
            // find. The first find's parameters lack the entry that the second, with match case
            // on, carries.
            Assert.Equal(3, finds.Length);
            Assert.Contains("16385 = Total", finds[1]);
            Assert.DoesNotContain("16388", finds[1]);
            Assert.Contains("16388 = 1", finds[2]);
        }

        [Fact]
        public void ReplaceAllEndsTheCellEditFirst()
        {
            // A pending cell edit of "Total cost" must be committed to A1 before replacing. That
            // is why A1 ends as "Sum cost" and the edit text is cleared.
            book.EditText = "Total cost";
            string screen = Host.Run("IDC_FindString=Total\nIDC_ReplaceString=Sum\nclick IDC_ReplaceAll\n", "FindReplaceDlg");
            Assert.Contains("[FindReplaceDlg_HCell]", screen);
            Assert.Contains("action 34262", screen);
            Assert.Contains("16385 = Total", screen);
            Assert.Contains("16386 = Sum", screen);
            Assert.Null(book.EditText);
            Assert.Equal("Sum cost", book.GetCell(0, 0, 0));
        }

        [Fact]
        public void SpellingDialogWalksTheWorkbookThroughTheProjectSite()
        {
            book.SetCell(0, 0, 0, "Totl sum");
            // With "total" and "sum" as the known words, only "Totl" is flagged, and "total" is
            // offered as the change.
            book.SpellingWords.UnionWith(new[] { "total", "sum" });
            string screen = Host.Run("click IDC_Change\nCancel\n", "SpellingDlg");
            Assert.Contains("[SpellingDlg]", screen);
            Assert.Contains("IDC_ErrorWord = Totl", screen);
            Assert.Contains("IDC_ChangeTo = total", screen);
            Assert.Equal("total sum", book.GetCell(0, 0, 0));
        }

        [Fact]
        public void FindModeHidesReplaceUntilTheModeButton()
        {
            // A line echoed with a leading "? " was not accepted; in find mode both the replace
            // button and the replace field are refused.
            string screen = Host.Run("click IDC_ReplaceAll\nIDC_ReplaceString=Sum\n", "FindDlg");
            Assert.Contains("? click IDC_ReplaceAll", screen);
            Assert.Contains("? IDC_ReplaceString=Sum", screen);
            Assert.Equal("Find", Open().Caption);

            // This runs in the same open dialog. After switching to replace mode, the replace goes
            // through, and the later click on the mode button is refused.
            screen = Host.Run("click IDC_ReplaceMode\nIDC_FindString=Total\nIDC_ReplaceString=Sum\nclick IDC_ReplaceAll\nclick IDC_ReplaceMode\n", "FindDlg");
            Assert.Equal("Find and Replace", Open().Caption);
            Assert.Contains("16386 = Sum", screen);
            Assert.Contains("? click IDC_ReplaceMode", screen);
        }

        [Fact]
        public void ConditionalExpressionAndPredefinedOptionsExcludeEachOther()
        {
            // Turning on the conditional expression unchecks wildcards and forces match character
            // width on.
            Host.Run("IDC_WildeCards=true\nIDC_UseConditionalExpression=true\n", "FindDlg");
            Assert.True(Checked("IDC_UseConditionalExpression"));
            Assert.True(Checked("IDC_MatchCharacterWidth"));
            Assert.False(Checked("IDC_WildeCards"));

            // Multiple words in turn unchecks the conditional expression, while match width stays
            // on.
            Host.Run("IDC_FindMultipleWords=true\n", "FindDlg");
            Assert.False(Checked("IDC_UseConditionalExpression"));
            Assert.True(Checked("IDC_MatchCharacterWidth"));

            // Unchecking match width also drops multiple words.
            Host.Run("IDC_MatchCharacterWidth=false\n", "FindDlg");
            Assert.False(Checked("IDC_FindMultipleWords"));
        }

        [Fact]
        public void FindAllListsTheResultsAndGoesToTheFirst()
        {
            // Two matches sit on sheet 0 (C3 and D6) and one on sheet 1 (A1). The list holds 2
            // rows, so only the active sheet is searched. "total due" matches "total" without
            // regard to case.
            book.SetCell(0, 2, 1, "Total");
            book.SetCell(0, 5, 3, "total due");
            book.SetCell(1, 0, 0, "Total");
            // Opening with no input shows the result expander closed.
            Host.Run("", "FindDlg");
            Assert.False(Expanded("IDC_FindresultExpander"));

            string screen = Host.Run("IDC_FindString=total\nclick IDC_FindAll\n", "FindDlg");
            Assert.Contains("action 34264", screen);
            var list = (ListView)Open().Find("IDC_AllFindResult", true);
            Assert.Equal(2, list.RowCount);
            // Row 1 is the second match; column 2 holds its cell name, D6 for row 5, column 3.
            Assert.Equal("D6", list.GetItem(1, 2));
            // The selection jumps to the first match, C3 (row 2, column 1), and the result
            // expander opens.
            Assert.Equal(new[] { 2, 1 }, new[] { book.SelectedRow, book.SelectedCol });
            Assert.True(Expanded("IDC_FindresultExpander"));

            // Choosing list row 1 moves the selection to D6.
            Host.Run("IDC_AllFindResult=1\n", "FindDlg");
            Assert.Equal(new[] { 5, 3 }, new[] { book.SelectedRow, book.SelectedCol });

            Host.Run("IDC_FindString=nothing\nclick IDC_FindAll\n", "FindDlg");
            // A search with no match empties the list but leaves the selection where it was.
            Assert.Equal(0, list.RowCount);
            Assert.Equal(new[] { 5, 3 }, new[] { book.SelectedRow, book.SelectedCol });
        }

        [Fact]
        public void TypedStringsComeFirstNextTime()
        {
            // Cancel closes the dialog, so the next run reopens it with the typed history: the
            // newest string, Beta, first at index 0, and Alpha after it.
            Host.Run("IDC_FindString=Alpha\nclick IDC_Find\nIDC_FindString=Beta\nclick IDC_Find\nCancel\n", "FindDlg");
            string screen = Host.Run("", "FindDlg");
            Assert.Contains("IDC_FindString = 0 Beta", screen);
            Assert.Equal("Alpha", ((Combo)Open().Find("IDC_FindString", true)).GetItemAt(1).Caption);
        }

        [Fact]
        public void ExpanderStateLastsFromCloseToOpen()
        {
            Host.Run("", "FindDlg");
            bool expanded = Expanded("IDC_AdvancedExpander");
            // The dialog is closed after toggling; the reopened one must show the toggled state.
            Host.Run("click IDC_AdvancedExpander\nCancel\n", "FindDlg");
            Assert.Null(Open());
            Host.Run("", "FindDlg");
            Assert.Equal(!expanded, Expanded("IDC_AdvancedExpander"));
        }

        [Fact]
        public void OpenDialogIsReusedAndReplaceCommandSwitchesIt()
        {
            Host.Run("", "FindDlg");
            var dlg = Open();
            string screen = Host.Run("", "FindDlg");
            // Opening again while the dialog is open prints no new dialog header, because the same
            // dialog is reused.
            Assert.DoesNotContain("[FindDlg_HCell]", screen);
            // The replace command switches the open dialog to replace mode in place, so the same
            // object now has the replace caption and runs the replace action.
            screen = Host.Run("click IDC_ReplaceAll\n", "FindReplaceDlg");
            Assert.Same(dlg, Open());
            Assert.DoesNotContain("[FindReplaceDlg_HCell]", screen);
            Assert.Contains("action 34262", screen);
            Assert.Equal("Find and Replace", dlg.Caption);
        }

        [Fact]
        public void WithoutReplaceTheModeButtonIsDisabledAndFindModeReturns()
        {
            Host.Run("", "FindReplaceDlg");
            // With this action disabled, even a dialog opened by the replace command refuses the
            // replace and mode buttons and falls back to the find caption.
            book.DisabledActions.Add(53572);
            string screen = Host.Run("click IDC_ReplaceAll\nclick IDC_ReplaceMode\n", "FindDlg");
            Assert.Contains("? click IDC_ReplaceAll", screen);
            Assert.Contains("? click IDC_ReplaceMode", screen);
            Assert.Equal("Find", Open().Caption);
        }

        [Fact]
        public void SiteAnswersNothingWithoutItsHelper()
        {
            book.SetCell(0, 0, 0, "Aaa");
            // Before SetSite and after OnExit, the site answers with neutral values: -1, null or
            // false.
            var site = new SpellingDlgSite();
            Action none = () =>
            {
                Assert.Equal(-1, site.GetCurState());
                Assert.Null(site.GetErrorWord());
                Assert.Null(site.GetSuggestionWordList());
                Assert.False(site.OnInsertDic());
                Assert.Equal(-1, site.GetSearchOrder());
            };
            none();
            site.SetSite();
            site.OnSkip(false);
            Assert.Equal("Aaa", site.GetErrorWord());
            site.OnExit();
            none();
        }

        [Fact]
        public void SkipAfterDeactivationRestarts()
        {
            book.SetCell(0, 0, 0, "Aaa Bbb");
            var site = new SpellingDlgSite();
            site.SetSite();
            // After SetSite, each OnSkip moves to the next word of A1. The first skip reaches
            // "Aaa" and the second "Bbb".
            site.OnSkip(false);
            site.OnSkip(false);
            Assert.Equal("Bbb", site.GetErrorWord());
            // Deactivation resets the walk, so the next skip starts again at "Aaa". Two more skips
            // run past "Bbb" and the state becomes 0.
            site.OnDeactivated();
            site.OnSkip(false);
            Assert.Equal("Aaa", site.GetErrorWord());
            site.OnSkip(false);
            site.OnSkip(false);
            Assert.Equal(0, site.GetCurState());
        }
    }
}
