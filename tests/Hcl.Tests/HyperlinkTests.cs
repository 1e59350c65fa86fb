/*
 * Opens the hyperlink dialogs through Host.Run with scripted tab choices and addresses, then
 * checks the action parameters and warnings printed on the screen. Fresh resets the shared
 * workbook to the first sheet with A1 selected and no links, so each dialog starts from the same
 * place. Tabs 1 to 3 pick cell, web and email links. The edit dialog test relies on a link created
 * by the first dialog in the same run.
 */
using System;
using HclAppModule;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>The hyperlink dialogs; built once 001_Hcl/src/HclFileDialogManager.cs is (see Hcl.Tests.csproj).</summary>
    public class HyperlinkTests
    {
        /// <summary>The host's workbook with A1 of the first sheet selected and no links.</summary>
        private static HclDocProxy Fresh()
        {
            var book = Host.Book;
            book.ActiveSheet = 0;
            book.SelectedRow = 0;
            book.SelectedCol = 0;
            // Clearing the links keeps a link left by an earlier dialog from changing which dialog
            // opens or what it shows.
            book.Hyperlinks.Clear();
            return book;
        }

        [Fact]
        public void WebLinkSendsTypeAndAddress()
        {
            Fresh();
            string screen = Host.Run("IDC_ConnectHyperlinkTab=2\nIDC_WebAddress=http://example.com\nOK\n", "HyperlinkDlg");
            Assert.Contains("action 53795", screen);
            Assert.Contains("16385 = 1", screen);
            Assert.Contains("16386 = http://example.com", screen);
        }

        [Fact]
        public void EmptyWebAddressKeepsTheDialogOpen()
        {
            Fresh();
            // The address is typed and then cleared, so it is empty when OK is refused and no
            // action line is printed.
            string screen = Host.Run("IDC_ConnectHyperlinkTab=2\nIDC_WebAddress=www\nIDC_WebAddress=\nOK\n", "HyperlinkDlg");
            Assert.Contains("? OK", screen);
            Assert.DoesNotContain("action 53795", screen);
        }

        [Fact]
        public void EmailGainsMailtoAndSubject()
        {
            Fresh();
            // The sent address gains a mailto prefix and carries the title as a subject query.
            string screen = Host.Run("IDC_ConnectHyperlinkTab=3\nIDC_EmailAddress=someone@example.com\nIDC_EmailTitle=Budget\nOK\n", "HyperlinkDlg");
            Assert.Contains("16385 = 3", screen);
            Assert.Contains("16386 = mailto:someone@example.com?subject=Budget", screen);
        }

        [Fact]
        public void CellLinkIsSheetAndCellAndANameGoesAlone()
        {
            var book = Fresh();
            // Entry 1 of the sheet list is Sheet2, so with B2 the target becomes Sheet2!B2.
            string screen = Host.Run("IDC_ConnectHyperlinkTab=1\nIDC_SheetOrDefinedNameList=1\nIDC_ReferenceCellEdit=B2\nOK\n", "HyperlinkDlg");
            Assert.Contains("16385 = 2", screen);
            Assert.Contains("16386 = Sheet2!B2", screen);
            book.Names.Clear();
            // The name is removed in the finally block, so a failing assertion does not leave it
            // behind.
            book.Names.Add(new DefinedName { Name = "Total", Reference = "Sheet1!$B$2:$B$4", Scope = 0, Comment = "" });
            try
            {
                // With reference type 1, a defined name is the target; the cell field is refused
                // and the name alone is sent.
                screen = Host.Run("IDC_ConnectHyperlinkTab=1\nIDC_ReferenceCellType=1\nIDC_ReferenceCellEdit=C3\nOK\n", "HyperlinkDlg");
            }
            finally
            {
                book.Names.Clear();
            }
            Assert.Contains("? IDC_ReferenceCellEdit=C3", screen);
            // The NewLine suffix proves that nothing, such as a cell, follows the name.
            Assert.Contains("16386 = Total" + Environment.NewLine, screen);
        }

        [Fact]
        public void EditOpensOnTheLinksTab()
        {
            Fresh();
            // The first OK creates an email link on A1. The edit dialog then opens on that link's
            // tab and shows the stored address with its mailto prefix.
            string screen = Host.Run("IDC_ConnectHyperlinkTab=3\nIDC_EmailAddress=a@b.com\nOK\nOK\n", "HyperlinkDlg", "HyperlinkEditDlg");
            Assert.Contains("IDC_ConnectHyperlinkTab = 3", screen);
            Assert.Contains("IDC_EmailAddress = mailto:a@b.com", screen);
            Assert.Contains("action 55105", screen);
        }

        [Fact]
        public void InvalidAddressWarnsBeforeBrowsing()
        {
            Fresh();
            // Browsing checks the address first and prints a warning when it is not a web address.
            string screen = Host.Run("IDC_ConnectHyperlinkTab=2\nIDC_WebAddress=not a link\nclick IDC_OpenExplorer\n", "HyperlinkDlg");
            Assert.Contains("[Warning] Hcl: The address is not a valid web address.", screen);
        }
    }
}
