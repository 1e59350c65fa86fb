/*
 * Draws a small page-setup preview: a paper image centred in the widget, a sheet image on top of
 * it, one black guide line at a chosen margin, and a pair of 5-pixel arrow tiles at the ends of
 * that line. The public setters choose the orientation, the sheet alignment and the line position.
 * OnRender reads them on each paint and derives every position from the centred paper rectangle.
 * Five dialog images are fetched from the engine's ImageManager in the constructor and held in
 * fields. Their wrapping properties handle RefCount and disposal, and Dispose releases the images
 * through those properties.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Hnc.Controls;
using Hnc.Controls.Data;
using Hnc.Controls.Manager;
using Hnc.Controls.Widgets;

namespace Hcl.Widgets
{
    public sealed class MarginPreview : HclOwnerDrawWidget
    {
        /// <summary>
        /// Black 1-pixel pen used for the margin guide line; Dispose drops it.
        /// </summary>
        private System.Windows.Media.Pen basePen;
        /// <summary>
        /// Paper and sheet images come in two pairs: the vertical pair is used for Portrait and the
        /// horizontal pair for any other orientation.
        /// </summary>
        private Image paperVertImage;
        private Image sheetVertImage;
        private Image paperHorizImage;
        private Image sheetHorizImage;
        /// <summary>
        /// Sprite strip that OnRender cuts into 5x5 tiles: the tiles at x 0 and 5 serve horizontal
        /// lines, and the tiles at x 10 and 15 serve vertical ones.
        /// </summary>
        private Image marginArrowImage;

        /// <summary>
        /// All five image properties follow the same ownership rule: the setter disposes the image
        /// it held, stores the new one and increments the new one's RefCount, so assigning null
        /// releases the current image.
        /// </summary>
        Image PaperVertImage
        {
            get { return paperVertImage; }
            set
            {
                // An assignment of the same instance is skipped; otherwise the kept image would be
                // disposed and then counted again.
                if (paperVertImage != value)
                {
                    if (paperVertImage != null)
                        paperVertImage.Dispose();

                    paperVertImage = value;
                    if (paperVertImage != null)
                        paperVertImage.RefCount++;
                }
            }
        }
        Image SheetVertImage
        {
            get { return sheetVertImage; }
            set
            {
                if (sheetVertImage != value)
                {
                    if (sheetVertImage != null)
                        sheetVertImage.Dispose();

                    sheetVertImage = value;
                    if (sheetVertImage != null)
                        sheetVertImage.RefCount++;
                }
            }
        }
        Image PaperHorizImage
        {
            get { return paperHorizImage; }
            set
            {
                if (paperHorizImage != value)
                {
                    if (paperHorizImage != null)
                        paperHorizImage.Dispose();

                    paperHorizImage = value;
                    if (paperHorizImage != null)
                        paperHorizImage.RefCount++;
                }
            }
        }
        Image SheetHorizImage
        {
            get { return sheetHorizImage; }
            set
            {
                if (sheetHorizImage != value)
                {
                    if (sheetHorizImage != null)
                        sheetHorizImage.Dispose();

                    sheetHorizImage = value;
                    if (sheetHorizImage != null)
                        sheetHorizImage.RefCount++;
                }
            }
        }
        Image MarginArrowImage
        {
            get { return marginArrowImage; }
            set
            {
                if (marginArrowImage != value)
                {
                    if (marginArrowImage != null)
                        marginArrowImage.Dispose();

                    marginArrowImage = value;
                    if (marginArrowImage != null)
                        marginArrowImage.RefCount++;
                }
            }
        }

        /// <summary>
        /// Defaults are a portrait preview, a sheet placed at fixed offsets rather than centred,
        /// and the line at the footer; images are looked up by file name in the dialog image
        /// category.
        /// </summary>
        public MarginPreview(Hnc.Controls.Engine engine)
            : base(engine)
        {
            basePen = new System.Windows.Media.Pen(new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0)), 1.0);
            PreviewOrientation = Orientation.Portrait;
            SheetHorizAlign = SheetAlign.None;
            SheetVertAlign = SheetAlign.None;
            LinePosition = Position.Footer;

            paperVertImage = Engine.ImageManager.GetImage("dlg_vert_paper_preview.png", ImageCategory.DlgImage);
            sheetVertImage = Engine.ImageManager.GetImage("dlg_vert_sheet_preview.png", ImageCategory.DlgImage);
            paperHorizImage = Engine.ImageManager.GetImage("dlg_horizon_paper_preview.png", ImageCategory.DlgImage);
            sheetHorizImage = Engine.ImageManager.GetImage("dlg_horizon_sheet_preview.png", ImageCategory.DlgImage);
            marginArrowImage = Engine.ImageManager.GetImage("dlg_margin_arrow.png", ImageCategory.DlgImage);
        }

        private bool disposed = false;
        /// <summary>
        /// Repeat calls return at once. With disposing true, each image property is set to null,
        /// which runs its setter and disposes the held image; only then is the base class disposed
        /// and the flag set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                PaperVertImage = null;
                SheetVertImage = null;
                PaperHorizImage = null;
                SheetHorizImage = null;
                MarginArrowImage = null;

                basePen = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

        #region Setters

        /// <summary>
        /// Only Portrait selects the vertical images; Landscape or any other value selects the
        /// horizontal ones.
        /// </summary>
        public enum Orientation { Portrait = 1, Landscape = 2 }
        /// <summary>
        /// None pins the sheet on that axis at a fixed offset from the paper's corner; Center
        /// leaves it centred in the widget.
        /// </summary>
        public enum SheetAlign { None, Center }
        /// <summary>
        /// None matches no case in OnRender, so the guide line becomes a zero-length line at (0,0)
        /// and no arrows are drawn.
        /// </summary>
        public enum Position { None, Header, Top, Left, Right, Bottom, Footer }
        /// <summary>
        /// Getters are private, so outside code can only write these; being auto-properties, a
        /// change is picked up at the next OnRender and does not request one.
        /// </summary>
        public Orientation PreviewOrientation { private get; set; }
        public SheetAlign SheetHorizAlign { private get; set; }
        public SheetAlign SheetVertAlign { private get; set; }
        public Position LinePosition { private get; set; }

        #endregion Setters

        #region Draw Routine

        /// <summary>
        /// Paints in layers, in this order: paper, sheet, guide line, then arrows; each later layer
        /// draws over the earlier ones.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            bool isPortrait = this.PreviewOrientation == Orientation.Portrait;

            // Draw Paper Image
            Image image = null;
            // imgRect, the centred paper rectangle, is the reference for the sheet offsets and for
            // every guide-line coordinate below.
            System.Windows.Rect imgRect;

            if (isPortrait)
            {
                image = paperVertImage;
                imgRect = getCenterLocationBounds(paperVertImage);
            }
            else
            {
                image = paperHorizImage;
                imgRect = getCenterLocationBounds(paperHorizImage);
            }
            dc.DrawImage(image.Source, imgRect);

            // Margin 과 Sheet 간격  X : 9 , Y : 18  차이남.
            int sheetMargin = 9; 

            // Draw Sheet Image
            Image sheetImage = null;
            System.Windows.Rect sheetRect;

            if (isPortrait)
            {
                sheetImage = sheetVertImage;
                sheetRect = getCenterLocationBounds(sheetVertImage);
            }
            else
            {
                sheetImage = sheetHorizImage;
                sheetRect = getCenterLocationBounds(sheetHorizImage);
            }

            // Without horizontal centring the sheet starts 9 pixels right of the paper's left
            // edge; for example, paper at X 40 puts the sheet at X 49.
            if (this.SheetHorizAlign == SheetAlign.None)
            {
                sheetRect.X = imgRect.Left + sheetMargin;
            }

            // Vertically the offset is doubled: paper at Y 20 puts the sheet's top at Y 38.
            if (this.SheetVertAlign == SheetAlign.None)
            {
                sheetRect.Y = imgRect.Top + (sheetMargin * 2);
            }

            dc.DrawImage(sheetImage.Source, sheetRect);

            // Draw Border Line Pen
            System.Windows.Point start = new System.Windows.Point();
            System.Windows.Point end = new System.Windows.Point();

            // Horizontal lines span the paper's full width and vertical ones its full height.
            // Header and Footer sit 9 pixels inside the top or bottom edge, Top and Bottom 18
            // pixels, and Left and Right 9 pixels. Rect.Bottom and Rect.Right are edge
            // coordinates, so the extra -1 lands the line on the last pixel row or column and
            // mirrors the top and left offsets.
            switch (LinePosition)
            {
                case Position.Header:
                    start.X = imgRect.Left;
                    start.Y = imgRect.Top + sheetMargin;

                    end.X = imgRect.Right;
                    end.Y = imgRect.Top + sheetMargin;
                    break;
                case Position.Top:
                    start.X = imgRect.Left;
                    start.Y = imgRect.Top + (sheetMargin * 2);

                    end.X = imgRect.Right;
                    end.Y = imgRect.Top + (sheetMargin * 2);
                    break;
                case Position.Bottom:
                    start.X = imgRect.Left;
                    // For example, paper Top 20 and height 100 give Bottom 120, so the line lands
                    // at Y 101.
                    start.Y = imgRect.Bottom - (sheetMargin * 2) - 1;

                    end.X = imgRect.Right;
                    end.Y = imgRect.Bottom - (sheetMargin * 2) - 1;
                    break;
                case Position.Footer:
                    start.X = imgRect.Left;
                    start.Y = imgRect.Bottom - sheetMargin - 1;

                    end.X = imgRect.Right;
                    end.Y = imgRect.Bottom - sheetMargin - 1;
                    break;
                case Position.Left:
                    start.X = imgRect.Left + sheetMargin;
                    start.Y = imgRect.Top;

                    end.X = imgRect.Left + sheetMargin;
                    end.Y = imgRect.Bottom;
                    break;
                case Position.Right:
                    start.X = imgRect.Right - sheetMargin - 1;
                    start.Y = imgRect.Top;

                    end.X = imgRect.Right - sheetMargin - 1;
                    end.Y = imgRect.Bottom;
                    break;
            }
            dc.DrawLine(basePen, start, end);

            // Draw Arrow Image
            int arrowImagesWidthHeight = 5;
            // Tiles are 5 by 5 pixels; half of 5 in integer arithmetic is 2, which centres a tile
            // across the 1-pixel line.
            BitmapSource arrowImageSrc = null;
            // For horizontal lines the first tile ends at the line's start (its X is start.X - 5)
            // and the second begins at the line's end. For vertical lines the third tile sits
            // above the start and the fourth below the end. A Header line at Y 29 gives tile
            // rectangles spanning Y 27 to 32.
            switch (LinePosition)
            {
                case Position.Header:
                case Position.Top:
                case Position.Bottom:
                case Position.Footer:
                    arrowImageSrc = cropBitmapSource(marginArrowImage.Source, 0, 0, arrowImagesWidthHeight, arrowImagesWidthHeight);
                    dc.DrawImage(arrowImageSrc, new Rect(start.X - arrowImagesWidthHeight, start.Y - (arrowImagesWidthHeight / 2), arrowImagesWidthHeight, arrowImagesWidthHeight));
                    arrowImageSrc = cropBitmapSource(marginArrowImage.Source, arrowImagesWidthHeight, 0, arrowImagesWidthHeight, arrowImagesWidthHeight);
                    dc.DrawImage(arrowImageSrc, new Rect(end.X, end.Y - (arrowImagesWidthHeight / 2), arrowImagesWidthHeight, arrowImagesWidthHeight));
                    break;
                case Position.Left:
                case Position.Right:
                    arrowImageSrc = cropBitmapSource(marginArrowImage.Source, arrowImagesWidthHeight * 2, 0, arrowImagesWidthHeight, arrowImagesWidthHeight);
                    dc.DrawImage(arrowImageSrc, new Rect(start.X - (arrowImagesWidthHeight / 2), start.Y - arrowImagesWidthHeight, arrowImagesWidthHeight, arrowImagesWidthHeight));
                    arrowImageSrc = cropBitmapSource(marginArrowImage.Source, arrowImagesWidthHeight * 3, 0, arrowImagesWidthHeight, arrowImagesWidthHeight);
                    dc.DrawImage(arrowImageSrc, new Rect(end.X - (arrowImagesWidthHeight / 2), end.Y, arrowImagesWidthHeight, arrowImagesWidthHeight));
                    break;
            }
        }

        /// <summary>
        /// Centres an image of the given pixel size inside Bounds. imgWidth / 2 is integer
        /// division, so odd sizes round down: a Bounds width of 200 and an image width of 101 give
        /// X = 100 - 50 = 50.
        /// </summary>
        private System.Windows.Rect getCenterLocationBounds(Hnc.Controls.Image image)
        {
            int imgWidth = image.Width;
            int imgHeight = image.Height;
            double X, Y;

            X = (Bounds.Width / 2) - (imgWidth / 2);
            Y = (Bounds.Height / 2) - (imgHeight / 2);

            return new Rect(new Point(X, Y), new Size(imgWidth, imgHeight));
        }

        /// <summary>
        /// Copies the region (x, y, width, height) of source into a Pixels buffer, then turns that
        /// buffer back into a separate BitmapSource of that size; OnRender does this on every
        /// paint.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapSource cropBitmapSource(System.Windows.Media.Imaging.BitmapSource source, int x, int y, int width, int height)
        {
            Hnc.Base.Type.Pixels pixels = Hnc.Presenter.PixelsUtil.BitmapSourceToPixels(source, new Int32Rect(x, y, width, height));
            System.Windows.Media.Imaging.BitmapSource newBitmapSource = Hnc.Presenter.PixelsUtil.PixelsToBitmapSource(pixels);
            return newBitmapSource;
        }

        #endregion Draw Routine
    }
}
