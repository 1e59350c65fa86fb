/*
 * Drives the macro runner, recorder, appoint and protection dialogs through Host.Run, and checks
 * the workbook's macro list and the action lines printed. Book resets the shared workbook to VBA,
 * no object macro and an unmodified state, with exactly the given macros in order. Each test
 * therefore sets up the list it asserts on, and Names reads that list back for comparison. Several
 * tests compare positions in the screen text to show that one dialog's action runs before the
 * runner's action.
 */
using System.Linq;
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    public class MacroTests
    {
        /// <summary>The host's workbook with these macros, in VBA, and no macro assigned to the selected object.</summary>
        private static HclDocProxy Book(params HclMacro[] macros)
        {
            var book = Host.Book;
            // VBA is set here because one test switches the workbook to VBScript, and every other
            // test relies on VBA.
            book.ScriptType = Hcf.HncDef.HCF_SCRIPT_VBA;
            book.ObjectMacro = "";
            // The flag starts cleared so a test can see that replacing a macro sets it.
            book.SetModifiedFlag(false);
            book.Macros.Clear();
            foreach (var macro in macros)
                book.Macros.Add(macro);
            return book;
        }

        private static string[] Names(HclDocProxy book)
        {
            return book.Macros.Select(m => m.Name).ToArray();
        }

        [Fact]
        public void RunnerRunsAMacroOfTheWorkbook()
        {
            Book(new HclMacro("Total"), new HclMacro("Sales"));
            // The name box starts on the first macro, Total; choosing list row 1 selects Sales,
            // which is then run.
            string screen = Host.Run("IDC_Macro_List=1\nclick IDC_Execute\n", "MacroRunnerDlg");
            Assert.Contains("IDC_Macro_Name = Total", screen);
            Assert.Contains("action 54048", screen);
            Assert.Contains("16385 = Sales", screen);
        }

        [Fact]
        public void UnknownNameOffersNewInsteadOfEditAndRun()
        {
            var book = Book(new HclMacro("Total"));
            // An unknown name refuses run and edit. New appends "Other" after the existing macro
            // and prints the action.
            string screen = Host.Run("IDC_Macro_Name=Other\nclick IDC_Execute\nclick IDC_Macro_Edit_Button\nclick IDC_Macro_New_Button\n", "MacroRunnerDlg");
            Assert.Contains("? click IDC_Execute", screen);
            Assert.Contains("? click IDC_Macro_Edit_Button", screen);
            Assert.Contains("action 54048", screen);
            Assert.Equal(new[] { "Total", "Other" }, Names(book));
        }

        [Fact]
        public void NewWithAnInvalidNameWarnsAndStaysThenAValidNameIsAdded()
        {
            var book = Book();
            // "1 x" is refused with a warning and the dialog stays open; "Sales_2" is then added
            // as the only macro.
            string screen = Host.Run("IDC_Macro_Name=1 x\nclick IDC_Macro_New_Button\nIDC_Macro_Name=Sales_2\nclick IDC_Macro_New_Button\n", "MacroRunnerDlg");
            Assert.Contains("The macro name is not valid", screen);
            Assert.Contains("action 54048", screen);
            Assert.Equal(new[] { "Sales_2" }, Names(book));
        }

        [Fact]
        public void DeletingTheLastMacroReselectsTheOneAbove()
        {
            var book = Book(new HclMacro("A"), new HclMacro("B"), new HclMacro("C"));
            int notices = book.ScriptEditorDeleteNotices;
            // Deleting C at row 2, the last row, selects B above it, so running now runs B. The
            // delete notice count goes up by one.
            string screen = Host.Run("IDC_Macro_List=2\nclick IDC_Macro_Delete_Button\nclick IDC_Execute\n", "MacroRunnerDlg");
            Assert.Equal(new[] { "A", "B" }, Names(book));
            Assert.Equal(notices + 1, book.ScriptEditorDeleteNotices);
            Assert.Contains("16385 = B", screen);
        }

        [Fact]
        public void EditClosesThenOpensTheScriptEditorOnTheMacro()
        {
            Book(new HclMacro("Total"));
            string screen = Host.Run("click IDC_Macro_Edit_Button\n", "MacroRunnerDlg");
            // The script editor action must appear before the runner's action, and the text after
            // it must name the edited macro.
            int editor = screen.IndexOf("action 54052");
            Assert.True(editor >= 0);
            Assert.Contains("16385 = Total", screen.Substring(editor));
            Assert.True(screen.IndexOf("action 54048") > editor);
        }

        [Fact]
        public void OptionEditsTheMacrosKeyAndTheRunnerStaysOpen()
        {
            // Total has key T and Other has key x. Typing x is refused because Other uses it,
            // while T is accepted because it is Total's own key.
            Book(new HclMacro("Total", "T", "Sums up"), new HclMacro("Other", "x"));
            string screen = Host.Run("click IDC_Macro_Option_Button\nIDC_Macro_ShortKey=x\nOK\nIDC_Macro_ShortKey=T\nOK\nclick IDC_Execute\n", "MacroRunnerDlg");
            Assert.Contains("IDC_Macro_ShortKey_Static = Ctrl+Shift+", screen);
            Assert.Contains("IDC_Macro_Description = Sums up", screen);
            Assert.Contains("Another macro already uses this shortcut key.", screen);
            int option = screen.IndexOf("action 54055");
            Assert.True(option >= 0);
            Assert.Contains("16386 = Total", screen);
            Assert.Contains("16387 = T", screen);
            // The option action comes before the runner's action, so the runner stays open after
            // the options are set.
            Assert.True(screen.IndexOf("action 54048") > option);
        }

        [Fact]
        public void RecorderProposesTheFirstFreeName()
        {
            // Macro1 and macro2 are taken, and the check ignores case, so "macro2" also blocks
            // Macro2 and Macro3 is proposed.
            Book(new HclMacro("Macro1"), new HclMacro("macro2"));
            string screen = Host.Run("IDC_Macro_ShortKey=q\nOK\n", "MacroRecorderDlg");
            Assert.Contains("action 54049", screen);
            Assert.Contains("16385 = Macro3", screen);
            Assert.Contains("16387 = q", screen);
        }

        [Fact]
        public void RecorderRefusesANonAsciiKeyAndAKeyInUse()
        {
            Book(new HclMacro("Total", "t"));
            // A non-ASCII key gets the letter warning, and "t" is refused because Total already
            // uses it; neither records.
            string screen = Host.Run("IDC_Macro_ShortKey=é\nOK\nIDC_Macro_ShortKey=t\nOK\n", "MacroRecorderDlg");
            Assert.Contains("The shortcut key must be a letter", screen);
            Assert.Contains("Another macro already uses this shortcut key.", screen);
            Assert.DoesNotContain("action 54049", screen);
        }

        [Fact]
        public void RecorderAsksBeforeReplacingAMacro()
        {
            var book = Book(new HclMacro("Sales"));
            // Cancel at the replace prompt stops the recording: no action is printed and the list
            // is unchanged.
            string screen = Host.Run("IDC_Macro_Name=Sales\nOK\nCancel\n", "MacroRecorderDlg");
            Assert.Contains("'Sales' already exists. Replace it? (Yes/No/Cancel)", screen);
            Assert.DoesNotContain("action 54049", screen);
            Assert.Equal(new[] { "Sales" }, Names(book));

            // No returns to the dialog, a second OK asks again, and Yes replaces the macro. That
            // gives two prompts and still a single Sales, and the workbook is marked modified.
            screen = Host.Run("IDC_Macro_Name=Sales\nOK\nNo\nOK\nYes\n", "MacroRecorderDlg");
            // Splitting on the phrase gives one more piece than it has occurrences, hence the
            // minus one.
            Assert.Equal(2, screen.Split(new[] { "already exists" }, System.StringSplitOptions.None).Length - 1);
            Assert.Contains("16385 = Sales", screen);
            Assert.Equal(new[] { "Sales" }, Names(book));
            Assert.True(book.Modified);
        }

        [Fact]
        public void RecorderRefusesAVBScriptWorkbook()
        {
            var book = Book();
            // The finally block restores VBA even if an assertion fails.
            book.ScriptType = Hcf.HncDef.HCF_SCRIPT_VBS;
            try
            {
                string screen = Host.Run("OK\n", "MacroRecorderDlg");
                Assert.Contains("Macros cannot be recorded", screen);
                // The recorder refuses before its dialog opens, so no dialog header is printed.
                Assert.DoesNotContain("[MacroRecorderDlg]", screen);
                Assert.DoesNotContain("action 54049", screen);
            }
            finally
            {
                book.ScriptType = Hcf.HncDef.HCF_SCRIPT_VBA;
            }
        }

        [Fact]
        public void AppointPreselectsTheObjectsMacroWithoutDeleteAndOption()
        {
            var book = Book(new HclMacro("A"), new HclMacro("Total"));
            // The selected object already has Total assigned, so the dialog opens with Total
            // preselected. Delete and option are refused there.
            book.ObjectMacro = "Total";
            string screen = Host.Run("click IDC_Macro_Delete_Button\nclick IDC_Macro_Option_Button\nclick IDC_Execute\n", "MacroAppointDlg");
            Assert.Contains("IDC_Macro_Name = Total", screen);
            Assert.Contains("? click IDC_Macro_Delete_Button", screen);
            Assert.Contains("? click IDC_Macro_Option_Button", screen);
            Assert.Contains("action 54056", screen);
            Assert.Contains("16385 = Total", screen);
        }

        [Fact]
        public void ProtectionDeleteWithNoRowSelectedKeepsTheObject()
        {
            // Creates or opens the key under the current user's registry hive and writes one value
            // for the dialog to list.
            var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\TALRETEC\HCell\Script\Objects");
            key.SetValue("Button1", "Button 1");
            try
            {
                // Delete with no row selected still prints the action on OK, but the listed value
                // must remain.
                string screen = Host.Run("click IDC_MacroRegisterDelete\nOK\n", "MacroProtectionSettingDlg");
                Assert.Contains("action 54051", screen);
                Assert.Equal("Button 1", key.GetValue("Button1"));
            }
            finally
            {
                // Passing false means no exception is thrown if the value is already gone, and the
                // key is closed afterwards.
                key.DeleteValue("Button1", false);
                key.Close();
            }
        }
    }
}
