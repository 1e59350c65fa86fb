// Stand-in for WPF's PresentationFramework at run time (see PresentationFramework.csproj): inert types
// and members that the signatures and statements of run paths name. Events are never raised; properties
// only store.
namespace System.Windows
{
    public class FrameworkElement : UIElement
    {
        public event RoutedEventHandler Loaded;
        public event System.Windows.Controls.ContextMenuEventHandler ContextMenuOpening;
        public double MinHeight { get; set; }
        public Thickness Margin { get; set; }
        /// <summary>
        /// Both alignments start at their first enum value here, while WPF defaults each to
        /// Stretch.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public System.Windows.Input.Cursor Cursor { get; set; }
    }

    public enum HorizontalAlignment { Left, Center, Right, Stretch }
    public enum VerticalAlignment { Top, Center, Bottom, Stretch }

    public class RoutedPropertyChangedEventArgs<T> : RoutedEventArgs
    {
        public RoutedPropertyChangedEventArgs(T oldValue, T newValue) { OldValue = oldValue; NewValue = newValue; }
        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
    }
    public delegate void RoutedPropertyChangedEventHandler<T>(object sender, RoutedPropertyChangedEventArgs<T> e);

    public class SizeChangedEventArgs : RoutedEventArgs { }
    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

    public class Window : FrameworkElement
    {
        /// <summary>
        /// Starts false here, whereas WPF windows show in the taskbar by default.
        /// </summary>
        public bool ShowInTaskbar { get; set; }
        /// <summary>
        /// Only stored in this stub, whereas WPF throws when it is set on a window not shown as a
        /// dialog.
        /// </summary>
        public bool? DialogResult { get; set; }
    }

    public struct Thickness
    {
        public Thickness(double uniformLength) : this(uniformLength, uniformLength, uniformLength, uniformLength) { }

        public Thickness(double left, double top, double right, double bottom)
            : this()
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement { }
    public class ContentControl : FrameworkElement { }
    public class TextChangedEventArgs : RoutedEventArgs { }
    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);
    public class SelectionChangedEventArgs : RoutedEventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public class ScrollChangedEventArgs : RoutedEventArgs
    {
        public double VerticalChange { get; set; }
        public double VerticalOffset { get; set; }
    }
    public delegate void ScrollChangedEventHandler(object sender, ScrollChangedEventArgs e);
    public class ContextMenuEventArgs : RoutedEventArgs { }
    public delegate void ContextMenuEventHandler(object sender, ContextMenuEventArgs e);
    public class GridViewColumnHeader : FrameworkElement { }
    public class TreeView : FrameworkElement { }
    public class TreeViewItem : FrameworkElement { }
    public class Button : FrameworkElement { }
    public class CheckBox : FrameworkElement { }

    public class RichTextBox : FrameworkElement
    {
        public System.Windows.Documents.FlowDocument Document { get; set; } = new System.Windows.Documents.FlowDocument();
    }

    public class Panel : FrameworkElement
    {
        public UIElementCollection Children { get; } = new UIElementCollection();
    }

    /// <summary>Children only stored: nothing lays them out.</summary>
    public class StackPanel : Panel { }

    public class UIElementCollection : System.Collections.IEnumerable
    {
        private readonly System.Collections.Generic.List<UIElement> items = new System.Collections.Generic.List<UIElement>();
        public UIElement this[int index] { get { return items[index]; } }
        public int Count { get { return items.Count; } }
        /// <summary>
        /// Accepts null here, whereas WPF throws on null.
        /// </summary>
        public int Add(UIElement element) { items.Add(element); return items.Count - 1; }
        public void Clear() { items.Clear(); }
        public System.Collections.IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ComboBox : Primitives.Selector
    {
        public string Text { get; set; }
    }
}

namespace System.Windows.Controls.Primitives
{
    public class Selector : FrameworkElement
    {
        /// <summary>
        /// Starts at 0 in this stub, unlike WPF, where it is -1 while nothing is selected.
        /// </summary>
        public int SelectedIndex { get; set; }
    }
}

namespace System.Windows.Documents
{
    public class FlowDocument
    {
        public double MinPageWidth { get; set; }
    }
}

namespace System.Windows.Interop
{
    public class HwndHost : FrameworkElement { }
}
