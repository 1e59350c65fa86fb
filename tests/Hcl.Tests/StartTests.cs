/*
 * Tests how the dialog app is wired at start and how commands travel, through its shared static
 * state: HclDlgApp's command manager, actor manager, control engine and frame, plus the workbook
 * that Host exposes. Each test looks up commands by name. It then either runs them through
 * Host.Run and looks for their action lines in the returned screen text, or calls the managers'
 * enable and execute checks directly. Tests that swap the marker getter, set the frame's marker or
 * mark the book as DRM-restricted restore the shared value in a finally block, so later tests
 * start from the same state.
 */
using System.Linq;
using Hcl;
using Hcl.Actor;
using Hcl.Controls;
using Hcl.Widgets;
using HclAppModule;
using Hnc.Controls.Views;
using Hnc.Frame.Loader;
using Xunit;

namespace Hcl.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartSetsUpCommandsFactoriesLoadersAndMenus()
        {
            Assert.NotNull(Host.Book);
            // Bold carries an engine action id. ShowCellFormatDlg is a dialog command, so it
            // carries a parameter set id and a dialog name equal to its command name instead.
            var bold = (HclCommand)HclDlgApp.CommandManager.GetCommand("Bold");
            Assert.Equal(53955, bold.ActionId);
            var cellFormat = (HclCommand)HclDlgApp.CommandManager.GetCommand("ShowCellFormatDlg");
            Assert.Equal(1098, cellFormat.ParameterSetId);
            Assert.Equal("ShowCellFormatDlg", cellFormat.DlgName);

            Assert.Equal("HclActorFactory", HclDlgApp.ActorManager.ActorFactory.GetType().Name);
            Assert.IsType<HclDlgMarkerSetter>(HclDlgApp.ActorManager.MarkerSetter);
            Assert.IsType<HclOfficeFramework>(HclDlgApp.Framework);
            Assert.IsType<HclContextMenuManager>(HclDlgApp.ContextMenuManager);
            Assert.Contains(HclDlgApp.ContextMenuManager.Factories, f => f is HclContextMenuFactory);
            // The UX XML control nodes PickRangePanel and PatternPreview must each resolve to
            // their own loader, so layouts that use these tags can be built.
            Assert.IsType<PickRangePanelLoader>(HclDlgApp.UxXmlLoader.GetLoader(UxXmlLoader.NodeType.Control, "PickRangePanel"));
            Assert.IsType<PatternPreviewLoader>(HclDlgApp.UxXmlLoader.GetLoader(UxXmlLoader.NodeType.Control, "PatternPreview"));
        }
    }

    public class CommandTests
    {
        [Fact]
        public void CommandReachesTheEngineWithItsActionId()
        {
            // The empty first argument feeds no dialog input, and the named commands run in order.
            // The screen must show each command's action id.
            string screen = Host.Run("", "Bold", "ParaCenter", "InsertRowPrev");
            Assert.Contains("action 53955", screen);
            Assert.Contains("action 53969", screen);
            Assert.Contains("action 53766", screen);
        }

        [Fact]
        public void CommandIsEnabledWithoutMarkerOrActionAndOtherwiseAsTheEngineSays()
        {
            var bold = (HclCommand)HclDlgApp.CommandManager.GetCommand("Bold");
            Assert.NotNull(Host.Book);
            Assert.True(bold.IsEnabled);

            // A stub getter replaces the app's current marker source so the marker behind Bold's
            // enable check can be set directly. The finally block puts Host.Books back.
            var getter = new MarkerGetter();
            HclDlgApp.Instance.CurrentMakerGetter = getter;
            try
            {
                // With no marker there is no document to ask the engine about, so the command
                // counts as enabled.
                getter.Marker = null;
                Assert.True(bold.IsEnabled);
                // A marker whose document is closed: the engine says no.
                getter.Marker = new HclMarker(new System.IntPtr(9999));
                Assert.False(bold.IsEnabled);
                // LauncherNewDocument has no engine action (ActionId -1), so it stays enabled even
                // under the closed-document marker.
                var launcher = (HclCommand)HclDlgApp.CommandManager.GetCommand("LauncherNewDocument");
                Assert.Equal(-1, launcher.ActionId);
                Assert.True(launcher.IsEnabled);
            }
            finally
            {
                HclDlgApp.Instance.CurrentMakerGetter = Host.Books;
            }
        }

        [Fact]
        public void ProtectedDocumentRefusesCommands()
        {
            var book = Host.Book;
            // The flag is set on the book every later test shares, so it is cleared in finally
            // even if an assertion fails.
            book.DRMRestricted = true;
            try
            {
                var launcher = (HclCommand)HclDlgApp.CommandManager.GetCommand("LauncherNewDocument");
                var bold = (HclCommand)HclDlgApp.CommandManager.GetCommand("Bold");
                // Only commands without an engine action are checked by the actors themselves.
                Assert.False(HclActorHelper.CheckDRMExecute(launcher));
                Assert.True(HclActorHelper.CheckDRMExecute(bold));
                Assert.False(HclActorHelper.CheckDRMExecute(null));
                // While the book is restricted, running Bold produces no action line for it. The
                // check after the finally shows the line comes back once the flag is cleared.
                Assert.DoesNotContain("action 53955", Host.Run("", "Bold"));
            }
            finally
            {
                book.DRMRestricted = false;
            }
            Assert.Contains("action 53955", Host.Run("", "Bold"));
        }

        [Fact]
        public void CommandManagerFindsByActionIdAndChecksOnlyItsOwnCommands()
        {
            Assert.NotNull(Host.Book);
            // AppCommandManager is the app-specific manager behind the general CommandManager. It
            // can be searched by engine action id, and an id it does not know gives null.
            var manager = (HclCommandManager)HclDlgApp.CommandManager.AppCommandManager;
            Assert.Equal(53969, ((HclCommand)manager.GetCommand(53969)).ActionId);
            Assert.Null(manager.GetCommand(123456));

            var frame = HclDlgApp.ControlEngine.FrameSite.CurrentFrame;
            var bold = HclDlgApp.CommandManager.GetCommand("Bold");
            // This command is created here and never registered with the app's manager, so both
            // checks reject it even with a valid frame.
            var foreign = new Hnc.Controls.Command("Foreign");
            Assert.True(manager.CheckExecute(bold, frame));
            // Execution also needs a frame: the same registered command with a null frame is
            // refused.
            Assert.False(manager.CheckExecute(bold, null));
            Assert.False(manager.CheckExecute(foreign, frame));
            Assert.True(manager.CheckEnable(bold, 0, frame));
            Assert.False(manager.CheckEnable(null, 0, frame));
            Assert.False(manager.CheckEnable(foreign, 0, frame));

            // Under DRM restriction both manager checks refuse Bold. CheckDRMExecute in the
            // previous test let the same command through, because it has an engine action.
            Host.Book.DRMRestricted = true;
            try
            {
                Assert.False(manager.CheckExecute(bold, frame));
                Assert.False(manager.CheckEnable(bold, 0, frame));
            }
            finally
            {
                Host.Book.DRMRestricted = false;
            }
        }

        [Fact]
        public void FramesMarkerReachesTheActorAsHandleOrMarkerAndOtherValuesAreIgnored()
        {
            Assert.NotNull(Host.Book);
            // The second document's row height of 30 differs from the host's current document,
            // which the dialog shows as 16.5. The shown value therefore tells which document the
            // actor used.
            var other = new HclDocProxy("Book2", "Data");
            other.RowHeights[0] = 30;
            var frame = HclDlgApp.ControlEngine.FrameSite.CurrentFrame;
            try
            {
                // The frame marker is honoured both as an HclMarker wrapping the document and as
                // the document's raw handle.
                frame.Marker = new HclMarker(other);
                Assert.Contains("IDC_RowHeight = 30", Host.Run("Cancel\n", "RowHeightDlg"));
                frame.Marker = other.Handle;
                Assert.Contains("IDC_RowHeight = 30", Host.Run("Cancel\n", "RowHeightDlg"));
                // Anything else leaves the actor with the host's current document.
                frame.Marker = "Book2";
                Assert.Contains("IDC_RowHeight = 16.5", Host.Run("Cancel\n", "RowHeightDlg"));
            }
            finally
            {
                // Clearing the marker keeps Book2 from reaching later tests that use this shared
                // frame.
                frame.Marker = null;
            }
        }

        [Fact]
        public void DropDownItemSetsItsSplitButtonsImageAndStoresTheDirection()
        {
            Assert.NotNull(Host.Book);
            var engine = HclDlgApp.ControlEngine;
            // The check item is placed inside a split button, so running the item's command can
            // update its parent button.
            var splitButton = new Hnc.Controls.Widgets.Button(engine) { Command = "TextDirectionButton" };
            var item = new Hnc.Controls.Widgets.Check(engine) { Command = "TextRightToLeft" };
            splitButton.Add(item);
            var command = HclDlgApp.CommandManager.GetCommand("TextRightToLeft");
            // Running TextRightToLeft through the actor manager sets the parent button's image to
            // the item's icon. It also stores direction 2 in the app's TextDirection engine
            // property.
            Assert.True(HclDlgApp.ActorManager.Run(new Hnc.Controls.RunEventArgs(engine, command, item)));
            Assert.Equal("sm_textrighttoleft.png", splitButton.Image.Name);
            int direction = -1;
            Assert.True(HclDlgApp.Instance.AppProperty.GetProperty((uint)Hnc.Framework.EngineProperty.TextDirection, ref direction));
            Assert.Equal(2, direction);
            // The other two direction commands must still reach the engine with their own action
            // ids.
            string screen = Host.Run("", "TextLeftToRight", "TextContext");
            Assert.Contains("action 54398", screen);
            Assert.Contains("action 54400", screen);
        }

        /// <summary>
        /// Stub marker source that returns whatever Marker the test last stored, null included.
        /// </summary>
        internal sealed class MarkerGetter : ICurrentMakerGetter
        {
            public HclMarker Marker { get; set; }

            public HclMarker GetCurrentMarker()
            {
                return Marker;
            }
        }
    }
}
