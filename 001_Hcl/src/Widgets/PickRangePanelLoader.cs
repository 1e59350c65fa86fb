/*
 * Builds a PickRangePanel from a "PickRangePanel" XML node, applying the common widget attributes,
 * the command named by the Command attribute, and the container type it is loaded into.
 */
using System.Xml;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Data;
using Hnc.Frame;
using Hnc.Frame.Loader;
using Hnc.Frame.UxXml;
using Hnc.Presenter;

namespace Hcl.Widgets
{
    public class PickRangePanelLoader : ViewLoader
    {
        public PickRangePanelLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        /// <summary>
        /// A null node or any other element name gives null. The command is looked up through
        /// CommandManager before the attributes are applied and is attached afterwards, together
        /// with containerType.
        /// </summary>
        public override View Load(XmlNode node, ContainerType containerType = ContainerType.Undefined, params object[] args)
        {
            if (node == null || "PickRangePanel" != node.Name)
                return null;

            PickRangePanel panel = new PickRangePanel(FrameEngine.ControlEngine);

            string commandName = Loader.ConvertString(node.Attributes[AttributeName.Command]);
            Command command = FrameEngine.CommandManager.GetCommand(commandName);

            SetWidgetAttrs(panel, node);
            
            panel.CommandRef = command;

            panel.ContainerType = containerType;

            return panel;
        }
    }
}
