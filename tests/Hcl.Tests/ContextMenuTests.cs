/*
 * Opens context menus through the host's ContextMenu command, then clicks items or fills the
 * filter menus' controls through Host.Run's input lines. The screen lists each item by id and
 * caption and marks disabled ones, and a click on a disabled or unknown item is echoed with "? ".
 * The last test swaps HclDlgApp.Instance.CurrentMakerGetter so the menu is built for a document
 * the host does not hold, and restores it in a finally block.
 */
using Xunit;

namespace Hcl.Tests
{
    /// <summary>The layer's context menus as the host shows them: ContextMenu=id[:style].</summary>
    public class ContextMenuTests
    {
        [Fact]
        public void CellMenuShowsTheItemsOfTheClickedCellsBits()
        {
            // The default cell menu offers freezing and adding a hyperlink, not their reverses.
            string screen = Host.Run("", "ContextMenu=2");
            Assert.Contains("[IDC_CellContents]", screen);
            Assert.Contains("IDC_Freeze_Panes", screen);
            Assert.Contains("[HyperlinkDlg]", screen);
            Assert.DoesNotContain("IDC_UnFreeze_Panes", screen);
            Assert.DoesNotContain("HCLAID_HYPERLINK_REMOVE", screen);

            // Frozen panes, and the clicked cell holds a hyperlink.
            screen = Host.Run("", "FreezePanes", "ContextMenu=2:0x1000000000000");
            // Each of those items is replaced by its reverse.
            Assert.Contains("IDC_UnFreeze_Panes", screen);
            Assert.Contains("HCLAID_HYPERLINK_REMOVE", screen);
            Assert.DoesNotContain("IDC_Freeze_Panes", screen);
            Assert.DoesNotContain("HyperlinkDlg", screen);
        }

        [Fact]
        public void ItemOfACommandRunsIt()
        {
            string screen = Host.Run("click HCLAID_HYPERLINK\nCancel\n", "ContextMenu=2");
            Assert.Contains("[HyperlinkDlg]", screen);
        }

        [Fact]
        public void DisabledItemIsRefused()
        {
            // Menu 49 with style 8 shows Move disabled but Copy enabled; IDC_Nope is not on the
            // menu, so both clicks are refused.
            string screen = Host.Run("click IDC_DropMove\nclick IDC_Nope\n", "ContextMenu=49:8");
            Assert.Contains("IDC_DropMove Move Here (disabled)", screen);
            Assert.DoesNotContain("IDC_DropCopy Copy Here (disabled)", screen);
            Assert.Contains("? click IDC_DropMove", screen);
            Assert.Contains("? click IDC_Nope", screen);
        }

        [Fact]
        public void UnknownMenuIdIsReported()
        {
            // RunCommand reports the unknown id by returning false, while Host.Run shows the
            // message.
            Assert.False(HclHost.Program.RunCommand("ContextMenu=99"));
            Assert.Contains("no context menu has the id 99", Host.Run("", "ContextMenu=99"));
        }

        [Fact]
        public void AutoFilterMenuSearchKeepsTheMatchesOfTheActiveCellsColumn()
        {
            string screen = Host.Run("IDC_SearchEdit=p\nOK\n", "ContextMenu=46");
            Assert.Contains("[IDC_AutoFilterMenu]", screen);
            // fig stays listed as checked though it holds no "p"; only the matching values pear
            // and apple are applied.
            Assert.Contains("3: True fig", screen);
            Assert.Contains("autofilter values pear, apple", screen);
            // The pop-up list is closed after OK.
            Assert.False(Host.Book.PopListShown);
        }

        [Fact]
        public void PivotFilterMenuSearchTakesItemsThatDifferOnlyInCase()
        {
            // Puts "Pear" in a cell so the pivot items include one that differs from "pear" only
            // in case.
            Host.Book.SetCell(0, 3, 0, "Pear");
            string screen = Host.Run("IDC_SearchEdit=ea\nOK\n", "ContextMenu=48");
            Assert.Contains("action 54361", screen);
            Assert.Contains("16392: [1, 0, 1]", screen);
        }

        [Fact]
        public void PivotFilterMenuSendsTheUncheckedItem()
        {
            // Unchecking item 2 drops apple, the middle of the three values, so the flags read 1,
            // 0, 1.
            string screen = Host.Run("IDC_FilterContents.2=false\nOK\n", "ContextMenu=48");
            Assert.Contains("[IDC_PivotMenu]", screen);
            Assert.Contains("IDC_FieldCombo = 0 Item", screen);
            Assert.Contains("3: True fig", screen);
            Assert.Contains("action 54361", screen);
            Assert.Contains("16391: [pear, apple, fig]", screen);
            Assert.Contains("16392: [1, 0, 1]", screen);
        }

        [Fact]
        public void EditMenuOfAClosedDocumentOpensWithTheBaseRules()
        {
            var books = Host.Books;
            // Points the current-marker lookup at handle 9999 so the edit menu is built for a
            // document the host has not opened.
            HclDlgApp.Instance.CurrentMakerGetter = new CommandTests.MarkerGetter { Marker = new HclAppModule.HclMarker(new System.IntPtr(9999)) };
            try
            {
                Assert.Contains("[IDC_EditMenu]", Host.Run("", "ContextMenu=1"));
            }
            finally
            {
                // Restores the host's own getter for the tests that follow.
                HclDlgApp.Instance.CurrentMakerGetter = books;
            }
        }
    }
}
