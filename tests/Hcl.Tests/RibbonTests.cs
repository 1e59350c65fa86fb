/*
 * Checks that ribbon commands whose actor reads the box that raised them send that box's content
 * as action parameters. Host.Run feeds scripted console lines, runs the given commands in order
 * and returns the captured screen. The tests then look for an "action N" line followed by indented
 * parameter lines. Gallery items must arrive as the script MathEditorUIHelper builds for their
 * group and item. An actor that does not map a gallery's id must return false and send nothing.
 * FrameInput lets a test run code inside the open editor by hooking the first console read.
 */
using System;
using System.IO;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using MathEditor;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>Commands whose actor reads the ribbon box that sent them: HclHost's boxes and the equation editor's ribbon.</summary>
    public class RibbonTests
    {
        [Fact]
        public void PivotTableNameTypedIsSentAndAnEmptyBoxSendsTheBlankFlag()
        {
            // A command argument can carry its box's value after '='. With Sales the name is sent
            // and the blank flag is 0.
            string typed = Host.Run("", "PivotTableName=Sales");
            Assert.Contains("action 34833", typed);
            Assert.Contains("  " + HncParameterSetId._PARAM_SETID_PIVOT_INFO_NAME + " = Sales", typed);
            Assert.Contains("  " + HncParameterSetId._PARAM_SETID_PIVOT_NAME_BLANK + " = 0", typed);

            // An empty value sets the blank flag to 1 and leaves the name parameter out entirely.
            string empty = Host.Run("", "PivotTableName=");
            Assert.Contains("  " + HncParameterSetId._PARAM_SETID_PIVOT_NAME_BLANK + " = 1", empty);
            Assert.DoesNotContain("  " + HncParameterSetId._PARAM_SETID_PIVOT_INFO_NAME + " =", empty);
        }

        [Fact]
        public void DefinedNameIsPastedFromItsButtonAndANameNotInTheListRunsNothing()
        {
            // Names are cleared before and after so that the list holds only Budget, which the
            // dialog defines first.
            Host.Book.Names.Clear();
            string screen = Host.Run("IDC_DefinedName=Budget\nIDC_ReferenceField==Sheet1!$B$2:$B$4\nOK\n",
                "DefineDefinedNameDlg", "PasteDefinedName=Budget", "PasteDefinedName=Nope");
            // Carriage returns are stripped so the action line and its parameter line match
            // whatever newline the platform writes.
            Assert.Contains("action 53780\n  16386 = Budget", screen.Replace("\r", ""));
            Assert.Contains("PasteDefinedName: no Nope in its box", screen);
            // Equal first and last positions mean action 53780 appeared once, so pasting Nope sent
            // nothing.
            Assert.Equal(screen.IndexOf("action 53780"), screen.LastIndexOf("action 53780"));
            Host.Book.Names.Clear();
        }

        [Fact]
        public void GalleryItemIsInsertedWithItsGroupAndItem()
        {
            // Accent item 2 must come out under action 54873 as the helper's script for group 0,
            // item 2.
            string screen = Host.Run("IDC_Accent=2\nEquationOperatorUI.IDC_BoxedFormulas=0\nClose\n", "EquationEditorDlg");
            var presets = new MathAppModule.MathEditorUIHelper();
            Assert.Contains("action 54873\n  " + presets.GetItemScript(54873, 0, 2), screen.Replace("\r", ""));
            // An id that two galleries show is named with its gallery's command: the operators' boxed formulas (group 0).
            Assert.Contains("action 54875\n  " + presets.GetItemScript(54875, 0, 0), screen.Replace("\r", ""));
        }

        [Fact]
        public void GalleryWhoseIdItsActorDoesNotMapInsertsNothing()
        {
            // Starts true, so the assertion passes only if the actor actually ran and returned
            // false.
            bool ran = true;
            // The gallery is built and run on the first console read, inside the open editor, with
            // an id that EquationAccentUI's actor does not map.
            var input = new FrameInput("Close\n", () =>
            {
                var engine = MathEditorApp.Instance.Engine.ControlEngine;
                var gallery = new List(engine) { Id = "IDC_Fraction", Command = "EquationAccentUI" };
                gallery.AddItem(new Data("x"));
                gallery.SelectedIndex = 0;
                ran = engine.ActorManager.Run(new RunEventArgs(engine, engine.FrameSite.GetCommand("EquationAccentUI"), gallery));
            });
            var oldIn = Console.In;
            Console.SetIn(input);
            string screen;
            try
            {
                // Screen captures the output of the editor command. Console.In is put back in
                // finally even if the command throws.
                screen = OfficeFrameworkTests.Screen(() => HclHost.Program.RunCommand("EquationEditorDlg"));
            }
            finally
            {
                Console.SetIn(oldIn);
            }
            Assert.False(ran);
            Assert.DoesNotContain("action 54873", screen);
        }

        [Fact]
        public void FontSizeColourAndZoomReachTheEquation()
        {
            string screen = Host.Run("IDC_FontSize=14\nIDC_FontColorList=#FF0000\nEqZoomCombo=3\nClose\n", "EquationEditorDlg");
            Assert.Contains("action 54788\n  size 14", screen.Replace("\r", ""));
            Assert.Contains("action 54787\n  color #FF0000", screen.Replace("\r", ""));
            Assert.Contains("action 54789\n  zoom 3", screen.Replace("\r", ""));
        }

        [Fact]
        public void EditorReportsLinesItsRibbonCannotTake()
        {
            // Each bad line is reported and skipped: an unknown command, an unknown widget, an id
            // two galleries share given without its command, an item past the gallery's end, and a
            // colour given as a name.
            string screen = Host.Run("NoSuch\nNoSuch=1\nIDC_BoxedFormulas=0\nIDC_Accent=99\nIDC_FontColorList=red\nClose\n", "EquationEditorDlg");
            Assert.Contains("unknown command NoSuch", screen);
            Assert.Contains("unknown widget NoSuch", screen);
            Assert.Contains("? IDC_BoxedFormulas=0 (EquationAccentUI.IDC_BoxedFormulas, EquationOperatorUI.IDC_BoxedFormulas)", screen);
            Assert.Contains("? IDC_Accent=99", screen);
            Assert.Contains("? IDC_FontColorList=red", screen);
            // None of the lines reached an actor, so no action at all is printed.
            Assert.DoesNotContain("action", screen);
        }

        /// <summary>The user's lines; the first read runs the given part inside the open editor.</summary>
        private sealed class FrameInput : StringReader
        {
            /// <summary>
            /// Run once and then dropped.
            /// </summary>
            private Action onOpen;

            public FrameInput(string lines, Action onOpen)
                : base(lines)
            {
                this.onOpen = onOpen;
            }

            public override string ReadLine()
            {
                // Taken and nulled before the call, so a ReadLine made from inside onOpen does not
                // run it again.
                var open = onOpen;
                onOpen = null;
                if (open != null)
                    open();
                // The hook runs before the first scripted line is returned, so no scripted line
                // has been applied when it runs.
                return base.ReadLine();
            }
        }
    }
}
