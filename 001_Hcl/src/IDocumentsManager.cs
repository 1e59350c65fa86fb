/*
 * Declares lookups over books and their sheets: a book list as string/number pairs, a book's sheet
 * names, and a sheet's index by name.
 */
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.ExtendPane;

namespace Hcl
{
    public interface IDocumentsManager
    {
        int GetBookList(List<KeyValuePair<string, uint>> books);
        int GetSheetList(int bookIdx, List<string> sheets);
        int GetSheetIndex(int bookIdx, string sheetName);
    }
}
