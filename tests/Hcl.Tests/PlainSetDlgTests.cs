/*
 * Runs dialogs that the framework shows as plain parameter-set dialogs, where input lines set
 * items by numeric id, such as "0=150", before OK or Cancel. The tests check the items shown, the
 * items sent with the action, the lines refused, and when a command skips its dialog.
 */
using System;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>The framework's own dialogs that have no class: the plain parameter-set dialog.</summary>
    public class PlainSetDlgTests
    {
        [Fact]
        public void ZoomShowsTheScaleLimitsAndSendsTheTypedZoom()
        {
            // Item 0 takes the zoom, items 2 and 3 show 10 and 400, and the typed 150 is sent as
            // 16388.
            string screen = Host.Run("0=150\nOK\n", "ZoomDlg");
            Assert.Contains("[ZoomDlg_HCell]", screen);
            Assert.Contains("  2 = 10", screen);
            Assert.Contains("  3 = 400", screen);
            Assert.Contains("action 53716", screen);
            Assert.Contains("16388 = 150", screen);
        }

        [Fact]
        public void OwnConvertersCarryTheDialogSet()
        {
            // The document record's "to whom" (dialog item 3) goes into the nested record set at its item 2.
            string screen = Host.Run("3=Kim\nOK\n", "DocInfoDlg");
            // The dialog is shown under its own set name and shows the book's name at item 1; the
            // nested value is printed four spaces in, under the action.
            Assert.Contains("[DocInfoDlg_HCell]", screen);
            Assert.Contains("  1 = Book1", screen);
            Assert.Contains("action 53358", screen);
            Assert.Contains("    2 = Kim", screen);

            // No paragraph type in the engine set: the dialog gets "none" (3), the engine gets "undefined" (0).
            screen = Host.Run("6=2\nOK\n", "BulletDlg");
            Assert.Contains("[ParagraphNumberDlg_HCell]", screen);
            Assert.Contains("  6 = 3", screen);
            Assert.Contains("action 34192" + Environment.NewLine + "  1 = 0", screen);
        }

        [Fact]
        public void RefusedLinesAndCancelSendNothing()
        {
            // Each of these three lines is refused and echoed with "?", and Cancel sends nothing;
            // the second run shows that without OK no action is sent either.
            string screen = Host.Run("9=1\n0=abc\n0.1=2\nCancel\n", "ZoomDlg");
            Assert.Contains("? 9=1", screen);
            Assert.Contains("? 0=abc", screen);
            Assert.Contains("? 0.1=2", screen);
            Assert.DoesNotContain("action 53716", screen);
            Assert.DoesNotContain("action", Host.Run("0=150\n", "ZoomDlg"));
        }

        [Fact]
        public void InsertCellsAsksOnlyOverPlainCells()
        {
            // Over a plain cell the dialog opens, and choice 0 is sent as it stands.
            string screen = Host.Run("1=0\nOK\n", "InsertCellDlg");
            Assert.Contains("[InsertCellDlg]", screen);
            Assert.Contains("action 53760" + Environment.NewLine + "  16385 = 0", screen);

            // After the Goto selects the whole rows 2:3, the insert command skips its dialog and
            // sends 2 straight away.
            screen = Host.Run("IDC_Reference=2:3\nOK\n", "GotoDlg", "InsertCellDlg");
            Assert.DoesNotContain("[InsertCellDlg]", screen);
            Assert.Contains("action 53760" + Environment.NewLine + "  16385 = 2", screen);
        }
    }
}
