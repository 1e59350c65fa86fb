// Stand-in for the maker's UI framework, headless: the widgets, images, units and help of the equation editor's
// ribbon and its line spacing dialog (the unit-aware Spin, SpinCombo, FontNameCombo, FontData, ColorPicker,
// ColorButton, ColorInfo, lazily drawn images, UnitTypeConverter, CoordinateUtil, recent colours, HelpUtil).
// Widgets keep their state and raise their events; a WPF-typed value (a colour) is kept untyped and events
// of WPF delegate types in plain Delegate fields, so nothing here loads WPF.
using System;
using System.Collections.Generic;
using System.Linq;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;

namespace Hnc.Controls.Native
{
    /// <summary>Converts sizes between units.</summary>
    public static partial class UnitTypeConverter
    {
        /// <summary>How many points one of the unit is (a plain number counts as points).</summary>
        public static double PointsPer(UnitType unit)
        {
            return unit == UnitType.Twip ? 1.0 / 20.0 : 1.0;
        }

        /// <summary>A size in the given unit as the number a widget shows: in its base unit (points per
        /// unit), times its ratio.</summary>
        public static double ToLogical(double value, UnitType unit, double baseUnit, int ratio)
        {
            return value * PointsPer(unit) / (baseUnit > 0 ? baseUnit : 1.0) * ratio;
        }
    }

    /// <summary>Device-independent pixels (1/96 inch) and screen pixels; headless the screen has 96 DPI.</summary>
    public static partial class CoordinateUtil
    {
        public static double Dpi { get { return 96.0; } }

        public static double DipToPixel(double dip, bool horizontal)
        {
            return dip * Dpi / 96.0;
        }
    }
}

namespace Hnc.Controls
{
    /// <summary>Images that the framework asks their owner to draw when they are first shown.</summary>
    public partial class Image
    {
        private Delegate requestSource;

        /// <summary>What the image's owner keeps with it.</summary>
        public object Tag { get; set; }

        /// <summary>Whether the image has been drawn; a placeholder is not.</summary>
        public bool IsValid { get; set; }

        /// <summary>The pending draw of the image, if one is queued.</summary>
        public System.Windows.Threading.DispatcherOperation DispatcherOperation { get; set; }

        /// <summary>Raised when the image is about to show and is not drawn yet; headless nothing shows.</summary>
        public event System.Windows.RoutedEventHandler RequestSource
        {
            add { requestSource = Delegate.Combine(requestSource, value); }
            remove { requestSource = Delegate.Remove(requestSource, value); }
        }

        /// <summary>An empty placeholder of the given size, to be drawn on request.</summary>
        public static Image CreateNullImage(Engine engine, int width, int height)
        {
            return new Image((string)null) { Width = width, Height = height, IsValid = false };
        }

        /// <summary>An image of a GDI bitmap the engine drew, shown at the given size.</summary>
        public static Image CreateFromHBitmap(Engine engine, IntPtr hBitmap, int width, int height)
        {
            var image = CreateFromHBitmap(engine, hBitmap);
            if (image != null)
            {
                image.Width = width;
                image.Height = height;
                image.IsValid = true;
            }
            return image;
        }

        /// <summary>Forgets the image's pending draw, so that the next request queues a new one.</summary>
        public static void ResetDispatcherOperation(Image image)
        {
            if (image != null)
                image.DispatcherOperation = null;
        }
    }
}

namespace Hnc.Controls.Widgets
{
    public partial class Data
    {
        /// <summary>The item's place in the data source that shows it.</summary>
        public int DataSourceIndex { get; set; }
    }

    /// <summary>An item of a font list: a font's name.</summary>
    public partial class FontData : Data
    {
        public FontData(string caption)
            : base(caption)
        {
        }
    }

    /// <summary>A number box that counts in a unit, may show a state text ("Auto") instead of its number, and
    /// shows none while its value does not matter (don't care).</summary>
    public partial class Spin
    {
        private double? dontCareValue;
        private bool isDontCare;

        public string StateText { get; set; }
        public bool VisibleStateText { get; set; }

        /// <summary>How many points one of the spin's unit is.</summary>
        public double BaseUnit
        {
            get { return UnitTypeConverter.PointsPer(Unit); }
        }

        /// <summary>The number that stands for "does not matter": the spin holding it is don't care.</summary>
        public void SetDontCareValue(double value)
        {
            dontCareValue = value;
        }

        public bool IsDontCare
        {
            get { return isDontCare || (dontCareValue.HasValue && Cur == dontCareValue.Value); }
            set { isDontCare = value; }
        }

        /// <summary>What the spin shows in place of its number: its state text, or nothing while don't care;
        /// null when it shows the number.</summary>
        internal string ShownText
        {
            get { return VisibleStateText ? StateText ?? "" : IsDontCare ? "" : null; }
        }
    }

    /// <summary>A combo of numbers (font sizes) that can also be typed, counting in points.</summary>
    public partial class SpinCombo : Combo, INumberEditable
    {
        private double cur;
        private Delegate loaded;

