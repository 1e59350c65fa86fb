/*
 * Tests the data tool dialogs (sort, advanced filter, validation, remove duplicates, merge text,
 * subtotal, split text) and the sub-dialogs of the filter menu. The constructor clears the sort
 * levels and selection that Host.Book keeps across tests, since xUnit makes a new instance for
 * each test. Bad input gets a "[Warning]" or "[Info]" line and the dialog stays open or sends
 * nothing; good input sends an action with its keys. Nested item sets print as "key: set key"
 * followed by their items on lines indented four spaces, so those asserts strip carriage returns
 * and match "\n".
 */
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    public class DataToolsTests
    {
        public DataToolsTests()
        {
            Host.Book.SortLevels.Clear();
            Host.Book.Selection = null;
            Host.Book.SelectedRow = 0;
            Host.Book.SelectedCol = 0;
        }

        [Fact]
        public void SortSendsTheSelectedColumnAsTheFirstLevel()
        {
            // With no selection and column 0 selected, the single sort level is sent as the list
            // [1].
            string screen = Host.Run("OK\n", "DataSortDlg");
            Assert.Contains("action 54160", screen);
            Assert.Contains("16398: [1]", screen);
            Assert.False(Host.Book.SelectionDataShown);
        }

        [Fact]
        public void SortWarnsOfAnUnsetLevelAndStaysOpen()
        {
            // Add gives a level with no column, so OK warns; deleting it lets the second OK sort.
            string screen = Host.Run("click IDC_Add\nOK\nclick IDC_Delete\nOK\n", "DataSortDlg");
            Assert.Contains("[Warning] Choose a column for every sort level.", screen);
            Assert.Contains("16398: [1]", screen);
        }

        [Fact]
        public void SortWarnsOfAColumnSortedTwiceAndStaysOpen()
        {
            // Two levels that differ only in their last element, so the same column is sorted
            // twice.
            Host.Book.SortLevels.Add(new[] { 0, 0, 3, 0, 0, 0 });
            Host.Book.SortLevels.Add(new[] { 0, 0, 3, 0, 0, 1 });
            string screen = Host.Run("OK\nclick IDC_Delete\nOK\n", "DataSortDlg");
            Assert.Contains("[Warning] A column is sorted by more than once.", screen);
            Assert.Contains("16398: [1]", screen);
        }

        [Fact]
        public void NumbersStoredAsTextAskHowToSort()
        {
            // The selected cells hold numbers stored as text, so the first OK opens the warning
            // dialog, and its radio 1 choice is sent as 16417 = 0.
            Host.Book.SetSelection(1, 2, 3, 2);
            string screen = Host.Run("OK\nclick IDS_SortWarningRadio1\nOK\n", "DataSortDlg");
            Assert.Contains("[DataSortWarningDlg]", screen);
            Assert.Contains("16417 = 0", screen);
            Assert.Contains("action 54160", screen);
        }

        [Fact]
        public void AdvancedFilterSendsTheRangesAndCopiesOnlyToALocation()
        {
            string screen = Host.Run("IDC_DataRange=A1:C4\nOK\n", "AdvancedDataFilterDlg");
            Assert.Contains("action 54179", screen);
            Assert.Contains("16388 = A1:C4", screen);
            Assert.Contains("16391 = 0", screen);
            // Without IDC_Location=1 the copy location is disabled, so typing into it is refused.
            Assert.Contains("? IDC_CopyLocation=E1", Host.Run("IDC_CopyLocation=E1\nCancel\n", "AdvancedDataFilterDlg"));
            screen = Host.Run("IDC_Location=1\nIDC_CopyLocation=Sheet2!E1\nOK\n", "AdvancedDataFilterDlg");
            Assert.Contains("16390 = Sheet2!E1", screen);
            // Copying to a location sends it under 16390 and sets 16391 to 1.
            Assert.Contains("16391 = 1", screen);
        }

        [Theory]
        [InlineData("IDC_DataRange=zz\n")]
        [InlineData("IDC_ConditionRange=Sheet9!A1\n")]
        [InlineData("IDC_Location=1\nIDC_CopyLocation=\n")]
        public void AdvancedFilterRefusesABadRange(string input)
        {
            // Each case is bad: "zz" is no reference, Sheet9 does not exist, and copying needs a
            // location that is left empty here.
            string screen = Host.Run(input + "OK\n", "AdvancedDataFilterDlg");
            Assert.Contains("[Warning] The reference is not valid.", screen);
            Assert.DoesNotContain("action 54179", screen);
        }

        [Fact]
        public void ValidationSendsTheTypeAndLimits()
        {
            string screen = Host.Run("IDC_LimitObject=1\nIDC_LimitMethod=0\nIDC_SubEdit1=1\nIDC_SubEdit2=10\nIDC_Mode=2\nOK\n", "DataValidateDlg");
            Assert.Contains("action 54167", screen);
            // Object 1 is sent as 16389 = 1 with the limits 1 and 10 under 16390 and 16391, and
            // Mode 2 goes out as 16396 = 8 in the 16388 set.
            Assert.Contains("16386: set 16386\n    16389 = 1\n    16390 = 1\n    16391 = 10\n", screen.Replace("\r", ""));
            Assert.Contains("16388: set 16388\n    16396 = 8", screen.Replace("\r", ""));
        }

        [Theory]
        [InlineData("IDC_LimitObject=1\n", "Enter the values of the condition.")]
        [InlineData("IDC_LimitObject=1\nIDC_SubEdit1=1.5\nIDC_SubEdit2=10\n", "Enter a whole number.")]
        [InlineData("IDC_LimitObject=1\nIDC_SubEdit1=20\nIDC_SubEdit2=3\n", "The maximum must be greater than or equal to the minimum.")]
        [InlineData("IDC_LimitObject=2\nIDC_SubEdit1=x\nIDC_SubEdit2=3\n", "Enter a number.")]
        [InlineData("IDC_LimitObject=4\nIDC_SubEdit1=2024-03-01\nIDC_SubEdit2=2024-01-01\n", "The end date must be on or after the start date.")]
        [InlineData("IDC_LimitObject=7\nIDC_SubEdit1==SUM(A1\n", "The reference is not valid.")]
        public void ValidationRefusesBadLimits(string input, string message)
        {
            // Each row pairs an input with its message: no limits, a fraction for a whole number,
            // a maximum below the minimum, text for a number, an end date before the start, and an
            // unbalanced formula.
            string screen = Host.Run(input + "OK\n", "DataValidateDlg");
            Assert.Contains("[Info] " + message, screen);
            Assert.DoesNotContain("action 54167", screen);
        }

        [Fact]
        public void ValidationOfAnyValueClearsTheLimits()
        {
            // Limits typed for object 1 are dropped when the object goes back to 0, so the limit
            // keys are sent empty.
            string screen = Host.Run("IDC_LimitObject=1\nIDC_SubEdit1=1\nIDC_SubEdit2=10\nIDC_LimitObject=0\nOK\n", "DataValidateDlg");
            Assert.Contains("16386: set 16386\n    16389 = 0\n    16390 = \n    16391 = \n", screen.Replace("\r", ""));
        }

        [Fact]
        public void RemoveDuplicatesSendsOnlyTheCheckedColumns()
        {
            string screen = Host.Run("OK\n", "RemoveDuplicatesDlg");
            Assert.Contains("action 54174", screen);
            // All three columns start checked; unchecking list item 1 leaves 0 and 2.
            Assert.Contains("16392: [0, 1, 2]", screen);
            screen = Host.Run("IDC_List_CheckableColumns=1\nOK\n", "RemoveDuplicatesDlg");
            Assert.Contains("16392: [0, 2]", screen);
        }

        [Fact]
        public void RemoveDuplicatesHeaderMovesTheSelectionARow()
        {
            string screen = Host.Run("click IDC_Check_UseHeader\nOK\n", "RemoveDuplicatesDlg");
            // The header check moves the selection down one row, giving {1, 0, 3, 2}, and is sent
            // as 16389 = 1.
            Assert.Equal(new[] { 1, 0, 3, 2 }, Host.Book.Selection);
            Assert.Contains("16389 = 1", screen);
        }

        [Fact]
        public void MergeTextSendsTheSeparator()
        {
            // Separator tag 3 is sent as a comma, and merging to the left as 16385 = 1.
            string screen = Host.Run("IDC_MergeTag=3\nIDC_MergeDirectionLeft=true\nOK\n", "MergeTextDlg");
            Assert.Contains("action 54170", screen);
            Assert.Contains("16386 = ,", screen);
            Assert.Contains("16385 = 1", screen);
        }

        [Theory]
        [InlineData(4, "Enter the separator character.")]
        [InlineData(5, "Enter the separator text.")]
        public void MergeTextAsksForAnEmptyOwnSeparator(int tag, string message)
        {
            // Tags 4 and 5 take a separator the user types; left empty, the dialog asks for it and
            // sends nothing.
            string screen = Host.Run("IDC_MergeTag=" + tag + "\nOK\n", "MergeTextDlg");
            Assert.Contains("[Info] Merge Text: " + message, screen);
            Assert.DoesNotContain("action 54170", screen);
        }

        [Fact]
        public void SubtotalSendsTheFunctionCodeAndColumns()
        {
            // Function combo entry 1 is sent as code 3, and list item 1 as the only subtotalled
            // column.
            string screen = Host.Run("IDC_FunctionCombo=1\nIDC_ItemList=1\nOK\n", "PartialSumDlg");
            Assert.Contains("action 54166", screen);
            Assert.Contains("16387 = 3", screen);
            Assert.Contains("16389: [1]", screen);
        }

        [Fact]
        public void SubtotalRemoveAllSendsOnlyTheRemoval()
        {
            // Remove All sends the removal without any OK, and the column list 16389 is left out.
            string screen = Host.Run("click IDC_RemoveAll\n", "PartialSumDlg");
            Assert.Contains("16385 = 1", screen);
            Assert.DoesNotContain("16389", screen);
        }

        [Fact]
        public void SplitTextRunsThroughTheFrameworkDialog()
        {
            string screen = Host.Run("OK\n", "SplitTextDlg");
            Assert.Contains("[SplitTextDlg]", screen);
            Assert.Contains("action 54169", screen);
        }

        [Fact]
        public void FilterMenuCustomFilterSendsTheOperand()
        {
            // A dotted name clicks an item in a submenu, here the custom filter under the text
            // filters.
            string screen = Host.Run("click IDC_TextFilter.IDC_CustomFilter\nIDC_OperandCombo1=pear\nOK\n", "ContextMenu=46");
            Assert.Contains("[DataFilterCustomDlg]", screen);
            Assert.Contains("autofilter custom", screen);
            Assert.Contains("16387 = pear", screen);
            Assert.False(Host.Book.PopListShown);
        }

        [Fact]
        public void FilterMenuTopTenAndMoreColorsOpenTheirDialogs()
        {
            Host.Book.SelectedCol = 1;
            // The number filter's Top 10 dialog sends the spin value 2 under 16386.
            string screen = Host.Run("click IDC_NumberFilter.IDC_Top10\nIDC_RefValueSpin=2\nOK\n", "ContextMenu=46");
            Assert.Contains("autofilter top10", screen);
            Assert.Contains("16386 = 2", screen);
            var green = HclDocProxy.DefaultCellFormat();
            // Gives the cell keyed "0,1,1" a format with one colour value changed from the
            // default, after which More Colors opens its dialog.
            green.GetItemSet(23041).SetUInt(16467, 0xFF00FF00);
            Host.Book.CellFormats["0,1,1"] = green;
            screen = Host.Run("click IDC_ColorFilter.IDC_MoreColor_Cell\nOK\n", "ContextMenu=46");
            Assert.Contains("autofilter color", screen);
        }

        [Fact]
        public void FilterMenuValueListAppliesTheCheckedValues()
        {
            string screen = Host.Run("IDC_FilterContents.2=false\nOK\n", "ContextMenu=46");
            // Unchecking item 2 removes apple, leaving pear and fig.
            Assert.Contains("autofilter values pear, fig", screen);
        }
    }
}
