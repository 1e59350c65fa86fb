// Stand-in for the maker's UI framework, headless: what the external data dialogs use of it (tab pages,
// group boxes, tree view items, list view headers and the widgets a list view row holds, combo events).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hnc.Controls.Panels
{
    /// <summary>A framed group of views.</summary>
    public partial class GroupBox : Linear
    {
        public GroupBox(Engine engine)
            : base(engine)
        {
        }

        public bool HasSeparator { get; set; }
    }

    public partial class Panel
    {
        public System.Windows.Thickness Margin { get; set; }

        /// <summary>Whether the radios inside form one group.</summary>
        public bool IsRadioOwner { get; set; }
    }
}

namespace Hnc.Controls.Widgets
{
    /// <summary>An item of a tree view widget: a caption and child items.</summary>
    public partial class TreeViewItem : Widget
    {
        private readonly List<TreeViewItem> items = new List<TreeViewItem>();

        public TreeViewItem(Engine engine)
            : base(engine)
        {
        }

        public TreeViewItemStyle Style { get; set; }
        public IList<TreeViewItem> Items { get { return items; } }

        public void AddItem(TreeViewItem item)
        {
            item.Parent = this;
            items.Add(item);
        }

        /// <summary>The item above this one, or null at the top.</summary>
        public TreeViewItem GetParent()
        {
            return Parent as TreeViewItem;
        }
    }

    public partial class TreeView
    {
        private readonly List<TreeViewItem> treeItems = new List<TreeViewItem>();

        public void AddItem(TreeViewItem item)
        {
            item.Parent = this;
            treeItems.Add(item);
        }

        public void RemoveAllItem()
        {
            treeItems.Clear();
            SelectedItem = null;
        }

        public TreeViewItem SelectedItem { get; set; }
    }

    public static partial class SelectEditableExtensions
    {
        /// <summary>The item at the index of a combo or list.</summary>
        public static Data GetItemAt(this ISelectEditable select, int index)
        {
            var combo = select as Combo;
            var list = select as List;
            return combo != null ? combo.GetItemAt(index) : list != null ? list.GetItemAt(index) : null;
        }
    }

    public partial class Data
    {
        public override string ToString()
        {
            return Caption;
        }
    }

    public partial class Combo
    {
        private EventHandler dropDownOpened;
        private Delegate textChanged;

        public bool IsEditable { get; set; }

        /// <summary>Raised when the list drops down (the user opens it to pick an item).</summary>
        public event EventHandler DropDownOpened
        {
            add { dropDownOpened += value; }
            remove { dropDownOpened -= value; }
        }

        /// <summary>Raised when the text of the edit part changes.</summary>
        public event System.Windows.Controls.TextChangedEventHandler TextChanged
        {
            add { textChanged = Delegate.Combine(textChanged, value); }
            remove { textChanged = Delegate.Remove(textChanged, value); }
        }

        internal void OpenDropDown()
        {
            if (dropDownOpened != null)
                dropDownOpened(this, EventArgs.Empty);
        }

        private void RaiseTextChanged()
        {
            EventRaiser.Raise(textChanged, this, null);
        }
    }

    public partial class ListView
    {
        private Delegate itemDbClicked;

        /// <summary>The columns' headers.</summary>
        public ObservableCollection<Native.ListViewHeaderData> Header { get; set; } = new ObservableCollection<Native.ListViewHeaderData>();

        public bool HeaderVisibility { get; set; }

        /// <summary>Raised when a row is double-clicked.</summary>
        public event System.Windows.RoutedEventHandler ItemDbClicked
        {
            add { itemDbClicked = Delegate.Combine(itemDbClicked, value); }
            remove { itemDbClicked = Delegate.Remove(itemDbClicked, value); }
        }

        /// <summary>The views the rows hold.</summary>
        internal override IEnumerable<View> ChildViews
        {
            get { return table.Rows.Cast<System.Data.DataRow>().SelectMany(r => r.ItemArray.Select(CellView).Where(v => v != null)); }
        }

        /// <summary>A widget a row holds is named "&lt;list view id&gt;.&lt;row&gt;.&lt;n&gt;": the n-th widget
        /// of the row, panels left aside, in order.</summary>
        public override IView Find(string id, bool descendant = true)
        {
            string[] parts = id == null || Id == null || !id.StartsWith(Id + ".", StringComparison.Ordinal) ? null : id.Substring(Id.Length + 1).Split('.');
            int row, n;
            if (parts == null || parts.Length != 2 || !int.TryParse(parts[0], out row) || !int.TryParse(parts[1], out n) || row < 0 || row >= RowCount)
                return null;
            var cells = table.Rows[row].ItemArray.Select(CellView).Where(v => v != null).ToList();
            foreach (var cell in cells)
                cell.Parent = this;
            return cells.SelectMany(Leaves).ElementAtOrDefault(n);
        }

        internal static IEnumerable<View> Leaves(View view)
        {
            return view is Panels.Panel ? view.ChildViews.SelectMany(Leaves) : new[] { view };
        }
    }
}

namespace Hnc.Controls
{
    public partial class DataSource
    {
        /// <summary>Adds an item of this caption.</summary>
        public void Add(string caption)
        {
            Add(new Widgets.Data(caption));
        }
    }
}

namespace Hnc.Controls.Views
{
    public partial class Dialog
    {
        /// <summary>The window handle of the dialog; headless there is no window.</summary>
        public IntPtr GetHandle()
        {
            return IntPtr.Zero;
        }
    }
}

namespace Hnc.Controls.Manager
{
    public partial class StringManager
    {
        public string GetString(string id, ContainerType containerType, bool useAppName)
        {
            return GetString(id, useAppName);
        }
    }
}

namespace Hnc.Controls.Native
{
    public enum ListViewItemStyle
    {
        String,
        WidgetList,
        Edit,
        ReadOnly,
    }

    /// <summary>The header of one list view column: caption, key, cell style, width and alignment.</summary>
    public partial class ListViewHeaderData
    {
        public ListViewHeaderData(string caption, string key, ListViewItemStyle style, double width, System.Windows.TextAlignment alignment)
        {
            Caption = caption;
            Key = key;
            Style = style;
            Width = width;
        }

        public string Caption { get; set; }
        public string Key { get; set; }
        public ListViewItemStyle Style { get; set; }
        public double Width { get; set; }
    }
}
