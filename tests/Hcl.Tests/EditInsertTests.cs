/*
 * Runs the edit and insert dialogs by passing scripted input lines and command names to Host.Run,
 * then checks the printed action numbers and parameter values. Most tests call Fresh first because
 * the workbook in Host.Book is shared by every test, so a sheet, cursor, selection or copied range
 * left by one test would change the next. A line echoed with a leading "? " is input the dialog
 * refused, so asserting it shows that a control was out of reach. Selections, files and console
 * output that a test changes are put back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using HclAppModule;
using Hnc.Controls;
using Xunit;

namespace Hcl.Tests
{
    public class EditInsertTests
    {
        /// <summary>The host's workbook with A1 of the first sheet selected and nothing copied.</summary>
        private static HclDocProxy Fresh()
        {
            var book = Host.Book;
            book.ActiveSheet = 0;
            book.SelectedRow = 0;
            book.SelectedCol = 0;
            book.Selection = null;
            // With CopiedRange null, nothing counts as copied, so the paste-link test sees its
            // button refused until it runs Copy itself.
            book.CopiedRange = null;
            return book;
        }

        [Fact]
        public void FillSeriesSendsStepAndStop()
        {
            Fresh();
            // Both fields are typed before OK, and each value shows up under its own parameter key
            // in the printed action.
            string screen = Host.Run("IDC_StepValue=2\nIDC_ExitValue=100\nOK\n", "CellFillSeriesDlg");
            Assert.Contains("action 53541", screen);
            Assert.Contains("16388 = 2", screen);
            Assert.Contains("16389 = 100", screen);
        }

        [Fact]
        public void FillSeriesStopMustBeANumberOrEmpty()
        {
            Fresh();
            string screen = Host.Run("IDC_ExitValue=abc\nOK\n", "CellFillSeriesDlg");
            Assert.Contains("[Info] The value is not a number.", screen);
            Assert.DoesNotContain("action 53541", screen);
            // An empty stop value passes. Only text that is not a number gets the Info message and
            // stops the action.
            screen = Host.Run("IDC_ExitValue=\nOK\n", "CellFillSeriesDlg");
            Assert.DoesNotContain("[Info]", screen);
            Assert.Contains("action 53541", screen);
        }

        [Fact]
        public void FillSeriesTypeRules()
        {
            Fresh();
            // Date units follow the date type; auto fill takes neither step nor stop.
            string screen = Host.Run("IDC_Month=true\nIDC_Linear=2\nIDC_Month=true\nIDC_Linear=3\nIDC_StepValue=5\nIDC_ExitValue=9\nOK\n", "CellFillSeriesDlg");
            // The refused IDC_Month is the first one, typed before IDC_Linear=2. The step and stop
            // lines come after IDC_Linear=3 and are refused too, and the type sent is that last 3.
            Assert.Contains("? IDC_Month=true", screen);
            Assert.Contains("? IDC_StepValue=5", screen);
            Assert.Contains("? IDC_ExitValue=9", screen);
            Assert.Contains("16386 = 3", screen);
            Assert.Contains("16387 = 2", screen);
            // Trend goes back to linear and leaves date and auto fill out of reach.
            screen = Host.Run("IDC_Linear=2\nIDC_Trend=true\nIDC_AutoFill=true\nOK\n", "CellFillSeriesDlg");
            Assert.Contains("? IDC_AutoFill=true", screen);
            Assert.Contains("16386 = 0", screen);
            Assert.Contains("16390 = 1", screen);
        }

        [Fact]
        public void FillSheetGroupSendsTheKind()
        {
            Fresh();
            string screen = Host.Run("IDC_Radio_Format=true\nOK\n", "CellFillSheetGroupDlg");
            Assert.Contains("action 53543", screen);
            Assert.Contains("16385 = 2", screen);
        }

        [Fact]
        public void PasteSpecialSendsThePasteType()
        {
            Fresh();
            // The list index is not sent as it is: index 3 goes out as 3840.
            string screen = Host.Run("IDC_All=3\nOK\n", "PasteSpecialInternalDlg");
            Assert.Contains("action 53527", screen);
            Assert.Contains("16385 = 3840", screen);
        }

        [Fact]
        public void PasteSpecialOperatorCodes()
        {
            Fresh();
            // The IDC_None index runs from 0 to 4 and the expected value is codes[i], so indexes 2
            // and 3 come out swapped as 3 and 2 while the rest keep their number.
            int[] codes = { 0, 1, 3, 2, 4 };
            for (int i = 0; i < codes.Length; i++)
            {
                string screen = Host.Run("IDC_All=2\nIDC_None=" + i + "\nOK\n", "PasteSpecialInternalDlg");
                // The newline after 1 stops the match from passing on a longer value that merely
                // starts with 1, such as 16.
                Assert.Contains("16385 = 1" + Environment.NewLine, screen);
                Assert.Contains("16386 = " + codes[i], screen);
            }
            // Comments take no arithmetic: the operator chosen before goes as none.
            string comments = Host.Run("IDC_None=1\nIDC_All=4\nIDC_None=2\nOK\n", "PasteSpecialInternalDlg");
            // Only the IDC_None typed after IDC_All=4 is refused. The earlier IDC_None=1 was
            // taken, yet 0 is what goes out.
            Assert.Contains("? IDC_None=2", comments);
            Assert.Contains("16385 = 16" + Environment.NewLine, comments);
            Assert.Contains("16386 = 0", comments);
        }

        [Fact]
        public void PasteLinkNeedsCopiedCellsAndClosesWithTheReference()
        {
            Fresh();
            // Fresh cleared CopiedRange, so the click is refused and nothing runs. The second run
            // puts Copy first, and then the click alone closes the dialog, with no OK line.
            string screen = Host.Run("click IDC_PasteConnection\n", "PasteSpecialInternalDlg");
            Assert.Contains("? click IDC_PasteConnection", screen);
            Assert.DoesNotContain("action 53527", screen);
            screen = Host.Run("click IDC_PasteConnection\n", "Copy", "PasteSpecialInternalDlg");
            Assert.Contains("action 53527", screen);
            Assert.Contains("16385 = 4095", screen);
            Assert.Contains("16389 = 1", screen);
        }

        [Fact]
        public void ClipboardAndFillCommandsRunTheirActions()
        {
            Fresh();
            string screen = Host.Run("", "Copy", "Paste", "STPasteAll", "CellFillDown");
            Assert.Contains("action 53508", screen);
            Assert.Contains("action 53509", screen);
            // The three parameters must follow the action line directly, in this order and with a
            // two-space indent, for the single Contains to match.
            Assert.Contains("action 55568" + Environment.NewLine + "  16385 = 4095" + Environment.NewLine + "  16389 = 0" + Environment.NewLine + "  16391 = 1", screen);
            Assert.Contains("action 53537", screen);
        }

        [Fact]
        public void CopyAsPictureFormatOnlyForTheScreenImage()
        {
            Fresh();
            // The first IDC_Radio_ImageFormat is taken. Once IDC_Radio_ScreenType=1 is chosen, the
            // format radio is refused, as the asserted "? " line shows.
            string screen = Host.Run("IDC_Radio_ImageFormat=1\nIDC_Radio_ScreenType=1\nIDC_Radio_ImageFormat=0\nOK\n", "CopyAsPictureDlg");
            Assert.Contains("? IDC_Radio_ImageFormat=0", screen);
            Assert.Contains("action 53516", screen);
            Assert.Contains("16385 = 1", screen);
            Assert.Contains("16386 = 1", screen);
        }

        [Fact]
        public void UnitConvertSendsTheConversionFormula()
        {
            Fresh();
            string screen = Host.Run("IDC_ConvertValue=5\nIDC_ConvertUnitTo=3\nIDC_InputLocation=1\nIDC_CopyPosition=D1\nOK\n", "UnitConvertDlg");
            Assert.Contains("action 53778", screen);
            // The typed 5 appears both inside the formula and alone under 16392, while D1 from
            // IDC_CopyPosition goes under 16391.
            Assert.Contains("16390 = CONVERTK(5,1,1,4)", screen);
            Assert.Contains("16391 = D1", screen);
            Assert.Contains("16392 = 5", screen);
        }

        [Fact]
        public void UnitConvertChecksInputAndAsksBeforeWritingOverIt()
        {
            Fresh();
            string screen = Host.Run("IDC_ConvertValue=\nOK\n", "UnitConvertDlg");
            Assert.Contains("[Info] Select the value or cells to convert.", screen);
            screen = Host.Run("IDC_ConvertValue=A1\nOK\n", "UnitConvertDlg");
            Assert.Contains("[Info] The range cannot be converted.", screen);
            // Without IDC_CopyPosition the results replace the source, so OK asks first. No ends
            // the dialog with no action.
            screen = Host.Run("IDC_ConvertValue=5\nOK\nNo\n", "UnitConvertDlg");
            Assert.Contains("The converted values will replace the original values. Continue? (Yes/No)", screen);
            Assert.DoesNotContain("action 53778", screen);
            screen = Host.Run("IDC_ConvertValue=5\nOK\nYes\n", "UnitConvertDlg");
            Assert.Contains("action 53778", screen);
            // After Yes, the key that held D1 in the test above holds the source 5.
            Assert.Contains("16391 = 5", screen);
        }

        [Fact]
        public void UnitConvertScientificUnitsAndResultForm()
        {
            Fresh();
            // A formula written over its own cells would refer to itself: the result form goes back to values.
            string screen = Host.Run("IDC_Scientific=true\nIDC_List=7\nIDC_ConvertValue=2\nIDC_InputLocation=1\nIDC_ResultForm=0\nIDC_InputLocation=0\nOK\nYes\n", "UnitConvertDlg");
            // The Info appears when IDC_InputLocation returns to 0 after the formula form was
            // chosen. The final Yes answers the overwrite question that OK raises.
            Assert.Contains("[Info] A formula written over its own cells", screen);
            Assert.Contains("16389 = 1", screen);
            Assert.Contains("16390 = CONVERTK(2,13,1,2)", screen);
        }

        [Fact]
        public void AutoTextRegistersEachSelectedCellThenInserts()
        {
            var book = Fresh();
            book.Selection = new[] { 1, 0, 3, 0 };
            string screen;
            try
            {
                // apple is ignored, fig cancelled: the cells after a cancel get no dialog.
                screen = Host.Run("IDC_Name=jan\nOK\nclick IDC_Ignore\nCancel\n", "RegisterAutoTextDlg");
                // The second selection is registered with plain OKs, one per dialog.
                book.Selection = new[] { 2, 2, 3, 2 };
                screen += Host.Run("OK\nOK\n", "RegisterAutoTextDlg");
            }
            finally
            {
                // The selection is reset in finally because Host.Book is shared by every test.
                book.Selection = null;
            }
            // Splitting on the header counts the dialogs: three in the first run (named, ignored,
            // cancelled) plus two in the second make five. A dialog for a cell after the cancel
            // would raise the count.
            Assert.Equal(5, screen.Split(new[] { "[RegisterAutoTextDlg]" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("IDC_Text = apple", screen);
            Assert.Contains("IDC_Text = 7", screen);
            var autoText = HncOfficeModule.AutoTextProxy.GetInstance();
            Assert.Equal("pear", autoText.GetText(autoText.Names.IndexOf("jan")));
            Assert.Equal(-1, autoText.Names.IndexOf("a"));
            // The index of jan is looked up rather than fixed, so the test holds whatever order
            // Names keeps.
            screen = Host.Run("IDC_AutoTextList=" + autoText.Names.IndexOf("jan") + "\nOK\n", "AutoTextDlg");
            Assert.Contains("action 53857", screen);
            Assert.Contains("16385 = pear", screen);
        }

        [Fact]
        public void SymbolIsInserted()
        {
            // Index 2 of the symbol list is the star the assertion expects under 16385.
            string screen = Host.Run("IDC_SymbolList=2\nOK\n", "InsertSymbolDlg");
            Assert.Contains("action 53793", screen);
            Assert.Contains("16385 = ★", screen);
        }

        [Fact]
        public void PasteInAnotherFormatSendsTheChosenFormat()
        {
            // Format 5 goes out as 1 under 28682, with 2 under 28673. Format 1 with Link checked
            // gives 0xC002 and 4.
            string screen = Host.Run("Format=5\nOK\n", "PasteSpecialDlg");
            Assert.Contains("[PasteSpecialOLEDlg] Paste in Another Format", screen);
            Assert.Contains("action 53528", screen);
            Assert.Contains("28682 = 1", screen);
            Assert.Contains("28673 = 2", screen);
            screen = Host.Run("Format=1\nLink=true\nOK\n", "PasteSpecialDlg");
            // Concatenating 0xC002 writes its decimal form, which is how the screen prints the
            // number.
            Assert.Contains("28682 = " + 0xC002, screen);
            Assert.Contains("28673 = 4", screen);
            screen = Host.Run("Cancel\n", "PasteSpecialDlg");
            Assert.DoesNotContain("action 53528", screen);
        }

        [Fact]
        public void ClipArtGoesToTheSetOfItsCommand()
        {
            Fresh();
            // SharedData is built under the test's base directory and deleted whole in finally, so
            // the ini and the pictures exist only while this test runs.
            string shared = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SharedData");
            string folder = Path.Combine(shared, "Clipart", "CommonClipart");
            Directory.CreateDirectory(Path.Combine(folder, "Animals"));
            // Gone points at a folder that doesn't exist, and the asserted category list holds
            // Animals alone.
            File.WriteAllText(Path.Combine(folder, "category.ini"), "[System]\nAnimals=${SharedData}\\Clipart\\CommonClipart\\Animals\nGone=${SharedData}\\Clipart\\Gone\n");
            File.WriteAllText(Path.Combine(folder, "Animals", "cat.png"), "");
            File.WriteAllText(Path.Combine(folder, "Animals", "dog.png"), "");
            // notes.txt stays out of the image list, which shows only cat and dog.
            File.WriteAllText(Path.Combine(folder, "Animals", "notes.txt"), "");
            string dog = Path.Combine(folder, "Animals", "dog.png");
            try
            {
                // Image index 1 is dog. The fill command sends it as a bracketed list under 28672,
                // and the insert command sends it as a plain path under 16385.
                string screen = Host.Run("IDC_StandardImageList=1\nOK\n", "FillInsertClipartDlg");
                Assert.Contains("IDC_StandardCategoryList = 0 [Animals]", screen);
                Assert.Contains("IDC_StandardImageList = 0 [cat, dog]", screen);
                Assert.Contains("action 45447" + Environment.NewLine + "  28672: [" + dog + "]", screen);
                screen = Host.Run("IDC_StandardImageList=1\nOK\n", "InsertClipartDlg");
                Assert.Contains("action 45562" + Environment.NewLine + "  16385 = " + dog, screen);
            }
            finally
            {
                Directory.Delete(shared, true);
            }
        }

        [Fact]
        public void TextBoxesAndFillPictures()
        {
            Fresh();
            // One input serves three commands in turn. The first FillPictureDlg takes the file
            // name and OK, and the second takes Cancel and sends no 45447, which the count of one
            // checks.
            string screen = Host.Run("FileName=/pictures/sky.png\nOK\nCancel\n", "InsertVertTextBox", "FillPictureDlg", "FillPictureDlg");
            Assert.Contains("action 45435", screen);
            Assert.Contains("action 45447" + Environment.NewLine + "  16385: [/pictures/sky.png]" + Environment.NewLine + "  16386 = 1", screen);
            Assert.Equal(1, screen.Split(new[] { "action 45447" }, StringSplitOptions.None).Length - 1);
            // A text command hands the new text box its text.
            var output = new StringWriter();
            // ActorManager.Run is called directly, outside Host.Run, so Console.Out is swapped
            // here to catch the action it prints and put back in finally.
            var oldOut = Console.Out;
            Console.SetOut(output);
            try
            {
                HclDlgApp.ActorManager.Run(new RunEventArgs(HclDlgApp.ControlEngine, HclDlgApp.CommandManager.GetCommand("InsertHorizTextBox"),
                    new Dictionary<string, string> { { "Text", "Note" } }, CommandType.HorizText));
            }
            finally
            {
                Console.SetOut(oldOut);
            }
            Assert.Contains("action 45434" + Environment.NewLine + "  16385 = Note", output.ToString());
        }
    }
}
