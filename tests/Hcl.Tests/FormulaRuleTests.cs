/*
 * Runs the function, formula-stepping, name-manager and conditional-format dialogs with scripted
 * input, and checks the screen rows and stored rules. In the first two tests, B2:B4 holds 3, 1 and
 * 2, so SUM of that constant plus 5 gives 3+1+2+5 = 11. The last two tests edit a rule's value in
 * the manager list, where a refused value keeps the dialog open for the next attempt.
 */
using System.Linq;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>Array constants in formulas, and the rule manager's check of typed values.</summary>
    public class FormulaRuleTests
    {
        [Fact]
        public void FormulaSteppingSumsAnArrayConstant()
        {
            // The first stepping click shows the range replaced by its values, {3,1,2}; the second
            // shows the result, 11.
            string screen = Host.Run("IDC_FunctionSearch=sum\nIDC_Funtions=0\nIDC_FuntionParams.0.1=B2:B4\nIDC_FuntionParams.1.1=5\nOK\n"
                + "click IDC_Calc_Formula\nclick IDC_Calc_Formula\n", "FunctionDlg", "CalcFormulaDlg");
            Assert.Contains("0: Sheet1!A1 | = | =SUM({3,1,2},5)", screen);
            Assert.Contains("0: Sheet1!A1 | = | 11", screen);
        }

        [Fact]
        public void NameManagerShowsTheValueOfAnArrayConstantFormula()
        {
            string screen = Host.Run("IDC_DefinedName=Arr\nIDC_ReferenceField==SUM({3,1,2},5)\nOK\nCancel\n", "DefineDefinedNameDlg", "ManageDefinedNameDlg");
            Assert.Contains("0: Arr | 11 | =SUM({3,1,2},5)", screen);
        }

        [Fact]
        public void ManagerRefusesAValueOnAMissingSheetAndStaysOpen()
        {
            // Sheet9 does not exist, so that value is refused and the dialog stays open for the
            // next OK. Only =Sheet2!A1 is stored.
            string screen = Host.Run("IDC_ValueA=150\nOK\nIDC_CF_ListView.0.5==Sheet9!A1\nOK\nIDC_CF_ListView.0.5==Sheet2!A1\nOK\n",
                "ConditionFormatStessGreaterDlg", "ConditionFormatManageRuleDlg");
            // The marker line appears exactly once, for the single refused attempt.
            Assert.Single(screen.Split('\n').Where(l => l == "action 54556"));
            Assert.Equal("=Sheet2!A1", Host.Book.Conditions.Single().First);
        }

        [Fact]
        public void ManagerChecksBothValuesOfABetweenRule()
        {
            // In a between rule, column 4 holds the second value: "abc" is refused and "12" is
            // kept.
            Host.Run("IDC_ValueA=1\nIDC_ValueB=9\nOK\nIDC_CF_ListView.0.4=abc\nOK\nIDC_CF_ListView.0.4=12\nOK\n",
                "ConditionFormatStessBetweenDlg", "ConditionFormatManageRuleDlg");
            Assert.Equal("12", Host.Book.Conditions.Single().Second);
        }
    }
}
