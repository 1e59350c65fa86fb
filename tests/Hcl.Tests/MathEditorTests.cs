using System;
using System.IO;
using System.Linq;
using HncParameterSetModule;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls.Widgets;
using MathEditor;
using MathEditor.Updater;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>Job 19: the office framework calls the layer back by action id.</summary>
    public class OfficeFrameworkTests
    {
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
                Assert.False(HclDlgApp.Framework.Run(1, null));
                Assert.False(HclDlgApp.Framework.Execute(1, new HncParameterSet(0), null));
            });
            Assert.DoesNotContain("action", screen);
        }
    }

    /// <summary>Job 20: the equation editor, opened as the host opens it.</summary>
    public class MathEditorTests
    {
        [Fact]
        public void EditorRunsItsCommandsUntilClosed()
        {
            string screen = Host.Run("Bold\nClose\nItalic\n", "EquationEditorDlg");
            Assert.Contains("action 54552", screen);
            Assert.DoesNotContain("action 54553", screen);
        }

        [Fact]
        public void LineSpacingDialogShowsAutoSpacingAndSendsAMultipleOnOK()
        {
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
            string screen = Host.Run("LineSpacingOptionDlg\nIDC_SPIN_LineSpacing=150\nCancel\nClose\n", "EquationEditorDlg");
            Assert.Contains("[LineSpacingOptionDlg]", screen);
            Assert.DoesNotContain("action 54570", screen);
        }

        /// <summary>The user's lines; the first read lets the framework's part run (the editor's frame is open).</summary>
        private sealed class FrameInput : StringReader
        {
            private Action onOpen;

            public FrameInput(string lines, Action onOpen)
                : base(lines)
            {
                this.onOpen = onOpen;
            }

            public override string ReadLine()
            {
                var open = onOpen;
                onOpen = null;
                if (open != null)
                    open();
                return base.ReadLine();
            }
        }

        [Fact]
        public void GalleryShowsItsGroupAndInsertsThePickedItem()
        {
            List gallery = null;
            string script = null, expected = null;
            var input = new FrameInput("Close\n", () =>
            {
                // The ribbon's symbol gallery of Greek letters (group 1), updated and clicked as the framework does.
                var app = MathEditorApp.Instance;
                gallery = new List(app.Engine.ControlEngine) { Id = "IDC_GreekLetters", CommandRef = app.Engine.CommandManager.GetCommand("EquationSymbolUI") };
                app.Frame.frameWindow.Widgets.Add(gallery);
                app.Frame.InitFrameInfo();
                Assert.Equal(app.AppProxy.GetUIHelper().GetMathPresetItemCount(54865, 1), gallery.ItemsCount);
                gallery.SelectedIndex = 2;
                gallery.OnCommanding();
                script = app.AppProxy.Script;
                expected = app.AppProxy.GetUIHelper().GetItemScript(54865, 1, 2);
            });
            var oldIn = Console.In;
            Console.SetIn(input);
            string screen;
            try
            {
                screen = OfficeFrameworkTests.Screen(() => HclHost.Program.RunCommand("EquationEditorDlg"));
            }
            finally
            {
                Console.SetIn(oldIn);
            }
            Assert.Contains("action 54865", screen);
            Assert.Equal(expected, script);
            Assert.Equal(-1, gallery.SelectedIndex);
        }

        [Fact]
        public void FontListIsFilledOnceWhenItOpens()
        {
            var combo = new FontNameCombo(HclDlgApp.ControlEngine);
            var updater = new FontNameComboUpdater();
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
