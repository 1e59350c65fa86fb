/*
 * Tests the chart data, move chart, error bar and sparkline dialogs. Most chart data tests first
 * call FreshChart, which replaces Host.Book.Charts[0] with a new chart over Sheet1!$A$1:$C$4, so
 * changes left on the shared book by earlier tests do not carry over. RunChartData registers a
 * ChartDataSelectionDlg the test created as a modeless dialog on HclDlgApp.ControlEngine before
 * running the command, so the test can read that dialog's controls after the run. Actions are
 * matched with Environment.NewLine and a two-space indent before each key, as the screen lays out
 * an action and its items.
 */
using System;
using Hcl.Dialog;
using Hcl.Widgets;
using HclAppModule;
using Hnc.Controls.Widgets;
using Xunit;

namespace Hcl.Tests
{
    public class ChartsTests
    {
        /// <summary>Gives the workbook its chart over the table again (series in columns), of the given type.</summary>
        private static void FreshChart(int type = 0)
        {
            // Type 0 is the default; the bubble test passes another type and restores this one in
            // its finally block.
            Host.Book.Charts[0] = new Chart(0, "Sheet1!$A$1:$C$4") { Type = type };
        }

        /// <summary>Runs ChartDataDlg over a dialog the test keeps: the dialog factory hands back the one the
        /// dialog manager holds under its name.</summary>
        private static string RunChartData(string input, out ChartDataSelectionDlg dlg)
        {
            Assert.NotNull(Host.Book);
            dlg = new ChartDataSelectionDlg(HclDlgApp.ControlEngine);
            HclDlgApp.ControlEngine.DlgManager.RegisterModeless(dlg);
            return Host.Run(input, "ChartDataDlg");
        }

        [Fact]
        public void MoveChartGoesToTheThirdSheet()
        {
            string screen = Host.Run("IDC_SheetList=2\nOK\n", "MoveChart");
            Assert.Contains("action 54850", screen);
            // List entries count from 0, so the third sheet is sent as 2.
            Assert.Contains("16386 = 2", screen);
        }

        [Fact]
        public void CustomErrorBarsTakeBothRanges()
        {
            string screen = Host.Run("IDC_PlusErrorDataRange=Sheet1!B2:B4\nIDC_MinusErrorDataRange=Sheet1!C2:C4\nOK\n", "ErrorBarCustomDlg");
            Assert.Contains("action 47687", screen);
            Assert.Contains("40970 = Sheet1!B2:B4", screen);
            Assert.Contains("40971 = Sheet1!C2:C4", screen);
        }

        [Fact]
        public void LineSparklineTakesItsDataAndLocation()
        {
            string screen = Host.Run("IDC_DataRange=Sheet1!A2:D2\nIDC_DataPosition=Sheet1!E2\nOK\n", "SparklineLineSparkDlg");
            Assert.Contains("action 53881", screen);
            Assert.Contains("16387 = Sheet1!A2:D2", screen);
            Assert.Contains("16388 = Sheet1!E2", screen);
        }

        [Fact]
        public void EditingOneSparklineSendsItsNewData()
        {
            string screen = Host.Run("IDC_DataRange=Sheet1!B3:C3\nOK\n", "SparklineEditSingleDataDlg");
            // The dialog opens with the sparkline's current range B2:C2 and sends the typed B3:C3.
            Assert.Contains("IDC_DataRange = Sheet1!B2:C2", screen);
            Assert.Contains("action 55650", screen);
            Assert.Contains("16387 = Sheet1!B3:C3", screen);
        }

        [Fact]
        public void SeriesDirectionGoesToTheChartOnce()
        {
            FreshChart();
            string screen = Host.Run("IDC_Radio_Row=true\nOK\n", "ChartDataDlg");
            // The direction action must appear with 16402 = 1 as its first key.
            int direction = screen.IndexOf("action 45768" + Environment.NewLine + "  16402 = 1", StringComparison.Ordinal);
            Assert.True(direction >= 0, screen);
            int data = screen.IndexOf("action 45780", StringComparison.Ordinal);
            Assert.True(data > direction);
            // The later chart data action carries the direction again, yet LastIndexOf finding the
            // same 45768 proves that action was sent just once.
            Assert.Contains("16402 = 1", screen.Substring(data));
            Assert.Equal(direction, screen.LastIndexOf("action 45768", StringComparison.Ordinal));
        }

        [Fact]
        public void AddSendsItsActionAndListsADefaultNamedSeries()
        {
            FreshChart();
            ChartDataSelectionDlg dlg;
            string screen = RunChartData("click IDC_Add\nOK\n", out dlg);
            Assert.Contains("action 45811", screen);
            var list = (List)dlg.Find("IDC_Series_List", true);
            // The fresh chart has two series from columns B and C, so Add makes a third at index 2
            // named Series3.
            Assert.Equal(3, list.ItemsCount);
            Assert.Equal("Series3", list.GetItemAt(2).Caption);
        }

