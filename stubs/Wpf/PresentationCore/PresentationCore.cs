// Stand-in for WPF's PresentationCore at run time (see PresentationCore.csproj): inert types and members
// that the signatures and statements of run paths name. Events are never raised; properties only store.
namespace System.Windows
{
    public class UIElement : DependencyObject
    {
        public event RoutedEventHandler GotFocus;
        public event RoutedEventHandler LostFocus;
        public event System.Windows.Input.KeyEventHandler PreviewKeyDown;
        public event System.Windows.Input.MouseButtonEventHandler PreviewMouseLeftButtonUp;
        public bool Focusable { get; set; }
        /// <summary>
        /// Does nothing in this stub, whereas WPF runs a layout pass here.
        /// </summary>
        public void UpdateLayout() { }
        /// <summary>
        /// Starts false in this stub, unlike WPF, where a UIElement is enabled by default.
        /// </summary>
        public bool IsEnabled { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public enum Visibility { Visible, Hidden, Collapsed }
    public enum TextAlignment { Left, Right, Center, Justify }
}

namespace System.Windows.Media
{
    public class DrawingContext { }
    public class ImageSource { }

    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }
        public static Color FromRgb(byte r, byte g, byte b) { return FromArgb(255, r, g, b); }
    }

    public abstract class Brush { }

    public sealed class Pen
    {
        public Pen(Brush brush, double thickness) { Brush = brush; Thickness = thickness; }
        public Brush Brush { get; set; }
        public double Thickness { get; set; }
    }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public sealed class Brushes
    {
        /// <summary>
        /// Each getter here builds a new, mutable brush on every call, unlike WPF, which hands back
        /// one shared frozen brush per color.
        /// </summary>
        public static SolidColorBrush Black { get { return new SolidColorBrush(Color.FromRgb(0, 0, 0)); } }
        public static SolidColorBrush Red { get { return new SolidColorBrush(Color.FromRgb(255, 0, 0)); } }
        public static SolidColorBrush LightGray { get { return new SolidColorBrush(Color.FromRgb(211, 211, 211)); } }
    }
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
    public class MouseWheelEventArgs : MouseEventArgs
    {
        public int Delta { get; set; }
    }
    public delegate void MouseWheelEventHandler(object sender, MouseWheelEventArgs e);

    public sealed class Cursor { }

    public static class Cursors
    {
        public static Cursor Wait { get; } = new Cursor();
    }
}
