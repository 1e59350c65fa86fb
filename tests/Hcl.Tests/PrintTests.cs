/*
 * Drives the print and page-setup dialogs by feeding scripted input lines to Host.Run and checking
 * the returned screen text for control values, warnings and numbered actions. Shared state is put
 * back after tests that change it. RunOn resets the workbook's active sheet, hidden sheets and
 * header/footer table after a run, and ForgetWatermark clears the watermark the print dialog
 * remembers between runs. Header reads one sheet's stored header parts so tests can check what the
 * header dialog wrote into Host.Book.
 */
using System;
using System.Linq;
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>Print, page setup, header/footer and print titles, through their commands.</summary>
    public class PrintTests
    {

        /// <summary>Runs a command over the book changed by setUp; the book is put back afterwards.</summary>
        private static string RunOn(Action<HclDocProxy> setUp, string input, string command)
        {
            // The book is fetched once so the finally block resets the same instance; setUp runs
            // before the try, so the reset only happens once setUp has returned.
            var book = Host.Book;
            setUp(book);
            try
            {
                return Host.Run(input, command);
            }
            finally
            {
                // Only these three pieces of state are restored: a setUp that changes anything
                // else leaves that change in place for later tests.
                book.ActiveSheet = 0;
                book.HiddenSheets.Clear();
                book.HeadFoot.Clear();
            }
        }

        /// <summary>Forgets the watermark the print dialog kept for the next time.</summary>
        private static void ForgetWatermark()
        {
            // The cast is needed to reach the watermark setters; it throws InvalidCastException if
            // RecentManager is of another type.
            var recent = (Hnc.Office.Util.OfficeRecentManager)HclDlgApp.ControlEngine.RecentManager;
            string app = HclDlgApp.PathManager.AppName;
            // The watermark type goes back to 0 and both info dictionaries are emptied, keyed by
            // the PathManager app name, so a later PrintDlg run does not pick up a watermark kept
            // by an earlier test.
            recent.SetWatermarkType(app, 0);
            recent.SetPictureWatermarkInfo(app, new System.Collections.Generic.Dictionary<Hnc.Office.Util.OfficeRecentManager.WatermarkInfoType, string>());
            recent.SetTextWatermarkInfo(app, new System.Collections.Generic.Dictionary<Hnc.Office.Util.OfficeRecentManager.WatermarkInfoType, string>());
        }

        private static string[] Header(int sheet)
        {
            string[] parts;
            // The true half of the key selects the header entry, as CancelPutsTheHeadersBack shows
            // by writing under (0, true); a sheet with no entry reads as three empty parts.
            return Host.Book.HeadFoot.TryGetValue(Tuple.Create(sheet, true), out parts) ? parts : new[] { "", "", "" };
        }

        [Fact]
        public void PrintSendsThePagesInOrder()
        {
            // Input lines apply in order: range mode 1 first, then From=5 and To=2, then OK.
            string screen = Host.Run("IDC_PrintRange=1\nIDC_RangeFrom=5\nIDC_RangeTo=2\nOK\n", "PrintDlg");
            Assert.Contains("IDC_Status = Ready", screen);
            Assert.Contains("action 53280", screen);
            // The screen is expected to list 2 before 5, so the typed range 5..2 is sent in
            // ascending order.
            Assert.Contains("  16388 = 1", screen);
            Assert.Contains("  16390 = 2", screen);
            Assert.Contains("  16391 = 5", screen);
            Assert.Contains("16399 = Office Printer", screen);
        }

        [Fact]
        public void PageRangeIsTypedOnlyForPages()
        {
            // Without IDC_PrintRange=1 the From field refuses input: the screen marks the line
            // with "? " and the value sent stays 1.
            string screen = Host.Run("IDC_RangeFrom=5\nOK\n", "PrintDlg");
            Assert.Contains("? IDC_RangeFrom=5", screen);
            Assert.Contains("  16390 = 1", screen);
        }

        [Fact]
        public void CopiesStayBetweenOneAndThePrintersMost()
        {
            // 5000 copies come out as 999.
            Assert.Contains("  16392 = 999", Host.Run("IDC_MultiCopy=5000\nOK\n", "PrintDlg"));
            // Choosing the printer again puts the copies back in its range.
            Assert.Contains("  16392 = 1", Host.Run("IDC_MultiCopy=0\nIDC_PrinterList=1\nOK\n", "PrintDlg"));
        }

        [Fact]
        public void CollateOnlyForSeveralCopies()
        {
            // With the default single copy the collate line is refused; after MultiCopy=3 it is
            // accepted and sent as 1.
            Assert.Contains("? IDC_Collate=true", Host.Run("IDC_Collate=true\nOK\n", "PrintDlg"));
            Assert.Contains("  16393 = 1", Host.Run("IDC_MultiCopy=3\nIDC_Collate=true\nOK\n", "PrintDlg"));
        }

        [Fact]
        public void HiddenSheetsOnlyForTheCurrentSheetWhenItHasSome()
        {
            Assert.Contains("? IDC_IncludeHiddenSheet=true", Host.Run("IDC_IncludeHiddenSheet=true\nOK\n", "PrintDlg"));
            // With sheet 2 hidden, the checkbox takes true before the target changes; after
            // PrintTarget=1 the later false is refused and the value sent stays 1.
            string screen = RunOn(b => b.HiddenSheets.Add(2), "IDC_IncludeHiddenSheet=true\nIDC_PrintTarget=1\nIDC_IncludeHiddenSheet=false\nOK\n", "PrintDlg");
            Assert.Contains("? IDC_IncludeHiddenSheet=false", screen);
            Assert.Contains("  16436 = 1", screen);
        }

        [Fact]
        public void FirstListEntryDisablesPrinting()
        {
            // List entry 0 makes OK refused, and no print action is sent.
            string screen = Host.Run("IDC_PrinterList=0\nOK\n", "PrintDlg");
            Assert.Contains("? OK", screen);
            Assert.DoesNotContain("action 53280", screen);
        }

        [Fact]
        public void SaveAsPdfPrintsOnThePdfPrinterWithoutCopies()
        {
            // Choosing entry 2 refuses a later copies value and sends the PDF printer name.
            string screen = Host.Run("IDC_PrinterList=2\nIDC_MultiCopy=2\nOK\n", "PrintDlg");
            Assert.Contains("? IDC_MultiCopy=2", screen);
            Assert.Contains("16399 = PDF Printer", screen);
        }

        [Fact]
        public void NothingToPrintKeepsTheDialogOpen()
        {
            // With sheet 1 active, the first OK sends nothing and the dialog stays open; only the
            // OK after PrintTarget=1 sends, so exactly one "action 53280" line must appear.
            string screen = RunOn(b => b.ActiveSheet = 1, "OK\nIDC_PrintTarget=1\nOK\n", "PrintDlg");
            Assert.Single(screen.Split('\n').Where(l => l == "action 53280"));
            Assert.Contains("  16389 = 1", screen);
        }

        [Theory]
        [InlineData("IDC_WaterMarkType=1\n", "IDS_PrintErrorInvalidImage")]
        [InlineData("IDC_WaterMarkType=2\nIDC_InputText=\n", "IDS_PrintErrorInvalidPrintwatermarkChar")]
        public void WatermarkWithoutPictureOrTextWarns(string input, string message)
        {
            // The expected warning joins the shared watermark title with the case-specific
            // message, both looked up through Host.Text.
            string screen = Host.Run(input + "OK\n", "PrintDlg");
            Assert.Contains("[Warning] " + Host.Text("IDS_PrintErrorPrinterwatermarkImage") + ": " + Host.Text(message), screen);
            Assert.DoesNotContain("action 53280", screen);
        }

        [Fact]
        public void WatermarkTransparencyGoesOutOf255AndIsKeptForNextTime()
        {
            try
            {
                // A transparency of 50 is expected to come out as 127, which matches 50 percent of
                // 255 rounded down.
                string screen = Host.Run("IDC_WaterMarkType=2\nIDC_InputText=DRAFT\nIDC_ImageTransparency=50\nOK\n", "PrintDlg");
                Assert.Contains("    16384 = 2", screen);
                Assert.Contains("    16389 = 127", screen);
                Assert.Contains("    16425 = DRAFT", screen);
                // A second run with no input shows what the dialog kept from the first run.
                string next = Host.Run("", "PrintDlg");
                Assert.Contains("IDC_WaterMarkType = 2", next);
                Assert.Contains("IDC_InputText = DRAFT", next);
            }
            finally
            {
                // Runs even when an assertion fails, so the remembered watermark never leaks into
                // other PrintDlg tests.
                ForgetWatermark();
            }
        }

        [Fact]
        public void PictureWatermarkTakesTheBrowsedPictureAndEffect()
        {
            try
            {
                // The Browse click opens a file dialog that consumes the FileName line and the
                // first OK; the gray-scale click and the second OK then belong to the print
                // dialog.
                string screen = Host.Run("IDC_WaterMarkType=1\nclick IDC_Browse\nFileName=/tmp/mark.png\nOK\nclick IDC_GrayScale\nOK\n", "PrintDlg");
                Assert.Contains("    16384 = 1", screen);
                Assert.Contains("    16405 = /tmp/mark.png", screen);
                Assert.Contains("    16406 = 1", screen);
                // A fresh run lists the browsed path as picture list entry 0.
                Assert.Contains("IDC_PictureFilePath = 0 /tmp/mark.png", Host.Run("", "PrintDlg"));
            }
            finally
            {
                ForgetWatermark();
            }
        }

        [Theory]
        [InlineData("PageSetupDlg", 53264, 0)]
        [InlineData("OtherPaperSizeDlg", 53292, 0)]
        [InlineData("SetupPaperDlg", 54849, 1)]
        [InlineData("HeaderFooterDlg", 53697, 2)]
        [InlineData("PrintTitleDlg", 53294, 3)]
        public void PageSetupCommandsOpenOnTheirTab(string command, int action, int tab)
        {
            // PageSetupDlg opens on the tab used last.
            Host.Run("IDC_Tab=0\nOK\n", "OtherPaperSizeDlg");
            // Only OK is typed, so the tab shown is the one the command opens on by itself.
            string screen = Host.Run("OK\n", command);
            Assert.Contains("IDC_Tab = " + tab, screen);
            Assert.Contains("action " + action, screen);
        }

        [Fact]
        public void PageSetupSendsPaperAndMarginsWhereTheyBelong()
        {
            string screen = Host.Run("IDC_MarginTop=123\nIDC_MarginLeft=111\nIDC_MarginFooter=77\nOK\n", "SetupPaperDlg");
            Assert.Contains("IDC_PaperName = 2 A4", screen);
            Assert.Contains("IDC_MarginHeader = 80", screen);
            // The checks look only at text from the first 1036 block onward. If that block is
            // missing, IndexOf gives -1 and Substring throws.
            string margins = screen.Substring(screen.IndexOf("1036: set 1036"));
            Assert.Contains("    16384 = 111", margins);
            Assert.Contains("    16385 = 123", margins);
            Assert.Contains("    16389 = 77", margins);
            // The paper block is cut out the same way, so A4's values are checked there rather
            // than in the margins block.
            string paper = screen.Substring(screen.IndexOf("1035: set 1035"));
            Assert.Contains("    16385 = 2100", paper);
            Assert.Contains("    16392 = 9", paper);

            // The margins text is cut off at the 1037 block, so the 16393 value must appear inside
            // the 1036 block itself.
            screen = Host.Run("IDC_Tab=3\nOK\n", "PageSetupDlg");
            margins = screen.Substring(screen.IndexOf("1036: set 1036"));
            Assert.Contains("    16393 = 1", margins.Substring(0, margins.IndexOf("1037: set 1037")));
        }

        [Fact]
        public void ChosenPaperGoesWithItsSize()
        {
            string screen = Host.Run("IDC_PaperName=3\nOK\n", "OtherPaperSizeDlg");
            string paper = screen.Substring(screen.IndexOf("1035: set 1035"));
            Assert.Contains("    16385 = 1480", paper);
            Assert.Contains("    16386 = 2100", paper);
            Assert.Contains("    16392 = 11", paper);
        }

        [Fact]
        public void MarginsStayInsideThePaper()
        {
            // A top margin of 5000 is capped at 2779 for the default paper.
            string screen = Host.Run("IDC_MarginTop=5000\nOK\n", "SetupPaperDlg");
            Assert.Contains("    16385 = 2779", screen.Substring(screen.IndexOf("1036: set 1036")));
        }

        [Fact]
        public void PrintTitleSendsTheRows()
        {
            // A whole-row reference in the repeat-row field is accepted and sent.
            string screen = Host.Run("IDC_RepeatRow=$1:$1\nOK\n", "PrintTitleDlg");
            Assert.Contains("action 53294", screen);
            Assert.Contains("= $1:$1", screen);
        }

        [Theory]
        [InlineData("IDC_RepeatRow=A1:B2\n")]
        [InlineData("IDC_RepeatRow=$A:$A\n")]
        [InlineData("IDC_RepeatCol=$1:$2\n")]
        public void TitlesMustBeWholeRowsOrWholeColumns(string input)
        {
            // Each case puts the wrong shape in a field: a plain range, whole columns for rows, or
            // whole rows for columns. Each must warn and send nothing.
            string screen = Host.Run(input + "OK\n", "PrintTitleDlg");
            Assert.Contains("[Warning] " + Host.Text("IDS_InvalidPrintTitles"), screen);
            Assert.DoesNotContain("action 53294", screen);
        }

        [Fact]
        public void InvalidPrintAreaWarnsAndAValidOneGoes()
        {
            // The first OK warns on "zz" and keeps the dialog open; the second OK sends A1:C4
            // along with the $A:$B columns typed before the warning.
            string screen = Host.Run("IDC_RepeatCol=$A:$B\nIDC_PrintArea=zz\nOK\nIDC_PrintArea=A1:C4\nOK\n", "PrintTitleDlg");
            Assert.Contains("[Warning] " + Host.Text("IDS_InvalidRef"), screen);
            Assert.Contains("= A1:C4", screen);
            Assert.Contains("= $A:$B", screen);
        }

        [Fact]
        public void HeaderCodeSplitsIntoEverySheetsParts()
        {
            var book = Host.Book;
            try
            {
                // Header form 5 is split into left, centre and right parts and written for each of
                // the three sheets checked below.
                Host.Run("IDC_Combo_HeaderForm=5\nOK\n", "HeaderFooterDlg");
                for (int sheet = 0; sheet < 3; sheet++)
                    Assert.Equal(new[] { "&[Tab]", "", "Page &[Page]" }, Header(sheet));
            }
            finally
            {
                book.HeadFoot.Clear();
            }
        }

        [Fact]
        public void CancelPutsTheHeadersBack()
        {
            var book = Host.Book;
            // Sheet 0 starts with a centre-only header, which the dialog shows as code &CBudget
            // under the custom entry.
            book.HeadFoot[Tuple.Create(0, true)] = new[] { "", "Budget", "" };
            try
            {
                // The combo change is made and then cancelled, so the stored headers of sheets 0
                // and 1 must be left as they were.
                string screen = Host.Run("IDC_Combo_HeaderForm=1\nCancel\n", "HeaderFooterDlg");
                Assert.Contains("IDC_Combo_HeaderForm = 7 " + Host.Text("IDS_CustomHeader"), screen);
                Assert.Contains("IDC_Edit_HeaderCode = &CBudget", screen);
                Assert.Equal(new[] { "", "Budget", "" }, Header(0));
                Assert.Equal(new[] { "", "", "" }, Header(1));
            }
            finally
            {
                book.HeadFoot.Clear();
            }
        }

        [Fact]
        public void HeaderEditorAddsFieldsToTheHeader()
        {
            var book = Host.Book;
            try
            {
                // The editor click opens a sub-dialog where the page-number click and the first OK
                // put &[Page] in the left part; the second OK closes the header dialog, and the
                // assertion below reads sheet 2.
                string screen = Host.Run("click IDC_HeaderEdit\nclick IDC_PageNumber\nOK\nOK\n", "HeaderFooterDlg");
                Assert.Contains("[HeaderFooterSubDlg] " + Host.Text("IDS_Header"), screen);
                Assert.Contains("action 53265", screen);
                Assert.Contains("16385 = &L&[Page]", screen);
                Assert.Contains("action 53697", screen);
                Assert.Equal(new[] { "&[Page]", "", "" }, Header(2));
            }
            finally
            {
                book.HeadFoot.Clear();
            }
        }
    }
}
