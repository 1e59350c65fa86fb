/*
 * Calls HclFileDialogManager's open and save entry points directly under Screen.Run with scripted
 * input, and checks the returned paths, filter index and attribute flags. Marker takes the current
 * marker from the host's books on each call. The open test depends on the folder of its first call
 * carrying over to the second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>The host's entry for open and save (HclFileDialogManager), through the start.</summary>
    public class FileDialogManagerTests
    {
        private static HclAppModule.HclMarker Marker { get { return Host.Books.GetCurrentMarker(); } }

        [Fact]
        public void OpenReturnsEveryPathAndAddsReadOnlyAndTheNextOpenStartsInTheLastFolder()
        {
            var paths = new List<string>();
            // attr starts with bit 0x1, and choosing 1=2 adds 0x40, giving 0x41. A cancel leaves
            // the zeroed attr at 0.
            uint attr = 0x1;
            bool ok = false;
            // The bar separates the two chosen files, and both come back in this order.
            string screen = Screen.Run("FileName=/tmp/hcl-open/a.cell|/tmp/hcl-open/b.xlsx\n1=2\nOK\n",
                () => ok = HclFileDialogManager.GetOpenFilename(ref paths, ref attr, Marker, IntPtr.Zero, "", 0, "", true));
            Assert.True(ok);
            Assert.Contains("[Open]", screen);
            Assert.Equal(new[] { "/tmp/hcl-open/a.cell", "/tmp/hcl-open/b.xlsx" }, paths);
            Assert.Equal(0x41u, attr);

            attr = 0;
            screen = Screen.Run("Cancel\n", () => ok = HclFileDialogManager.GetOpenFilename(ref paths, ref attr, Marker, IntPtr.Zero, "", 0, "", true));
            Assert.False(ok);
            Assert.Contains("Folder = /tmp/hcl-open", screen);
            Assert.Equal(0u, attr);
        }

        [Fact]
        public void SaveTakesTheFilterOfTheFileAndClearsReadOnly()
        {
            string path = null;
            uint attr = 0x40;
            int index = 0;
            bool ok = false;
            // The name x.b matches the second filter pair, B|*.b, so the dialog opens on filter 2
            // and returns it. The 0x40 that came in set is cleared.
            string screen = Screen.Run("OK\n",
                () => ok = HclFileDialogManager.GetSaveAsFilename(ref path, ref attr, ref index, Marker, IntPtr.Zero, "x.b", "A|*.a|B|*.b", "Save"));
            Assert.True(ok);
            Assert.Contains("FilterIndex = 2", screen);
            Assert.Equal(2, index);
            Assert.Equal("x.b", System.IO.Path.GetFileName(path));
            Assert.Equal(0u, attr & 0x40);
        }

        [Fact]
        public void PdfSettingsOfTheSaveDialogComeBackAsSaved()
        {
            string path = null;
            uint attr = 0;
            int index = 0;
            // The first 2=2 opens the PDF options, which take the range, and OK saves. The second
            // 2=2 opens them again, and that showing, the third piece after splitting, must still
            // show 2 and 3.
            string screen = Screen.Run("2=2\nIDC_RangeAll=1\nIDC_RangeFrom=2\nIDC_RangeTo=3\nOK\n2=2\nCancel\nCancel\n",
                () => HclFileDialogManager.GetSaveAsFilename(ref path, ref attr, ref index, Marker, IntPtr.Zero, "doc.pdf", "A|*.a|PDF|*.pdf", "Save"));
            var shown = screen.Split(new[] { "[HclFileSaveAsPdfOptionDialog]" }, StringSplitOptions.None);
            Assert.Equal(3, shown.Length);
            Assert.Contains("IDC_RangeFrom = 2", shown[2]);
            Assert.Contains("IDC_RangeTo = 3", shown[2]);
        }
    }
}
