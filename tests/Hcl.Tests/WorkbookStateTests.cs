/*
 * Checks that sheet visibility, sheet protection, macro shortcuts and frozen panes set by one
 * command are seen by the next command in the same Host.Run call. It also checks what the shared
 * book holds afterwards.
 */
using System;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>The workbook keeps what one command changes, so the next command of the same run sees it.</summary>
    public class WorkbookStateTests
    {
        [Fact]
        public void HiddenSheetIsListedThenShownAgain()
        {
            // Hiding Sheet1 lists it in the unhide dialog. OK shows it again, leaving no hidden
            // sheets and Sheet1 active.
            string screen = Host.Run("OK\n", "HideSheet", "CancelHideSheetDlg");
            Assert.Contains("IDC_Sheet_Names = 0 [Sheet1]", screen);
            Assert.Contains("action 53938", screen);
            Assert.Empty(Host.Book.HiddenSheets);
            Assert.Equal(0, Host.Book.ActiveSheet);
        }

        [Fact]
        public void ProtectedSheetTakesItsPasswordAndRefusesAnother()
        {
            // The protect dialog takes abc twice. The unprotect dialog then rejects abd with an
            // info message and accepts abc, leaving protection off.
            string screen = Host.Run("IDC_Password=abc\nIDC_Confirm=abc\nOK\nIDC_ConfirmPassword=abd\nOK\nIDC_ConfirmPassword=abc\nOK\n",
                "ProtectSheetDlg", "UnprotectSheetDlg");
            Assert.Contains("[Info] " + Host.Text("IDS_Protect_Not_Valid"), screen);
            Assert.Contains("action 54019", screen);
            Assert.False(Host.Book.GetEnableSheetProtection());
        }

        [Fact]
        public void RecordedMacroIsListedByTheRunnerAndKeepsItsKey()
        {
            // The macro list is emptied first, so the runner lists Sum1 at index 0 and the second
            // recording's key can clash only with Sum1's.
            Host.Book.Macros.Clear();
            string screen = Host.Run("IDC_Macro_Name=Sum1\nIDC_Macro_ShortKey=q\nOK\nCancel\nIDC_Macro_ShortKey=q\nOK\n",
                "MacroRecorderDlg", "MacroRunnerDlg", "MacroRecorderDlg");
            Assert.Contains("IDC_Macro_List = 0 [Sum1]", screen);
            Assert.Contains("Another macro already uses this shortcut key.", screen);
        }

        [Fact]
        public void SecondFreezePanesUnfreezes()
        {
            // The second FreezePanes must give a different action after the first, showing the
            // book remembered the panes were frozen.
            string screen = Host.Run("", "FreezePanes", "FreezePanes");
            int freeze = screen.IndexOf("action 53731");
            Assert.True(freeze >= 0 && screen.IndexOf("action 53732") > freeze);
        }
    }
}
