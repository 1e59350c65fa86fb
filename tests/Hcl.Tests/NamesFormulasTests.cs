/*
 * Drives the name, go-to, remove and function dialogs through Host.Run. Most tests start from
 * Fresh so that names, edit text or a selection left on the shared book do not change what the
 * dialogs show. AddName puts names directly into the book so dialogs open with them listed.
 * Several tests pass more than one command to a single Run; the commands read the same input in
 * turn, so each dialog's lines follow the previous dialog's. Messages here are asserted as plain
 * English text rather than through Host.Text.
 */
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    public class NamesFormulasTests
    {
        /// <summary>The host's workbook with no names, no cell in edit mode and A1 of the first sheet selected.</summary>
        private static HclDocProxy Fresh()
        {
            var book = Host.Book;
            book.Names.Clear();
            book.EditText = null;
            book.ActiveSheet = 0;
            book.SelectedRow = 0;
            book.SelectedCol = 0;
            return book;
        }

        /// <summary>
        /// Scope defaults to 0; the Apply test passes 3.
        /// </summary>
        private static void AddName(HclDocProxy book, string name, string reference, int scope = 0)
        {
            book.Names.Add(new DefinedName { Name = name, Reference = reference, Scope = scope, Comment = "" });
        }

        [Fact]
        public void DefineNameSendsTheNameAndItsRange()
        {
            var book = Fresh();
            // The reference field opens on the selected A1. The second "=" belongs to the value,
            // and the sent reference drops its leading "=".
            string screen = Host.Run("IDC_DefinedName=Total\nIDC_ReferenceField==Sheet1!$A$1:$A$3\nOK\n", "DefineDefinedNameDlg");
            Assert.Contains("IDC_ReferenceField = =Sheet1!$A$1", screen);
            Assert.Contains("action 53779", screen);
            Assert.Contains("16388 = Total", screen);
            Assert.Contains("16386 = Sheet1!$A$1:$A$3", screen);
            // FindName with scope -1 gives 1 for the only name.
            Assert.Equal(1, book.FindName("Total", -1));
        }

        [Fact]
        public void EmptyInvalidReservedOrUsedNamesAndAnEmptyRangeWarn()
        {
            var book = Fresh();
            AddName(book, "Total", "Sheet1!$A$1:$A$3");
            // Five rejected tries, in order: an empty name, "1x", "B2" (reserved), "Total"
            // (already defined), and Rate with an empty range. Each try keeps the dialog open for
            // the next line.
            string screen = Host.Run("IDC_DefinedName=\nOK\nIDC_DefinedName=1x\nOK\nIDC_DefinedName=B2\nOK\nIDC_DefinedName=Total\nOK\n"
                + "IDC_DefinedName=Rate\nIDC_ReferenceField=\nOK\n", "DefineDefinedNameDlg");
            Assert.Contains("[Info] Enter a name and the range it refers to.", screen);
            Assert.Contains("[Info] The name is not valid.", screen);
            Assert.Contains("[Info] The name is reserved", screen);
            Assert.Contains("[Info] The name already exists.", screen);
            Assert.Contains("[Info] Enter the range the name refers to.", screen);
            Assert.DoesNotContain("action 53779", screen);
        }

        [Fact]
        public void UsedNameOfAnotherScopePasses()
        {
            var book = Fresh();
            AddName(book, "Total", "Sheet1!$A$1:$A$3");
            // Scope choice 2 puts the second Total in another scope, sent as 1. FindName for scope
            // 1 then gives 2, placing the new name after the first.
            string screen = Host.Run("IDC_DefinedName=Total\nIDC_DefinedNameRange=2\nOK\n", "DefineDefinedNameDlg");
            Assert.Contains("action 53779", screen);
            Assert.Contains("16389 = 1", screen);
            Assert.Equal(2, book.FindName("Total", 1));
        }

        [Fact]
        public void EditKeepingItsNamePassesAfterYes()
        {
            var book = Fresh();
            AddName(book, "Total", "Sheet1!$A$1:$A$3");
            // Edit opens the define dialog on Total. Keeping the same name does not trigger the
            // used-name message, and Yes confirms saving the new comment.
            string screen = Host.Run("IDC_NameList=0\nclick IDC_Edit\nIDC_NameDescription=three cells\nOK\nYes\n", "ManageDefinedNameDlg");
            Assert.Contains("IDC_DefinedName = Total", screen);
            Assert.Contains("Save the changes to the name?", screen);
            Assert.DoesNotContain("already exists", screen);
            Assert.Contains("action 53779", screen);
            Assert.Contains("16398 = 1", screen);
            Assert.Equal("three cells", book.Names[0].Comment);
        }

        [Fact]
        public void ManageModeOkCloses()
        {
            Fresh();
            // In manage mode OK is labelled Close and runs the manage action.
            string screen = Host.Run("OK\n", "ManageDefinedNameDlg");
            Assert.Contains("IDC_Ok = Close", screen);
            Assert.Contains("action 53783", screen);
        }

        [Fact]
        public void PasteModeOkNeedsOneNameAndPastesIt()
        {
            var book = Fresh();
            AddName(book, "Total", "Sheet1!$A$1:$A$3");
            // The first OK is refused while no name is chosen. After choosing one, the edit text
            // becomes "=Total".
            string screen = Host.Run("OK\nIDC_NameList=0\nOK\n", "PasteDefinedNameDlg");
            Assert.Contains("? OK", screen);
            Assert.Contains("action 53790", screen);
            Assert.Equal("=Total", book.EditText);
        }

        [Fact]
        public void PasteAllRunsItsCommandThenClosesThePasteDialog()
        {
            Fresh();
            // Paste All runs its own action first and the paste dialog's action after it.
            string screen = Host.Run("click IDC_PasteAll\n", "PasteDefinedNameDlg");
            int all = screen.IndexOf("action 53781");
            Assert.True(all >= 0);
            Assert.True(screen.IndexOf("action 53790") > all);
        }

        [Fact]
        public void DeleteAsksFirstAndWarnsForAReferencedName()
        {
            var book = Fresh();
            AddName(book, "Total", "Sheet1!$A$1:$A$3");
            AddName(book, "Tax", "Total*0.1");
            // Total is used by Tax's formula, so deleting it warns and Cancel keeps it. Tax is
            // deleted after OK to its question, and the last OK closes the dialog.
            string screen = Host.Run("IDC_NameList=0\nclick IDC_Delete\nCancel\nIDC_NameList=1\nclick IDC_Delete\nOK\nOK\n", "ManageDefinedNameDlg");
            Assert.Contains("The name is used by other names.", screen);
            Assert.Contains("Delete the name Tax?", screen);
            Assert.Contains("action 53783", screen);
            Assert.Single(book.Names);
            Assert.Equal("Total", book.Names[0].Name);
        }

        [Fact]
        public void ApplyListsTheNamesOfTheSheetAndSendsTheNumber()
        {
            var book = Fresh();
            AddName(book, "Other", "Sheet3!$A$1", 3);
            // One input serves both commands: Total is defined on the first sheet, then Apply
            // picks list item 0.
            string screen = Host.Run("IDC_DefinedName=Total\nIDC_ReferenceField==A1:A3\nOK\nIDC_List=0\nOK\n",
                "DefineDefinedNameDlg", "ApplyDefinedNameDlg");
            Assert.Contains("action 53784", screen);
            Assert.Contains("16390 = 2", screen);
        }

        [Fact]
        public void GoToSendsTheReference()
        {
            Fresh();
            string screen = Host.Run("IDC_Reference=B3\nOK\n", "GotoDlg");
            Assert.Contains("action 53575", screen);
            Assert.Contains("16385 = B3", screen);

            // Renames and jumps alternate over one input. History lists the newest jump first and
            // keeps the sheet name in force at each jump, so B2 stays under "S" even after the
            // rename to Summary.
            screen = Host.Run("IDC_RenameSheet=S\nOK\nIDC_Reference=B2\nOK\nIDC_RenameSheet=Summary\nOK\nCancel\n",
                "RenameSheetDlg", "GotoDlg", "RenameSheetDlg", "GotoDlg");
            Assert.Contains("IDC_HistoryList = 0 [S!B2, Sheet1!B3]", screen);
        }

        [Fact]
        public void GoToOffersTheNamesFirstAndAnUnknownReferenceWarns()
        {
            var book = Fresh();
            AddName(book, "Total", "Sheet2!$C$5");
            // With a name defined, the reference field opens on it and OK sends it.
            string screen = Host.Run("OK\n", "GotoDlg");
            Assert.Contains("IDC_Reference = Total", screen);
            Assert.Contains("16385 = Total", screen);

            screen = Host.Run("IDC_Reference=NoSuchName\nOK\n", "GotoDlg");
            Assert.Contains("[Info] The reference is not valid.", screen);
            Assert.DoesNotContain("action 53575", screen);
        }

        [Fact]
        public void GoToSpecialButtonClosesGoToAndRunsGoToSpecial()
        {
            Fresh();
            // The button closes go-to, so its action never runs, and opens the special dialog,
            // whose choice 2 is sent as 9.
            string screen = Host.Run("click IDC_GotoSpecialDlg\nIDC_RightOptionType=2\nOK\n", "GotoDlg");
            Assert.Contains("[GotoOptionDlg]", screen);
            Assert.Contains("action 53581", screen);
            Assert.Contains("16385 = 9", screen);
            Assert.DoesNotContain("action 53575", screen);
        }

        [Fact]
        public void VisibleCellsOnlyNeedsAHiddenRange()
        {
            var book = Fresh();
            // With no hidden rows the option is refused. A zero height for row index 4 creates a
            // hidden range, and finally removes it so later tests see the row again.
            string screen = Host.Run("click IDC_DisplayCellOnly\n", "GotoSpecialDlg");
            Assert.Contains("? click IDC_DisplayCellOnly", screen);
            book.RowHeights[4] = 0;
            try
            {
                screen = Host.Run("click IDC_DisplayCellOnly\nOK\n", "GotoSpecialDlg");
            }
            finally
            {
                book.RowHeights.Remove(4);
            }
            Assert.Contains("16385 = 12", screen);
        }

        [Fact]
        public void RemoveSendsTheChosenDirection()
        {
            Fresh();
            string screen = Host.Run("IDC_DeleteCellsLeft=1\nOK\n", "RemoveDlg");
            Assert.Contains("action 53559", screen);
            Assert.Contains("16385 = 1", screen);
        }

        [Fact]
        public void RemoveIsSkippedWhenTheEngineKnowsWhatToDelete()
        {
            // Going to rows 2:3 selects whole rows, so remove runs without showing its dialog and
            // sends 2.
            string screen = Host.Run("IDC_Reference=2:3\nOK\n", "GotoDlg", "RemoveDlg");
            Assert.DoesNotContain("[RemoveDlg]", screen);
            Assert.Contains("action 53559", screen);
            Assert.Contains("16385 = 2", screen);
        }

        [Fact]
        public void RemoveOnTheFirstRowOfASmartTableOffersOnlyTableColumns()
        {
            var book = Fresh();
            // The table spans rows 0 to 5 and columns 0 to 3 (A1:D6), and A1 is on its first row.
            // Both inputs are refused and 3 is sent; finally clears the table.
            book.SmartTables.Add(new[] { 0, 0, 0, 5, 3 });
            string screen;
            try
            {
                screen = Host.Run("IDC_DeleteCellsLeft=0\nIDC_DeleteAllRow=true\nOK\n", "RemoveDlg");
            }
            finally
            {
                book.SmartTables.Clear();
            }
            Assert.Contains("? IDC_DeleteCellsLeft=0", screen);
            Assert.Contains("? IDC_DeleteAllRow=true", screen);
            Assert.Contains("16385 = 3", screen);
        }

        [Fact]
        public void CreateNamesNeedsAnEdgeChecked()
        {
            Fresh();
            // OK is refused until an edge is checked.
            string screen = Host.Run("OK\nclick IDC_LeftCol\nOK\n", "CreateDefinedNameFromSelectionDlg");
            Assert.Contains("? OK", screen);
            Assert.Contains("action 53787", screen);
            Assert.Contains("16394 = 1", screen);
        }

        [Fact]
        public void FunctionWizardSendsTheChosenFunction()
        {
            Fresh();
            string screen = Host.Run("IDC_Funtions=0\nOK\n", "FunctionDlg");
            Assert.Contains("action 53777", screen);
            Assert.Contains("16386 = SUM", screen);
        }

        [Fact]
        public void FunctionWizardNeedsAFunction()
        {
            Fresh();
            string screen = Host.Run("OK\n", "FunctionDlg");
            Assert.Contains("? OK", screen);
            Assert.DoesNotContain("action 53777", screen);
        }

        [Fact]
        public void FunctionSearchListsTheBestMatchFirst()
        {
            Fresh();
            // Searching "um" still puts SUM at list item 0.
            string screen = Host.Run("IDC_FunctionSearch=um\nIDC_Funtions=0\nOK\n", "FunctionDlg");
            Assert.Contains("16386 = SUM", screen);
        }
    }
}
