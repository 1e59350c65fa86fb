/*
 * Tests the cell style dialog, the date/time format dialog and the number tab's link to it,
 * reading results from the screen and from HclDlgApp.RecentManager, which keeps the user's date
 * and time lists between runs. Tests that depend on those lists first save empty ones, after which
 * the Load...Infos calls report false until a dialog saves a changed list. Where a test passes
 * CellStyleDlg twice, the second run opens after the first closes and shows what the first one
 * stored. Assertions then take the screen from the last "[CellStyleDlg]" header to look only at
 * that reopened dialog.
 */
using System.Collections.Generic;
using Xunit;

namespace Hcl.Tests
{
    public class CellStyleAndDateTimeTests
    {
        /// <summary>Forgets the date and time lists the user saved, so the dialogs start from the locale's.</summary>
        private static void ForgetSavedDateTimeLists()
        {
            // An empty list with locale 0 is what the later asserts treat as nothing saved:
            // LoadDateFormatInfos returns false after it.
            HclDlgApp.RecentManager.SaveDateFormatInfos(new List<string>(), 0);
            HclDlgApp.RecentManager.SaveTimeFormatInfos(new List<string>(), 0);
        }

        [Fact]
        public void CellStyleDlgAddsAStyle()
        {
            string screen = Host.Run("IDC_StyleNameEdit=Budget\nclick IDC_AddStyleButton\nOK\n", "CellStyleDlg");
            Assert.Contains("action 53944", screen);
            // The regex allows any built-in names between Normal and the added Budget at the end
            // of the sent list.
            Assert.Matches(@"16386: \[Normal, .*, Budget\]", screen);
        }

        [Fact]
        public void CellStyleDlgModifiesAStyleThroughTheFormatDialog()
        {
            // Input order: pick style 1, open the format dialog, check Hidden, OK the format
            // dialog, OK the style dialog, then Cancel the second style dialog.
            string screen = Host.Run("IDC_StyleList=1\nclick IDC_ModifyStyleButton\nIDC_HiddenCheck=True\nOK\nOK\nCancel\n",
                "CellStyleDlg", "CellStyleDlg");
            Assert.Contains("[FontDlg]", screen);
            Assert.Contains("action 53944", screen);
            // Changes made through the format dialog go into the style, so the format dialog's own
            // 53890 action is not sent.
            Assert.DoesNotContain("action 53890", screen);
            Assert.Contains("IDC_ProtectionLabel = Locked, Hidden", screen.Substring(screen.LastIndexOf("[CellStyleDlg]")));
        }

        [Fact]
        public void CellFormatDateTimeDlgInsertsAFormat()
        {
            ForgetSavedDateTimeLists();
            string screen = Host.Run("IDC_AllFormatList=0\nclick IDC_InsertFormatBtn\nOK\n", "CellFormatDateTimeDlg");
            Assert.Contains("action 53838", screen);
            var dates = new List<string>();
            int locale = 0;
            // Inserting saves the date list with the new format last; the time list was not
            // touched, so it is still unsaved.
            Assert.True(HclDlgApp.RecentManager.LoadDateFormatInfos(dates, ref locale));
            Assert.Equal("dd/mm/yyyy", dates[dates.Count - 1]);
            Assert.False(HclDlgApp.RecentManager.LoadTimeFormatInfos(new List<string>(), ref locale));
        }

        [Fact]
        public void NumberTabAddOpensTheDateTimeDialogWithoutItsAction()
        {
            ForgetSavedDateTimeLists();
            // List entry 4 enables the Add button; the inner dialog's OK hands the chosen format
            // back to the number tab and the outer OK sends it.
            string screen = Host.Run("IDC_ValFormatList=4\nclick IDC_FormatAddButton\nIDC_AllFormatList=1\nclick IDC_InsertFormatBtn\nOK\nOK\n",
                "ShowCellFormatDlg");
            Assert.Contains("[CellFormatDateTimeDlg]", screen);
            Assert.Contains("action 53890", screen);
            Assert.Contains("16449 = yyyy/mm/dd", screen);
            // The date/time dialog opened from the number tab does not send its own 53838 action.
            Assert.DoesNotContain("action 53838", screen);
        }

