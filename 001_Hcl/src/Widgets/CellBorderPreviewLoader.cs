/*
 * Builds a CellBorderPreview widget from an XML element of that name, applying the shared widget
 * attributes and then an optional border-visibility flag.
 */
using System.Xml;
using Hnc.Frame;
using Hnc.Frame.Loader;
using Hnc.Frame.UxXml;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

namespace Hcl.Widgets {
public class CellBorderPreviewLoader : ViewLoader
{
    public CellBorderPreviewLoader(FrameEngine frameEngine)
        : base(frameEngine)
    {
    }

    public override View Load(XmlNode node, ContainerType containerType = ContainerType.None, 
                              params object[] args)
    {
        // Returns null for a null node or for any other element name.
        if (node == null || "CellBorderPreview" != node.Name)
            return null;

        CellBorderPreview widget = new CellBorderPreview(this.FrameEngine.ControlEngine);
        bool? hasText = Loader.ConvertNullableBool(node.Attributes[AttributeName.HasBorder]);
            
        // The shared attributes are applied first, so a HasBorder value set next overrides
        // anything they set.
        SetWidgetAttrs(widget, node);
        // When the HasBorder attribute comes back null, the widget's BorderVisibility is left
        // unchanged.
        if (hasText != null)
            widget.BorderVisibility = (bool)hasText;

        return widget;
    }
}
}
