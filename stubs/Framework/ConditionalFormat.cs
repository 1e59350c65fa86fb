// Stand-in for the maker's UI framework, headless: what the conditional formatting dialogs use of it
// (the range base dialog's check codes, the list view's events, combo and grid members, row widgets).
using System;
using Hnc.Controls.Views;

namespace Hnc.Office.Dlg
{
    /// <summary>What a check of a typed value or reference answers besides 0 (valid).</summary>
    public enum RangeBaseDlgRes
    {
        RFail = 2,
        Formula = 3,
        OtherBook = 4,
    }
}

namespace Hnc.Controls.Widgets
{
    public partial class Data
    {
        public Data(string caption, Image image)
            : this(caption, image, null)
        {
        }
    }

    public partial class Combo
    {
        public Combo(Engine engine, Hnc.Controls.Command command)
            : this(engine)
        {
            CommandRef = command;
        }

        /// <summary>The selected item, or null.</summary>
        public Data GetSelectedItem()
        {
            return GetItemAt(SelectedIndex);
        }
    }

    public partial class Label
    {
        public System.Windows.Thickness Margin { get; set; }
        public System.Windows.TextAlignment TextAlign { get; set; }
    }

    public partial class Button
    {
        public System.Windows.Thickness Margin { get; set; }
        public bool? BorderVisibility { get; set; }
    }

    public partial class ListView
    {
        private Delegate selectionChanged;
        private Delegate scrollChanged;

        /// <summary>Whether the column headers show their resize grippers.</summary>
        public bool GripperVisibility { get; set; }

        /// <summary>Raised when the selected rows change.</summary>
        public event System.Windows.Controls.SelectionChangedEventHandler SelectionChanged
        {
            add { selectionChanged = Delegate.Combine(selectionChanged, value); }
            remove { selectionChanged = Delegate.Remove(selectionChanged, value); }
        }

        /// <summary>Raised when the rows scroll; headless nothing scrolls.</summary>
        public event System.Windows.Controls.ScrollChangedEventHandler ScrollChanged
        {
            add { scrollChanged = Delegate.Combine(scrollChanged, value); }
            remove { scrollChanged = Delegate.Remove(scrollChanged, value); }
        }

        private void RaiseSelectionChanged()
        {
            EventRaiser.Raise(selectionChanged, this, null);
        }
    }
}

namespace Hnc.Controls.Panels
{
    public partial class Grid
    {
        /// <summary>Inserts a column of this width at the index.</summary>
        public void InsertCol(int index, double width)
        {
            cols.Insert(Math.Max(0, Math.Min(index, cols.Count)), width);
        }

        /// <summary>Inserts a row of this height at the index.</summary>
        public void InsertRow(int index, double height)
        {
            rows.Insert(Math.Max(0, Math.Min(index, rows.Count)), height);
        }

        public void Add(View child, int row, int col)
        {
            Add(child, row, col, 1, 1, 0);
        }
    }
}
