// Stand-in for WPF's PresentationFramework at run time (see PresentationFramework.csproj): empty types
// that signatures name.
namespace System.Windows
{
    public class FrameworkElement : UIElement { }
}

namespace System.Windows.Controls
{
    public class TextChangedEventArgs : RoutedEventArgs { }
    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);
}
