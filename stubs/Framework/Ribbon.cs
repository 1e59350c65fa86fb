// Stand-in for the maker's UI framework, headless: the ribbon's boxes and galleries as the user works them
// (a frame's ribbon built from the application's layout file; a value given to a box as the user would give it,
// which runs the box's command with the box as the sender).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls.Widgets;

namespace Hnc.Controls.Views
{
    public static partial class RibbonScreen
    {
        /// <summary>The ribbon of a frame: the widgets with a command in the application's frame layout
        /// (main_frame.xml unless the application names another), in layout order.</summary>
        internal static IEnumerable<Widget> Load(Engine engine)
        {
            string file = engine.PathManager.UxXmlName ?? Hnc.Controls.Manager.PathManager.DefaultUxXmlName;
            return CommandWidgets(Hnc.Frame.Loader.UxXmlLoader.LoadLayout(engine, file)).ToList();
        }

        private static IEnumerable<Widget> CommandWidgets(View root)
        {
            foreach (var child in root.ChildViews.Where(c => c != null))
            {
                var widget = child as Widget;
                if (widget != null && widget.Command != null)
                    yield return widget;
                foreach (var inner in CommandWidgets(child))
                    yield return inner;
            }
        }

        /// <summary>Gives a ribbon box the user's value and runs its command with the box as the sender: an edit
        /// takes the text typed, a number combo its number, a font combo the font of that name, a colour picker
        /// "#RRGGBB", a combo or gallery the item of that number; a box of buttons (its element's children)
        /// clicks the button of that id. False, and nothing runs, when the box cannot take the value.</summary>
        public static bool Apply(Widget box, string value)
        {
            int index;
            double number;
            var fonts = box as FontNameCombo;
            var picker = box as ColorPicker;
            var spin = box as SpinCombo;
            var combo = box as Combo;
            var list = box as List;
            if (box is Edit)
                ((Edit)box).Type(value);
            else if (picker != null)
            {
                var before = picker.CurrentColor;
                picker.Text = value;
                if (picker.CurrentColor == before)
                    return false;
            }
            else if (spin != null)
            {
                if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    return false;
                spin.Cur = number;
            }
            else if (fonts != null)
            {
                fonts.IsDropDownOpen = true;
                index = fonts.ItemsSource.GetIndex(value);
                if (index >= 0)
                    fonts.SelectedIndex = index;
                fonts.IsDropDownOpen = false;
                if (index < 0)
                    return false;
            }
            else if (combo != null || list != null)
            {
                int count = combo != null ? combo.ItemsCount : list.ItemsCount;
                if (!int.TryParse(value, out index) || index < 0 || index >= count)
                    return false;
                if (combo != null) combo.SelectedIndex = index; else list.SelectedIndex = index;
            }
            else
            {
                // The buttons the box shows are the children of its element; the click is the button's.
                var panel = box.GetNativeImpl() as System.Windows.Controls.Panel;
                var button = panel == null ? null : panel.Children.OfType<System.Windows.FrameworkElement>()
                    .Select(View.FromNative).OfType<Button>().FirstOrDefault(b => b.Id == value);
                if (button == null)
                    return false;
                button.Click();
                return true;
            }
            box.OnCommanding();
            return true;
        }
    }
}
