/*
 * Drives the find dialogs through Host.Run with scripted input lines, then checks the result lists
 * and cell formats they leave behind. Most tests first bold a cell in one run of the go-to and
 * cell-format dialogs, then open a find or replace session in a later run. Host replaces the
 * workbook after every test, so each test builds its own formatted cell. Results cuts the captured
 * screen into one result-list line per marker, so a test can compare a whole sequence of find-all
 * outcomes in one assertion.
 */
using System;
using Xunit;

namespace Hcl.Tests
{
    public class FindFormatTests
    {
        /// <summary>The result list after each find all of the screen, in order.</summary>
        private static string[] Results(string screen)
        {
            // Splitting on the marker leaves the text before the first occurrence in finds[0]. A
            // screen with three markers gives four pieces and three lists, and a screen with none
            // gives an empty array.
            var finds = screen.Split(new[] { "action 34264" }, StringSplitOptions.None);
            var lists = new string[finds.Length - 1];
            for (int i = 1; i < finds.Length; i++)
            {
                int at = finds[i].IndexOf("IDC_AllFindResult = ");
                // The list line runs from its label up to the next line break, which is left out
                // of the result.
                lists[i - 1] = finds[i].Substring(at, finds[i].IndexOf('\n', at) - at);
            }
            return lists;
        }

        [Fact]
        public void FindAllFindsTheCellsOfThePickedFormatUntilItIsRemoved()
        {
            // This separate run bolds B2:B3, so the format picked from B2 below exists before the
            // find dialog opens.
            Host.Run("IDC_Reference=B2:B3\nOK\nclick IDC_TextBoldButton\nOK\n", "GotoDlg", "ShowCellFormatDlg");
            string screen = Host.Run("click IDC_PickFormatFind\nIDC_PickFormatFind=B2\nclick IDC_PickFormatFind\nIDC_FindString=\nclick IDC_FindAll\n"
                + "IDC_FindString=pear\nclick IDC_FindAll\nclick IDC_RemoveFormatFind\nclick IDC_FindAll\nCancel\n", "FindDlg");
            Assert.Contains("action 53621", screen);
            // One entry per find all: the picked format alone finds B2 and B3; "pear" together
            // with the bold format finds nothing; after the format is removed, "pear" alone finds
            // A2.
            Assert.Equal(new[] { "IDC_AllFindResult = 0 [Book1 Sheet1 B2 3; Book1 Sheet1 B3 1]", "IDC_AllFindResult = -1 []",
                "IDC_AllFindResult = 0 [Book1 Sheet1 A2 pear]" }, Results(screen));
        }

        [Fact]
        public void FindFormatDialogStartsFromAPlainCell()
        {
            // The find format here is built from a plain cell with bold switched on, so only the
            // bolded B2 matches.
            string screen = Host.Run("IDC_Reference=B2\nOK\nclick IDC_TextBoldButton\nOK\nclick IDC_CellFormatFind\nclick IDC_TextBoldButton\nOK\nIDC_FindString=\n"
                + "click IDC_FindAll\nCancel\n", "GotoDlg", "ShowCellFormatDlg", "FindDlg");
            Assert.Equal(new[] { "IDC_AllFindResult = 0 [Book1 Sheet1 B2 3]" }, Results(screen));
        }

        [Fact]
        public void ReplaceAllPutsThePickedReplaceFormatOnTheReplacedCells()
        {
            Host.Run("IDC_Reference=B2\nOK\nclick IDC_TextBoldButton\nOK\n", "GotoDlg", "ShowCellFormatDlg");
            Host.Run("click IDC_PickFormatReplace\nIDC_PickFormatReplace=B2\nclick IDC_PickFormatReplace\nIDC_FindString=pear\n"
                + "IDC_ReplaceString=plum\nclick IDC_ReplaceAll\nCancel\n", "FindReplaceDlg");
            // GetCell takes sheet, row and column, so (0, 1, 0) is A2. Its format key "0,1,0" must
            // equal that of B2, key "0,1,1", whose bold was picked as the replace format.
            Assert.Equal("plum", Host.Book.GetCell(0, 1, 0));
            Assert.Equal(Host.Book.CellFormats["0,1,1"].Dump(), Host.Book.CellFormats["0,1,0"].Dump());
        }

        [Fact]
        public void CellFormatStaysOnItsSheet()
        {
            string screen = Host.Run("IDC_Reference=Sheet2!B2\nOK\nclick IDC_TextBoldButton\nOK\nIDC_Reference=Sheet1!B2\nOK\nCancel\n",
                "GotoDlg", "ShowCellFormatDlg", "GotoDlg", "ShowCellFormatDlg");
            Assert.Contains("IDC_TextBoldButton = True", screen);
            // Only the text after the last format dialog is checked, and that dialog shows
            // Sheet1!B2, which must not carry the bold set on Sheet2!B2.
            Assert.DoesNotContain("IDC_TextBoldButton = True", screen.Substring(screen.LastIndexOf("[ShowCellFormatDlg]")));
        }
    }
}