        [Fact]
        public void DeleteSendsTheListPosition()
        {
            FreshChart();
            string screen = Host.Run("IDC_Series_List=1\nclick IDC_Del\nOK\n", "ChartDataDlg");
            // Deleting the second series sends its list position 1.
            Assert.Contains("action 45812" + Environment.NewLine + "  16423 = 1", screen);
        }

        [Fact]
        public void UpAndDownMoveTheSeriesAndStopAtTheEnds()
        {
            FreshChart();
            // The first series is selected at the start, so Up is refused; the first Down moves it
            // to position 1, and the second Down is refused at the last of the two series.
            string screen = Host.Run("click IDC_Up\nclick IDC_Down\nclick IDC_Down\nOK\n", "ChartDataDlg");
            Assert.Contains("? click IDC_Up", screen);
            Assert.Contains("action 45813" + Environment.NewLine + "  16422 = 1" + Environment.NewLine + "  16423 = 0" + Environment.NewLine + "  16435 = 1", screen);
            Assert.Contains("? click IDC_Down", screen);
        }

        [Fact]
        public void DataRangeTypedAndLeftGoesToTheChart()
        {
            FreshChart();
            string screen = Host.Run("IDC_Data_Range_Edit=Sheet1!A1:B4\nOK\n", "ChartDataDlg");
            Assert.Contains("action 45809", screen);
            Assert.Contains("16401 = Sheet1!A1:B4", screen);
        }

        [Fact]
        public void InvalidReferenceWarnsAndRestoresTheLastValidText()
        {
            FreshChart();
            ChartDataSelectionDlg dlg;
            // Sheet9 does not exist in the book, so the reference is refused.
            string screen = RunChartData("IDC_Category_Axis_Edit=Sheet9!A1\nOK\n", out dlg);
            Assert.Contains("The reference is not valid.", screen);
            Assert.DoesNotContain("action 45810", screen);
            Assert.Contains("action 45780", screen);
            // The edit goes back to the fresh chart's category range, the last text that was
            // valid.
            Assert.Equal("Sheet1!$A$2:$A$4", ((PickRangePanel)dlg.Find("IDC_Category_Axis_Edit", true)).Text);
        }

        [Fact]
        public void BubbleChartDisablesTheCategoryField()
        {
            // A bubble chart has no category field, so typing into it is refused and no 45810
            // action is sent.
            FreshChart((int)HncParameterSetModule.MsLib_DCT_ChartTypeID.DCT_CHT_bubble_ID);
            try
            {
                string screen = Host.Run("IDC_Category_Axis_Edit=Sheet1!A2:A4\nOK\n", "ChartDataDlg");
                Assert.Contains("? IDC_Category_Axis_Edit=Sheet1!A2:A4", screen);
                Assert.DoesNotContain("action 45810", screen);
            }
            finally
            {
                // Restores the type-0 chart so later tests start from it again.
                FreshChart();
            }
        }

        [Theory]
        [InlineData("Cancel\n")]
        [InlineData("")]
        public void CancelStillSendsTheChartDataMarkedCancelled(string input)
        {
            FreshChart();
            string screen = Host.Run(input, "ChartDataDlg");
            // Both an explicit Cancel and input that simply ends close the dialog unaccepted, yet
            // the chart data action is still sent, marked by 16434 = -1.
            Assert.Contains("action 45780", screen);
            Assert.Contains("16434 = -1", screen);
        }

        [Fact]
        public void ErrorBarOnAMissingSheetWarnsAndRunsNothing()
        {
            string screen = Host.Run("IDC_PlusErrorDataRange=Sheet9!B2:B4\nOK\n", "ErrorBarCustomDlg");
            Assert.Contains("The reference is not valid.", screen);
            // No action of any kind is sent, not just no 47687.
            Assert.DoesNotContain("action", screen);
        }

        [Fact]
        public void RefusedSparklineRangeWarnsAndKeepsTheDialogOpen()
        {
            // The first OK has a location but no data range and is refused with the dialog left
            // open; once the range is typed, the second OK sends both.
            string screen = Host.Run("IDC_DataPosition=Sheet1!E2\nOK\nIDC_DataRange=Sheet1!A2:D2\nOK\n", "SparklineLineSparkDlg");
            Assert.Contains("The data range or the location range is not valid.", screen);
            Assert.Contains("action 53881" + Environment.NewLine + "  16387 = Sheet1!A2:D2", screen);
        }

        [Fact]
        public void OtherSparklineInsertsSendTheirOwnActions()
        {
            // Same input as the line sparkline test; each sparkline kind sends its own action
            // number.
            const string input = "IDC_DataRange=Sheet1!A2:D2\nIDC_DataPosition=Sheet1!E2\nOK\n";
            Assert.Contains("action 53882", Host.Run(input, "SparklineColumnSparkDlg"));
            Assert.Contains("action 53883", Host.Run(input, "SparklineStackedSparkDlg"));
        }
    }
}
