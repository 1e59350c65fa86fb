/*
 * Checks that what one command in a Host.Run sequence writes into the workbook is read back by the
 * next command in the same run. The areas covered are chart series layout, cell number format,
 * form control limits and print settings. Each test feeds scripted dialog input, then searches the
 * returned screen text. Often only the part after a given action line or dialog header is
 * searched, so the values checked are the ones the later command shows.
 */
using System;
using System.Linq;
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>What the workbook keeps from one command for the next in the same run: charts, cells, form
    /// controls, print.</summary>
    public class WorkbookContentsStateTests
    {
        /// <summary>
        /// Counts whole screen lines equal to the given text, splitting on Environment.NewLine with
        /// empty entries kept. A line that merely contains the text does not count.
        /// </summary>
        private static int Count(string screen, string line)
        {
            return screen.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Count(l => l == line);
        }

        [Fact]
        public void ChartSwitchPutsTheSeriesInRowsAndACancelledDataDialogLeavesThem()
        {
            Host.Book.Charts[0] = new Chart(0, "Sheet1!$A$1:$C$4");
            // The script deletes a series and cancels the first data dialog, then accepts the
            // second. Both dialogs must list the same three series, which shows the cancelled
            // deletion was dropped.
            string screen = Host.Run("click IDC_Del\nCancel\nOK\n", "ChangeChartRowCol", "ChartDataDlg", "ChartDataDlg");
            Assert.Contains("action 45812", screen);
            Assert.Equal(2, Count(screen, "  IDC_Series_List = 0 [pear, apple, fig]"));
            // Only text after the last 45780 action is searched, so the 16402 line must come from
            // the second, accepted dialog.
            Assert.Contains("  16402 = 1", screen.Substring(screen.LastIndexOf("action 45780", StringComparison.Ordinal)));
        }

        [Fact]
        public void CellFormatStaysOnTheSelection()
        {
            // The first dialog must show General and the second the 0.000 format the first one
            // set, each exactly once.
            string screen = Host.Run("IDC_ValFormatList=11\nIDC_UserDefineEdit=0.000\nOK\nOK\n", "ShowCellFormatDlg", "ShowCellFormatDlg");
            Assert.Equal(1, Count(screen, "  IDC_UserDefineEdit = General"));
            Assert.Equal(1, Count(screen, "  IDC_UserDefineEdit = 0.000"));
        }

        [Fact]
        public void FormControlKeepsItsNewLimitsAndLinkedCell()
        {
            Host.Book.SelectedWidget = new FormWidget { Type = 0x80, LinkedCell = "$A$1" };
            string screen = Host.Run("IDC_Combospin_Min=5\nIDC_Combospin_Max=50\nIDC_Combospin_Delta=2\nIDC_Combospin_Page=20\nIDC_Edit_Sel_Range=$B$2\nOK\nOK\n",
                "FormWidgetPropertyDlg", "FormWidgetPropertyDlg");
            // Searching from the last WidgetScrollPropertyDlg header ties the values to the second
            // dialog. Each line is matched with its leading spaces and line end, so a value of 50
            // cannot satisfy the check for 5.
            string next = screen.Substring(screen.LastIndexOf("[WidgetScrollPropertyDlg]", StringComparison.Ordinal));
            foreach (var line in new[] { "IDC_Combospin_Min = 5", "IDC_Combospin_Max = 50", "IDC_Combospin_Delta = 2", "IDC_Combospin_Page = 20", "IDC_Edit_Sel_Range = $B$2" })
                Assert.Contains("  " + line + Environment.NewLine, next);
        }

        [Fact]
        public void PrintAreaTitlesAndMarginsAreKeptForPageSetupAndPrint()
        {
            var book = Host.Book;
            string screen = Host.Run("IDC_RepeatRow=$1:$1\nIDC_MarginTop=123\nOK\nOK\nOK\n",
                "SetPrintArea", "PageSetupDlg", "PageSetupDlg", "ClearPrintArea", "PageSetupDlg");
            // After the set-print-area action, page setup must show A1 as the area, plus the title
            // row and top margin typed in. After the clear action, the area must be empty.
            string next = screen.Substring(screen.IndexOf("action 53264", StringComparison.Ordinal));
            Assert.Contains("  IDC_PrintArea = $A$1" + Environment.NewLine, next);
            Assert.Contains("  IDC_RepeatRow = $1:$1", next);
            Assert.Contains("  IDC_MarginTop = 123", next);
            Assert.Contains("  IDC_PrintArea = " + Environment.NewLine, screen.Substring(screen.IndexOf("action 53274", StringComparison.Ordinal)));

            // A print area of empty cells leaves nothing to print: OK does not print.
            book.SetSelection(4, 4, 4, 4);
            screen = Host.Run("OK\nCancel\n", "SetPrintArea", "PrintDlg");
            Assert.DoesNotContain("action 53280", screen);
        }
    }
}