        [Fact]
        public void EmptyOrBlankStyleNameDisablesOkAndAdd()
        {
            // An empty name refuses OK, and a name of only spaces refuses Add as well; the final
            // Cancel closes the dialog.
            string screen = Host.Run("IDC_StyleNameEdit=\nOK\nIDC_StyleNameEdit=   \nclick IDC_AddStyleButton\nOK\nCancel\n", "CellStyleDlg");
            Assert.Contains("? OK", screen);
            Assert.Contains("? click IDC_AddStyleButton", screen);
            Assert.DoesNotContain("action 53944", screen);
        }

        [Fact]
        public void BuiltInStyleCannotBeDeletedAUserStyleCan()
        {
            string screen = Host.Run("IDC_StyleList=0\nclick IDC_StyleDeleteButton\n"
                + "IDC_StyleNameEdit=Scratch\nclick IDC_AddStyleButton\nclick IDC_StyleDeleteButton\nOK\n", "CellStyleDlg");
            Assert.Contains("? click IDC_StyleDeleteButton", screen);
            Assert.Contains("16386: [Normal, ", screen);
            // Only the text after the action is searched, because the name Scratch appears earlier
            // on the screen as typed input.
            Assert.DoesNotContain("Scratch", screen.Substring(screen.IndexOf("action 53944")));
        }

        [Fact]
        public void CancelInTheFormatDialogLeavesTheStyleUnchanged()
        {
            // Same flow as the modify test, but the format dialog is cancelled, so the reopened
            // style shows no protection.
            string screen = Host.Run("IDC_StyleList=2\nclick IDC_ModifyStyleButton\nIDC_HiddenCheck=True\nCancel\nOK\nCancel\n",
                "CellStyleDlg", "CellStyleDlg");
            Assert.Contains("[FontDlg]", screen);
            string reopened = screen.Substring(screen.LastIndexOf("[CellStyleDlg]"));
            Assert.Contains("IDC_ProtectionCheck = False", reopened);
            // The empty label value ends its line, so carriage returns are removed before matching
            // "\n".
            Assert.Contains("IDC_ProtectionLabel = \n", reopened.Replace("\r", ""));
        }

        [Fact]
        public void InsertedPresetAndLocaleFormatsAreRefused()
        {
            ForgetSavedDateTimeLists();
            string screen = Host.Run("IDC_AllFormatList=2\nclick IDC_InsertFormatBtn\nIDC_AllFormatList=2\nclick IDC_InsertFormatBtn\n"
                + "IDC_CurrentFormatList=0\nclick IDC_DeleteFormatBtn\nCancel\n", "CellFormatDateTimeDlg");
            // Splitting on "? click" yields one more piece than there are refused clicks, so this
            // asserts exactly two refusals: the second insert of entry 2 and the delete of entry 0
            // in the current list.
            Assert.Equal(2, screen.Split(new[] { "? click" }, System.StringSplitOptions.None).Length - 1);
            Assert.Contains("? click IDC_InsertFormatBtn", screen);
            Assert.Contains("? click IDC_DeleteFormatBtn", screen);
        }

        [Fact]
        public void DateTimeListsAreSavedOnlyWhenChanged()
        {
            ForgetSavedDateTimeLists();
            int locale = 0;
            // Only a selection changes and the lists stay as loaded, so OK saves neither.
            Host.Run("IDC_DateTimeList=1\nOK\n", "CellFormatDateTimeDlg");
            Assert.False(HclDlgApp.RecentManager.LoadDateFormatInfos(new List<string>(), ref locale));
            Assert.False(HclDlgApp.RecentManager.LoadTimeFormatInfos(new List<string>(), ref locale));
        }
    }
}
