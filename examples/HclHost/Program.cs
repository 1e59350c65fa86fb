// The host's part: an in-memory workbook, the current document handed to the dialog layer, the
// layer started, and each command named on the command line run as a ribbon click would, or from its
// ribbon box given NAME=value (the equation editor opened through the layer's framework, as the host does), and
// the layer's context menus shown as a right-click or a filter button shows them (ContextMenu=id[:style]).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Hcl;
using Hcl.Widgets;
using HclAppModule;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Frame.Loader;

namespace HclHost
{
    /// <summary>The host's open documents: one workbook, whose marker is always the current one.</summary>
    public sealed class Workbooks : ICurrentMakerGetter, IDocumentsManager
    {
        public Workbooks(HclDocProxy book)
        {
            Book = book;
        }

        public HclDocProxy Book { get; private set; }

        public HclMarker GetCurrentMarker()
        {
            return new HclMarker(Book);
        }

        public int GetBookList(List<KeyValuePair<string, uint>> books)
        {
            books.Add(new KeyValuePair<string, uint>(Book.Name, (uint)Book.Handle.ToInt32()));
            return books.Count;
        }

        public int GetSheetList(int bookIdx, List<string> sheets)
        {
            if (bookIdx != 0)
                return 0;
            sheets.AddRange(Book.Sheets);
            return sheets.Count;
        }

        public int GetSheetIndex(int bookIdx, string sheetName)
        {
            return bookIdx == 0 ? Book.GetSheetIndex(sheetName) : -1;
        }
    }

    public static class Program
    {
        /// <summary>Starts the dialog layer over a new workbook of three sheets.</summary>
        public static Workbooks Start()
        {
            var books = NewWorkbooks();
            HclDlgApp.Instance.InitInstance();
            // The engine hands the layer's dialogs their sets through the layer's framework.
            HncParameterSetModule.HncAction.DialogLayer = HclDlgApp.Framework;
            return books;
        }

        /// <summary>A new workbook of three sheets, handed to the layer as the current document.</summary>
        public static Workbooks NewWorkbooks()
        {
            var books = new Workbooks(new HclDocProxy("Book1", "Sheet1", "Sheet2", "Sheet3"));
            // A small table on Sheet1!A1:C4 (its codes are stored as text); A1 is selected.
            object[,] table = { { "Item", "Qty", "Code" }, { "pear", 3.0, "10" }, { "apple", 1.0, "7" }, { "fig", 2.0, "12" } };
            for (int row = 0; row < table.GetLength(0); row++)
                for (int col = 0; col < table.GetLength(1); col++)
                    books.Book.SetCell(0, row, col, table[row, col]);
            HclDocProxy.Active = books.Book;
            // A scroll bar (WIDGET_SCROLLBAR) is the selected form control, its value linked to A1.
            books.Book.SelectedWidget = new FormWidget { Type = 0x80, Min = 0, Max = 100, Step = 1, Page = 10, LinkedCell = "$A$1" };
            HclDlgApp.Instance.CurrentMakerGetter = books;
            HclDlgApp.Instance.DocumentsManager = books;
            return books;
        }

        /// <summary>The ribbon's drop-down items, each with the split button that holds it.</summary>
        private static readonly Dictionary<string, string> DropDownItems = new Dictionary<string, string>
        {
            { "TextContext", "TextDirectionButton" },
            { "TextLeftToRight", "TextDirectionButton" },
            { "TextRightToLeft", "TextDirectionButton" },
        };

        /// <summary>The ribbon's name boxes: an edit whose text its command reads.</summary>
        private static readonly HashSet<string> NameBoxes = new HashSet<string> { "PivotTableName", "PivotTableFieldName", "SmartTableName" };

        /// <summary>The ribbon box that runs a command, as the host's window holds it; null when it has none. The
        /// defined name list is made by the loader registered for it and shows the workbook's defined names.</summary>
        private static Widget RibbonBox(string name)
        {
            if (NameBoxes.Contains(name))
                return new Edit(HclDlgApp.ControlEngine) { Command = name, CommandRef = HclDlgApp.CommandManager.GetCommand(name), ContainerType = ContainerType.Ribbon };
            if (name != "PasteDefinedName")
                return null;
            var node = new XmlDocument().CreateElement("DefinedNameList");
            node.SetAttribute("Command", name);
            var loader = (ViewLoader)HclDlgApp.Instance.FrameEngine.UxXmlLoader.GetLoader(UxXmlLoader.NodeType.Control, "DefinedNameList");
            var list = (DefinedNameList)loader.Load(node, ContainerType.Ribbon);
            list.SetDefinedNameList(HclDocProxy.Active.Names.Select(n => n.Name).Distinct().ToArray());
            return list;
        }

