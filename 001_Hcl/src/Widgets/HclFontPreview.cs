/*
 * HclFontPreviewLoader builds an HclFontPreview from an "HclFontPreview" XML node, applying the
 * widget attributes and an optional HasBorder flag. The widget draws a font sample. UpdateSet
 * stores a parameter set and an underline shape and color. OnRender then asks DocProxy for a
 * bitmap the size of Bounds, draws it over Bounds and deletes the bitmap handle. Nothing is drawn
 * until a set has been given and DocProxy is available.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using HclAppModule;
using System.Drawing;
using Hnc.Controls.Native;
using HncParameterSetModule;

namespace Hcl.Widgets
{
    public class HclFontPreviewLoader : Hnc.Frame.Loader.ViewLoader
    {
        #region Constructor / Destructor
        public HclFontPreviewLoader(Hnc.Frame.FrameEngine frameEngine)
            : base(frameEngine)
        {
        }
        #endregion

        #region Protected Method
        public override Hnc.Controls.Views.View Load(System.Xml.XmlNode node, Hnc.Controls.ContainerType containerType = Hnc.Controls.ContainerType.Unspecified, params object[] args)
        {
            if (node == null || "HclFontPreview" != node.Name)
                return null;

            HclFontPreview view = new HclFontPreview(FrameEngine.ControlEngine);
            bool? bShowBorder = Hnc.Frame.Loader.Loader.ConvertNullableBool(node.Attributes[Hnc.Frame.UxXml.AttributeName.HasBorder]);

            SetWidgetAttrs(view, node);
            // The border setting is changed only when the attribute is present, so a missing
            // attribute keeps the widget's default.
            if (bShowBorder.HasValue)
                view.BorderVisibility = bShowBorder.Value;


            return view;
        }
        #endregion
    }

    public class HclFontPreview : HclOwnerDrawWidget
    {
        #region Constructor / Destructor
        public HclFontPreview(Hnc.Controls.Engine engine)
            : base(engine)
        {
        }

        /// <summary>
        /// Only stores the values. They take effect at the next OnRender.
        /// </summary>
        public void UpdateSet(HncParameterSet set, int nAccountlineShape, uint clrAccountUnderlineColor)
        {
            this.dlgSet = set;

            lineShape = nAccountlineShape;
            lineColor = clrAccountUnderlineColor;
        }
        #endregion

        #region Protected Method

        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                this.dlgSet = null;
            }
            base.Dispose(disposing);
            disposed = true;
        }

        protected override void OnRender(System.Windows.Media.DrawingContext dc)
        {
            if (this.dlgSet != null && DocProxy != null)
            {
                // A new bitmap is requested on every render, sized to the current bounds.
                IntPtr hBitmap = DocProxy.GetFontPreviewImage(this.dlgSet, Bounds.Width, Bounds.Height, lineShape, lineColor);
                Hnc.Controls.Image image = Hnc.Controls.Image.CreateFromHBitmap(HclDlgApp.ControlEngine, hBitmap);
                if (image != null)
                    dc.DrawImage(image.Source, Bounds);

                // The handle is deleted after drawing whether or not an Image could be made from
                // it, so each render frees the bitmap it requested.
                NativeMethods.DeleteObject(hBitmap);

            }
        }

        #endregion

        #region Field
        private HncParameterSet dlgSet;
        private int lineShape;
        private uint lineColor;

        private bool disposed;
        #endregion
    }
}
