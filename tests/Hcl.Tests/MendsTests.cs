/*
 * Opens cell-format and formula dialogs over the host's workbook after Fresh resets the active
 * sheet, the selection and the active cell, then checks what the dialogs show and send. Tests that
 * change cells or formats undo the change in finally, because the next test reads the same
 * Host.Book.
 */
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    public class MendsTests
    {
        /// <summary>The host's workbook with A1 of the first sheet active and nothing else selected.</summary>
        private static HclDocProxy Fresh()
        {
            var book = Host.Book;
            // The selection is cleared as well as the active cell, since a selection left by
            // another test would change which cells the dialogs read.
            book.ActiveSheet = 0;
            book.Selection = null;
            book.SelectedRow = 0;
            book.SelectedCol = 0;
            return book;
        }

        [Fact]
        public void AlignmentTabAnswersFromTheSetWithOneCellOrSeveral()
        {
            var book = Fresh();
            var format = HclDocProxy.DefaultCellFormat();
            // The stored values are twice what the dialog shows: 700 appears as 350, and 300
            // appears as 150.
            format.GetItemSet(23043).SetInt(16386, 700);     // left margin
            format.GetItemSet(23043).SetInt(16390, 300);     // space below
            format.GetItemSet(23041).SetInt(16386, 1);       // top aligned: no merging
            book.CellFormats["0,0,0"] = format;
            try
            {
                foreach (var several in new[] { false, true })
                {
                    // The loop runs the same input once with no selection and once with a
                    // selection over several cells, and expects the same answers from the format
                    // set both times.
                    book.Selection = several ? new[] { 0, 0, 2, 2 } : null;
                    // The merge click is refused and echoed with a leading "?", because the format
                    // is top aligned.
                    string screen = Host.Run("click IDC_MergeCellCheck\nOK\n", "ShowCellFormatDlg");
                    Assert.Contains("IDC_LeftMarginSpin = 350", screen);
                    Assert.Contains("IDC_ParaBottomSpin = 150", screen);
                    Assert.Contains("? click IDC_MergeCellCheck", screen);
                    // The alignment the user left alone is not sent.
                    Assert.Contains("23074 = 0", screen);
                }
            }
            finally
            {
                book.CellFormats.Remove("0,0,0");
                book.Selection = null;
            }
        }

        [Fact]
        public void CalcFormulaDlgStepsThroughTheActiveCellsFormula()
        {
            var book = Fresh();
            // Row 1, column 3 of the first sheet appears as Sheet1!D2 in the dialog's lines.
            book.SetCell(0, 1, 3, "=B2*2");
            book.SelectedRow = 1;
            book.SelectedCol = 3;
            try
            {
                // One click of the calculate button replaces the reference B2 with its value, so
                // the screen holds the formula both before and after that step.
                string screen = Host.Run("click IDC_Calc_Formula\nCancel\n", "CalcFormulaDlg");
                Assert.Contains("0: Sheet1!D2 | = | =B2*2", screen);
                Assert.Contains("0: Sheet1!D2 | = | =3*2", screen);
                Assert.Contains("IDC_Calc_Desc = " + Host.Text("IDS_Calc_LabelCalc"), screen);
            }
            finally
            {
                book.SetCell(0, 1, 3, null);
                Fresh();
            }
        }

        [Fact]
        public void DecimalPlacesStayInTheSpinsRange()
        {
            Fresh();
            // Entry 1 of the value format list brings in the decimal places; -2 is clamped to 0,
            // and the second run's 45 is clamped to the spin's top, shown as that many zero
            // decimals.
            string screen = Host.Run("IDC_ValFormatList=1\nIDC_FractionSpin=-2\nOK\n", "ShowCellFormatDlg");
            Assert.Contains("16449 = 0", screen);
            Assert.DoesNotContain("Exception", screen);
            Assert.Contains("16449 = 0.000000000000000000000000000000", Host.Run("IDC_ValFormatList=1\nIDC_FractionSpin=45\nOK\n", "ShowCellFormatDlg"));
        }
    }
}