        public SpinCombo(Engine engine)
            : base(engine)
        {
            Min = double.MinValue;
            Max = double.MaxValue;
            Ratio = 1;
        }

        public double Min { get; set; }
        public double Max { get; set; }
        public bool IsDontCare { get; set; }
        public int Ratio { get; set; }

        public double Value
        {
            get { return Cur; }
            set { Cur = value; }
        }

        /// <summary>How many points one of the combo's numbers is.</summary>
        public double BaseUnit
        {
            get { return 1.0; }
        }

        /// <summary>The number shown; a new one is no longer don't care.</summary>
        public double Cur
        {
            get { return cur; }
            set
            {
                value = Math.Max(Min, Math.Min(Max, value));
                IsDontCare = false;
                if (cur == value)
                    return;
                cur = value;
                Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Raised when the combo's element is built; headless none is.</summary>
        public event System.Windows.RoutedEventHandler Loaded
        {
            add { loaded = Delegate.Combine(loaded, value); }
            remove { loaded = Delegate.Remove(loaded, value); }
        }
    }

    /// <summary>A colour with the theme it came from.</summary>
    public partial class ColorInfo
    {
        public ColorInfo(System.Windows.Media.Color argb, ColorScheme scheme, ColorEffect effect, string name)
            : this(argb, name, null, (object)null)
        {
            Scheme = scheme;
            Effect = effect;
        }

        public ColorScheme Scheme { get; private set; }
        public ColorEffect Effect { get; private set; }
    }

    /// <summary>A theme's colour scheme.</summary>
    public partial class ColorScheme
    {
    }

    /// <summary>A tint or shade applied to a theme colour.</summary>
    public partial class ColorEffect
    {
    }

    /// <summary>A palette to pick a colour from, with the recently picked ones.</summary>
    public partial class ColorPicker
    {
        public List<ColorInfo> RecentColors { get; set; } = new List<ColorInfo>();
    }
}

namespace Hnc.Office.Controls.Widgets
{
    /// <summary>The font name combo of the ribbon: its list of fonts is filled when it first opens.</summary>
    public partial class FontNameCombo : Combo
    {
        private bool isDropDownOpen;

        public FontNameCombo(Hnc.Controls.Engine engine)
            : base(engine)
        {
            HasCategory = true;
        }

        public object BindTag { get; set; }

        /// <summary>Whether the list groups the fonts (recent, theme, all).</summary>
        public bool HasCategory { get; set; }

        /// <summary>The icon shown beside every font, by its place in the font type icons.</summary>
        public int TypeIcon { get; private set; }

        public FontData SelectedItem
        {
            get { return GetItemAt(SelectedIndex) as FontData; }
        }

        /// <summary>The name of the selected font, or empty.</summary>
        public string SelectedText
        {
            get { return SelectedItem == null ? "" : SelectedItem.Caption ?? ""; }
        }

        public event EventHandler DropDownOpened;

        /// <summary>Whether the list is open; opening it raises DropDownOpened.</summary>
        public bool IsDropDownOpen
        {
            get { return isDropDownOpen; }
            set
            {
                if (isDropDownOpen == value)
                    return;
                isDropDownOpen = value;
                if (value && DropDownOpened != null)
                    DropDownOpened(this, EventArgs.Empty);
            }
        }

        public void SetTypeIcon(int index)
        {
            TypeIcon = index;
        }
    }
}

namespace Hnc.Office.Dlg
{
    /// <summary>Opens a help page of the application; headless the page is named on the screen.</summary>
    public static partial class HelpUtil
    {
        public static void DoDlgHelp(Hnc.Controls.Engine engine, string helpPage, string appName, string skinConfigPath)
        {
            Hnc.Foundation.UI.Screen.Show("[Help] " + appName + " " + helpPage);
        }
    }
}

namespace Hnc.Office.Util
{
    /// <summary>The colours picked lately, per application and colour picker (most recent first).</summary>
    public partial class OfficeRecentManager
    {
        private readonly Dictionary<string, List<ColorInfo>> recentColors = new Dictionary<string, List<ColorInfo>>();

        public void AddColor(string appName, ColorInfo color, int maxCount, string id)
        {
            if (color == null)
                return;
            string key = appName + "/" + id;
            List<ColorInfo> colors;
            if (!recentColors.TryGetValue(key, out colors))
                recentColors[key] = colors = new List<ColorInfo>();
            colors.RemoveAll(c => Equals(c.Argb, color.Argb));
            colors.Insert(0, color);
            if (colors.Count > maxCount)
                colors.RemoveRange(maxCount, colors.Count - maxCount);
        }

        public List<ColorInfo> GetColors(string appName, string id)
        {
            List<ColorInfo> colors;
            return recentColors.TryGetValue(appName + "/" + id, out colors) ? colors.ToList() : new List<ColorInfo>();
        }
    }
}
