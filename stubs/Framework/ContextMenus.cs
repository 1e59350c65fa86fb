// Stand-in for the maker's UI framework, headless: popup context menus (Hnc.Controls.Views.ContextMenu),
// the factory that creates them by menu name and the office manager that maps the host's numeric menu
// ids to names and lets the application adjust each menu before it opens (Hnc.Office.Controls.Manager).
using System;
using System.Collections.Generic;
using System.Linq;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hnc.Controls.Views
{
    /// <summary>A popup menu: its items are views found by id; opening and closing raise its events.</summary>
    public partial class ContextMenu : Hnc.Controls.Panels.Panel
    {
        private bool isOpen;
        private Delegate opened;
        private Delegate closing;
        private Delegate closed;

        public ContextMenu(Engine engine)
            : base(engine)
        {
        }

        public ResizeType ResizeType { get; set; }

        /// <summary>Opening raises Opened; closing raises Closing, then Closed unless a Closing handler
        /// opened the menu again.</summary>
        public bool IsOpen
        {
            get { return isOpen; }
            set
            {
                if (isOpen == value)
                    return;
                isOpen = value;
                if (value)
                {
                    EventRaiser.Raise(opened, this, null);
                    return;
                }
                EventRaiser.Raise(closing, this, null);
                if (!isOpen)
                    EventRaiser.Raise(closed, this, null);
            }
        }

        public event System.Windows.RoutedEventHandler Opened
        {
            add { opened = Delegate.Combine(opened, value); }
            remove { opened = Delegate.Remove(opened, value); }
        }

        public event System.Windows.RoutedEventHandler Closing
        {
            add { closing = Delegate.Combine(closing, value); }
            remove { closing = Delegate.Remove(closing, value); }
        }

        public event System.Windows.RoutedEventHandler Closed
        {
            add { closed = Delegate.Combine(closed, value); }
            remove { closed = Delegate.Remove(closed, value); }
        }

        /// <summary>Lets the menu set itself up once its items are in place.</summary>
        public void InitContextMenu()
        {
            OnInitContextMenu();
        }

        protected virtual void OnInitContextMenu()
        {
        }

        /// <summary>The item with this id, searched through the submenus when descendant is true.</summary>
        public View FindMenuItem(string id, bool descendant)
        {
            return Find(id, descendant) as View;
        }

        public void HideMenuItem(string id, bool hide)
        {
            var item = FindMenuItem(id, true);
            if (item != null)
                item.Visibility = hide ? Hnc.Controls.AttrType.Visibility.Collapsed : Hnc.Controls.AttrType.Visibility.Visible;
        }

        /// <summary>Hides or shows every item that runs the named command.</summary>
        public void HideCommandItem(string commandName, bool hide)
        {
            foreach (var item in AllItems().OfType<Widget>().Where(w => w.Command == commandName))
                item.Visibility = hide ? Hnc.Controls.AttrType.Visibility.Collapsed : Hnc.Controls.AttrType.Visibility.Visible;
        }

        public void EnableMenuItem(string id, bool enable)
        {
            var item = FindMenuItem(id, true);
            if (item != null)
                item.IsEnabled = enable;
        }

        public void CheckMenuItem(string id, bool check)
        {
            var item = FindMenuItem(id, true) as MenuItemBase;
            if (item != null)
                item.IsChecked = check;
        }

        /// <summary>Every item of the menu and of its submenus.</summary>
        public IEnumerable<View> AllItems()
        {
            var stack = new Stack<View>(Children.Reverse());
            while (stack.Count > 0)
            {
                var view = stack.Pop();
                yield return view;
                IEnumerable<View> children = view is MenuItemBase ? ((MenuItemBase)view).Items
                    : view is Hnc.Controls.Panels.Panel ? ((Hnc.Controls.Panels.Panel)view).Children : Enumerable.Empty<View>();
                foreach (var child in children.Reverse())
                    stack.Push(child);
            }
        }
    }

    /// <summary>The screen stand-in for an open menu, as for a dialog: its items that are not hidden (a submenu's
    /// indented under it) and its widgets' values; it reads the user's lines until the menu closes.</summary>
    public static partial class DialogScreen
    {
        /// <summary>Shows the open menu and reads lines while it is open; the end of input closes it.</summary>
        public static void ShowMenu(ContextMenu menu)
        {
            ShowMenuItems(menu);
            while (menu.IsOpen)
            {
                Idle();
                string line = Hnc.Foundation.UI.Screen.Read();
                if (line == null)
                    menu.IsOpen = false;
                else if (!ApplyMenu(menu, line))
                    Show("? " + line);
                else if (menu.IsOpen && line.StartsWith("click ", StringComparison.OrdinalIgnoreCase))
                    ShowMenuItems(menu);
            }
        }

        private static void ShowMenuItems(ContextMenu menu)
        {
            Show("[" + menu.Id + "]");
            ShowItems(menu.Children, "  ");
            Show("  (OK / Cancel / click ID / click SUBMENU.ID / ID=value / TREE.ROW=true|false)");
        }

        /// <summary>Each shown item: its id (or command), caption or value, command, checked or disabled state; a
        /// tree's rows (depth first, numbered) with their check state.</summary>
        private static void ShowItems(IEnumerable<View> items, string indent)
        {
            foreach (var item in items.Where(i => i != null && i.Visibility == Hnc.Controls.AttrType.Visibility.Visible))
            {
                var menuItem = item as MenuItemBase;
                string command = item is Widget ? ((Widget)item).Command : null, value = menuItem != null ? item.Caption : ValueOf(item);
                if (item.Id == null && command == null)
                    continue;
                Show(indent + (item.Id ?? command) + (value == null ? "" : menuItem != null ? " " + value : " = " + value)
                    + (item.Id != null && command != null ? " [" + command + "]" : "") + (menuItem != null && menuItem.IsChecked == true ? " (checked)" : "")
                    + (item.IsEnabled ? "" : " (disabled)"));
                var tree = item as TreeView;
                int row = 0;
                foreach (var data in tree == null ? Enumerable.Empty<TreeViewData>() : Rows(tree))
                    Show(indent + new string(' ', 2 * Depth(data)) + "  " + row++ + ": " + (data is CheckableTreeViewData ? (((CheckableTreeViewData)data).IsChecked?.ToString() ?? "null") + " " : "") + data.Caption);
                if (menuItem != null)
                    ShowItems(menuItem.Items, indent + "  ");
            }
        }

        private static IEnumerable<TreeViewData> Rows(TreeView tree)
        {
            for (var data = tree.GetRootData(); data != null; data = tree.GetNextItem(data))
                yield return data;
        }

        private static int Depth(TreeViewData data)
        {
            return data.Parent == null ? 0 : 1 + Depth(data.Parent);
        }

        /// <summary>The item a line names: an item of the menu, or one inside a submenu as "submenu.item".</summary>
        private static View MenuItem(ContextMenu menu, string path)
        {
            View item = menu;
            foreach (string id in path.Split('.'))
                item = item == null ? null : item.Find(id, false) as View;
            return item;
        }

        /// <summary>Applies one line to the open menu; false when no item can take it (hidden, disabled, a
        /// submenu's head, unknown). An item whose layout names a command closes the menu and runs it.</summary>
        private static bool ApplyMenu(ContextMenu menu, string line)
        {
            bool ok = string.Equals(line, "OK", StringComparison.OrdinalIgnoreCase);
            if (ok || string.Equals(line, "Cancel", StringComparison.OrdinalIgnoreCase))
            {
                // OK and Cancel press the menu's buttons; Cancel closes a menu that has none (Escape).
                if (ok || menu.Find("IDC_Cancel", false) != null)
                    return ApplyMenu(menu, "click " + (ok ? "IDC_Ok" : "IDC_Cancel"));
                menu.IsOpen = false;
                return true;
            }
            if (line.StartsWith("click ", StringComparison.OrdinalIgnoreCase))
            {
                var widget = MenuItem(menu, line.Substring(6).Trim()) as Widget;
                if (widget == null || !IsReachable(widget) || widget is MenuItemBase && ((MenuItemBase)widget).Items.Count > 0)
                    return false;
                if (widget.CommandRef != null)
                    menu.IsOpen = false;
                if (widget is Check)
                    ((Check)widget).IsChecked = ((Check)widget).IsChecked != true;
                if (widget is Button) ((Button)widget).Click(); else widget.OnCommanding();
                return true;
            }
            int eq = line.IndexOf('='), index;
            if (eq <= 0)
                return false;
            int dot = line.LastIndexOf('.', eq);
            string value = line.Substring(eq + 1);
            bool check;
            var tree = dot > 0 ? MenuItem(menu, line.Substring(0, dot)) as TreeView : null;
            if (tree != null)
            {
                // A tree row's check box, the user's change (the menu's handler follows it).
                var data = int.TryParse(line.Substring(dot + 1, eq - dot - 1), out index) ? Rows(tree).ElementAtOrDefault(index) as CheckableTreeViewData : null;
                if (data == null || !IsReachable(tree) || !bool.TryParse(value, out check))
                    return false;
                data.IsChecked = check;
                return true;
            }
            var view = MenuItem(menu, line.Substring(0, eq).Trim());
            var combo = view as Combo;
            if (view == null || !IsReachable(view))
                return false;
            if (combo != null && int.TryParse(value, out index) && index >= 0 && index < combo.ItemsCount) combo.SelectedIndex = index;
            else if (combo != null && Enumerable.Range(0, combo.ItemsCount).Any(i => combo.GetItemAt(i).Caption == value)) combo.Text = value;
            else if (view is Edit) { ((Edit)view).Text = value; return true; }
            else return false;
            combo.OnCommanding();
            return true;
        }
    }
}