        /// <summary>The commands the host runs itself: inserting an equation opens the equation editor on a new
        /// equation through the layer's framework.</summary>
        private static readonly Dictionary<string, Func<bool>> HostCommands = new Dictionary<string, Func<bool>>
        {
            { "EquationEditorDlg", () => HclDlgApp.Framework.RunMathEditor(new HncOfficeModule.CMathDataSet(), IntPtr.Zero) },
        };

        /// <summary>A right-click or a filter button: "id" or "id:style" (decimal or 0x hex), the menu's number and
        /// the state bits of what was clicked. A filter menu is handed what it filters before it opens: the active
        /// cell's column (46, 47) or the pivot table the selection lies in (48). False when no menu has the id.</summary>
        public static bool ShowContextMenu(string value)
        {
            string[] parts = (value ?? "").Split(':');
            bool hex = parts.Length == 2 && parts[1].StartsWith("0x", StringComparison.OrdinalIgnoreCase);
            int id;
            ulong style = 0;
            var manager = (Hnc.Office.Controls.Manager.OfficeContextMenuManager)HclDlgApp.ContextMenuManager;
            var menu = int.TryParse(parts[0], out id) && parts.Length <= 2 && (parts.Length == 1 || ulong.TryParse(hex ? parts[1].Substring(2) : parts[1],
                hex ? System.Globalization.NumberStyles.HexNumber : System.Globalization.NumberStyles.None, null, out style)) ? manager.Create(id, style) : null;
            if (menu == null)
            {
                Console.Out.WriteLine("no context menu has the id " + value);
                return false;
            }
            var doc = HclDlgApp.CurrentMarker.GetDocProxy();
            var filter = menu as FilterMenu;
            var pivot = menu as PivotFilterMenu;
            if (filter != null || pivot != null)
                doc.SetShowPopList(true, true);
            if (filter != null)
            {
                filter.filterData = doc.GetAutoFilterData();
                filter.InitCtrl();
            }
            if (pivot != null)
                pivot.pivotObj = doc.GetPivotLayoutManager().GetSelectedPivotObj();
            manager.Open(menu);
            return true;
        }

        /// <summary>Runs one command as a click on its ribbon button, or "NAME=value" from its ribbon box given the
        /// value (an edit's text, the defined name whose button is clicked); false when it is unknown, its box
        /// cannot take the value, or it did not run.</summary>
        public static bool RunCommand(string name)
        {
            int eq = name.IndexOf('=');
            string value = eq < 0 ? null : name.Substring(eq + 1);
            name = eq < 0 ? name : name.Substring(0, eq);
            if (name == "ContextMenu")
                return ShowContextMenu(value);
            Command command = HclDlgApp.CommandManager.GetCommand(name);
            if (command == null)
            {
                Console.Out.WriteLine("unknown command " + name);
                return false;
            }
            if (value != null)
            {
                Widget box = RibbonBox(name);
                if (box != null && RibbonScreen.Apply(box, value))
                    return true;
                Console.Out.WriteLine(box == null ? name + " has no ribbon box" : name + ": no " + value + " in its box");
                return false;
            }
            Func<bool> hostPart;
            if (HostCommands.TryGetValue(name, out hostPart))
                return hostPart();
            var button = new Check(HclDlgApp.ControlEngine) { Command = name, ContainerType = ContainerType.Ribbon };
            string splitButton;
            if (DropDownItems.TryGetValue(name, out splitButton))
                new Button(HclDlgApp.ControlEngine) { Command = splitButton, ContainerType = ContainerType.Ribbon }.Add(button);
            return HclDlgApp.ActorManager.Run(new RunEventArgs(HclDlgApp.ControlEngine, command, button));
        }

        public static int Main(string[] args)
        {
            Start();
            int failed = 0;
            foreach (string name in args)
            {
                if (!RunCommand(name))
                {
                    Console.Out.WriteLine("command " + name + " did not run");
                    failed++;
                }
            }
            return failed == 0 ? 0 : 1;
        }
    }
}
