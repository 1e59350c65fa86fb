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

        public ContextMenu Create(string id)
        {
            var menu = OnCreate(id);
            if (menu != null && menu.Id == null)
                menu.Id = id;
            if (menu != null)
                Hnc.Frame.Loader.UxXmlLoader.LoadMenuItems(menu, id);
            return menu;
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

        /// <summary>Creates, adjusts and opens the menu of this id; null when the id names no menu.</summary>
        public ContextMenu Show(int id, ulong style)
        {
            string name;
            if (!MenuMap.TryGetValue(id, out name))
                return null;
            var menu = Create(name);
            if (menu == null)
                return null;
            menu.InitContextMenu();
            OnModify(menu, id, style);
            menu.IsOpen = true;
            return menu;
        }

        protected virtual void OnInit(IDictionary<int, string> menuMap)
        {
        }

        protected virtual void OnModify(ContextMenu menu, int id, ulong style)
        {
        }
    }
}
