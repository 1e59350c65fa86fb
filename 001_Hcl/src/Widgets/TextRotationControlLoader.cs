/*
 * Builds a TextRotationCtrl from a TextRotationCtrl XML node: the control is created, given the
 * node's widget attributes and initialised, then its border visibility is set from the HasBorder
 * attribute when that attribute converts to a value.
 */
using Microsoft.Win32;
using System.Xml;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Frame;
using Hnc.Frame.Loader;
using Hnc.Frame.UxXml;

namespace Hcl.Widgets
{
    public class TextRotationControlLoader : Hnc.Frame.Loader.ViewLoader
    {
        public TextRotationControlLoader(FrameEngine frameEngine) 
            : base(frameEngine) { }

        public override Hnc.Controls.Views.View Load(XmlNode node, ContainerType containerType = ContainerType.Unknown, params object[] args)
        {
            // A missing node or a node of any other name yields null rather than a control.
            if (node == null || node.Name != "TextRotationCtrl")
            {
                return null;
            }

            TextRotationCtrl ctrl = TextRotationCtrl.Create(this.FrameEngine.ControlEngine);

            bool? hasBorder = ConvertNullableBool(node.Attributes[AttributeName.HasBorder]);

            this.SetWidgetAttrs(ctrl, node);
            ctrl.Initialize();

            if(hasBorder.HasValue)
            {
                ctrl.BorderVisibility = (bool)hasBorder;
            }

            return ctrl;
        }
    }
}
