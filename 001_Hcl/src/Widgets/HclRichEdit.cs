/*
 * HclRichEditLoader builds an HclRichEdit from an "HclRichEdit" XML node, applying the widget
 * attributes and the command named by its Command attribute. The widget is an Edit whose native
 * element is an HclRichEditImpl, created lazily by GetNativeImpl. Focus and Init call that impl
 * directly, so GetNativeImpl must have run first. Init hands the proxy, header flag and edit index
 * to the impl, which needs them before its native window is built. AppendText forwards straight to
 * the stored proxy.
 */
using System.Windows;
using HclAppModule;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hcl.Widgets
{
    public class HclRichEditLoader : Hnc.Frame.Loader.ViewLoader
    {
        #region Constructor / Destructor
        public HclRichEditLoader(Hnc.Frame.FrameEngine frameEngine)
            : base(frameEngine)
        {
        }
        #endregion

        #region Protected Method
        public override Hnc.Controls.Views.View Load(System.Xml.XmlNode node, Hnc.Controls.ContainerType containerType = Hnc.Controls.ContainerType.Unspecified, params object[] args)
        {
            if (node == null || "HclRichEdit" != node.Name)
                return null;

            HclRichEdit view = new HclRichEdit(FrameEngine.ControlEngine);

            string cmd = Hnc.Frame.Loader.Loader.ConvertString(node.Attributes[Hnc.Frame.UxXml.AttributeName.Command]);
            Hnc.Controls.Command command = FrameEngine.CommandManager.GetCommand(cmd);

            SetWidgetAttrs(view, node);
            view.CommandRef = command;

            return view;
        }
        #endregion
    }
    public sealed class HclRichEdit : Edit
    {
        #region Constructor / Destructor
        public HclRichEdit(Hnc.Controls.Engine engine) : base(engine)
        {
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Returns null for any id, so nothing inside this widget can be found by id.
        /// </summary>
        public override Hnc.Controls.Views.IView Find(string id, bool descendant)
        {
            return null;
        }

        /// <summary>
        /// Creates the host on first call and returns the same instance afterwards.
        /// </summary>
        public override System.Windows.FrameworkElement GetNativeImpl()
        {
            if (this.impl == null)
                this.impl = new Hcl.Native.HclRichEditImpl();

            return this.impl;
        }

        public void AppendText(string text)
        {
            this.RichEditProxy.AppendText(text);
        }

        /// <summary>
        /// Gives WPF focus first, then reselects this widget's edit in the proxy so the native
        /// caret follows.
        /// </summary>
        public override void Focus()
        {
            base.Focus();
            this.impl.SetNativeFocus();
        }

        /// <summary>
        /// The proxy is kept here for AppendText and also passed to the impl, along with the header
        /// flag and edit index it needs to create its window.
        /// </summary>
        public void Init(HclRichEditProxy richEditProxy, bool isHeader, int EditIndex)
        {
            this.RichEditProxy = richEditProxy;
            this.impl.Init(this.RichEditProxy, isHeader, EditIndex);
        }

        #endregion 
        
        #region Properies
        public HclRichEditProxy RichEditProxy
        {
            get;
            set;
        }

        #endregion

        #region Field
        private Hcl.Native.HclRichEditImpl impl;
        #endregion
    }
}
