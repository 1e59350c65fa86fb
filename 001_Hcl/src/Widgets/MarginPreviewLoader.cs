/*
 * MarginPreviewLoader builds a MarginPreview from a "MarginPreview" XML node, applying the common
 * widget attributes and, when present, the HasBorder flag. Its Dispose only records that it ran,
 * so a second call returns at once and nothing else is released.
 */
using System;
using System.Windows;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using HclAppModule;
using PageLayoutModule;
using Hnc.Controls.Native;
using System.Windows.Interop;

namespace Hcl.Widgets
{
    public class MarginPreviewLoader : Hnc.Frame.Loader.ViewLoader, IDisposable
    {
        #region Constructor / Destructor
        public MarginPreviewLoader(Hnc.Frame.FrameEngine frameEngine) : base(frameEngine)
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private
        void Dispose(bool disposing)
        {
            if (this.disposed)
                return;
            this.disposed = true;
        }

        #endregion
        #region Override Method

        public override Hnc.Controls.Views.View Load(System.Xml.XmlNode node, Hnc.Controls.ContainerType containerType = Hnc.Controls.ContainerType.Unspecified, params object[] args)
        {
            // Returns null for a missing node or any other element name.
            if (node == null || "MarginPreview" != node.Name)
                return null;

            MarginPreview view = new MarginPreview(FrameEngine.ControlEngine);
            bool? bShowBorder = Hnc.Frame.Loader.Loader.ConvertNullableBool(node.Attributes[Hnc.Frame.UxXml.AttributeName.HasBorder]);

            SetWidgetAttrs(view, node);
            // The border is overridden only when HasBorder is given, so otherwise the view's own
            // default stays.
            if (bShowBorder.HasValue)
                view.BorderVisibility = bShowBorder.Value;

            return view;
        }

        #endregion
        #region Fields
        private bool disposed;
        #endregion
    }
}
