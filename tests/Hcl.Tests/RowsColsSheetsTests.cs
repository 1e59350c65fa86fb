/*
 * Exercises sheet and book protection, allowed edit ranges, row and column sizing, hidden and
 * moved sheets, grouping, and document and macro security through their commands. The tests assert
 * on dialog titles, warnings and action parameters written to the screen. The same protection
 * command opens a protect dialog on an unprotected sheet or book, and a password-asking unprotect
 * dialog on a protected one. RunOn sets up the shared Host.Book and then resets it even if the run
 * throws, so later tests start from an unchanged book. A script line the screen refuses appears as
 * "? line".
 */
using System;
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>Rows, columns, sheets, protection and the password dialogs, through their commands.</summary>
    public class RowsColsSheetsTests
    {

        /// <summary>Runs a command over the book changed by setUp; the book is put back afterwards.</summary>
        private static string RunOn(Action<HclDocProxy> setUp, string input, string command)
        {
            var book = Host.Book;
            setUp(book);
            try
            {
                return Host.Run(input, command);
            }
            finally
            {
                // The reset writes fixed values rather than saved ones, so it expects the book to
                // start with no protection, hidden sheets or edit ranges and a security level of
                // 0.
                book.SetEnableSheetProtection(false);
                book.SetEnableBookProtection(false);
                book.HiddenSheets.Clear();
                book.AllowEditRanges.Clear();
                book.SecurityLevel = 0;
            }
        }

        [Fact]
        public void ProtectSheetSendsLockAndPassword()
        {
            // On an unprotected sheet the command opens ProtectSheetDlg under its title text. The
            // lock goes out as 16385 = 1 and the typed password as 16386.
            string screen = Host.Run("IDC_Password=abc\nIDC_Confirm=abc\nOK\n", "ProtectionSheetDlg");
            Assert.Contains("[ProtectSheetDlg] " + Host.Text("IDS_ProtectionSheetDlg"), screen);
            Assert.Contains("action 54018", screen);
            Assert.Contains("16385 = 1", screen);
            Assert.Contains("16386 = abc", screen);
        }

        [Theory]
        [InlineData("OK\n", "IDS_Protect_Error_Msg2")]
        [InlineData("IDC_Password=abc\nIDC_Confirm=abd\nOK\n", "IDS_Sheet_Protect_Error_Msg")]
        public void EmptyOrUnconfirmedPasswordWarnsAndKeepsTheDialogOpen(string input, string message)
        {
            // Each case is followed by a valid x/x pair. The warning must show, and the dialog
            // must still be open to send x.
            string screen = Host.Run(input + "IDC_Password=x\nIDC_Confirm=x\nOK\n", "ProtectSheetDlg");
            Assert.Contains("[Info] " + Host.Text(message), screen);
            Assert.Contains("16386 = x", screen);
        }

        [Fact]
        public void WithoutPasswordSendsNoPasswordAndLockingOptionsFollowEachOther()
        {
            // Once "without password" is chosen the password box refuses typing and no 16386 is
            // sent. Ticking IDC_SelectLockedCells leaves both 16401 and 16405 at 1.
            string screen = Host.Run("IDC_WithoutPassword=true\nIDC_Password=abc\nIDC_SelectLockedCells=true\nOK\n", "ProtectSheetDlg");
            Assert.Contains("? IDC_Password=abc", screen);
            Assert.DoesNotContain("16386 =", screen);
            Assert.Contains("16401 = 1", screen);
            Assert.Contains("16405 = 1", screen);
        }

        [Fact]
        public void ProtectedSheetAsksForItsPassword()
        {
            // The sheet is protected with abc. The wrong abd gets the not-valid info, and then abc
            // unprotects it, sending 54019 with 0.
            string screen = RunOn(b => b.ProtectSheet("abc"), "IDC_ConfirmPassword=abd\nOK\nIDC_ConfirmPassword=abc\nOK\n", "ProtectionSheetDlg");
            Assert.Contains("[UnprotectSheetDlg] " + Host.Text("IDS_UnprotectSheetDlg"), screen);
            Assert.Contains("[Info] " + Host.Text("IDS_Protect_Not_Valid"), screen);
            Assert.Contains("action 54019", screen);
            Assert.Contains("16385 = 0", screen);
        }

        [Fact]
        public void SheetLockedWithoutPasswordUnlocksWithoutDialog()
        {
            var book = Host.Book;
            // A null password locks the sheet without one, so the command unlocks it straight away
            // with no bracketed dialog or message. The finally resets the sheet because RunOn is
            // not used here.
            book.ProtectSheet(null);
            try
            {
                Assert.DoesNotContain("[", Host.Run("", "ProtectionSheetDlg"));
                Assert.False(book.GetEnableSheetProtection());
            }
            finally
            {
                book.SetEnableSheetProtection(false);
            }
        }

        [Fact]
        public void ProtectBookThenUnprotectItWithItsPassword()
        {
            string screen = Host.Run("IDC_Password=pw\nIDC_Confirm=pw\nOK\n", "ProtectionDocDlg");
            Assert.Contains("[ProtectDocDlg] " + Host.Text("IDS_ProtectionDocDlg"), screen);
            Assert.Contains("action 54021", screen);
            Assert.Contains("16386 = pw", screen);

            // With the book protected by pw, the same command now opens the unprotect dialog. It
            // refuses "no" and accepts pw.
            screen = RunOn(b => b.ProtectBook("pw"), "IDC_ConfirmPassword=no\nOK\nIDC_ConfirmPassword=pw\nOK\n", "ProtectionDocDlg");
            Assert.Contains("[UnprotectDocDlg]", screen);
            Assert.Contains("[Info] " + Host.Text("IDS_Protect_Not_Valid"), screen);
            Assert.Contains("action 54022", screen);
            Assert.Contains("16385 = 0", screen);
        }

        [Fact]
        public void NewRangeIsAddedWithTheSelectionAsDefault()
        {
            // The new range dialog proposes IDS_Range plus 1 and the selection =A1. The typed name
            // and range replace them, and the second OK closes the list dialog, which sends the
            // whole list as 16386.
            string screen = Host.Run("click IDC_NewRangeDlg\nIDC_Name=Budget\nIDC_NewRange==B2:C5\nOK\nOK\n", "AllowEditRangesDlg");
            Assert.Contains("IDC_Name = " + Host.Text("IDS_Range") + "1", screen);
            Assert.Contains("IDC_NewRange = =A1", screen);
            Assert.Contains("action 54024", screen);
            Assert.Contains("16386: [{16387 = Budget; 16388 = B2:C5}]", screen);
        }

        [Fact]
        public void RangesAreModifiedAndDeleted()
        {
            // Only Old has a password, so only Old's entry carries a 16389 hash.
            Action<HclDocProxy> twoRanges = b =>
            {
                b.AllowEditRanges.Add(new AllowEditRange("Old", "A1:A3", "pw"));
                b.AllowEditRanges.Add(new AllowEditRange("Other", "D4", null));
            };
            // Row 1 is Other. Renamed to New, it keeps D4 and stays without a password, while Old
            // keeps its hash.
            string screen = RunOn(twoRanges, "IDC_RangeProtectionList=1\nclick IDC_ModifyRangeDlg\nIDC_Name=New\nOK\nOK\n", "AllowEditRangesDlg");
            Assert.Contains("[AllowEditRangesNewDlg] " + Host.Text("IDS_RangeEdit"), screen);
            Assert.Contains("16386: [{16387 = Old; 16388 = A1:A3; 16389 = " + HclDocProxy.PasswordHash("pw") + "}, {16387 = New; 16388 = D4}]", screen);

            // Deleting row 0 removes Old and leaves only Other in the list that is sent.
            screen = RunOn(twoRanges, "IDC_RangeProtectionList=0\nclick IDC_Delete\nOK\n", "AllowEditRangesDlg");
            Assert.Contains("16386: [{16387 = Other; 16388 = D4}]", screen);
        }

        [Fact]
        public void RenamedRangeKeepsItsPassword()
        {
            string screen = RunOn(b => b.AllowEditRanges.Add(new AllowEditRange("Old", "A1:A3", "pw")),
                "IDC_RangeProtectionList=0\nclick IDC_ModifyRangeDlg\nIDC_Name=New\nOK\nOK\n", "AllowEditRangesDlg");
            Assert.Contains("16386: [{16387 = New; 16388 = A1:A3; 16389 = " + HclDocProxy.PasswordHash("pw") + "}]", screen);
        }

        [Theory]
        [InlineData("1st", "IDS_ProtectionRangeErrorValidTitle")]
        [InlineData("Bad-name", "IDS_ProtectionRangeErrorValidTitle")]
        [InlineData("Old", "IDS_ProtectionRangeErrorUniqueName")]
        public void RangeNameMustStartWithALetterAndBeUnique(string name, string message)
        {
            // Old already exists. A name starting with a digit or holding '-' is invalid, and a
            // duplicate is refused, with the name formatted into the message each time. Cancel
            // then closes the dialog without sending anything.
            string screen = RunOn(b => b.AllowEditRanges.Add(new AllowEditRange("Old", "A1", null)),
                "click IDC_NewRangeDlg\nIDC_Name=" + name + "\nOK\nCancel\n", "AllowEditRangesDlg");
            Assert.Contains("[Warning] " + string.Format(Host.Text(message), name), screen);
            Assert.DoesNotContain("action 54024", screen);
        }

        [Fact]
        public void RangeMustNameValidCells()
        {
            // The incomplete B2: is refused with the range warning. A comma-separated list of
            // ranges is accepted and sent as typed.
            string screen = Host.Run("click IDC_NewRangeDlg\nIDC_Name=Budget\nIDC_NewRange==B2:\nOK\nIDC_NewRange==B2,C3:D4\nOK\nOK\n", "AllowEditRangesDlg");
            Assert.Contains("[Warning] " + string.Format(Host.Text("IDS_ProtectionRangeErrorRange"), "Budget"), screen);
            Assert.Contains("16388 = B2,C3:D4", screen);
        }

        [Fact]
        public void NewRangePasswordMustBeConfirmed()
        {
            // A range password makes OK ask for confirmation. px fails the confirmation with a
            // warning, and pw then passes it and is sent as 16390.
            string screen = Host.Run("click IDC_NewRangeDlg\nIDC_Name=Budget\nIDC_RangePassword=pw\nOK\nIDC_Password=px\nOK\nOK\nIDC_Password=pw\nOK\nOK\n", "AllowEditRangesDlg");
            Assert.Contains("[Warning] " + Host.Text("IDS_MsgInvalidePassword"), screen);
            Assert.Contains("[AllowEditRangesNewPasswordConfirmDlg]", screen);
            Assert.Contains("16390 = pw", screen);
        }

        [Fact]
        public void RangePasswordUnlocksTheRangeOfTheSelection()
        {
            // The selection lies inside Budget's A1:B2, so the password dialog asks for that
            // range. bad is refused and pw unlocks the range with 54028 and 0.
            string screen = RunOn(b => b.AllowEditRanges.Add(new AllowEditRange("Budget", "A1:B2", "pw")),
                "IDC_Password=bad\nOK\nIDC_Password=pw\nOK\n", "AllowEditRangesPasswordDlg");
            Assert.Contains("[Info] " + Host.Text("IDS_Protect_Not_Valid"), screen);
            Assert.Contains("action 54028", screen);
            Assert.Contains("16385 = 0", screen);
        }

        [Fact]
        public void RowHeightIncrease()
        {
            // 16385 = 1 picks increase, and the spin value 3 goes out as 16388.
            string screen = Host.Run("IDC_RowHeightInc=3\nOK\n", "RowHeightIncDecDlg");
            Assert.Contains("action 53946", screen);
            Assert.Contains("16385 = 1", screen);
            Assert.Contains("16388 = 3", screen);
        }

        [Fact]
        public void DecreaseChoiceEnablesOnlyTheDecreaseSpin()
        {
            // Choice 1 is decrease, which disables the increase spin. Its line is therefore
            // refused, and 0 is sent with the decrease value 2.
            string screen = Host.Run("IDC_ColWidthIncDec=1\nIDC_ColWidthInc=5\nIDC_ColWidthDec=2\nOK\n", "ColWidthIncDecDlg");
            Assert.Contains("? IDC_ColWidthInc=5", screen);
            Assert.Contains("action 53947", screen);
            Assert.Contains("16385 = 0", screen);
            Assert.Contains("16388 = 2", screen);
        }

        [Fact]
        public void StandardWidthShowsTheBookWidthAndSendsTheNewOne()
        {
            string screen = Host.Run("IDC_ColStandardWidth=10\nOK\n", "ColWidthStandardDlg");
            // 8.5 is the book's standard width as shown on opening, and 10 is sent as 16386.
            Assert.Contains("IDC_ColStandardWidth = 8.5", screen);
            Assert.Contains("action 53928", screen);
            Assert.Contains("16386 = 10", screen);
        }

        [Fact]
        public void StandardWidthIsSentAsAColumnWidth()
        {
            // The same run as above, checked for the 16385 = 0 that goes with a column width.
            string screen = Host.Run("IDC_ColStandardWidth=10\nOK\n", "ColWidthStandardDlg");
            Assert.Contains("action 53928", screen);
            Assert.Contains("16385 = 0", screen);
        }

        [Fact]
        public void HiddenSheetIsListedAndChosen()
        {
            // With sheet index 1 hidden, the list shows Sheet2 at position 0, yet the action sends
            // the sheet index 1 rather than the list position.
            string screen = RunOn(b => b.HiddenSheets.Add(1), "OK\n", "CancelHideSheetDlg");
            Assert.Contains("IDC_Sheet_Names = 0 [Sheet2]", screen);
            Assert.Contains("action 53938", screen);
            Assert.Contains("16386 = 1", screen);
        }

        [Fact]
        public void MoveCopySheetSendsCopyTargetAndPlace()
        {
            // The target list holds the three sheets plus a move-to-end entry. Position 2 is
            // Sheet3, and copy is ticked.
            string screen = Host.Run("IDC_NextSheetFront=2\nIDC_SheetCopy=true\nOK\n", "MoveCopySheetDlg");
            Assert.Contains("IDC_NextSheetFront = 0 [Sheet1, Sheet2, Sheet3, " + Host.Text("IDS_MOVE_LAST") + "]", screen);
            Assert.Contains("action 53623", screen);
            Assert.Contains("16385 = 1", screen);
            Assert.Contains("16386 = 2", screen);
            Assert.Contains("16387 = 1", screen);
        }

        [Fact]
        public void GroupAndUngroupAskRowsOrColumns()
        {
            string screen = Host.Run("IDC_RowCol=1\nOK\n", "GroupDataDlg");
            Assert.Contains("action 54194", screen);
            Assert.Contains("16385 = 1", screen);
            Assert.Contains("16392 = 1", screen);

            screen = Host.Run("OK\n", "UnGroupDataDlg");
            // UnGroupDataDlg reuses the GroupDataDlg window under the IDS_UnGroupData title.
            Assert.Contains("[GroupDataDlg] " + Host.Text("IDS_UnGroupData"), screen);
            Assert.Contains("action 54196", screen);
        }

        [Fact]
        public void WholeLinesGroupWithoutDialog()
        {
            // Going to 2:3 selects whole rows, so grouping asks nothing and sends its action with
            // 16386 = 1.
            string screen = Host.Run("IDC_Reference=2:3\nOK\n", "GotoDlg", "GroupDataDlg");
            Assert.DoesNotContain("[GroupDataDlg]", screen);
            Assert.Contains("action 54194", screen);
            Assert.Contains("16386 = 1", screen);
        }

        [Fact]
        public void DocumentSecurityShowsAndSendsTheLevel()
        {
            // A book level of 2 is shown as choice 0, and choice 1 is sent as 0. The shown choice
            // and the sent value follow a mapping and are not equal.
            string screen = RunOn(b => b.SecurityLevel = 2, "IDC_SecurityLevel=1\nOK\n", "DocSecurityDlg");
            Assert.Contains("IDC_SecurityLevel = 0", screen);
            Assert.Contains("action 53398", screen);
            Assert.Contains("28673 = 0", screen);
        }

        [Fact]
        public void ReadPasswordIsSent()
        {
            string screen = Host.Run("IDC_Password=secret\nOK\n", "ConfirmRWPasswordReadDlg");
            Assert.Contains("[ConfirmRWPasswordReadDlg] Hcl", screen);
            Assert.Contains("action 53261", screen);
            Assert.Contains("16385 = secret", screen);
        }

        [Fact]
        public void DocumentPasswordMustBeRepeated()
        {
            // The retry px differs and draws a warning. Once it matches, both copies are sent.
            string screen = Host.Run("IDC_Password=pw\nIDC_PasswordRetry=px\nOK\nIDC_PasswordRetry=pw\nOK\n", "DocPasswordDlg");
            Assert.Contains("[Warning] ", screen);
            Assert.Contains("action 53260", screen);
            Assert.Contains("16386 = pw", screen);
            Assert.Contains("16387 = pw", screen);
        }

        [Fact]
        public void MacroSecurityLevelIsSaved()
        {
            var book = Host.Book;
            try
            {
                // The dialog opens on choice 3 for a book level of 0, and choice 1 is stored as
                // level 2. The finally resets the level because RunOn does not cover it.
                string screen = Host.Run("IDC_Macro_Protection=1\nOK\n", "MacroProtectionSettingDlg");
                Assert.Contains("IDC_Macro_Protection = 3", screen);
                Assert.Contains("action 54051", screen);
                Assert.Equal(2, book.MacroSecurityLevel);
            }
            finally
            {
                book.MacroSecurityLevel = 0;
            }
        }
    }
}
