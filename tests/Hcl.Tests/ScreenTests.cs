/*
 * Checks how the scripted screen treats particular widgets. These include a range typed while its
 * box is picking, a format picked from cells, widgets inside a list view row addressed as
 * id.row.widget, a box's maximum length, a radio group's bounds and a combo that cannot be edited.
 * Book state a test touches, the find format or the conditions, is cleared before the run and, for
 * the conditions, after it as well.
 */
using System.Linq;
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void RangeTypedWhilePickingArrivesInTheAction()
        {
            // The first click on IDC_NewRange starts picking and the second ends it. The range
            // typed in between is accepted rather than refused.
            string screen = Host.Run("click IDC_NewRangeDlg\nIDC_Name=Budget\nclick IDC_NewRange\nIDC_NewRange==B2:C5\nclick IDC_NewRange\nOK\nOK\n", "AllowEditRangesDlg");
            Assert.DoesNotContain("? IDC_NewRange", screen);
            Assert.Contains("16388 = B2:C5", screen);
        }

        [Fact]
        public void PickedCellsFormatBecomesTheFindFormat()
        {
            Host.Book.FindDxf = null;
            // The picked Sheet2!$B$2 is stored without its dollar signs, and it stays stored after
            // Cancel closes the find dialog.
            string screen = Host.Run("click IDC_PickFormatFind\nIDC_PickFormatFind=Sheet2!$B$2\nclick IDC_PickFormatFind\nCancel\n", "FindDlg");
            Assert.DoesNotContain("? ", screen);
            Assert.Equal("Sheet2!B2", Host.Book.FindDxf);
        }

        [Fact]
        public void NewRuleFilledInTheManagersRowReachesItsAction()
        {
            Host.Book.Conditions.Clear();
            // The row's widgets: 0 the kind, 1 the operator, 2 and 4 the two values of "between".
            string screen = Host.Run("click IDC_CF_NewRuleButton\nIDC_CF_ListView.0.2=5\nIDC_CF_ListView.0.4=9\nOK\n", "ConditionFormatManageRuleDlg");
            Assert.Contains("action 54556", screen);
            // Single throws unless exactly one rule was created.
            var rule = Host.Book.Conditions.Single();
            Assert.Equal("5", rule.First);
            Assert.Equal("9", rule.Second);
            Host.Book.Conditions.Clear();
        }

        [Fact]
        public void RuleEditedInTheManagerIsPushedWhenTheFocusMoves()
        {
            var book = Host.Book;
            book.Conditions.Clear();
            book.SelectedRow = book.SelectedCol = 0;
            book.Conditions.Add(new ConditionalFormatRule { Priority = 101, Sheet = book.ActiveSheet, Range = "$A$1", Type = 1, Operator = 5, First = "1" });
            // A "greater than" rule: its one value is the row's widget 5; OK moves the focus, which queues the push.
            Host.Run("IDC_CF_ListView.0.5=7\nOK\n", "ConditionFormatManageRuleDlg");
            Assert.Equal("7", book.Conditions.Single().First);
            book.Conditions.Clear();
        }

        [Fact]
        public void TypedPasswordIsCutAtTheBoxsMaxLength()
        {
            string screen = Host.Run("IDC_Password=abcdefghijklmnopqrst\nIDC_Confirm=abcdefghijklmnopqrst\nOK\n", "ProtectSheetDlg");
            // Twenty letters are cut to the first fifteen. The trailing \n proves nothing follows
            // them on that line.
            Assert.Contains("16386 = abcdefghijklmno\n", screen);
        }

        [Fact]
        public void RowPastARadioGroupIsRefused()
        {
            // Index 5 lies past the group's choices, so the line is refused and the choice stays
            // 0.
            string screen = Host.Run("IDC_RowCol=5\nOK\n", "GroupDataDlg");
            Assert.Contains("? IDC_RowCol=5", screen);
            Assert.Contains("16385 = 0", screen);
        }

        [Fact]
        public void TextTypedIntoAComboThatIsNotEditableIsRefused()
        {
            // The combo does not accept typed text, so the line is refused. Cancel then closes the
            // dialog.
            string screen = Host.Run("IDC_ExistingFile=/home/kim/report.cell\nCancel\n", "HyperlinkDlg");
            Assert.Contains("? IDC_ExistingFile=/home/kim/report.cell", screen);
        }
    }
}
