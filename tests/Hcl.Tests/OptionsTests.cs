/*
 * Runs the options, custom list and about dialogs through Host.Run and checks the groups of
 * settings they send. Run wraps each command with DoRegRollback, so settings a test saves are put
 * back before the next test. Lines splits the captured text, and Group cuts out the indented items
 * under a group's header line.
 */
using System.Linq;
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>The options dialog, custom lists and the about dialog, through their commands.</summary>
    public class OptionsTests
    {

        /// <summary>Runs a command; the program's settings are put back afterwards.</summary>
        private static string Run(string input, string command)
        {
            try
            {
                // The rollback in finally runs after the return value is computed, and also when
                // the command throws.
                return Host.Run(input, command);
            }
            finally
            {
                HclEngineProxy.GetInstance().DoRegRollback();
            }
        }

        private static string[] Lines(string screen)
        {
            // Carriage returns are dropped first, so whole lines compare equal to plain strings
            // whatever the line endings are.
            return screen.Replace("\r", "").Split('\n');
        }

        /// <summary>The items of a group of the last action printed, one "id = value" a line.</summary>
        private static string[] Group(string screen, int id)
        {
            var lines = Lines(screen);
            // LastIndexOf picks the group printed last, so a screen holding several actions is
            // read at its final one; the following lines are taken while they are indented four
            // spaces, and come back trimmed, as "16388 = …".
            int start = System.Array.LastIndexOf(lines, "  " + id + ": set " + id);
            Assert.True(start >= 0, "no group " + id);
            return lines.Skip(start + 1).TakeWhile(l => l.StartsWith("    ")).Select(l => l.Trim()).ToArray();
        }

        [Fact]
        public void UserNameGoesToTheOtherOptionsAndStays()
        {
            try
            {
                // Host.Run is called directly instead of Run, so the saved name survives into the
                // second run that shows it; the rollback happens only in finally.
                string screen = Host.Run("IDC_UserName=Kim\nOK\n", "ConfigDlg");
                Assert.Contains("action 54108", screen);
                Assert.Contains("16388 = Kim", Group(screen, 1180));
                Assert.Contains("  IDC_UserName = Kim", Host.Run("", "ConfigDlg"));
            }
            finally
            {
                HclEngineProxy.GetInstance().DoRegRollback();
            }
        }

        [Fact]
        public void NewCustomListIsSent()
        {
            // The typed items "North, South ," are trimmed and the empty item after the last comma
            // is dropped, giving the row "North,South"; 16387 is 1 here, while an existing row
            // sent unchanged gives 0.
            string screen = Run("IDC_ListItem=North, South ,\nclick IDC_Add\nOK\n", "OptionCustomDlg");
            Assert.Contains("action 54110", screen);
            Assert.Contains(", North,South]", screen);
            Assert.Contains("  16387 = 1", Lines(screen));
            Assert.Contains("  16388 = North, South", Lines(screen));
        }

        [Fact]
        public void AboutShowsWhereAndWhichVersion()
        {
            string screen = Run("OK\n", "AboutDlg");
            Assert.Contains("[AboutDlg]", screen);
            Assert.Contains("  IDC_AppPath = ", screen);
            Assert.Contains("action 54311", screen);
            Assert.Contains(Lines(screen), l => l.StartsWith("  2 = "));
            Assert.DoesNotContain(Lines(screen), l => l.StartsWith("  7 = "));
        }

        [Fact]
        public void EmptyOrExistingListShowsItsMessage()
        {
            // An empty add gives an error in the options dialog and an info message in the custom
            // list dialog; the short day names already form a list, so a second message follows,
            // and neither dialog sends an action.
            string config = Run("click IDC_Add\n", "ConfigDlg");
            Assert.Contains("[Error] " + Host.Text("IDS_ErrorUserListEmpty"), config);
            Assert.DoesNotContain("action", config);

            string custom = Run("click IDC_Add\nIDC_ListItem=Sun,Mon,Tue,Wed,Thu,Fri,Sat\nclick IDC_Add\n", "OptionCustomDlg");
            Assert.Contains("[Info] " + Host.Text("IDS_ErrorUserListEmpty"), custom);
            Assert.Contains("[Info] " + Host.Text("IDS_ErrorUserListSameItem"), custom);
            Assert.DoesNotContain("action", custom);
        }

        [Fact]
        public void FixedListsStayAndUserListGoesOnlyAfterYes()
        {
            // Row 0 is the new list, rows 1 to 4 the built-in lists, row 5 the one added.
            string screen = Run("IDC_ListItem=North,South\nclick IDC_Add\nclick IDC_Delete\nNo\nIDC_UserDefindList=2\nclick IDC_Delete\n" +
                "IDC_UserDefindList=5\nclick IDC_Delete\nYes\nOK\n", "OptionCustomDlg");
            // The first delete asks and No keeps the list; row 2 is built in, so its delete is
            // refused; the delete on row 5 asks again and Yes removes it, which makes two prompts
            // and leaves no North,South list in the sent set.
            Assert.Equal(2, Lines(screen).Count(l => l.StartsWith("[Info] " + Host.Text("IDS_DeletePatternMsgBoxTip"))));
            Assert.Contains("? click IDC_Delete", screen);
            Assert.Contains("  16385: [Sun,Mon,Tue,Wed,Thu,Fri,Sat, Sunday,", screen);
            Assert.DoesNotContain("North,South]", screen);
        }

        [Fact]
        public void OptionCustomDlgSendsTheChosenRowUnchanged()
        {
            // Row 3 is a built-in month list and is sent as it stands, with 16387 at 0.
            string screen = Run("IDC_UserDefindList=3\nOK\n", "OptionCustomDlg");
            Assert.Contains("  16388 = Jan, Feb, Mar, Apr, May, Jun, Jul, Aug, Sep, Oct, Nov, Dec", Lines(screen));
            Assert.Contains("  16387 = 0", Lines(screen));
        }

        [Fact]
        public void RecalcNowClosesAndDate1904FlagsOnlyItsChange()
        {
            // Clicking the recalc button alone ends the run without OK and still sends group 1173;
            // 16395 stays 0 there and becomes 1 only in the run that changes the 1904 setting.
            var now = Group(Run("click IDC_IsRecalcNow\n", "ConfigDlg"), 1173);
            Assert.Contains("16389 = 1", now);
            Assert.Contains("16395 = 0", now);

            var date1904 = Group(Run("IDC_IsUseDate1904=true\nOK\n", "ConfigDlg"), 1173);
            Assert.Contains("16389 = 0", date1904);
            Assert.Contains("16391 = 1", date1904);
            Assert.Contains("16395 = 1", date1904);
        }

        [Fact]
        public void ImportListAsksOnlyForBothRowsAndColumns()
        {
            // The list cells are written on the sheet at index 2, which the ranges below call
            // Sheet3, and they are cleared in finally.
            var book = Host.Book;
            string[,] cells = { { "north", "east" }, { "south", "west" } };
            for (int row = 0; row < 2; row++)
                for (int col = 0; col < 2; col++)
                    book.SetCell(2, row, col, cells[row, col]);
            try
            {
                // F1:F3 holds nothing, so a warning is shown and the rows-or-columns dialog never
                // opens.
                string empty = Run("IDC_ImportListRange=Sheet3!F1:F3\nclick IDC_ImportList\n", "ConfigDlg");
                Assert.Contains("[Warning] " + Host.Text("IDS_ErrorNoTextRange"), empty);
                Assert.DoesNotContain("[GetToolOptionUserDefineListDlg]", empty);

                // A column is one list; a range of rows and columns asks whether its rows or its columns are lists.
                string screen = Run("IDC_ImportListRange=Sheet3!A1:A2\nclick IDC_ImportList\nIDC_ImportListRange=Sheet3!A1:B2\n" +
                    "click IDC_ImportList\nIDC_IsMultiRow=1\nOK\nOK\n", "ConfigDlg");
                // Only the two-column range opens the question; importing a list that is already
                // there gives the same-item warning, and the group ends with both imported lists
                // after the built-in ones.
                Assert.Single(Lines(screen).Where(l => l == "[GetToolOptionUserDefineListDlg]"));
                Assert.Equal(2, Lines(screen).Count(l => l == "  16389 = 1"));
                Assert.Contains("[Warning] " + Host.Text("IDS_ErrorSameItemRange"), screen);
                Assert.Contains(Group(screen, 1174), l => l.EndsWith("December, north,south, east,west]"));
            }
            finally
            {
                for (int row = 0; row < 2; row++)
                    for (int col = 0; col < 2; col++)
                        book.SetCell(2, row, col, (string)null);
            }
        }

        [Fact]
        public void FontListSetupOnlyWithFontsByCategory()
        {
            // Without the category view the setup click is refused with a "?" echo; with view 1 it
            // opens the setup dialog, and after its Cancel the options dialog's OK sends group
            // 1179.
            string all = Run("click IDC_FontListSetup\n", "ConfigDlg");
            Assert.Contains("? click IDC_FontListSetup", all);

            string screen = Run("IDC_FontCategoryView=1\nclick IDC_FontListSetup\nCancel\nOK\n", "ConfigDlg");
            Assert.Contains("[FontListSetupDlg]", screen);
            Assert.Contains("action 54108", screen);
            Assert.Contains("16388 = 1", Group(screen, 1179));
        }
    }
}
