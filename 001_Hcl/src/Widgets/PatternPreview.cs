/*
 * Provides a loader that builds a PatternPreview from a "PatternPreview" XML node, plus the
 * preview widget itself. The widget fills its area with a bitmap from DocProxy and then outlines
 * it with BorderPen when one is set. The bitmap is either a cell fill pattern built from fore
 * colour, back colour and pattern index, or, once SetGradient has supplied colours, a gradient of
 * GradientType. Every property that affects the bitmap clears cachedPattern and calls
 * InvalidateVisual, while SetPattern changes several values and requests a single redraw.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Xml;

using Hnc.Controls;
using Hnc.Controls.Data;
using Hnc.Controls.Manager;
using Hnc.Controls.Widgets;
using Hnc.Frame;
using Hnc.Frame.Loader;
using Hnc.Frame.UxXml;

namespace Hcl.Widgets
{
    public class PatternPreviewLoader : Hnc.Frame.Loader.ViewLoader
    {
        public PatternPreviewLoader(FrameEngine frameEngine)
            : base(frameEngine)
        {
        }

        /// <summary>
        /// A null node or any other element name returns null. Common widget attributes are applied
        /// first. HasBorder is read as a nullable bool and sets BorderVisibility only when the
        /// attribute is present; when it is absent, whatever SetWidgetAttrs gave stays.
        /// </summary>
        public override Hnc.Controls.Views.View Load(XmlNode node, ContainerType containerType = ContainerType.Undefined, params object[] args)
        {
            if (node == null || "PatternPreview" != node.Name)
                return null;

            PatternPreview patternPreview = new PatternPreview(FrameEngine.ControlEngine);

            bool? hasBorder = Loader.ConvertNullableBool(node.Attributes[AttributeName.HasBorder]);

            SetWidgetAttrs(patternPreview, node);

            if (hasBorder != null)
                patternPreview.BorderVisibility = hasBorder == true;

            return patternPreview;
        }
    }

    class PatternPreview : HclOwnerDrawWidget
    {
        private uint foreColor;
        /// <summary>
        /// The back colour starts with all bits set.
        /// </summary>
        private uint backColor = uint.MaxValue; // 4294967295;
        /// <summary>
        /// A negative pattern means no pattern: GetPatternImage returns null, and only the border,
        /// if any, is drawn.
        /// </summary>
        private int pattern = -1;

        private System.Windows.Media.Pen borderPen;

        /// <summary>
        /// Every setter that changes the bitmap clears this. OnRender uses it when it is present
        /// and otherwise asks GetPatternImage for a fresh image.
        /// </summary>
        private Image cachedPattern;

        public uint ForeColor
        {
            get { return foreColor; }
            set 
            {
                if (foreColor != value)
                {
                    foreColor = value;
                    cachedPattern = null;
                    InvalidateVisual();
                }
            }
        }

        public uint BackColor
        {
            get { return backColor; }
            set
            {
                if (backColor != value)
                {
                    backColor = value;
                    cachedPattern = null;
                    InvalidateVisual();
                }
            }
        }

        public int Pattern
        {
            get { return pattern; }
            set
            {
                if (pattern != value)
                {
                    pattern = value;
                    cachedPattern = null;
                    InvalidateVisual();
                }
            }
        }

        /// <summary>
        /// Assigning always invalidates, even when the pen is the same. It leaves cachedPattern
        /// alone because the border is drawn over the image separately.
        /// </summary>
        public System.Windows.Media.Pen BorderPen
        {
            get { return borderPen; }
            set
            {
                borderPen = value;
                InvalidateVisual();
            }
        }

        public PatternPreview(Engine engine)
            : base(engine)
        {
        }
        
        private bool disposed = false;
        protected override void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                borderPen = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

        protected override void OnRender(System.Windows.Media.DrawingContext dc)
        {
            if (dc == null)
                return;

            System.Windows.Rect bounds = new Rect(0.0, 0.0, ActualWidth, ActualHeight);

            // The size is rounded with Convert.ToInt32, which rounds halves to even: an
            // ActualWidth of 10.5 gives 10, and 11.5 gives 12.
            Image patternImage = cachedPattern != null ? cachedPattern : GetPatternImage(ForeColor, BackColor, Pattern, Convert.ToInt32(ActualWidth), Convert.ToInt32(ActualHeight));

            if (patternImage != null)
            {
                dc.DrawImage(patternImage.Source, bounds);
            }

            if (BorderPen != null)
            {
                dc.DrawRectangle(null, BorderPen, bounds);
            }
        }

        //
        // 모든 Preview 의 속성을 한번에 다 그려준다.
        //
        public void SetPattern(int pattern, uint foreColor, uint backColor, System.Windows.Media.Pen borderPen = null)
        {
            // Writes the fields directly rather than through the setters, so at most one
            // InvalidateVisual results. borderPen defaults to null, so a call that omits it
            // removes an existing border.
            bool dirty = false;

            if (Pattern != pattern)
            {
                this.pattern = pattern;
                cachedPattern = null;
                dirty = true;
            }

            if (ForeColor != foreColor)
            {
                this.foreColor = foreColor;
                cachedPattern = null;
                dirty = true;
            }

            if (BackColor != backColor)
            {
                this.backColor = backColor;
                cachedPattern = null;
                dirty = true;
            }

            // A pen change marks the widget dirty but keeps cachedPattern, since the bitmap does
            // not depend on the pen.
            if (BorderPen != borderPen)
            {
                this.borderPen = borderPen;
                dirty = true;
            }

            if (dirty)
            {
                InvalidateVisual();
            }
        }
        
        /// <summary>
        /// The gradient type drawn instead of the pattern once SetGradient has given its colours.
        /// </summary>
        public int GradientType
        {
            get { return gradientType; }
            set
            {
                if (gradientType != value)
                {
                    gradientType = value;
                    cachedPattern = null;
                    InvalidateVisual();
                }
            }
        }

        private int gradientType = -1;
        private System.Collections.Generic.Dictionary<int, uint> gradientColors;

        /// <summary>
        /// Draws a gradient of GradientType in these colours (key 0 the first, 1 the second) in
        /// place of the pattern.
        /// </summary>
        public void SetGradient(System.Collections.Generic.Dictionary<int, uint> colors)
        {
            // The dictionary is kept by reference, and passing null returns the widget to pattern
            // drawing.
            gradientColors = colors;
            cachedPattern = null;
            InvalidateVisual();
        }

        /// <summary>
        /// Whenever gradient colours are set and DocProxy exists, the gradient is drawn and the
        /// pattern index is ignored. Without DocProxy nothing is drawn, and a zero handle from
        /// DocProxy yields null.
        /// </summary>
        private Image GetPatternImage(uint foreColor, uint backColor, int pattern, int width, int height)
        {
            if (gradientColors != null && DocProxy != null)
            {
                IntPtr hGradientImage = DocProxy.GetGradientImage(0, 0, width, height, gradientType, gradientColors);
                return hGradientImage == IntPtr.Zero ? null : Image.CreateFromHBitmap(Engine, hGradientImage);
            }

            if (pattern < 0)    // Pattern 없음 (Solid)
                return null;

            if (DocProxy == null)
                return null;

            // Pattern 0 passes backColor in the foreground slot, so both colour arguments are the
            // back colour; every other pattern passes foreColor.
            IntPtr hPatternImage = DocProxy.GetCellPatternPreviewHBitmap((0 == pattern) ? backColor : foreColor, backColor, pattern, width, height, true);
            if (hPatternImage == IntPtr.Zero)
                return null;

            return Image.CreateFromHBitmap(Engine, hPatternImage);
        }
    }
}
