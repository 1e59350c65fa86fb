// Stand-in for WPF's PresentationCore at run time (see PresentationCore.csproj): empty types that
// signatures name.
namespace System.Windows
{
    public class UIElement { }
    public class RoutedEventArgs : EventArgs { }
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
}

namespace System.Windows.Media
{
    public class DrawingContext { }
    public class ImageSource { }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapSource : System.Windows.Media.ImageSource { }
}

namespace System.Windows.Input
{
    public class KeyEventArgs : RoutedEventArgs { }
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);
    public class MouseEventArgs : RoutedEventArgs { }
    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
    public class MouseButtonEventArgs : MouseEventArgs { }
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}
