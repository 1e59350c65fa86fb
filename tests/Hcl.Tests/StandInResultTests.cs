/*
 * Reopens dialogs after a change and checks the values they come back with. The cases covered are
 * a cell style's font and protection, an equation's paragraph spacing, the header font, a saved
 * hyperlink file name and the duplicate values rule's first choice. Where a dialog opens twice,
 * the screen is cut at the last title, so only the reopened dialog is examined.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>Stand-in rules that gave a wrong result on good input.</summary>
    public class StandInResultTests
    {
        [Fact]
        public void NewStyleMadeWithABoldFontKeepsItsProtection()
        {
            // The style is made bold through Modify and then added. The second CellStyleDlg run
            // must list it with its name, bold font and Locked protection.
            string screen = Host.Run("IDC_StyleNameEdit=Kept\nclick IDC_ModifyStyleButton\nclick IDC_TextBoldButton\nOK\n"
                + "click IDC_AddStyleButton\nOK\nCancel\n", "CellStyleDlg", "CellStyleDlg");
            // LastIndexOf selects the second opening, so text from the first run cannot satisfy
            // the checks.
            string reopened = screen.Substring(screen.LastIndexOf("[CellStyleDlg]"));
            Assert.Contains("IDC_StyleNameEdit = Kept", reopened);
            Assert.Matches(@"IDC_CharShapeLabel = .*, Bold", reopened);
            Assert.Contains("IDC_ProtectionLabel = Locked", reopened);
        }

        [Fact]
        public void EquationSpaceBeforeAndAfterComeBackAsTyped()
        {
            // LineSpacingOptionDlg opens twice inside the editor. The second, cancelled opening
            // must show 100 and 40.
            string screen = Host.Run("LineSpacingOptionDlg\nIDC_SPIN_ParaBefore=100\nIDC_SPIN_ParaAfter=40\nOK\nLineSpacingOptionDlg\nCancel\nClose\n",
                "EquationEditorDlg");
            string reopened = screen.Substring(screen.LastIndexOf("[LineSpacingOptionDlg]"));
            Assert.Contains("IDC_SPIN_ParaBefore = 100", reopened);
            Assert.Contains("IDC_SPIN_ParaAfter = 40", reopened);
        }

        [Fact]
        public void HeaderCommandEditsTheHeaderAndItsFontDialogShowsTheHeaderFont()
        {
            var book = Host.Book;
            string screen = Host.Run("click IDC_FontName\nOK\nclick IDC_PageNumber\nOK\n", "HeaderFooterSubDlg");
            Assert.Contains("[HeaderFooterSubDlg] " + Host.Text("IDS_Header"), screen);
            Assert.Contains("IDC_StandardSizeSpin = 1100", screen);
            // The header is keyed by the sheet and true. The page number goes into its first part,
            // and no entry keyed false is created.
            Assert.Equal("&[Page]", book.HeadFoot[Tuple.Create(book.ActiveSheet, true)][0]);
            Assert.False(book.HeadFoot.ContainsKey(Tuple.Create(book.ActiveSheet, false)));
        }

        [Fact]
        public void SavedNameGetsTheShownFolderAndTheChosenTypesExtension()
        {
            string screen = Host.Run("IDC_ConnectHyperlinkTab=0\nIDC_SelectedFileType=1\nclick IDC_NewFileBrowse\nFileName=plan\nOK\nOK\n",
                "HyperlinkDlg");
            // The folder is read from what the file dialog shows, so the test does not depend on
            // which folder that is.
            string folder = Regex.Match(screen, @"Folder = (.*)").Groups[1].Value.TrimEnd('\r');
            Assert.NotEqual("", folder);
            // File type 1 adds .cell to plan, inside the shown folder.
            Assert.Contains("16402 = " + Path.Combine(folder, "plan.cell"), screen);
        }

        [Fact]
        public void DuplicateValuesRuleOpensOnItsFirstChoice()
        {
            string screen = Host.Run("OK\n", "ConditionFormatStessDuplicateDlg");
            // OK with nothing changed sends 1 = 0.
            Assert.Contains("action 54563\n  1 = 0\n", screen.Replace("\r", ""));
        }
    }
}
