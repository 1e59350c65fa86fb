/*
 * Exercises the pivot table dialogs against a small Item/Qty/Code table that the class writes into
 * the host's workbook on Sheet1, with a pivot table placed at F3. xUnit builds a new instance for
 * each test, so the constructor rebuilds the table and the pivot, and Dispose puts back the saved
 * cells and clears the current field. Most tests feed input lines through Host.Run and match the
 * dialog echoes and the action's items. A few build a dialog or widgets directly and run them with
 * Screen.Run.
 */
using System;
using System.Collections.Generic;
using Hcl.Widgets;
using HclAppModule;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>Pivot tables over the host's table on Sheet1 (Item, Qty, Code): the document's pivot table has
    /// its rows by Item and sums Qty.</summary>
    public class PivotTests : IDisposable
    {
        private readonly HclDocProxy book = Host.Book;
        /// <summary>
        /// Holds a copy of the workbook's cells taken before the table is written, so Dispose can
        /// restore exactly what was there.
        /// </summary>
        private readonly Dictionary<string, string> savedCells;

        /// <summary>The host's table and the document's pivot table over it, fresh for each test.</summary>
        public PivotTests()
        {
            savedCells = new Dictionary<string, string>(book.Cells);
            // Code holds text such as "10" while Qty holds numbers, which is why grouping treats
            // these two fields differently.
            object[,] table = { { "Item", "Qty", "Code" }, { "pear", 3.0, "10" }, { "apple", 1.0, "7" }, { "fig", 2.0, "12" } };
            for (int row = 0; row < 4; row++)
                for (int col = 0; col < 3; col++)
                    book.SetCell(0, row, col, table[row, col]);
            // The source A1:C4 covers the header and three data rows, and the output starts at F3.
            var pivot = new CHclPivotObjProxy(book, 1, 0, "Sheet1!$A$1:$C$4", "Sheet1!$F$3");
            pivot.Axis[0] = 1;
            pivot.AddDataField(1, 0);
            // The same object becomes both the workbook's first pivot and the layout's selected
            // one, so dialogs reached either way see it.
            book.Pivots[0] = book.PivotLayout.SelectedPivot = pivot;
        }

        public void Dispose()
        {
            book.Cells.Clear();
            foreach (var cell in savedCells)
                book.Cells[cell.Key] = cell.Value;
            // -1 clears any field that a test made current through CurrentId.
            book.PivotLayout.CurrentId = -1;
        }

        /// <summary>Puts dates in the Item column, so that the row field groups by dates.</summary>
        private void ItemsAreDates()
        {
            // Rows 1 to 3 each get a date in three consecutive months, replacing the item names;
            // the header row stays.
            for (int row = 1; row <= 3; row++)
                book.SetCell(0, row, 0, new DateTime(2024, row, 15));
        }

        [Fact]
        public void NewPivotTableGoesToANewSheet()
        {
            // The typed range is echoed in absolute form, while the action carries the range as
            // typed together with the new sheet's name.
            string screen = Host.Run("IDC_Range=Sheet1!A1:C4\nIDC_New_Sheet_Name=Pivot\nOK\n", "PivotTableDlg");
            Assert.Contains("IDC_Range = Sheet1!$A$1:$C$4", screen);
            Assert.Contains("action 54208", screen);
            Assert.Contains("16410 = Pivot", screen);
            Assert.Contains("16388 = Sheet1!A1:C4", screen);
        }

        [Fact]
        public void OptionsRenameThePivotTable()
        {
            // The options dialog shows the default name before the input renames the pivot table.
            string screen = Host.Run("IDC_PivotName=Sales\nOK\n", "PivotTableOptionDlg");
            Assert.Contains("IDC_PivotName = PivotTable1", screen);
            Assert.Contains("action 54360", screen);
            Assert.Contains("16385 = Sales", screen);
        }

        [Fact]
        public void FieldSettingsTakeTheAdvancedSort()
        {
            // The advanced dialog is opened and confirmed first, then the field settings dialog's
            // OK sends the action.
            string screen = Host.Run("click IDC_FieldSettingAdv\nIDC_DescendingSort=true\nOK\nOK\n", "PivotFieldSettingDlg");
            Assert.Contains("[PivotFieldSettingAdvDlg]", screen);
            // The asserts read only the text after the action's line, so values the dialogs echoed
            // earlier don't count.
            int action = screen.IndexOf("action 54359", StringComparison.Ordinal);
            Assert.True(action > 0, screen);
            // The advanced settings of the field go with the action, in their own set.
            string sent = screen.Substring(action);
            Assert.Contains("26: set 26", sent);
            Assert.Contains("16385 = 2", sent);
            Assert.Contains("16392 = Item", sent);
        }

        [Fact]
        public void DataFieldIsRenamed()
        {
            // G4 lies in the pivot table's data area, so the data field dialog that follows works
            // on the Qty sum, shown by default as "Sum : Qty".
            Host.Run("IDC_Reference=G4\nOK\n", "GotoDlg");
            string screen = Host.Run("IDC_ViewFieldName=Total\nOK\n", "PivotDataFieldSettingDlg");
            Assert.Contains("IDC_ViewFieldName = Sum : Qty", screen);
            Assert.Contains("action 54359", screen);
            Assert.Contains("21 = Total", screen);
            Assert.Contains("20 = Qty", screen);
        }

        [Fact]
        public void DataFieldTakesTheNumberFormatChosen()
        {
            Host.Run("IDC_Reference=G4\nOK\n", "GotoDlg");
            // The value format button opens the cell format dialog; its OK returns entry 1, and
            // the data field dialog's OK sends it as item 25.
            string screen = Host.Run("click IDC_ValueFormat\nIDC_ValFormatList=1\nOK\nOK\n", "PivotDataFieldSettingDlg");
            Assert.Contains("[CellFormatDlg]", screen);
            int action = screen.IndexOf("action 54359", StringComparison.Ordinal);
            Assert.True(action > 0, screen);
            Assert.Contains("25 = 0" + Environment.NewLine, screen.Substring(action));
        }

        [Fact]
        public void NumbersAreGroupedByAStep()
        {
            book.PivotLayout.CurrentId = 1;
            // The values span 3 - 1 = 2, a third of that is about 0.67, and the power of ten below
            // it is 0.1; the typed 10, 910 and 50 make (910 - 10) / 50 = 18 groups and are sent as
            // typed.
            string screen = Host.Run("IDC_Min=10\nIDC_Max=910\nIDC_Unit=50\nOK\n", "PivotFieldNumGroupDlg");
            // The field's values run from 1 to 3: a step of the power of ten below a third of that is proposed.
            Assert.Contains("IDC_Min = 1", screen);
            Assert.Contains("IDC_Max = 3", screen);
            Assert.Contains("IDC_Unit = 0.1", screen);
            Assert.Contains("action 54370", screen);
            Assert.Contains("12 = 910", screen);
            Assert.Contains("15 = 50", screen);
        }

        [Fact]
        public void AutoMinimumStaysChecked()
        {
            book.PivotLayout.CurrentId = 1;
            // A minimum typed before the auto click doesn't leave the automatic minimum unchecked.
            string screen = Host.Run("IDC_Min=2\nclick IDC_AutoMin\nOK\n", "PivotFieldNumGroupDlg");
            int action = screen.IndexOf("action 54370");
            Assert.True(action > 0, screen);
            // The automatic minimum goes to the engine checked.
            Assert.Contains("  6 = 1" + Environment.NewLine, screen.Substring(action));
        }

        [Fact]
        public void DatesAreGroupedByMonths()
        {
            ItemsAreDates();
            // The combined grouping command opens the date dialog because the Item field now holds
            // dates, and the dialog proposes unit entry 4.
            string screen = Host.Run("OK\n", "PivotFieldNumDateGroup");
            Assert.Contains("[PivotFieldDateTimeGroupDlg]", screen);
            Assert.Contains("IDC_LIST_UNIT = 4", screen);
            Assert.Contains("action 54370", screen);
            Assert.Contains("8 = 16", screen);
            Assert.Contains("5 = 1", screen);
        }

        [Fact]
        public void CalculatedFieldIsAdded()
        {
            // The first "=" separates the control name from its value, so the typed formula is
            // "=Qty*2"; the new field takes the default name Field1, and the pivot table is
            // recalculated.
            string screen = Host.Run("IDC_Formula==Qty*2\nOK\n", "PivotFieldFormulaDlg");
            Assert.Contains("IDC_FormulaFields = -1 Field1", screen);
            Assert.Contains("IDC_Formula = = 0", screen);
            Assert.Contains("pivot PivotTable1: calculated field Field1 =Qty*2", screen);
            Assert.Contains("pivot PivotTable1: recalculated", screen);
            Assert.Contains("action 54356", screen);
        }

        [Fact]
        public void FieldPropertyOfTheDataAreaOpensTheDataFieldSettings()
        {
            // The field list's data area, as the host shows it: the menu of its selected item runs the command.
            var list = new PivotList(HclDlgApp.ControlEngine) { Id = "IDC_PivotDataField", fieldIndex = 1 };
            // The list stands in for the field list's data area: its id and its field index 1
            // place it on Qty, and its selected item is the Qty sum.
            list.AddItem(new Data("Sum : Qty"));
            list.SelectedIndex = 0;
            var menu = new ContextMenu(HclDlgApp.ControlEngine);
            // Parent is set through reflection, so the command, given the menu's button, can reach
            // the list as the menu's parent.
            typeof(View).GetProperty("Parent").SetValue(menu, list);
            var item = new Button(HclDlgApp.ControlEngine);
            menu.Add(item);
            var command = HclDlgApp.CommandManager.GetCommand("PivotFieldProperty");

            // The actor runs the command as if the button were pressed, and entry 1 of the
            // function list is then chosen.
            string screen = Screen.Run("IDC_FunctionList=1\nOK\n", () => HclDlgApp.ActorManager.Run(new RunEventArgs(HclDlgApp.ControlEngine, command, item)));
            Assert.Contains("[PivotDataFieldSettingDlg]", screen);
            Assert.Contains("action 54365", screen);
            // Picking Count renames the field after its function.
            Assert.Contains("21 = Count : Qty", screen);
            Assert.Contains("22 = 1", screen);
        }

        [Fact]
        public void PropertyFieldsReturnTheChosenMembers()
        {
            var dlg = HclDlgApp.CreateDlg("PivotPropertyFieldDlg", HclDlgApp.CurrentMarker);
            // The dialog's set holds the pivot's info set at item 0 and 0 at item 1; the chosen
            // property members come back as an array at item 2.
            var info = new HncParameterSet(HncParameterSetId._PARAM_SETID_PIVOT_OBJ_INFO);
            info.SetUInt(16385, 0);
            info.SetUInt(16386, 1);
            dlg.Set = new HncParameterSet(0);
            dlg.Set.SetItemSet(0, info);
            dlg.Set.SetUInt(1, 0);

            bool? ok = null;
            // Level 1 offers Code at member entry 1; moving it right and confirming leaves exactly
            // that one member in the array.
            string screen = Screen.Run("IDC_CmbLevels=1\nIDC_ListPropMbrs=1\nclick IDC_OneRight\nOK\n", () => ok = dlg.ShowDialog());
            Assert.True(ok, screen);
            Assert.Contains("IDS_Hierarchy = Item", screen);
            var members = dlg.Set.GetItemArray(2);
            Assert.Equal(1, members.GetCount());
            Assert.Equal("Code", members.GetString(0));
        }

        [Fact]
        public void PropertyMemberMovedBackIsAvailableAgain()
        {
            var dlg = HclDlgApp.CreateDlg("PivotPropertyFieldDlg", HclDlgApp.CurrentMarker);
            var info = new HncParameterSet(HncParameterSetId._PARAM_SETID_PIVOT_OBJ_INFO);
            info.SetUInt(16385, 0);
            info.SetUInt(16386, 1);
            dlg.Set = new HncParameterSet(0);
            dlg.Set.SetItemSet(0, info);
            dlg.Set.SetUInt(1, 0);

            string screen = Screen.Run("IDC_CmbLevels=1\nIDC_ListPropMbrs=1\nclick IDC_OneRight\nclick IDC_OneLeft\nOK\n", () => dlg.ShowDialog());
            // The last printed member list is read up to the end of its line, so Code has to be
            // back among the available members after the move left.
            string last = screen.Substring(screen.LastIndexOf("IDC_ListPropMbrs"));
            Assert.Contains("Code", last.Substring(0, last.IndexOf(Environment.NewLine)));
        }

        [Fact]
        public void NewSheetNeedsAValidUnusedName()
        {
            // The empty name, the 32-character name and each name holding one of : / ? * [ ] are
            // refused with the same message.
            foreach (string name in new[] { "", new string('x', 32), "a:b", "a/b", "a?b", "a*b", "a[b", "a]b" })
            {
                string screen = Host.Run("IDC_New_Sheet_Name=" + name + "\nOK\n", "PivotTableDlg");
                Assert.Contains("A sheet name has 1 to 31 characters", screen);
                Assert.DoesNotContain("action", screen);
            }
            // Sheet2 passes the form checks but names an existing sheet, so a different message is
            // shown.
            string taken = Host.Run("IDC_New_Sheet_Name=Sheet2\nOK\n", "PivotTableDlg");
            Assert.Contains("A sheet of this name already exists.", taken);
            Assert.DoesNotContain("action", taken);
        }

        [Fact]
        public void SourceNeedsDataBelowItsHeader()
        {
            // A1:C1 is only the header row.
            string screen = Host.Run("IDC_Range=Sheet1!A1:C1\nIDC_New_Sheet_Name=Pivot\nOK\n", "PivotTableDlg");
            Assert.Contains("needs a header row and at least one row of data", screen);
            Assert.DoesNotContain("action", screen);
        }

        [Fact]
        public void ExternalDataOpensTheSourceThenTheOlapConnection()
        {
            // With external data chosen, the range line is refused; the import opens the source
            // dialog and then the OLAP dialog, and the two Cancels close them without an action.
            string screen = Host.Run("IDC_DataLocation=1\nIDC_Range=Sheet1!A1:B2\nclick IDC_ImportData\nIDC_SelectExtDataSource=1\nOK\nCancel\nCancel\n", "PivotTableDlg");
            // External data takes no range of the sheet.
            Assert.Contains("? IDC_Range=Sheet1!A1:B2", screen);
            Assert.Contains("[PivotDataSourceDlg]", screen);
            Assert.Contains("[PivotOLAPDlg]", screen);
            Assert.DoesNotContain("action", screen);
        }

        [Fact]
        public void EmptyNamesAreRefused()
        {
            // Each of the three dialogs runs its own check on an empty name; the data field dialog
            // is reached through G4 as in the tests above.
            string options = Host.Run("IDC_PivotName=\nOK\n", "PivotTableOptionDlg");
            Assert.Contains("Enter a name for the pivot table.", options);
            Assert.DoesNotContain("action", options);
            string field = Host.Run("IDC_ViewFieldName=\nOK\n", "PivotFieldSettingDlg");
            Assert.Contains("A pivot table field name cannot be empty.", field);
            Assert.DoesNotContain("action", field);
            Host.Run("IDC_Reference=G4\nOK\n", "GotoDlg");
            string data = Host.Run("IDC_ViewFieldName=\nOK\n", "PivotDataFieldSettingDlg");
            Assert.Contains("A pivot table field name cannot be empty.", data);
            Assert.DoesNotContain("action", data);
        }

        [Fact]
        public void NumberGroupingChecksItsValues()
        {
            book.PivotLayout.CurrentId = 1;
            // Each input trips one check: text in the minimum, a zero step, a start above the end,
            // and (910 - 10) / 5 = 180 groups, more than the 100 allowed.
            var cases = new Dictionary<string, string>
            {
                { "IDC_Min=abc\n", "Enter a number." },
                { "IDC_Unit=0\n", "The step must be greater than 0." },
                { "IDC_Min=10\nIDC_Max=5\nIDC_Unit=1\n", "The start must be less than the end." },
                { "IDC_Min=10\nIDC_Max=910\nIDC_Unit=5\n", "more than 100 groups" },
            };
            foreach (var c in cases)
            {
                string screen = Host.Run(c.Key + "OK\n", "PivotFieldNumGroupDlg");
                Assert.Contains(c.Value, screen);
                Assert.DoesNotContain("action", screen);
            }
        }

        [Fact]
        public void DateGroupingNeedsAUnit()
        {
            ItemsAreDates();
            // -1 leaves no unit selected, so OK is refused and echoed with "?".
            string screen = Host.Run("IDC_LIST_UNIT=-1\nOK\n", "PivotFieldDateTimeGroupDlg");
            Assert.Contains("? OK", screen);
            Assert.DoesNotContain("action", screen);
        }

        [Fact]
        public void GroupingOpensTheDialogOfTheFieldsValues()
        {
            book.PivotLayout.CurrentId = 1;
            // Empty input only records which dialog the grouping command opens; field 1 is Qty,
            // whose values are numbers.
            string numbers = Host.Run("", "PivotFieldNumDateGroup");
            Assert.Contains("[PivotFieldNumGroupDlg]", numbers);
            // Codes are text: they group by the items chosen, not by a dialog.
            book.PivotLayout.CurrentId = 2;
            string text = Host.Run("", "PivotFieldNumDateGroup");
            Assert.DoesNotContain("[PivotField", text);
        }

        [Fact]
        public void FieldSettingsOpenTheDialogOfTheSelectedArea()
        {
            Assert.Contains("[PivotFieldSettingDlg]", Host.Run("", "PivotFieldSettingCmdDlg"));
            Host.Run("IDC_Reference=G4\nOK\n", "GotoDlg");
            Assert.Contains("[PivotDataFieldSettingDlg]", Host.Run("", "PivotFieldSettingCmdDlg"));
        }

        [Fact]
        public void ExistingCalculatedFieldCanBeEditedAndDeleted()
        {
            var pivot = book.Pivots[0];
            // The added field is calculated because it has a formula; the edit gives it the new
            // formula, and the delete removes it from the pivot's own field list.
            pivot.Fields.Add(new PivotField { Name = "Double", Caption = "Double", Formula = "=Qty*2" });
            string screen = Host.Run("IDC_FormulaFields=Double\nIDC_Formula==Qty*3\nclick IDC_AddEditField\nclick IDC_DeleteField\nOK\n", "PivotFieldFormulaDlg");
            Assert.Contains("calculated field Double =Qty*3", screen);
            Assert.Contains("calculated field Double deleted", screen);
            Assert.DoesNotContain(pivot.Fields, f => f.Name == "Double");
        }

        [Fact]
        public void CancelRunsNoAction()
        {
            string screen = Host.Run("IDC_PivotName=Sales\nCancel\n", "PivotTableOptionDlg");
            Assert.Contains("[PivotTableOptionDlg]", screen);
            Assert.DoesNotContain("action", screen);
        }
    }
}
