/*
 * Tests the picture, background and folder dialogs, both through Host.Run commands and by calling
 * dialog objects directly under Screen.Run. Screen swaps the console's input and output for one
 * call, so scripted lines become the user's answers and printed text becomes the result. Workbook
 * flags, disabled image types, the current directory and temporary folders that a test changes are
 * put back in finally blocks, since Host.Book and these statics outlive each test.
 */
using System;
using System.IO;
using System.Linq;
using Hcl.FileDialog;
using HncBaseModule;
using HncParameterSetModule;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>Runs a call of the layer's own code with the given lines as the user's input; returns what the screen showed.</summary>
    internal static class Screen
    {
        public static string Run(string input, Action call)
        {
            Assert.NotNull(Host.Book);
            var output = new StringWriter();
            var oldOut = Console.Out;
            var oldIn = Console.In;
            Console.SetOut(output);
            Console.SetIn(new StringReader(input));
            // In and Out are restored in finally even when the call throws, so later tests don't
            // read this input or write into this writer.
            try
            {
                call();
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
            }
            return output.ToString();
        }
    }

    public class FileDialogTests
    {
        [Fact]
        public void BackgroundDialogSendsThePictureChosen()
        {
            string dir = Path.Combine(Path.GetTempPath(), "hcl-background");
            // CreateDirectory does nothing if the folder is already there, so repeated runs reuse
            // it.
            Directory.CreateDirectory(dir);
            string picture = Path.Combine(dir, "sky.png");
            File.WriteAllText(picture, "");
            string screen = Host.Run("FileName=" + picture + "\nOK\n", "BackgroundDlg");
            Assert.Contains("[Insert Picture]", screen);
            Assert.Contains("action 53653", screen);
            Assert.Contains("16385 = " + picture, screen);
        }

        [Fact]
        public void CancelStillRunsTheActionWithoutAPicture()
        {
            string screen = Host.Run("FileName=/tmp/sky.png\nCancel\n", "BackgroundDlg");
            Assert.Contains("action 53653", screen);
            Assert.DoesNotContain("16385", screen);
        }

        [Fact]
        public void SheetWithABackgroundSkipsTheDialog()
        {
            // Marking the active sheet as having a picture makes the command skip the Insert
            // Picture dialog. The list is cleared in finally.
            Host.Book.SheetPictures.Add(Host.Book.ActiveSheet);
            try
            {
                string screen = Host.Run("FileName=/tmp/sky.png\nOK\n", "BackgroundDlg");
                Assert.DoesNotContain("[Insert Picture]", screen);
                Assert.Contains("action 53653", screen);
                Assert.DoesNotContain("16385", screen);
            }
            finally
            {
                Host.Book.SheetPictures.Clear();
            }
        }

        /// <summary>The picture dialog refuses a file the document's rights or the security settings refuse, and stays open.</summary>
        [Fact]
        public void RefusedPictureKeepsThePictureDialogOpen()
        {
            Assert.NotNull(Host.Book);
            // One dialog object serves three showings: refused by the document's rights, refused
            // by the disabled type, then accepted.
            var dlg = new HclImageFileOpenDialog(ExplorerStyleFileDlg.DIALOG_TYPE.OPEN, HclDlgApp.Framework);
            bool ok = true;
            Host.Book.DRMRestricted = true;
            try
            {
                // After the refused OK the dialog stays open and reads "next", which it echoes as
                // refused, and with the input used up it returns false.
                string screen = Screen.Run("FileName=/tmp/sky.png\nOK\nnext\n", () => ok = dlg.ShowDialog(IntPtr.Zero));
                Assert.False(ok);
                Assert.Contains("? next", screen);
                Assert.Equal(0, dlg.GetPathCount());
            }
            finally
            {
                Host.Book.DRMRestricted = false;
            }

            HncOfficeModule.DrawUtil.DisabledImageTypes.Add(".svg");
            try
            {
                string screen = Screen.Run("FileName=/tmp/sky.svg\nOK\nnext\n", () => ok = dlg.ShowDialog(IntPtr.Zero));
                Assert.False(ok);
                Assert.Contains("blocked by the security settings", screen);
                Assert.Contains("? next", screen);
            }
            finally
            {
                HncOfficeModule.DrawUtil.DisabledImageTypes.Clear();
            }
            // With the type list cleared, the same .svg file is accepted, so the earlier refusal
            // came from the security setting.
            Screen.Run("FileName=/tmp/sky.svg\nOK\n", () => ok = dlg.ShowDialog(IntPtr.Zero));
            Assert.True(ok);
            Assert.Equal("/tmp/sky.svg", dlg.GetPathName());
        }

        /// <summary>Runs the folder dialog as its actor would, in a folder that holds "C:\hcl" (a drive-rooted
        /// path under Mono is a plain name) with two files.</summary>
        private static string RunFolderDialog(string input, out bool? result)
        {
            // Each call gets its own GUID root, so runs share no files. The two files are what the
            // preview lists.
            string root = Path.Combine(Path.GetTempPath(), "hcl-folder-" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(root, "C:\\hcl");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.csv"), "");
            File.WriteAllText(Path.Combine(folder, "b.txt"), "");
            string old = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(root);
            try
            {
                var dlg = HclDlgApp.Instance.DlgFactory.Create("OpenFolderDlg");
                dlg.Set = new HncParameterSet(1214);
                bool? shown = null;
                // The result goes through a local because a lambda cannot assign an out parameter.
                string screen = Screen.Run(input, () => shown = dlg.ShowDialog());
                result = shown;
                return screen;
            }
            finally
            {
                Directory.SetCurrentDirectory(old);
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void FolderDialogTakesOnlyAnExistingDriveRootedFolder()
        {
            bool? result;
            // "hcl" is not drive-rooted, so its OK is the one refused. C:\missing is rooted but
            // absent, so the dialog stays open. C:\hcl opens the single preview, whose OK gives
            // true.
            string screen = RunFolderDialog("IDC_FolderPath=hcl\nOK\nIDC_FolderPath=C:\\missing\nOK\nIDC_FolderPath=C:\\hcl\nOK\nOK\n", out result);
            // OK is refused while the path is not drive-rooted; on a missing folder the dialog stays open.
            Assert.Equal(1, screen.Split(new[] { "? OK" }, StringSplitOptions.None).Length - 1);
            Assert.Equal(1, screen.Split(new[] { "[PreviewFileDlg]" }, StringSplitOptions.None).Length - 1);
            Assert.True(result);
        }

        [Fact]
        public void PreviewListsTheFolderAndItsCancelCancelsTheFolderDialog()
        {
            bool? result;
            // The trailing OK is never read: the preview's Cancel ends the folder dialog with
            // false, so no second preview appears.
            string screen = RunFolderDialog("IDC_FolderPath=C:\\hcl\nOK\nCancel\nOK\n", out result);
            string preview = screen.Substring(screen.IndexOf("[PreviewFileDlg]"));
            Assert.Contains("IDC_FolderPath = C:\\hcl", preview);
            // Each row prints its index, name and extension, and the two files come in this order.
            Assert.Contains("0: a.csv | .csv |", preview);
            Assert.Contains("1: b.txt | .txt |", preview);
            Assert.Equal(1, screen.Split(new[] { "[PreviewFileDlg]" }, StringSplitOptions.None).Length - 1);
            Assert.False(result);
        }
    }
}
