// Stand-in for the maker's UI framework, headless: what the name, go to, function and formula dialogs use (group box, rich edit, list selections, panel and label parts, binder overloads).
using System;
using System.Collections.Generic;
using System.Linq;
using HncParameterSetModule;

namespace Hnc.Controls.Manager
{
    public partial class StringManager
    {
        public string GetFormatString(string id)
        {
            return GetString(id);
        }
    }
}

namespace Hnc.Controls
{
    public partial class DataSource
    {
        /// <summary>Orders the items by caption.</summary>
        public void SortByCaption(bool ascending)
        {
            Items.Sort((a, b) => (ascending ? 1 : -1) * string.Compare(a.Caption, b.Caption, StringComparison.CurrentCulture));
        }
    }
}

namespace Hnc.Controls.Views
{
    public partial class Dialog
    {
        public double Left { get; set; }
        public double Top { get; set; }
    }

    public static partial class DialogScreen
    {
        /// <summary>A grid's rows show the widgets that the code placed in them (those without an id of their own).</summary>
        private static void ShowGridRows(Hnc.Controls.Panels.Grid grid)
        {
            for (int row = 0; grid != null && row < grid.RowCount; row++)
            {
                var cells = grid.Children.Where(c => string.IsNullOrEmpty(c.Id) && grid.GetCell(c) != null && grid.GetCell(c)[0] == row)
                    .OrderBy(c => grid.GetCell(c)[1]).ToList();
                if (cells.Count > 0)
                    Show("    " + row + ": " + string.Join(" | ", cells.Select(c => ValueOf(c))));
            }
        }
    }
}

namespace Hnc.Controls.Panels
{
    public partial class Panel
    {
        public Hnc.Controls.Views.View GetAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        /// <summary>Takes every child out of the panel; the children stay alive.</summary>
        public void DetachAll()
        {
            while (children.Count > 0)
                DetachAt(children.Count - 1);
        }
    }

    public partial class Grid
    {
        public void AddRow(double height, bool isFixed, double margin) { rows.Add(height); }

        /// <summary>Removes a row and the children placed in it; the rows below move up.</summary>
        public void DeleteRow(int row)
        {
            if (row < 0 || row >= rows.Count)
                return;
            rows.RemoveAt(row);
            foreach (var child in cells.Keys.ToList())
            {
                int[] cell = cells[child];
                if (cell[0] == row)
                {
                    cells.Remove(child);
                    Children.Remove(child as Widgets.Widget);
                    child.Parent = null;
                }
                else if (cell[0] > row)
                    cell[0]--;
            }
        }
    }

    public partial class Scroll
    {
        private Delegate scrollChanged;

        /// <summary>Raised when the content scrolls; headless nothing scrolls.</summary>
        public event System.Windows.Controls.ScrollChangedEventHandler ScrollChanged
        {
            add { scrollChanged = Delegate.Combine(scrollChanged, value); }
            remove { scrollChanged = Delegate.Remove(scrollChanged, value); }
        }

        public double VerticalOffset { get; private set; }

        public void ScrollToTop()
        {
            VerticalOffset = 0;
        }
    }
}

namespace Hnc.Controls.Widgets
{
    public partial class Widget
    {
        private object margin;

        /// <summary>The space around the widget.</summary>
        public System.Windows.Thickness Margin
        {
            get { return margin == null ? new System.Windows.Thickness(0) : (System.Windows.Thickness)margin; }
            set { margin = value; }
        }
    }

    /// <summary>A label's text is its caption.</summary>
    public partial class Label : ITextable
    {
        public string Text
        {
            get { return Caption; }
            set { Caption = value; }
        }

        public bool CaptionVisibility { get; set; }
        public bool Multiline { get; set; }
        public double MinWidth { get; set; }
        public double DefaultWidth { get; set; }
    }

    public partial class List
    {
        private List<int> selection;

        /// <summary>The selected rows: the one SelectedIndex names first, then the others chosen with it.</summary>
        public IList<int> SelectedIndexes
        {
            get
            {
                if (selection != null && selection.Count > 0 && selection[0] == selectedIndex)
                    return selection;
                selection = selectedIndex >= 0 ? new List<int> { selectedIndex } : new List<int>();
                return selection;
            }
            set
            {
                var indexes = (value ?? new List<int>()).Where(i => i >= 0 && i < items.Count).Distinct().ToList();
                SelectedIndex = indexes.Count > 0 ? indexes[0] : -1;
                selection = indexes;
            }
        }

        /// <summary>The place of the first item with this caption, or -1.</summary>
        public int GetFirstItemIndex(string caption)
        {
            return items.FindIndex(d => d.Caption == caption);
        }
    }

    /// <summary>An edit that keeps formatted text; headless only its text and selection are kept, the formatting of the
    /// selection is stored and not drawn.</summary>
    public partial class RichEdit : Edit
    {
        private object selectionColor;

        public RichEdit(Engine engine)
            : base(engine)
        {
        }

        public bool IsAcceptsReturn { get; set; }
        public bool VerticalScrollBarVisibility { get; set; }
        public bool SelectionUnderline { get; set; }
        public bool SelectionItalic { get; set; }

        public System.Windows.Media.Brush SelectionColor
        {
            get { return (System.Windows.Media.Brush)selectionColor; }
            set { selectionColor = value; }
        }

        /// <summary>The WPF element of the edit (a RichTextBox in the framework; an inert placeholder here).</summary>
        public System.Windows.FrameworkElement Impl
        {
            get { return GetNativeImpl(); }
        }

        internal override System.Windows.FrameworkElement CreateNativeImpl()
        {
            return new System.Windows.Controls.RichTextBox();
        }
    }
}

namespace Hnc.Controls.Native
{
    /// <summary>The Win32 messages the native views handle.</summary>
    public enum WindowMessage
    {
        WM_SETFOCUS = 0x0007,
        WM_LBUTTONDOWN = 0x0201,
    }

    public static partial class NativeMethods
    {
        /// <summary>Headless there is no window to send to; nothing handles the message.</summary>
        public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            return 0;
        }
    }
}
