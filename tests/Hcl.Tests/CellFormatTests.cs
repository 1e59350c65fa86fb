/*
 * Drives the cell-format, border and font dialogs through Host.Run, which feeds each
 * newline-separated input line (control=value, click, OK, Cancel) to the dialog opened by the
 * named command and returns the screen text it printed. Each test then checks that text for the
 * dialog's starting control values, the action it sent, and the item-set keys and values that
 * action carried. An echoed input line prefixed with "? " is one the dialog refused. The
 * protection test changes Host.Book's sheet protection, which Host keeps across tests, and puts it
 * back in a finally block.
 */
using Xunit;

namespace Hcl.Tests
{
    public class CellFormatTests
    {
        /// <summary>
        /// Assigned as the whole sheet protection value, so the protection test sees only this bit
        /// set; the finally block restores ~0.
        /// </summary>
        private const int ContentsProtected = 0x40000000;

        [Fact]
        public void ShowCellFormatDlgSendsTheUserFormat()
        {
            // List entry 11 brings in the user-defined edit, and the typed code comes back
            // unchanged under 16449.
            string screen = Host.Run("IDC_ValFormatList=11\nIDC_UserDefineEdit=0.000\nOK\n", "ShowCellFormatDlg");
            Assert.Contains("action 53890", screen);
            Assert.Contains("16449 = 0.000", screen);
            Assert.Contains("23073 = 1", screen);
        }

        [Fact]
        public void CellFormatSendsTheHiddenProtection()
        {
            string screen = Host.Run("IDC_HiddenCheck=True\nOK\n", "CellFormat");
            Assert.Contains("IDC_LockCheck = True", screen);
            // The CellFormat command sends action 53889, not the 53890 that ShowCellFormatDlg
            // sends.
            Assert.Contains("action 53889", screen);
            Assert.Contains("16738 = 1", screen);
            Assert.Contains("23078 = 1", screen);
        }

        [Fact]
        public void OtherBordersDlgDrawsTheOutsideBorder()
        {
            string screen = Host.Run("IDC_BorderLineStyle=2\nclick IDC_BorderOutsideButton\nOK\n", "OtherBordersDlg");
            // The border dialog opens on tab 4 of IDC_CellFromat, where the font dialog below
            // opens on tab 2.
            Assert.Contains("IDC_CellFromat = 4", screen);
            Assert.Contains("action 53890", screen);
            Assert.Contains("16403 = 2", screen);
            Assert.Contains("16406 = 2", screen);
            // With the outside button, the asserted sides get the chosen style 2 while 16407 stays
            // 0.
            Assert.Contains("16407 = 0", screen);
        }

        [Fact]
        public void FontDlgOpensOnTheCharacterTabAndSendsTheFace()
        {
            string screen = Host.Run("IDC_FaceNameCombo=Arial\nOK\n", "FontDlg");
            Assert.Contains("IDC_CellFromat = 2", screen);
            // The face combo opens with no selected index (-1) and its default face text, before
            // Arial is typed.
            Assert.Contains("IDC_FaceNameCombo = -1 굴림", screen);
            Assert.Contains("16385 = Arial", screen);
        }

        [Fact]
        public void NumberPanelBuildsTheFormatFromItsOptions()
        {
            string screen = Host.Run("IDC_ValFormatList=1\nIDC_FractionSpin=2\nIDC_CommaCheck=True\nOK\n", "ShowCellFormatDlg");
            // Worked example: fraction spin 2 gives ".00" and the comma check adds "#,##" before
            // the "0", so list entry 1 yields "#,##0.00".
            Assert.Contains("16449 = #,##0.00", screen);
        }

        [Fact]
        public void InvalidFormatShowsAnErrorAndKeepsTheDialogOpen()
        {
            // The first code leaves a quote open and is refused with the dialog kept open; the
            // second closes the quoted text and is accepted.
            string screen = Host.Run("IDC_ValFormatList=11\nIDC_UserDefineEdit=0.0\"kg\nOK\nIDC_UserDefineEdit=0.0\" kg\"\nOK\n", "ShowCellFormatDlg");
            Assert.Contains("[Error] The number format 0.0\"kg is not valid.", screen);
            Assert.Contains("16449 = 0.0\" kg\"", screen);
            // Because of the space, "0.0\" kg\"" does not contain the refused text, so this only
            // fails if the bad code itself was sent.
            Assert.DoesNotContain("16449 = 0.0\"kg", screen);

            // An unclosed bracket is refused too; the input then runs out, so no action is sent at
            // all.
            Assert.DoesNotContain("action 53890", Host.Run("IDC_ValFormatList=11\nIDC_UserDefineEdit=[Red0.0\nOK\n", "ShowCellFormatDlg"));
        }

        [Fact]
        public void TabsLeftAloneSendNothing()
        {
            string screen = Host.Run("OK\n", "CellFormat");
            Assert.Contains("action 53889", screen);
            Assert.Contains("23076 = 0", screen);
            Assert.Contains("23078 = 0", screen);
            // Removing carriage returns lets the literal "\n" match whatever line ending the
            // screen uses; the 16482 line must directly follow the 16481 one.
            Assert.Contains("16481 = 1\n    16482 = 0", screen.Replace("\r", ""));
        }

        [Fact]
        public void ProtectedContentsLeaveOutTheProtectionTabAndTheStartTabFallsBack()
        {
            // Picks tab 6 and cancels so the next open has tab 6 to start from; the protected open
            // below must fall back to tab 0 instead.
            Host.Run("IDC_CellFromat=6\nCancel\n", "ShowCellFormatDlg");
            Host.Book.SetEnableSheetProtection(true);
            Host.Book.SheetProtection = ContentsProtected;
            try
            {
                string screen = Host.Run("IDC_HiddenCheck=True\nOK\n", "ShowCellFormatDlg");
                Assert.Contains("IDC_CellFromat = 0", screen);
                // With contents protected, the protection tab is left out, so its hidden check
                // cannot be set and 23078 stays 0.
                Assert.Contains("? IDC_HiddenCheck=True", screen);
                Assert.Contains("23078 = 0", screen);
                Assert.Contains("16481 = 1\n    16482 = 0", screen.Replace("\r", ""));
            }
            finally
            {
                Host.Book.SetEnableSheetProtection(false);
                // Puts the shared book back so later tests open the dialog unprotected.
                Host.Book.SheetProtection = ~0;
            }
        }

        [Fact]
        public void SecondClickOnASideWithTheSameStyleClearsIt()
        {
            // Top is clicked twice with the same style, so the second click clears it (16403 = 0)
            // while left keeps style 2.
            string screen = Host.Run("IDC_BorderLineStyle=2\nclick IDC_BorderTopButton\nclick IDC_BorderLeftButton\nclick IDC_BorderTopButton\nOK\n", "OtherBordersDlg");
            Assert.Contains("16403 = 0", screen);
            Assert.Contains("16404 = 2", screen);
        }

        [Fact]
        public void CancelRunsNoAction()
        {
            Assert.DoesNotContain("action 53890", Host.Run("IDC_ValFormatList=11\nIDC_UserDefineEdit=0.000\nCancel\n", "ShowCellFormatDlg"));
        }
    }
}
