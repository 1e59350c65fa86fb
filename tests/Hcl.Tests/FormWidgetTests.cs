/*
 * Checks that the form-control property command opens the dialog matching the selected control's
 * Type and sends what was typed as numbered items after its action. RunOn swaps
 * Host.Book.SelectedWidget for the test's widget around Host.Run, and its finally block puts the
 * host's control back even if the run throws. Tests that call Host.Run directly work on the host's
 * own scroll bar. Lines indented by two spaces, such as "  IDC_Edit_Text = Check 1", show the
 * values a dialog opened with, and numbered lines show what was sent.
 */
using System;
using System.IO;
using Hcl.Dialog;
using HclAppModule;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>Form control properties: FormWidgetPropertyDlg opens the dialog of the selected control's type.</summary>
    public class FormWidgetTests
    {
        /// <summary>
        /// Used where an asserted item ends right after "= ", as when an empty range is sent.
        /// </summary>
        private static readonly string NL = Environment.NewLine;

        /// <summary>Runs the command with the given control selected; the host's scroll bar is put back afterwards.</summary>
        private static string RunOn(FormWidget widget, string input)
        {
            var book = Host.Book;
            var hostWidget = book.SelectedWidget;
            book.SelectedWidget = widget;
            try
            {
                return Host.Run(input, "FormWidgetPropertyDlg");
            }
            finally
            {
                book.SelectedWidget = hostWidget;
            }
        }

        [Fact]
        public void CheckBoxSendsTextStateAndLinkedCell()
        {
            // Type 2 opens the select dialog. It starts with the widget's text "Check 1" and sends
            // the typed text, the linked cell and state 1.
            string screen = RunOn(new FormWidget { Type = 2, Text = "Check 1" },
                "IDC_Edit_Text=Agree\nIDC_Radio_Not_Select=1\nIDC_Edit_Sel_Range=$C$1\nOK\n");
            Assert.Contains("[WidgetSelectPropertyDlg]", screen);
            Assert.Contains("  IDC_Edit_Text = Check 1", screen);
            Assert.Contains("action 33781", screen);
            Assert.Contains("16544 = Agree", screen);
            Assert.Contains("16546 = $C$1", screen);
            Assert.Contains("16548 = 1", screen);
        }

        [Fact]
        public void RadioButtonOpensTheSelectDialog()
        {
            // Type 0x40 opens the same select dialog as the check box.
            string screen = RunOn(new FormWidget { Type = 0x40 }, "OK\n");
            Assert.Contains("[WidgetSelectPropertyDlg]", screen);
            Assert.Contains("action 33781", screen);
        }

        [Fact]
        public void ComboBoxSendsLinesAndBothRanges()
        {
            // Type 4 opens the combo dialog, which shows DropDownLines 4 and sends the typed 8
            // with both ranges. An input range on another sheet is accepted here.
            string screen = RunOn(new FormWidget { Type = 4, DropDownLines = 4 },
                "IDC_Combo_Items=8\nIDC_Input_Sel_Range=Sheet2!$A$1:$A$5\nIDC_Edit_Sel_Range=$B$1\nOK\n");
            Assert.Contains("[WidgetComboPropertyDlg]", screen);
            Assert.Contains("  IDC_Combo_Items = 4", screen);
            Assert.Contains("16545 = Sheet2!$A$1:$A$5", screen);
            Assert.Contains("16546 = $B$1", screen);
            Assert.Contains("16547 = 8", screen);

            // "eight" is not a number, so OK shows an error and Cancel leaves the line count
            // unsent.
            screen = RunOn(new FormWidget { Type = 4 }, "IDC_Combo_Items=eight\nOK\nCancel\n");
            Assert.Contains("[Error] " + Host.Text("IDS_ErrorInputNumber"), screen);
            Assert.DoesNotContain("16547 =", screen);
        }

        [Fact]
        public void ListBoxSendsSelectionTypeAndRanges()
        {
            // Type 0x20 shows its InputRange and sends it unchanged, together with selection type
            // 2.
            string screen = RunOn(new FormWidget { Type = 0x20, InputRange = "$A$1:$A$3" },
                "IDC_Radio_Selecte_one=2\nIDC_Edit_Sel_Range=$D$1\nOK\n");
            Assert.Contains("[WidgetListPropertyDlg]", screen);
            Assert.Contains("  IDC_Input_Sel_Range = $A$1:$A$3", screen);
            Assert.Contains("16545 = $A$1:$A$3", screen);
            Assert.Contains("16546 = $D$1", screen);
            Assert.Contains("16549 = 2", screen);
        }

        [Fact]
        public void ScrollBarSendsItsValues()
        {
            // The host's scroll bar opens with maximum 100 and link $A$1. The last item keeps the
            // control's own 10 because no page was typed.
            string screen = Host.Run("IDC_Combospin_Max=50\nIDC_Edit_Sel_Range=$B$2\nIDC_Edit_Pos=7\nOK\n", "FormWidgetPropertyDlg");
            Assert.Contains("[WidgetScrollPropertyDlg]", screen);
            Assert.Contains("  IDC_Combospin_Max = 100", screen);
            Assert.Contains("  IDC_Edit_Sel_Range = $A$1", screen);
            Assert.Contains("action 33781", screen);
            Assert.Contains("16546 = $B$2", screen);
            Assert.Contains("16550 = 7", screen);
            Assert.Contains("16552 = 50", screen);
            Assert.Contains("16554 = 10", screen);
        }

        [Fact]
        public void SpinButtonPageStepIsDisabledButSent()
        {
            // Type 0x100 refuses the page input, marked by "? ", so the widget's Page 3 is sent
            // while the step 2 is taken.
            string screen = RunOn(new FormWidget { Type = 0x100, Page = 3 }, "IDC_Combospin_Page=5\nIDC_Combospin_Delta=2\nOK\n");
            Assert.Contains("[WidgetScrollPropertyDlg]", screen);
            Assert.Contains("? IDC_Combospin_Page=5", screen);
            Assert.Contains("16553 = 2", screen);
            Assert.Contains("16554 = 3", screen);
        }

        [Fact]
        public void ButtonOpensTheTextDialog()
        {
            // Type 1 opens the text dialog, which starts with the button's text.
            string screen = RunOn(new FormWidget { Type = 1, Text = "Button 1" }, "IDC_Edit_Text=Go\nOK\n");
            Assert.Contains("[WidgetTextPropertyDlg]", screen);
            Assert.Contains("  IDC_Edit_Text = Button 1", screen);
            Assert.Contains("16544 = Go", screen);
        }

        [Fact]
        public void NoSelectedControlRunsNothing()
        {
            // With no widget selected, no heading starting "[Widget" appears and no action runs.
            string screen = RunOn(null, "OK\n");
            Assert.DoesNotContain("[Widget", screen);
            Assert.DoesNotContain("action 33781", screen);
        }

        [Fact]
        public void RefusedRangeWarnsAndKeepsTheDialogOpen()
        {
            // "??" gives an error and the dialog stays open for the second range, so the action
            // appears after the error.
            string screen = Host.Run("IDC_Edit_Sel_Range=??\nOK\nIDC_Edit_Sel_Range=Sheet2!$C$3\nOK\n", "FormWidgetPropertyDlg");
            int error = screen.IndexOf("[Error] " + Host.Text("IDS_INVALID_REF"), StringComparison.Ordinal);
            Assert.True(error >= 0, screen);
            int action = screen.IndexOf("action 33781", StringComparison.Ordinal);
            Assert.True(action > error, screen);
            Assert.Contains("16546 = Sheet2!$C$3", screen);
        }

        [Fact]
        public void RefusedInputRangeOfAComboWarns()
        {
            // The input range on Sheet9 is refused; input then ends, so no action runs.
            string screen = RunOn(new FormWidget { Type = 4 }, "IDC_Input_Sel_Range=Sheet9!A1\nOK\n");
            Assert.Contains("[Error] " + Host.Text("IDS_INVALID_REF"), screen);
            Assert.DoesNotContain("action 33781", screen);
        }

        [Fact]
        public void EmptyRangeIsNotChecked()
        {
            // An empty linked cell is not checked and is sent empty, replacing the widget's $A$1.
            string screen = RunOn(new FormWidget { Type = 0x20, LinkedCell = "$A$1" }, "IDC_Edit_Sel_Range=\nOK\n");
            Assert.DoesNotContain("[Error]", screen);
            Assert.Contains("  16546 = " + NL, screen);
        }

        [Fact]
        public void MinimumAboveMaximumWarnsAndKeepsTheDialogOpen()
        {
            // A minimum of 80 over a maximum of 20 gives the position error. Raising the maximum
            // to 90 lets OK send 80 and 90.
            string screen = Host.Run("IDC_Combospin_Min=80\nIDC_Combospin_Max=20\nOK\nIDC_Combospin_Max=90\nOK\n", "FormWidgetPropertyDlg");
            int error = screen.IndexOf("[Error] " + Host.Text("IDS_INVALID_FORM_SCROLLPOS"), StringComparison.Ordinal);
            Assert.True(error >= 0, screen);
            Assert.True(screen.IndexOf("action 33781", StringComparison.Ordinal) > error, screen);
            Assert.Contains("16551 = 80", screen);
            Assert.Contains("16552 = 90", screen);
        }

        [Fact]
        public void CentredTextMakesTheTextBoxMultiline()
        {
            // Builds the parameter set by hand, with item 16386 set to 4096, and opens the dialog
            // directly rather than through the command.
            var set = new HncParameterSet(1220);
            set.SetInt(16386, 4096);
            var dlg = new WidgetTextPropertyDlg(HclDlgApp.ControlEngine, new HclMarker(Host.Book)) { Set = set };
            // The console is swapped so that ShowDialog reads no input and its output is
            // discarded; finally restores both streams.
            var oldOut = Console.Out;
            var oldIn = Console.In;
            Console.SetOut(new StringWriter());
            Console.SetIn(new StringReader(""));
            try
            {
                dlg.ShowDialog();
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
            }
            Assert.True(((Edit)dlg.Find("IDC_Edit_Text", true)).Multiline);
        }
    }
}
