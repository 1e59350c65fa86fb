/*
 * Runs the row height, column width and rename sheet dialogs through Host.Run. Each test checks
 * the value the dialog opens with and the parameters of the action that OK sends. A new sheet name
 * is validated before the dialog closes: a bad or taken name shows a warning and keeps the dialog
 * open for further lines. An unchanged name skips the checks, and Cancel sends no action.
 */
using Xunit;

namespace Hcl.Tests
{
    public class RowColSheetDialogTests
    {
        [Fact]
        public void RowHeightDialogShowsTheHeightAndSendsTheNewOne()
        {
            string screen = Host.Run("IDC_RowHeight=20\nOK\n", "RowHeightDlg");
            // 16.5 is the height the dialog shows on opening, and the typed 20 goes out as 16386.
            Assert.Contains("IDC_RowHeight = 16.5", screen);
            Assert.Contains("action 53920", screen);
            Assert.Contains("16386 = 20", screen);
        }

        [Fact]
        public void ColumnWidthDialogSendsTheWidth()
        {
            string screen = Host.Run("IDC_ColWidth=12.5\nOK\n", "ColWidthDlg");
            // The dialog opens on 8.5. The typed 12.5 is sent as 16386 alongside 16385 = 0.
            Assert.Contains("IDC_ColWidth = 8.5", screen);
            Assert.Contains("action 53924", screen);
            Assert.Contains("16386 = 12.5", screen);
            Assert.Contains("16385 = 0", screen);
        }

        [Fact]
        public void RenameSheetDialogSendsTheNewName()
        {
            string screen = Host.Run("IDC_RenameSheet=Budget\nOK\n", "RenameSheetDlg");
            Assert.Contains("IDC_RenameSheet = Sheet1", screen);
            Assert.Contains("action 53936", screen);
            Assert.Contains("16385 = Budget", screen);
        }

        /// <summary>
        /// The cases are a colon, a backslash, an empty name and a 33-character name. Each draws
        /// the same warning and sends no rename action.
        /// </summary>
        [Theory]
        [InlineData("a:b")]
        [InlineData("a\\b")]
        [InlineData("")]
        [InlineData("abcdefghijklmnopqrstuvwxyz0123456")]
        public void InvalidSheetNameWarnsAndKeepsTheDialogOpen(string name)
        {
            string screen = Host.Run("IDC_RenameSheet=" + name + "\nOK\n", "RenameSheetDlg");
            Assert.Contains("시트 이름은 비워둘 수 없으며", screen);
            Assert.DoesNotContain("action 53936", screen);
        }

        [Fact]
        public void SheetNameInUseWarnsAndAnotherNameThenCloses()
        {
            // The first OK is refused because Sheet2 already exists. The dialog stays open, so
            // Plan is then accepted and sent.
            string screen = Host.Run("IDC_RenameSheet=Sheet2\nOK\nIDC_RenameSheet=Plan\nOK\n", "RenameSheetDlg");
            Assert.Contains("문서에서 사용 중인 이름입니다", screen);
            Assert.Contains("action 53936", screen);
            Assert.Contains("16385 = Plan", screen);
        }

        [Fact]
        public void UnchangedNameClosesWithoutChecks()
        {
            // The active sheet's own name is in use by itself; unchanged it is not checked.
            string screen = Host.Run("OK\n", "RenameSheetDlg");
            Assert.DoesNotContain("문서에서", screen);
            Assert.Contains("16385 = Sheet1", screen);
        }

        [Fact]
        public void CancelRunsNoAction()
        {
            // Cancel discards the typed 30, and no row height action appears.
            Assert.DoesNotContain("action 53920", Host.Run("IDC_RowHeight=30\nCancel\n", "RowHeightDlg"));
        }
    }
}
