// Stand-in for WPF's PresentationFramework at run time (see PresentationFramework.csproj): inert types
// and members that the signatures and statements of run paths name. Events are never raised; properties
// only store.
namespace System.Windows
{
    public class FrameworkElement : UIElement
    {
        public event RoutedEventHandler Loaded;
        public double MinHeight { get; set; }
        public Thickness Margin { get; set; }
    }

    public class Window : FrameworkElement
    {
        public bool ShowInTaskbar { get; set; }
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
    public class GridViewColumnHeader : FrameworkElement { }
    public class TreeView : FrameworkElement { }
    public class TreeViewItem : FrameworkElement { }
    public class Button : FrameworkElement { }
    public class CheckBox : FrameworkElement { }
}
