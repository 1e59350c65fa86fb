/*
 * Drives the office framework and the equation editor through their entry points and reads what
 * they print to the console. Screen swaps Console.Out for a buffer while an action runs and
 * returns the captured text. The framework tests match that text against "action" lines. The
 * editor tests go through Host.Run with input lines instead, and one test updates a font combo
 * directly.
 */
using System;
using System.IO;
using System.Linq;
using HncParameterSetModule;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls.Widgets;
using MathEditor.Updater;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>The office framework calls the layer back by action id.</summary>
    public class OfficeFrameworkTests
    {
        /// <summary>
        /// Console.Out is restored in finally, so a failing assertion or exception inside run
        /// doesn't leave later tests writing into this buffer.
        /// </summary>
        internal static string Screen(Action run)
        {
            Assert.NotNull(Host.Book);
            var output = new StringWriter();
            var oldOut = Console.Out;
            Console.SetOut(output);
            try
            {
                run();
            }
            finally
            {
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }

        [Fact]
        public void RunAndExecuteReachTheActorAndTheEngineWithTheActionId()
        {
            bool ran = false, executed = false;
            // A known id makes Run return true and print an "action" line with that id; Execute is
            // then checked the same way with an empty parameter set.
            string screen = Screen(() => ran = HclDlgApp.Framework.Run(53955, null));
            Assert.True(ran);
            Assert.Contains("action 53955", screen);

            screen = Screen(() => executed = HclDlgApp.Framework.Execute(53969, new HncParameterSet(0), null));
            Assert.True(executed);
            Assert.Contains("action 53969", screen);
        }

        [Fact]
        public void UnknownActionIdRunsNothing()
        {
            string screen = Screen(() =>
            {
                // Id 1 is not an action, so both calls return false, and the check after the
                // capture finds no "action" line at all.
                Assert.False(HclDlgApp.Framework.Run(1, null));
                Assert.False(HclDlgApp.Framework.Execute(1, new HncParameterSet(0), null));
            });
            Assert.DoesNotContain("action", screen);
        }
    }

    /// <summary>The equation editor, opened as the host opens it.</summary>
    public class MathEditorTests
    {
        [Fact]
        public void LineSpacingDialogShowsAutoSpacingAndSendsAMultipleOnOK()
        {
            // The input picks entry 1 of the spacing combo and types 1.5; 1.5 times 240 gives the
            // 360 that the action prints.
            string screen = Host.Run("LineSpacingOptionDlg\nIDC_COMBO_LineSpacing=1\nIDC_SPIN_LineSpacing=1.5\nOK\nClose\n", "EquationEditorDlg");
            Assert.Contains("IDC_SPIN_ParaBefore = Auto", screen);
            Assert.Contains("IDC_SPIN_ParaAfter = Auto", screen);
            Assert.Contains("action 54570", screen);
            // A multiple is sent in 240ths of a line.
            Assert.Contains("mode 0, spacing 360", screen);
        }

        [Fact]
        public void LineSpacingDialogCancelledSendsNothing()
        {
            // Without OK the typed 150 is never applied: the dialog is shown, Cancel closes it,
            // and no spacing action is printed.
            string screen = Host.Run("LineSpacingOptionDlg\nIDC_SPIN_LineSpacing=150\nCancel\nClose\n", "EquationEditorDlg");
            Assert.Contains("[LineSpacingOptionDlg]", screen);
            Assert.DoesNotContain("action 54570", screen);
        }

        [Fact]
        public void FontListIsFilledOnceWhenItOpens()
        {
            var combo = new FontNameCombo(HclDlgApp.ControlEngine);
            var updater = new FontNameComboUpdater();
            // Updating twice sets the combo's text but adds no items; the list is filled only when
            // the drop-down opens, and then its captions have no duplicates and every entry is a
            // FontData.
            updater.Update(combo, 0);
            updater.Update(combo, 0);
            Assert.Equal("Cambria Math", combo.Text);
            Assert.Equal(0, combo.ItemsCount);

            combo.IsDropDownOpen = true;
            var names = combo.ItemsSource.Select(d => d.Caption).ToList();
            Assert.NotEmpty(names);
            Assert.Equal(names.Distinct().Count(), names.Count);
            Assert.All(combo.ItemsSource, d => Assert.IsType<FontData>(d));
        }
    }
}
