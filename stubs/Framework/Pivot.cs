// Stand-in for the maker's UI framework, headless: what the pivot table dialogs and the pivot field tree use of it
// (a view's parent, a dialog's OK result, buttons as selectable, a button's tooltip, a list's inserted items, the
// framework's strings, a tree's native element and item places).
using System.Collections.Generic;
using System.Linq;
using Hnc.Controls.Widgets;

namespace Hnc.Controls.Views
{
    public partial interface IView
    {
        View Parent { get; }
    }

    public partial class Dialog
    {
        /// <summary>The result a confirmed dialog reports.</summary>
        public const int OK = 1;
    }
}

namespace Hnc.Controls
{
    public partial class Framework
    {
        /// <summary>The text of a string of the application's string table.</summary>
        public string GetString(string id)
        {
            return Engine.StringManager.GetString(id);
        }
    }
}

namespace Hnc.Controls.Widgets
{
    /// <summary>A button is selectable: its SelectedIndex is the place of the item chosen from its drop-down
    /// items, -1 while none is.</summary>
    public partial class Button : ISelectEditable
    {
        private int selectedIndex = -1;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value >= 0 && value < Items.Count ? value : -1; }
        }

        DataSource ISelectEditable.ItemsSource { get { return null; } set { } }
    }

    public partial class TreeView
    {
        /// <summary>The tree's native element.</summary>
        public System.Windows.FrameworkElement GetImpl()
        {
            return GetNativeImpl();
        }

        /// <summary>The place of a top-level item, or -1.</summary>
        public int GetItemIndex(TreeViewItem item)
        {
            return treeItems.IndexOf(item);
        }
    }
}
