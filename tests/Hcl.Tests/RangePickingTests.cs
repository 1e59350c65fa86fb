/*
 * Drives RangePickableDlg directly rather than through a command. Show points the console at the
 * scripted lines and captures the output, and the tests then check the dialog's result, its
 * pick-mode flag and GetRange. Clicking IDC_Range switches pick mode on or off. A Cancel while
 * picking ends only the pick, so later lines still reach the open dialog.
 */
using System;
using System.IO;
using Hcl.Dialog;
using Hcl.Widgets;
using Xunit;

namespace Hcl.Tests
{
    public class RangePickingTests
    {
        /// <summary>Opens RangePickableDlg on the current document (no command opens it) with the user's lines.</summary>
        private static RangePickableDlg Show(string input, out bool? result, out string screen)
        {
            // The dialog is built on the current document's engine and marker, so a book must
            // already be open.
            Assert.NotNull(Host.Book);
            var dlg = new RangePickableDlg(HclDlgApp.ControlEngine, HclDlgApp.CurrentMarker);
            var output = new StringWriter();
            var oldOut = Console.Out;
            var oldIn = Console.In;
            // Both console streams are swapped so ShowDialog reads the script and writes into a
            // buffer that becomes the returned screen.
            Console.SetOut(output);
            Console.SetIn(new StringReader(input));
            try
            {
                result = dlg.ShowDialog();
            }
            finally
            {
                // Restoring in finally keeps a throwing dialog from leaving later tests on this
                // script and this buffer.
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
            }
            screen = output.ToString();
            return dlg;
        }

        [Fact]
        public void RangeTypedIntoThePanelIsReadBack()
        {
            bool? result;
            string screen;
            var dlg = Show("IDC_Range=Sheet1!A1:B2\nOK\n", out result, out screen);
            Assert.Contains("IDC_Range = ", screen);
            Assert.True(result);
            Assert.Equal("Sheet1!A1:B2", dlg.GetRange());
        }

        [Fact]
        public void PickButtonEntersAndLeavesPickMode()
        {
            bool? result;
            string screen;
            // Two clicks enter and leave pick mode, showing a toast. A value typed after that is
            // still taken.
            var dlg = Show("click IDC_Range\nclick IDC_Range\nIDC_Range=A1\nOK\n", out result, out screen);
            Assert.Contains("[Toast]", screen);
            Assert.False(dlg.IsPickRangeMode);
            Assert.True(result);
            Assert.Equal("A1", dlg.GetRange());
        }

        [Fact]
        public void ClosingInPickModeOnlyEndsThePick()
        {
            bool? result;
            string screen;
            // Cancel while picking only leaves pick mode, so the dialog stays open for the next
            // line and the final OK returns true.
            var dlg = Show("click IDC_Range\nCancel\nIDC_Range=Sheet2!C3\nOK\n", out result, out screen);
            Assert.False(dlg.IsPickRangeMode);
            Assert.True(result);
            Assert.Equal("Sheet2!C3", dlg.GetRange());
        }
    }
}