namespace Hnc.Office.Controls.Manager
{
    /// <summary>Creates context menus by menu name; an application factory creates its own menus and
    /// leaves the others to this base.</summary>
    public partial class ContextMenuFactory
    {
        public ContextMenuFactory(Engine engine)
        {
            Engine = engine;
        }

        public Engine Engine { get; private set; }

        /// <summary>The menu of this name with the items of its layout; null when no layout gives the menu.</summary>
        public ContextMenu Create(string id)
        {
            var menu = OnCreate(id);
            if (menu != null && menu.Id == null)
                menu.Id = id;
            return menu != null && Hnc.Frame.Loader.UxXmlLoader.LoadMenuItems(menu, id) ? menu : null;
        }

        protected virtual ContextMenu OnCreate(string id)
        {
            return new ContextMenu(Engine);
        }
    }

    /// <summary>Shows the context menus the host asks for by number: maps the number to a menu name
    /// (OnInit), creates the menu through the registered factories, lets the application hide, show,
    /// enable or check its items for the style bits the host passes (OnModify) and opens it.</summary>
    public partial class OfficeContextMenuManager : Hnc.Controls.Manager.ContextMenuManager
    {
        private Dictionary<int, string> menuMap;

        public OfficeContextMenuManager(Engine engine)
            : base(engine)
        {
            Engine = engine;
        }

