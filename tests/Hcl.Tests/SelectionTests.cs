using System;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>What go to selects (ranges, whole rows and columns) and what the commands after it see of the
    /// selection, the workbook's pivot table on Sheet1 (F3:G7) included.</summary>
    public class SelectionTests
    {
        [Fact]
        public void GoToARangeSelectsAllOfIt()
        {
            string screen = Host.Run("IDC_Reference=A2:C3\nOK\n", "GotoDlg", "SetPrintArea", "PageSetupDlg");
            Assert.Contains("IDC_PrintArea = $A$2:$C$3", screen);
        }

        [Fact]
        public void GoToWholeColumnsInsertsColumnsWithoutAskingAndRefusesHalfALine()
        {
            string screen = Host.Run("IDC_Reference=2:X\nOK\nIDC_Reference=B:C\nOK\n", "GotoDlg", "InsertCellDlg");
            Assert.Contains("[Info] The reference is not valid.", screen);
            Assert.DoesNotContain("[InsertCellDlg]", screen);
            Assert.Contains("action 53760" + Environment.NewLine + "  16385 = 3", screen);
        }

        [Fact]
        public void FieldSettingsOpenOnTheRowFieldOfTheSelectedColumn()
        {
            // A second row field (Code) takes the pivot table's second column; the data column moves to H.
            Host.Book.Pivots[0].Axis[2] = 1;
            string screen = Host.Run("IDC_Reference=G4\nOK\n", "GotoDlg", "PivotFieldSettingCmdDlg");
            Assert.Contains("[PivotFieldSettingDlg]", screen);
            Assert.Contains("IDC_ViewFieldName = Code", screen);
        }

        [Fact]
        public void AFieldMoveTakesTheDataFieldOfTheSelectedColumn()
        {
            string screen = Host.Run("IDC_Reference=G4\nOK\n", "GotoDlg", "PivotMoveRow");
            Assert.Contains("pivot layout 1: field 1 at 0 to area 4", screen);
        }
    }
}
