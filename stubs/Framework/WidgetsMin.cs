// Stand-in for the maker's UI framework: the few view types the actors cast their sender to
// (replaced by the widget stand-ins when those join).
namespace Hnc.Controls.Views
{
    public class View
    {
        public View Parent { get; set; }
        public bool IsFocused { get; private set; }

        public void Focus()
        {
            IsFocused = true;
        }
    }
}

namespace Hnc.Controls.Widgets
{
    public class Button : Hnc.Controls.Views.View
    {
        public Image Image { get; set; }
        public bool? IsChecked { get; set; }
    }

    public class Edit : Hnc.Controls.Views.View
    {
        public string Text { get; set; }
    }
}
