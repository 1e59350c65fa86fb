// Stand-in for the maker's UI framework, headless: the widgets of the cell format dialog (tabs, tab panels,
// group boxes, colour buttons and pickers, toggle buttons, the colour of an item) and the members of the
// shared widgets it uses (Spin's value and units, a radio group's enabling, a list's validity check).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;

namespace Hnc.Controls.Widgets
{
    public partial interface INumberEditable
    {
        double Value { get; set; }

        /// <summary>Whether the box shows no value because the selected cells differ.</summary>
        bool IsDontCare { get; set; }
    }

    /// <summary>A button also shows a pressed state (IsChecked), as the border buttons do.</summary>
    public partial class Button : ICheckable
    {
    }

    /// <summary>A button that keeps its pressed state: a click flips IsChecked before the dialog hears it.</summary>
    public partial class ToggleButton : Button
    {
        public ToggleButton(Engine engine)
            : base(engine)
        {
        }

        public override void OnCommanding()
        {
            if (IsEventLock || !IsEnabled)
                return;
            IsChecked = IsChecked != true;
            base.OnCommanding();
        }
    }

    /// <summary>Tab pages (TabItem children), one of them selected; the user's choice of a page raises Commanding.</summary>
    public partial class Tab : Panel, ISelectable
    {
        private int selectedIndex;

