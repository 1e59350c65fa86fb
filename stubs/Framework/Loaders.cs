// Stand-in for the maker's UI framework, headless: the base of the layout node loaders (Hnc.Frame.Loader
// ViewLoader and Loader), the layout attribute names (Hnc.Frame.UxXml.AttributeName) and the office
// controls' loader registration (Hnc.Office.Controls.LoaderRegister).
using System;
using System.Globalization;
using System.Xml;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hnc.Frame.UxXml
{
    /// <summary>Attribute names of the layout files.</summary>
    public static partial class AttributeName
    {
        public const string Id = "Id";
        public const string Caption = "Caption";
        public const string Command = "Command";
        public const string Width = "Width";
        public const string Height = "Height";
        public const string Visibility = "Visibility";
        public const string IsEnabled = "IsEnabled";
        public const string HasBorder = "HasBorder";
        public const string IsChecked = "IsChecked";
        public const string Min = "Min";
        public const string Max = "Max";
        public const string IsEditable = "IsEditable";
    }
}

namespace Hnc.Frame.Loader
{
    /// <summary>Reads attribute values of layout nodes.</summary>
    public partial class Loader
    {
        public static string ConvertString(XmlAttribute attribute)
        {
            return attribute == null ? null : attribute.Value;
        }

        public static bool? ConvertNullableBool(XmlAttribute attribute)
        {
            bool value;
            return attribute != null && bool.TryParse(attribute.Value.Trim(), out value) ? value : (bool?)null;
        }

        public static double? ConvertDouble(XmlAttribute attribute)
        {
            double value;
            return attribute != null && double.TryParse(attribute.Value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                ? value : (double?)null;
        }
    }

    /// <summary>Builds a view from a layout node; a loader answers null for a node it does not know.</summary>
    public partial class ViewLoader : Loader
    {
        public ViewLoader(FrameEngine frameEngine)
        {
            FrameEngine = frameEngine;
        }

        public FrameEngine FrameEngine { get; private set; }

        public virtual View Load(XmlNode node, ContainerType containerType = ContainerType.None, params object[] args)
        {
            return null;
        }

        public void ApplyAttributes(View view, XmlNode node)
        {
            SetWidgetAttrs(view, node);
        }

        /// <summary>Applies the attributes every view has: id, caption, size, visibility, enabled state, command.</summary>
        protected void SetWidgetAttrs(View view, XmlNode node)
        {
            if (view == null || node == null || node.Attributes == null)
                return;
            var attributes = node.Attributes;
            string id = ConvertString(attributes[UxXml.AttributeName.Id]);
            if (id != null)
                view.Id = id;
            string caption = ConvertString(attributes[UxXml.AttributeName.Caption]);
            if (caption != null)
                view.Caption = caption;
            double? width = ConvertDouble(attributes[UxXml.AttributeName.Width]);
            if (width.HasValue)
                view.Width = width.Value;
            double? height = ConvertDouble(attributes[UxXml.AttributeName.Height]);
            if (height.HasValue)
                view.Height = height.Value;
            Hnc.Controls.AttrType.Visibility visibility;
            string visibilityText = ConvertString(attributes[UxXml.AttributeName.Visibility]);
            if (visibilityText != null && Enum.TryParse(visibilityText, true, out visibility))
                view.Visibility = visibility;
            bool? enabled = ConvertNullableBool(attributes[UxXml.AttributeName.IsEnabled]);
            if (enabled.HasValue)
                view.IsEnabled = enabled.Value;
            bool? isChecked = ConvertNullableBool(attributes[UxXml.AttributeName.IsChecked]);
            if (isChecked.HasValue && view is ICheckable)
                ((ICheckable)view).IsChecked = isChecked;
            // A font combo's binding (which script's font it sets).
            var fonts = view as Hnc.Office.Controls.Widgets.FontNameCombo;
            if (fonts != null)
                fonts.BindTag = ConvertString(attributes["BindTag"]);
            var spin = view as Spin;
            double? min = ConvertDouble(attributes[UxXml.AttributeName.Min]);
            double? max = ConvertDouble(attributes[UxXml.AttributeName.Max]);
            if (spin != null && min.HasValue)
                spin.Min = min.Value;
            if (spin != null && max.HasValue)
                spin.Max = max.Value;
            bool? editable = ConvertNullableBool(attributes[UxXml.AttributeName.IsEditable]);
            if (editable.HasValue && view is Combo)
                ((Combo)view).IsEditable = editable.Value;
            var widget = view as Widget;
            string command = ConvertString(attributes[UxXml.AttributeName.Command]);
            if (widget != null && command != null)
            {
                widget.Command = command;
                if (FrameEngine != null)
                    widget.CommandRef = FrameEngine.CommandManager.GetCommand(command);
            }
        }
    }
}

namespace Hnc.Office.Controls
{
    /// <summary>Registers the loaders of the office framework's own controls; headless it has none.</summary>
    public static partial class LoaderRegister
    {
        public static void Register(Hnc.Frame.FrameEngine frameEngine)
        {
        }
    }
}
