// Stand-in for the maker's UI framework, headless: what the consolidate, scenario, record form, data table,
// goal seek, Benford analysis and table dialogs use of it (the scroll bar and its native mirror, list and
// label members, a dialog's shown state).
using System;
using System.Collections.Generic;
using System.Linq;
using Hnc.Controls.Native;
using Hnc.Controls.Views;

namespace Hnc.Controls.Widgets
{
    /// <summary>A scroll bar over a range of values; a new Value (kept within the range) raises ValueChanged,
    /// with the bar's native element as the sender. The mouse wheel is never turned headless.</summary>
    public partial class ScrollBar : Widget
    {
        private double minimum, maximum = 1, value;
        private ScrollBarImpl impl;
        private Delegate valueChanged, mouseWheel;

        public ScrollBar(Engine engine)
            : base(engine)
        {
        }

        public bool Vert { get; set; }
        public double SmallChange { get; set; }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; Value = this.value; }
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; Value = this.value; }
        }

        public double Value
        {
            get { return value; }
            set
            {
                double old = this.value;
                this.value = Math.Max(minimum, Math.Min(Math.Max(minimum, maximum), value));
                if (old != this.value && valueChanged != null)
                    EventRaiser.Raise(valueChanged, Impl, new System.Windows.RoutedPropertyChangedEventArgs<double>(old, this.value));
            }
        }

        public event System.Windows.RoutedPropertyChangedEventHandler<double> ValueChanged
        {
            add { valueChanged = Delegate.Combine(valueChanged, value); }
            remove { valueChanged = Delegate.Remove(valueChanged, value); }
        }

        public event System.Windows.Input.MouseWheelEventHandler MouseWheel
        {
            add { mouseWheel = Delegate.Combine(mouseWheel, value); }
            remove { mouseWheel = Delegate.Remove(mouseWheel, value); }
        }

        /// <summary>The bar's native element, a mirror of its state.</summary>
        public ScrollBarImpl Impl
        {
            get { return impl ?? (impl = new ScrollBarImpl(this)); }
        }
    }

    /// <summary>A list that shows a message in place of its items while it has none.</summary>
    public partial class List
    {
        /// <summary>The message shown while the list is empty.</summary>
        public string NoListText { get; private set; }

        public void SetNoList(string text)
        {
            NoListText = text;
        }
    }

    public partial class Button
    {
        public string ToolTip { get; set; }
    }
}

namespace Hnc.Controls
{
    public partial class Framework
    {
        public int ErrorMessageUsingKey(string key, string captionKey, uint buttons, object owner, uint defaultButton, string extra)
        {
            return ErrorMessageUsingKey(key, captionKey, (int)buttons, owner, (int)defaultButton, extra);
        }
    }
}

namespace Hnc.Controls.Panels
{
    public partial class Linear
    {
        /// <summary>A widget the panel's rows hold is named "&lt;panel id&gt;.&lt;row&gt;.&lt;n&gt;": the n-th widget
        /// of the row-th child, panels left aside, as in a list view's rows.</summary>
        public override IView Find(string id, bool descendant = true)
        {
            string[] parts = id == null || Id == null || !id.StartsWith(Id + ".", StringComparison.Ordinal) ? null : id.Substring(Id.Length + 1).Split('.');
            int row, n;
            if (parts == null || parts.Length != 2 || !int.TryParse(parts[0], out row) || !int.TryParse(parts[1], out n) || row < 0 || row >= Children.Count)
                return base.Find(id, descendant);
            return Leaves(Children[row]).ElementAtOrDefault(n);
        }

        private static IEnumerable<View> Leaves(View view)
        {
            return view is Panel ? ((Panel)view).Children.SelectMany(Leaves) : new[] { view };
        }

        /// <summary>How many children the panel holds.</summary>
        public int Count
        {
            get { return Children.Count; }
        }
    }
}

namespace Hnc.Controls.Views
{
    public partial class FrameWindow
    {
        /// <summary>Brings the window to the front; headless there is no window.</summary>
        public void Activate()
        {
        }
    }

    public partial class Dialog
    {
        /// <summary>Whether the dialog is on the screen.</summary>
        public bool IsShow
        {
            get { return IsShown; }
        }
    }
}

namespace Hnc.Controls.Native
{
    /// <summary>A scroll bar's native element, mirroring the bar's value and state.</summary>
    public partial class ScrollBarImpl
    {
        private readonly Widgets.ScrollBar bar;

        internal ScrollBarImpl(Widgets.ScrollBar bar)
        {
            this.bar = bar;
        }

        public bool IsEnabled
        {
            get { return bar.IsEnabled; }
            set { bar.IsEnabled = value; }
        }

        public double Value
        {
            get { return bar.Value; }
            set { bar.Value = value; }
        }
    }
}