        public Tab(Engine engine)
            : base(engine)
        {
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                int index = value >= 0 && value < Children.Count ? value : -1;
                if (selectedIndex == index)
                    return;
                selectedIndex = index;
                NotifyValueChanged();
            }
        }
    }

    /// <summary>One page of a Tab.</summary>
    public partial class TabItem : Panel
    {
        public TabItem(Engine engine)
            : base(engine)
        {
        }
    }

    /// <summary>A colour as the framework's colour widgets hold it.</summary>
    public partial class ColorInfo
    {
        public ColorInfo(System.Windows.Media.Color argb)
            : this(argb, (string)null, null, (object)null)
        {
        }

        public ColorInfo(System.Windows.Media.Color argb, string name, string themeName, object tag)
        {
            Argb = argb;
            Name = name;
            ThemeName = themeName;
            Tag = tag;
        }

        public System.Windows.Media.Color Argb { get; set; }
        public string Name { get; set; }
        public string ThemeName { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>A button that shows a colour and drops down a colour picker (its child items).</summary>
    public partial class ColorButton : Button
    {
        private Delegate submenuOpened;

        public ColorButton(Engine engine)
            : base(engine)
        {
        }

        /// <summary>The colour shown; null when the button shows a caption such as None or Automatic.</summary>
        public ColorInfo ColorInfo { get; set; }

        public bool IsDontCare { get; set; }

        internal Delegate SubmenuOpenedHandlers { get { return submenuOpened; } }

        public event System.Windows.RoutedEventHandler SubmenuOpened
        {
            add { submenuOpened = Delegate.Combine(submenuOpened, value); }
            remove { submenuOpened = Delegate.Remove(submenuOpened, value); }
        }
    }

    /// <summary>A palette of colours; the user picks one by its "#RRGGBB" text, which raises CurrentColorChanged
    /// (inside a colour button, after opening it; the button then shows the colour). A colour set by code raises nothing.</summary>
    public partial class ColorPicker : Widget, ITextable
    {
        public ColorPicker(Engine engine)
            : base(engine)
        {
        }

        public ColorInfo CurrentColor { get; set; }

        public event EventHandler CurrentColorChanged;

        public string Text
        {
            get
            {
                if (CurrentColor == null)
                    return "";
                var c = CurrentColor.Argb;
                return string.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
            }
            set
            {
                int rgb;
                string hex = (value ?? "").Trim().TrimStart('#');
                if (hex.Length != 6 || !int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
                    return;
                // The user opens the colour button that holds the picker, picks, and the button shows the colour.
                var button = Parent as ColorButton;
                if (button != null)
                    EventRaiser.Raise(button.SubmenuOpenedHandlers, button, new System.Windows.RoutedEventArgs());
                CurrentColor = new ColorInfo(System.Windows.Media.Color.FromRgb((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb));
                if (button != null)
                    button.ColorInfo = CurrentColor;
                NotifyValueChanged();
                if (!IsEventLock && CurrentColorChanged != null)
                    CurrentColorChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The value of a spin box, its unit and how its text is shown; a new value raises TextChanged.</summary>
    public partial class Spin
    {
        private Delegate textChanged;

        public double Value
        {
            get { return Cur; }
            set { Cur = value; }
        }

        /// <summary>The value the box holds now.</summary>
        public double CurValue
        {
            get { return Cur; }
        }

        public Hnc.Controls.Native.UnitType Unit { get; set; }

        /// <summary>How many engine units make one shown unit.</summary>
        public double Ratio { get; set; }

        /// <summary>How many decimals the box shows.</summary>
        public int Precision { get; set; }

        public event System.Windows.Controls.TextChangedEventHandler TextChanged
        {
            add { textChanged = Delegate.Combine(textChanged, value); }
            remove { textChanged = Delegate.Remove(textChanged, value); }
        }

        /// <summary>A value that shows again is no longer "don't care"; the box's text changed.</summary>
        partial void OnCurChanged()
        {
            IsDontCare = false;
            if (!IsEventLock)
                EventRaiser.Raise(textChanged, this, null);
        }
    }

    public partial class Radio
    {
        /// <summary>Enables or disables the radio at this place of the group.</summary>
        public void SetEnable(int index, bool enable)
        {
            var group = Group;
            if (index >= 0 && index < group.Count)
                group[index].IsEnabled = enable;
        }
    }

    /// <summary>A list is selectable; before the user's new selection CheckValid may refuse it.</summary>
    public partial class List : ISelectable
    {
        private Delegate checkValid;

        public event System.Windows.RoutedEventHandler CheckValid
        {
            add { checkValid = Delegate.Combine(checkValid, value); }
            remove { checkValid = Delegate.Remove(checkValid, value); }
        }

        /// <summary>Asks the CheckValid handlers; false when one of them marked the change handled (refused).</summary>
        internal bool PassesCheckValid()
        {
            if (checkValid == null)
                return true;
            var args = new System.Windows.RoutedEventArgs();
            checkValid.DynamicInvoke(this, args);
            return !args.Handled;
        }
    }

    public partial class OwnerDrawWidget
    {
        /// <summary>The space around the widget.</summary>
        public System.Windows.Thickness Margin { get; set; }
    }

    public partial class Data
    {
        public Data()
            : this(null, null, null)
        {
        }

        /// <summary>The colour of the item's caption.</summary>
        public System.Windows.Media.Brush CaptionColor { get; set; }
    }
}

namespace Hnc.Controls.Panels
{
    /// <summary>Child panels of which one shows at a time.</summary>
    public partial class TabPanel : Panel
    {
        public TabPanel(Engine engine)
            : base(engine)
        {
        }

        public int SelectedIndex { get; private set; }

        /// <summary>Shows the child panel at this place and hides the others.</summary>
        public void SelectChildPanel(int index)
        {
            SelectedIndex = index >= 0 && index < Children.Count ? index : -1;
            for (int i = 0; i < Children.Count; i++)
                Children[i].Visibility = i == SelectedIndex ? AttrType.Visibility.Visible : AttrType.Visibility.Collapsed;
        }
    }
}

namespace Hnc.Controls.Native
{
    /// <summary>The unit a spin box shows its value in.</summary>
    public enum UnitType
    {
        none,
        Point,
        Twip,
        Character,
        UNIT_DECIMAL_MILLI,
        UNIT_POINT,
    }
}

namespace Hnc.Controls
{
    public static partial class Util
    {
        /// <summary>Whether every number box among the widgets (and inside their panels) holds a value within
        /// its range; a box out of range is reported when showMessage is true.</summary>
        public static bool CheckValidateValue(IList<Widgets.Widget> widgets, bool showMessage = true)
        {
            foreach (var widget in widgets)
            {
                var spin = widget as Widgets.Spin;
                if (spin != null && !spin.IsDontCare && (spin.Cur < spin.Min || spin.Cur > spin.Max))
                {
                    if (showMessage && spin.Engine != null)
                        spin.Engine.Framework.ErrorMessage(string.Format(CultureInfo.InvariantCulture, "{0} - {1}", spin.Min, spin.Max));
                    return false;
                }
                var panel = widget as Panel;
                if (panel != null && !CheckValidateValue(panel.Children, showMessage))
                    return false;
            }
            return true;
        }
    }
}
