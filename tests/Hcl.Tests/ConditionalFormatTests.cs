/*
 * Tests the conditional format value dialogs and the rule manager against Host.Book.Conditions,
 * the book's rule list, and Host.Book.ProtectedSheets. xUnit builds a new instance for each test,
 * so the constructor empties both before every test. The value dialogs check the typed value when
 * OK is pressed, warn and stay open on a bad value, and otherwise send their action; the
 * greater-than dialog also adds a rule to the book. AddRule puts a fixed rule on a chosen sheet
 * for the manager tests.
 */
using System.Linq;
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    public class ConditionalFormatTests
    {
        public ConditionalFormatTests()
        {
            Host.Book.Conditions.Clear();
            Host.Book.ProtectedSheets.Clear();
        }

        private static void AddRule(int sheet)
        {
            // Each sheet gets its own priority, e.g. 101 for sheet 1 and 102 for sheet 2.
            Host.Book.Conditions.Add(new ConditionalFormatRule { Priority = 100 + sheet, Sheet = sheet, Range = "$A$1", Type = 1, Operator = 5, First = "1" });
        }

        [Fact]
        public void TopTenOpensWithTenAndSendsTheTypedCount()
        {
            string screen = Host.Run("IDC_ValueA=7\nOK\n", "ConditionFormatTopBottomTop10Dlg");
            Assert.Contains("IDC_ValueA = 10", screen);
            Assert.Contains("action 54565", screen);
            // 16385 repeats the action number, and key 4 carries the typed count.
            Assert.Contains("16385 = 54565", screen);
            Assert.Contains("4 = 7", screen);
        }

        [Fact]
        public void GreaterThanSendsTheValueAndPutsTheRuleOnTheSelection()
        {
            string screen = Host.Run("IDC_ValueA=150\nOK\n", "ConditionFormatStessGreaterDlg");
            Assert.Contains("action 54557", screen);
            Assert.Contains("4 = 150", screen);
            Assert.Contains("16385 = 54557", screen);
            Assert.Contains("1 = 4", screen);
            // Single also proves that exactly one rule was added.
            var rule = Host.Book.Conditions.Single();
            Assert.Equal("150", rule.First);
            Assert.Equal(Host.Book.ActiveSheet, rule.Sheet);
        }

        [Fact]
        public void ManagerListsTheRuleAndDeletesIt()
        {
            // The second command opens the manager after the greater-than dialog closed, listing
            // its rule at index 0.
            string screen = Host.Run("IDC_ValueA=150\nOK\nclick IDC_CF_DeleteRuleButton\nOK\n", "ConditionFormatStessGreaterDlg", "ConditionFormatManageRuleDlg");
            Assert.Contains("IDC_CF_ListView = 0", screen);
            Assert.Contains("action 54556", screen);
            Assert.Empty(Host.Book.Conditions);
            // With the list now empty, Delete has nothing to act on and is refused.
            Assert.Contains("? click IDC_CF_DeleteRuleButton", Host.Run("click IDC_CF_DeleteRuleButton\nCancel\n", "ConditionFormatManageRuleDlg"));
        }

        [Theory]
        [InlineData("=Sheet9!A1", "The reference points to a sheet")]
        [InlineData("abc", "Enter a number or a reference to a cell")]
        [InlineData("=[Other.xlsx]Sheet1!A1", "A conditional format cannot refer to another workbook")]
        public void EachCheckCodeWarnsAndKeepsTheDialogOpen(string value, string warning)
        {
            // After each warning the same dialog takes a valid reference and sends it, which shows
            // it stayed open.
            string screen = Host.Run("IDC_ValueA=" + value + "\nOK\nIDC_ValueA=Sheet2!B2\nOK\n", "ConditionFormatStessGreaterDlg");
            Assert.Contains("[Warning] " + warning, screen);
            Assert.Contains("4 = Sheet2!B2", screen);
        }

        [Fact]
        public void BetweenChecksTheSecondValueOnlyAfterTheFirstPasses()
        {
            // Both values are bad but only the first warning appears, since the second value is
            // checked only once the first passes.
            string screen = Host.Run("IDC_ValueA=abc\nIDC_ValueB=[Other]Sheet1!A1\nOK\n", "ConditionFormatStessBetweenDlg");
            Assert.Contains("Enter a number", screen);
            Assert.DoesNotContain("another workbook", screen);
            screen = Host.Run("IDC_ValueA=1\nIDC_ValueB=[Other]Sheet1!A1\nOK\n", "ConditionFormatStessBetweenDlg");
            Assert.Contains("another workbook", screen);
            Assert.DoesNotContain("action 54559", screen);
        }

        [Fact]
        public void IncludeTextSendsTheTextUnchecked()
        {
            // No check applies to the text, so "abc" is sent where the greater-than dialog would
            // warn.
            string screen = Host.Run("IDC_ValueA=abc\nOK\n", "ConditionFormatStessIncludeTextDlg");
            Assert.DoesNotContain("[Warning]", screen);
            Assert.Contains("4 = abc", screen);
            Assert.Contains("1 = 0", screen);
        }

        [Fact]
        public void DateAndDuplicateSendTheirChoiceAsRuleType()
        {
            string screen = Host.Run("OK\n", "ConditionFormatStessDateDlg");
            // The date dialog opens on choice 0, which is sent as rule type under key 1; the
            // duplicate dialog sends its choice 1 the same way.
            Assert.Contains("IDC_Date = 0", screen);
            Assert.Contains("1 = 0", screen);
            screen = Host.Run("IDC_Duplicate=1\nOK\n", "ConditionFormatStessDuplicateDlg");
            Assert.Contains("1 = 1", screen);
        }

        [Fact]
        public void NewEmptyRuleKeepsTheManagerOpen()
        {
            // A new rule with no condition leaves the manager open, and the input then ends
            // without 54556 being sent.
            string screen = Host.Run("click IDC_CF_NewRuleButton\nOK\n", "ConditionFormatManageRuleDlg");
            Assert.DoesNotContain("action 54556", screen);
            Assert.Empty(Host.Book.Conditions);
        }

        [Fact]
        public void CancelDropsTheManagersChanges()
        {
            AddRule(Host.Book.ActiveSheet);
            // Cancel discards the delete, so the rule stays in the book.
            Host.Run("click IDC_CF_DeleteRuleButton\nCancel\n", "ConditionFormatManageRuleDlg");
            Assert.Single(Host.Book.Conditions);
        }

        [Fact]
        public void RangeComboListsOtherUnprotectedSheets()
        {
            AddRule(1);
            AddRule(2);
            Host.Book.ProtectedSheets.Add(2);
            // Rules sit on sheets 1 and 2 and sheet 2 is protected; the asserts expect one refused
            // delete and the sheet-2 rule to survive, so choosing Sheet3 reaches no deletable rule
            // while choosing Sheet2 does.
            string screen = Host.Run("IDC_CF_FormatRangeSheet=Sheet: Sheet3\nclick IDC_CF_DeleteRuleButton\n"
                + "IDC_CF_FormatRangeSheet=Sheet: Sheet2\nclick IDC_CF_DeleteRuleButton\nOK\n", "ConditionFormatManageRuleDlg");
            Assert.Equal(1, screen.Split('\n').Count(l => l.StartsWith("? click")));
            Assert.Equal(2, Host.Book.Conditions.Single().Sheet);
        }
    }
}