        public Engine Engine { get; private set; }

        /// <summary>The menu name of each numeric id.</summary>
        public IDictionary<int, string> MenuMap
        {
            get
            {
                if (menuMap == null)
                {
                    menuMap = new Dictionary<int, string>();
                    OnInit(menuMap);
                }
                return menuMap;
            }
        }

        /// <summary>Creates the menu of this name through the registered factories, the last registered first.</summary>
        public ContextMenu Create(string name)
        {
            foreach (var factory in Factories.OfType<ContextMenuFactory>().Reverse())
            {
                var menu = factory.Create(name);
                if (menu != null)
                    return menu;
            }
            return null;
        }

        /// <summary>Creates and adjusts the menu of this id, not yet open (the host hands a filter menu what it
        /// filters, then opens it); null when the id names no menu.</summary>
        public ContextMenu Create(int id, ulong style)
        {
            string name;
            if (!MenuMap.TryGetValue(id, out name))
                return null;
            var menu = Create(name);
            if (menu == null)
                return null;
            menu.InitContextMenu();
            OnModify(menu, id, style);
            return menu;
        }

        /// <summary>Opens the menu: the screen stand-in shows it and reads the user's lines until it closes.</summary>
        public void Open(ContextMenu menu)
        {
            menu.IsOpen = true;
            DialogScreen.ShowMenu(menu);
        }

        /// <summary>Creates, adjusts and opens the menu of this id; null when the id names no menu.</summary>
        public ContextMenu Show(int id, ulong style)
        {
            var menu = Create(id, style);
            if (menu != null)
                Open(menu);
            return menu;
        }

        /// <summary>The framework's own menus: 1, the text edit box's menu.</summary>
        protected virtual void OnInit(IDictionary<int, string> menuMap)
        {
            menuMap.Add(1, "IDC_EditMenu");
        }

        protected virtual void OnModify(ContextMenu menu, int id, ulong style)
        {
        }
    }
}
