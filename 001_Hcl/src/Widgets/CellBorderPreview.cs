/*
 * Draws an interactive preview of cell borders on a 14-by-14 unit grid, and a click on a border
 * toggles its style. OnRender recomputes the grid unit and origin in CalcBaseValue and draws the
 * frame and guide ticks. It then fills the six drawingStyles slots through SetDrawingStyles and
 * calls DrawBorder once per region; DrawBorder builds each pen in CreateBorderPenStyle and records
 * what it drew in prevStyles and prevColors. The click handler maps the pointer onto the static
 * curMouseMap, which SelectMouseMap must set first, and uses the entry as a BorderType index into
 * styles. It compares against the recorded prev values to either apply selectedStyle or clear the
 * border, then requests a redraw.
 */
using System;

namespace Hcl.Widgets
{
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;
    using Hcl.Define;
    using Hcl.Base;
    using Hcl.Widgets;
    using Hnc.Controls;

    /// <summary>
    /// 테두리 선 설정 시 보여주는 Preview Widget 정리
    /// </summary>
    internal class CellBorderPreview : HclOwnerDrawWidget
    {
        #region Constant

        /// <summary>
        /// Size of every per-border array (styles, prevStyles, colors, prevColors), one slot for
        /// each BorderType from HInside (0) to DiagUp (7).
        /// </summary>
        const int borderTypeCount = 8;
        /// <summary>
        /// Gap in device units between the two strokes of a Double border; DrawBorder moves the
        /// second stroke this far toward the inside of the rectangle.
        /// </summary>
        const int doubleStyleOffset = 2;
        /// <summary>
        /// drawingStyles has no slots for HInside and VInside, so a side's slot is its BorderType
        /// value minus 2: Top is 0, Left 1, Bottom 2, Right 3, DiagDown 4, DiagUp 5.
        /// </summary>
        const int drawingStyleOffset = 2;

        #endregion

        #region Field

        // 테두리 Pen
        private Pen boundsPen = new Pen(new SolidColorBrush(Color.FromRgb(0x00, 0x00, 0x00)), 0.25);
        /// <summary>
        /// Draws the short corner and midpoint ticks in DrawGuideLine.
        /// </summary>
        private Pen guideLinePen = new Pen(new SolidColorBrush(Color.FromRgb(0x00, 0x00, 0x00)),0.5);
        /// <summary>
        /// Placeholder only: CreateBorderPenStyle replaces this pen on every call, and DrawBorder
        /// may then swap its Brush for the hatch brush.
        /// </summary>
        private Pen borderPen = new Pen(new SolidColorBrush(Color.FromRgb(0x00, 0x00, 0x00)),0.5);

        /// <summary>
        /// Grid origin offsets, recomputed by CalcBaseValue on each render and read by the click
        /// handler to turn pointer positions into map cells.
        /// </summary>
        private double revisionValueX;
        private double revisionValueY;
        /// <summary>
        /// Size of one grid unit, a fourteenth of the widget bounds; the border area spans units 1
        /// to 13 and unit 7 is the middle line.
        /// </summary>
        private double dividedWidth;
        private double dividedHeight;
        /// <summary>
        /// The four maps are static, so all instances share them; each is 14 rows by 14 columns,
        /// one entry per grid unit, and each entry is a BorderType value.
        /// </summary>
        private static char[][] singleCellMouseMap;
        private static char[][] multiRowMouseMap;
        private static char[][] multiColMouseMap;
        private static char[][] multiRowColMouseMap;
        /// <summary>
        /// Static, so calling SelectMouseMap on any instance changes the map used by every
        /// instance; it stays null until SelectMouseMap runs, and the click handler indexes it
        /// directly.
        /// </summary>
        private static char[][] curMouseMap;

        /// <summary>
        /// Indexed by BorderType (0 to 7) and holding BorderStyle values; 0 means no border, and
        /// clicks and OnRender both read and write it.
        /// </summary>
        public int[] styles = new int[borderTypeCount] { 0, 0, 0, 0, 0, 0, 0, 0 };  // 테두리선 Style
        /// <summary>
        /// The style a click applies to an empty border, or to one whose recorded style or color
        /// differs from the current selection.
        /// </summary>
        public int selectedStyle = (int)BorderStyle.None;
        /// <summary>
        /// Style last drawn for each BorderType, written by DrawBorder and OnRender; a click that
        /// matches both this and the recorded color clears the border.
        /// </summary>
        private int[] prevStyles = new int[borderTypeCount] { 0, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Six slots for the current DrawBorder pass, filled by SetDrawingStyles; a slot holding 0
        /// makes DrawBorder skip that side.
        /// </summary>
        public int[] drawingStyles = new int[borderTypeCount - drawingStyleOffset] { 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Read by DrawBorder as each border's color and copied into prevColors; the click handler
        /// only changes styles, never this array.
        /// </summary>
        public uint[] colors = new uint[borderTypeCount];   // 테두리선 색상
        /// <summary>
        /// Compared with prevColors in the click handler to decide whether a click clears a border
        /// or reapplies selectedStyle.
        /// </summary>
        public uint selectedColor;
        uint[] prevColors = new uint[borderTypeCount];
        /// <summary>
        /// BorderType value found in the mouse map at the last click, stored as a char and used
        /// directly as an array index.
        /// </summary>
        public char selectedButton;

        #region Misc field

        /// <summary>
        /// Set after the first Dispose call so that later calls return at once.
        /// </summary>
        bool disposed = false;

        #endregion

        #endregion

        #region Property

        /// <summary>
        /// Any value above 0 means the selection has several rows; 0 or less is treated as a single
        /// row by SelectMouseMap, DrawGuideLine and OnRender.
        /// </summary>
        public int IsMultiRows { get; set; }
        public int IsMultiCols { get; set; }
        /// <summary>
        /// When false, clicks on diagonal map cells are ignored and DrawBorder skips both
        /// diagonals.
        /// </summary>
        public bool IsAllowDiag { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the four shared click maps once per type, before any instance exists.
        /// </summary>
        static CellBorderPreview()
        {
            // Layout used when neither rows nor columns are multiple; the entry under the pointer
            // selects the border a click edits.
            singleCellMouseMap = new char[][]
            {
                new char[] { '\u0003', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0005' },
                new char[] { '\u0003', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004' },
                new char[] { '\u0003', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004' }
            };

            multiRowMouseMap = new char[][]
            {
                new char[] { '\u0003', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002' },
                new char[] { '\u0003', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0005' },
                new char[] { '\u0003', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0007', '\u0007', '\u0007', '\u0006', '\u0006', '\u0006', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0005' },
                new char[] { '\u0003', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0005' }
            };

            multiColMouseMap = new char[][]
            {
                new char[] { '\u0003', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002' },
                new char[] { '\u0003', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0001', '\u0001', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0007', '\u0007', '\u0001', '\u0001', '\u0006', '\u0006', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0007', '\u0007', '\u0001', '\u0001', '\u0006', '\u0006', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0007', '\u0007', '\u0001', '\u0001', '\u0006', '\u0006', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0007', '\u0007', '\u0001', '\u0001', '\u0006', '\u0006', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0007', '\u0007', '\u0001', '\u0001', '\u0006', '\u0006', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0006', '\u0006', '\u0001', '\u0001', '\u0007', '\u0007', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0006', '\u0006', '\u0001', '\u0001', '\u0007', '\u0007', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0006', '\u0006', '\u0001', '\u0001', '\u0007', '\u0007', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0006', '\u0006', '\u0001', '\u0001', '\u0007', '\u0007', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0006', '\u0006', '\u0001', '\u0001', '\u0007', '\u0007', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0001', '\u0001', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0005' },
                new char[] { '\u0003', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0005' }
            };

            multiRowColMouseMap = new char[][]
            {
                new char[] { '\u0003', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0005' },
                new char[] { '\u0003', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0001', '\u0001', '\u0002', '\u0002', '\u0002', '\u0002', '\u0002', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0007', '\u0007', '\u0001', '\u0001', '\u0006', '\u0006', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0007', '\u0007', '\u0001', '\u0001', '\u0006', '\u0006', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0007', '\u0007', '\u0001', '\u0001', '\u0006', '\u0006', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0006', '\u0006', '\u0007', '\u0007', '\u0001', '\u0001', '\u0006', '\u0006', '\u0007', '\u0007', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0005' },
                new char[] { '\u0003', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0000', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0006', '\u0006', '\u0001', '\u0001', '\u0007', '\u0007', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0006', '\u0006', '\u0001', '\u0001', '\u0007', '\u0007', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0006', '\u0006', '\u0001', '\u0001', '\u0007', '\u0007', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0003', '\u0007', '\u0007', '\u0006', '\u0006', '\u0001', '\u0001', '\u0007', '\u0007', '\u0006', '\u0006', '\u0005', '\u0005' },
                new char[] { '\u0003', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0001', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0005' },
                new char[] { '\u0003', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0004', '\u0005' }
            };
        }

        /// <summary>
        /// Subscribes to the widget's mouse-down event; the matching unsubscription happens in
        /// Dispose through UnregisterEvent.
        /// </summary>
        public CellBorderPreview(Hnc.Controls.Engine engine)
            : base(engine)
        {
            this.DownClicked += new MouseButtonEventHandler(CellBorderPreview_DownClicked);
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Mouse Down 이벤트와 Mouse Down Map(새로 정의한 Style 적용을 위한 Map)을
        /// 참조하여 Mouse Down 한 지점이 속한 테두리를 찾아서 클릭 위치 테두리의
        /// 현재 Style에 클릭 된 새로운 Style을 적용한다
        /// </summary>
        /// <param name="sender">Mouse Down 대상</param>
        /// <param name="e">Mouse Down 후</param>
        private void CellBorderPreview_DownClicked(object sender, MouseButtonEventArgs e)
        {
            double x;
            double y;

            // Coordinates are relative to the native element returned by GetNativeImpl, the same
            // space the render offsets are computed in.
            Point point = e.GetPosition(this.GetNativeImpl());

            x = point.X;
            y = e.GetPosition(this.GetNativeImpl()).Y;

            // x, y 만큼 떨어진 지점이 가지는 mouseMap의 값을 가져온다
            // 이 값은 테두리의 위치를 의미한다
            if (x < this.revisionValueX)
            {
                // A click left of the grid origin falls into column 0.
                x = 0;
            }
            else
            {
                // Example: a bounds width of 140 gives dividedWidth 10 and revisionValueX -1, so x
                // = 55 becomes (55 + 1) / 10 = 5.6 and selects column 5.
                x = (x - this.revisionValueX) / this.dividedWidth;

                // Clicks past the right edge, such as x = 135 giving 13.6, are clamped to the last
                // column 13.
                if (13 < x)
                {
                    x = 13;
                }
            }

            if (y < this.revisionValueY)
            {
                y = 0;
            }
            else
            {
                // Same mapping as for x; the later (int) cast truncates the fraction, so a value
                // such as 7.9 selects row 7.
                y = (y - this.revisionValueY) / this.dividedHeight;

                if (13 < y)
                {
                    y = 13;
                }
            }

            // Relies on SelectMouseMap having set curMouseMap and on a prior render having set the
            // grid values; the char entry is used as an int index below.
            this.selectedButton = curMouseMap[(int)y][(int)x];

            // Without diagonal support, clicks on diagonal cells leave every style unchanged and
            // do not trigger a redraw.
            if(IsAllowDiag == false)
            {
                if(this.selectedButton == (int)BorderType.DiagUp || this.selectedButton == (int)BorderType.DiagDown)
                {
                    return;
                }
            }

            // An empty border always takes the selected style, whatever was drawn before.
            if (this.styles[this.selectedButton] == 0)
            {
                this.styles[this.selectedButton] = this.selectedStyle;
            }
            else
            {
                // Clicking again with the same style and color that were last drawn there switches
                // the border off.
                if (prevColors[this.selectedButton] == this.selectedColor
                    && prevStyles[this.selectedButton] == this.selectedStyle)
                {
                    this.styles[this.selectedButton] = (int)BorderStyle.None;
                }
                else if ((prevColors[this.selectedButton] != this.selectedColor
                    && prevStyles[this.selectedButton] == this.selectedStyle) || ((prevColors[this.selectedButton] == this.selectedColor
                    && prevStyles[this.selectedButton] != this.selectedStyle) || (prevColors[this.selectedButton] != this.selectedColor
                    && prevStyles[this.selectedButton] != this.selectedStyle)))
                {
                    // The condition above covers every combination where the recorded color or
                    // style differs, so the border is restyled instead of cleared.
                    this.styles[this.selectedButton] = this.selectedStyle;
                }
            }
            // The new style becomes visible, and prevStyles and prevColors are updated, only in
            // the next OnRender.
            this.InvalidateVisual();
            return;
        }

        #endregion

        #region Member Function - Public

        /// <summary>
        /// 테두리 종류에 따른 Mouse Map을 세팅한다
        /// </summary>
        public void SelectMouseMap()
        {
            // A zero or negative count counts as single, so the map choice matches the branch
            // OnRender takes for the same two values.
            if (this.IsMultiRows <= 0 && this.IsMultiCols <= 0)
            {
                curMouseMap = singleCellMouseMap;
            }
            else if (0 < this.IsMultiRows && this.IsMultiCols <= 0)
            {
                curMouseMap = multiRowMouseMap;
            }
            else if (this.IsMultiRows <= 0 && 0 < this.IsMultiCols)
            {
                curMouseMap = multiColMouseMap;
            }
            else
            {
                curMouseMap = multiRowColMouseMap;
            }

            return;
        }

        #endregion

        #region Member Function - Private

        /// <summary>
        /// 각 방향에 맞는 Pen 종류 저장
        /// </summary>
        /// <param name="leftStyle"></param>
        /// <param name="topStyle"></param>
        /// <param name="rightStyle"></param>
        /// <param name="bottomStyle"></param>
        /// <param name="diagDownStyle"></param>
        /// <param name="diagUpStyle"></param>
        private void SetDrawingStyles(int leftStyle, int topStyle, int rightStyle, int bottomStyle, int diagDownStyle, int diagUpStyle)
        {
            // Stores each style at its BorderType value minus drawingStyleOffset, so the six sides
            // fill slots 0 to 5 in the order Top, Left, Bottom, Right, DiagDown, DiagUp.
            this.drawingStyles[(int)BorderType.Left - drawingStyleOffset] = leftStyle;
            this.drawingStyles[(int)BorderType.Top - drawingStyleOffset] = topStyle;
            this.drawingStyles[(int)BorderType.Right - drawingStyleOffset] = rightStyle;
            this.drawingStyles[(int)BorderType.Bottom - drawingStyleOffset] = bottomStyle;
            this.drawingStyles[(int)BorderType.DiagDown - drawingStyleOffset] = diagDownStyle;
            this.drawingStyles[(int)BorderType.DiagUp - drawingStyleOffset] = diagUpStyle;
        }

        /// <summary>
        /// Widget 내부에 테두리를 그릴 영역을 계산
        /// </summary>
        private void CalcBaseValue()
        {
            // Splits the bounds into 14 equal units; border lines sit on the boundaries of units
            // 1, 7 and 13.
            dividedWidth = this.Bounds.Width / 14;
            dividedHeight = this.Bounds.Height / 14;

            // Because dividedWidth times 14 gives back the width apart from rounding, this
            // normally comes out as -1, moving the whole grid one unit left and up.
            revisionValueX = (this.Bounds.Width - dividedWidth * 14) / 2 - 1;
            revisionValueY = (this.Bounds.Height - dividedHeight * 14) / 2 - 1;
        }

        /// <summary>
        /// Widget 가장자리 그리기
        /// </summary>
        /// <param name="dc"></param>
        private void DrawWidgetBounds(DrawingContext dc)
        {
            // Draw Bounds
            dc.DrawLine(boundsPen, this.Bounds.TopLeft, this.Bounds.TopRight);
            dc.DrawLine(boundsPen, this.Bounds.TopRight, this.Bounds.BottomRight);
            dc.DrawLine(boundsPen, this.Bounds.BottomRight, this.Bounds.BottomLeft);
            dc.DrawLine(boundsPen, this.Bounds.BottomLeft, this.Bounds.TopLeft);
        }

        /// <summary>
        /// Widget 내부에 테두리 그릴 Guide Line 그리기
        /// </summary>
        /// <param name="dc"></param>
        private void DrawGuideLine(DrawingContext dc)
        {
            // The border area from unit 1 to unit 13, widened by one unit on each side so the
            // ticks sit just outside the drawn borders.
            Rect rect = new Rect(new Point(revisionValueX + dividedWidth - 1, revisionValueY + dividedHeight - 1), new Point(revisionValueX + dividedWidth * 13 + 1, revisionValueY + dividedHeight * 13 + 1));

            // Each corner gets a short L-shaped mark: a 3-unit stroke pointing away from the area
            // and a 4-unit stroke along its edge.
            dc.DrawLine(guideLinePen, new Point(rect.Left, rect.Top - 3), new Point(rect.Left, rect.Top));
            dc.DrawLine(guideLinePen, new Point(rect.Left, rect.Top), new Point(rect.Left - 4, rect.Top));

            dc.DrawLine(guideLinePen, new Point(rect.Right, rect.Top - 3), new Point(rect.Right, rect.Top));
            dc.DrawLine(guideLinePen, new Point(rect.Right, rect.Top), new Point(rect.Right + 4, rect.Top));

            dc.DrawLine(guideLinePen, new Point(rect.Left - 1, rect.Bottom + 3), new Point(rect.Left - 1, rect.Bottom));
            dc.DrawLine(guideLinePen, new Point(rect.Left - 1, rect.Bottom), new Point(rect.Left - 4 - 1, rect.Bottom));

            dc.DrawLine(guideLinePen, new Point(rect.Right, rect.Bottom + 3), new Point(rect.Right, rect.Bottom));
            dc.DrawLine(guideLinePen, new Point(rect.Right, rect.Bottom), new Point(rect.Right + 4, rect.Bottom));

            // The second operand adds nothing, so these ticks appear whenever IsMultiRows is
            // positive and mark the inside horizontal line at unit 7.
            if (0 < this.IsMultiRows || (0 < this.IsMultiRows && 0 < this.IsMultiCols))
            {
                dc.DrawLine(guideLinePen, new Point(rect.Left, revisionValueY + dividedHeight * 7 + 3), new Point(rect.Left, revisionValueY + dividedHeight * 7 - 3 - 1));
                dc.DrawLine(guideLinePen, new Point(rect.Left, revisionValueY + dividedHeight * 7), new Point(rect.Left - 4, revisionValueY + dividedHeight * 7));

                dc.DrawLine(guideLinePen, new Point(rect.Right, revisionValueY + dividedHeight * 7 + 3), new Point(rect.Right, revisionValueY + dividedHeight * 7 - 3 - 1));
                dc.DrawLine(guideLinePen, new Point(rect.Right, revisionValueY + dividedHeight * 7), new Point(rect.Right + 4, revisionValueY + dividedHeight * 7));
            }

            // Likewise this reduces to IsMultiCols being positive, and marks the inside vertical
            // line at unit 7 on the top and bottom edges.
            if (0 < this.IsMultiCols || (0 < this.IsMultiRows && 0 < this.IsMultiCols))
            {
                dc.DrawLine(guideLinePen, new Point(revisionValueX + dividedWidth * 7, rect.Top - 3), new Point(revisionValueX + dividedWidth * 7, rect.Top));
                dc.DrawLine(guideLinePen, new Point(revisionValueX + dividedWidth * 7 + 4, rect.Top), new Point(revisionValueX + dividedWidth * 7 - 4 - 1, rect.Top));

                dc.DrawLine(guideLinePen, new Point(revisionValueX + dividedWidth * 7, rect.Bottom + 3), new Point(revisionValueX + dividedWidth * 7, rect.Bottom));
                dc.DrawLine(guideLinePen, new Point(revisionValueX + dividedWidth * 7 + 4, rect.Bottom), new Point(revisionValueX + dividedWidth * 7 - 4 - 1, rect.Bottom));
            }
        }

        /// <summary>
        /// 테두리 선 스타일 Pen 생성가 Style 적용
        /// </summary>
        /// <param name="borderType"></param>
        /// <param name="color"></param>
        private void CreateBorderPenStyle(BorderType borderType, uint color)
        {
            double thickness = 1;
            DashStyle dashStyle = DashStyles.Solid;

            // The argument is used directly as a drawingStyles index, not as a side, so DrawBorder
            // passes the BorderType whose number equals the slot, such as HInside (0) for the Top
            // slot.
            if (this.drawingStyles[(int)borderType] == (int)BorderStyle.Thin)
            {
                dashStyle = DashStyles.Solid;
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.Medium)
            {
                dashStyle = DashStyles.Solid;
                thickness = 2;
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.Dashed)
            {
                dashStyle = DashStyles.Dash;
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.Dotted)
            {
                dashStyle = DashStyles.Dot;
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.Thick)
            {
                dashStyle = DashStyles.Solid;
                thickness = 3;
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.Double)
            {
                // Double is stroked once here at thickness 1; DrawBorder adds the second stroke
                // doubleStyleOffset units away.
                dashStyle = DashStyles.Solid;
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.Hair)
            {
                // A dash pattern of zero-length dashes separated by gaps of 2 pen widths.
                dashStyle = new DashStyle(new double[] { 0, 2 }, 0);
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.MediumDashed)
            {
                dashStyle = DashStyles.Dash;
                thickness = 2;
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.DashDot)
            {
                dashStyle = DashStyles.DashDot;
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.MediumDashedDot)
            {
                dashStyle = DashStyles.DashDot;
                thickness = 2;
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.DashedDotDot)
            {
                dashStyle = DashStyles.DashDotDot;
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.MediumDashedDotDot)
            {
                dashStyle = DashStyles.DashDotDot;
                thickness = 2;
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.SlantedDashedDot)
            {
                // Pattern in pen widths: a dash of 4, a gap of 2, a zero-length dash, then a gap
                // of 2.
                dashStyle = new DashStyle(new double[] { 4, 2, 0, 2 }, 0);
                thickness = 2;
            }
            else if (this.drawingStyles[(int)borderType] == (int)BorderStyle.BorderIndeterminate)
            {
                // The incoming color is replaced with black, and DrawBorder then swaps the brush
                // for the hatch brush.
                dashStyle = DashStyles.Solid;
                thickness = 2;
                color = HclUtil.ColorToInt(Colors.Black);
            }

            // This exact color value is also replaced with black before the brush is built.
            if (color == 0xDFFFFFFF)
            {
                color = HclUtil.ColorToInt(Colors.Black);
            }

            // A new, unfrozen pen on every call, so DrawBorder can still replace its Brush
            // afterwards.
            this.borderPen = new Pen(new SolidColorBrush(HclUtil.IntToColor(color)), thickness);
            this.borderPen.DashStyle = dashStyle;
        }

        /// <summary>
        /// 테두리 선 그리기
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="rect"></param>
        /// <param name="isInside"></param>
        private void DrawBorder(DrawingContext dc, Rect rect, bool isInside)
        {
            // Sides are drawn in the order Top, Left, Bottom, Right, DiagDown, DiagUp, so a later
            // line paints over an earlier one where they meet.
            if (0 < this.drawingStyles[(int)BorderType.Top - drawingStyleOffset]) // 위쪽 테두리 Style이 있을 때
            {
                // Records what is drawn so the next click on this border can tell whether it
                // matches the current selection.
                this.prevStyles[(int)BorderType.Top] = this.styles[(int)BorderType.Top];
                this.prevColors[(int)BorderType.Top] = this.colors[(int)BorderType.Top];

                // HInside (0) is the Top slot of drawingStyles, not the inside border.
                this.CreateBorderPenStyle(BorderType.HInside, this.colors[(int)BorderType.Top]);

                // The hatch check reads styles, while the double check below reads drawingStyles;
                // both hold the same value whenever OnRender filled the slot from styles.
                if (this.styles[(int)BorderType.Top] == (int)BorderStyle.BorderIndeterminate) // 부정 스타일
                {
                    borderPen.Brush = GetHatchBrush();
                    dc.DrawLine(borderPen, new Point(rect.Left, rect.Top), new Point(rect.Right, rect.Top));
                }
                else
                {
                    dc.DrawLine(borderPen, new Point(rect.Left, rect.Top), new Point(rect.Right, rect.Top));

                    if (this.drawingStyles[(int)BorderType.Top - drawingStyleOffset] == (int)BorderStyle.Double)
                    {
                        // The second stroke of a Double top border sits 2 units lower, inside the
                        // rectangle.
                        dc.DrawLine(borderPen, new Point(rect.Left, rect.Top + doubleStyleOffset), new Point(rect.Right, rect.Top + doubleStyleOffset));
                    }
                }
            }

            if (0 < this.drawingStyles[(int)BorderType.Left - drawingStyleOffset]) // 왼쪽 테두리 Style이 있을 때
            {
                this.prevStyles[(int)BorderType.Left] = this.styles[(int)BorderType.Left];
                this.prevColors[(int)BorderType.Left] = this.colors[(int)BorderType.Left];

                // VInside (1) selects the Left slot of drawingStyles.
                this.CreateBorderPenStyle(BorderType.VInside, this.colors[(int)BorderType.Left]);

                if (this.styles[(int)BorderType.Left] == (int)BorderStyle.BorderIndeterminate) // 부정 스타일
                {
                    borderPen.Brush = GetHatchBrush();
                    dc.DrawLine(borderPen, new Point(rect.Left, rect.Top), new Point(rect.Left, rect.Bottom));
                }
                else
                {
                    dc.DrawLine(borderPen, new Point(rect.Left, rect.Top), new Point(rect.Left, rect.Bottom));

                    if (this.drawingStyles[(int)BorderType.Left - drawingStyleOffset] == (int)BorderStyle.Double)
                    {
                        dc.DrawLine(borderPen, new Point(rect.Left + doubleStyleOffset, rect.Top), new Point(rect.Left + doubleStyleOffset, rect.Bottom));
                    }
                }
            }

            if (0 < this.drawingStyles[(int)BorderType.Bottom - drawingStyleOffset]) // 위로 붙은 테두리를 그릴 때
            {
                int borderType = 0;

                // For inside passes OnRender fills only this slot or the Right slot, so the line
                // on the rectangle's bottom edge stands for the inside horizontal border and takes
                // HInside's style record, color and hatch check.
                if (isInside) // 안 붙은 테두리 일 때
                {
                    borderType = (int)BorderType.HInside;
                }
                else
                {
                    borderType = (int)BorderType.Bottom;
                }

                this.prevStyles[borderType] = this.styles[borderType];
                this.prevColors[borderType] = this.colors[borderType];

                // Top (2) selects the Bottom slot of drawingStyles.
                CreateBorderPenStyle(BorderType.Top, this.colors[borderType]);

                if (this.styles[borderType] == (int)BorderStyle.BorderIndeterminate) // 부정 스타일
                {
                    borderPen.Brush = GetHatchBrush();
                    dc.DrawLine(borderPen, new Point(rect.Left, rect.Bottom), new Point(rect.Right, rect.Bottom));
                }
                else
                {
                    dc.DrawLine(borderPen, new Point(rect.Left, rect.Bottom), new Point(rect.Right, rect.Bottom));

                    if (this.drawingStyles[(int)BorderType.Bottom - drawingStyleOffset] == (int)BorderStyle.Double)
                    {
                        // The second stroke of a Double bottom border sits 2 units higher, inside
                        // the rectangle.
                        dc.DrawLine(borderPen, new Point(rect.Left, rect.Bottom - doubleStyleOffset), new Point(rect.Right, rect.Bottom - doubleStyleOffset));
                    }
                }
            }

            if (0 < this.drawingStyles[(int)BorderType.Right - drawingStyleOffset]) // 왼쪽으로 붙은 테두리를 그릴 때
            {
                int borderType = 0;

                // On an inside pass the right edge of the left half stands for the inside vertical
                // border, so VInside's arrays are used.
                if (isInside) // 안 붙은 테두리 일 때
                {
                    borderType = (int)BorderType.VInside;
                }
                else
                {
                    borderType = (int)BorderType.Right;
                }

                this.prevStyles[borderType] = this.styles[borderType];
                this.prevColors[borderType] = this.colors[borderType];

                // Left (3) selects the Right slot of drawingStyles.
                CreateBorderPenStyle(BorderType.Left, this.colors[borderType]);

                if (this.styles[borderType] == (int)BorderStyle.BorderIndeterminate) // 부정 스타일
                {
                    borderPen.Brush = GetHatchBrush();
                    dc.DrawLine(borderPen, new Point(rect.Right, rect.Top), new Point(rect.Right, rect.Bottom));
                }
                else
                {
                    dc.DrawLine(borderPen, new Point(rect.Right, rect.Top), new Point(rect.Right, rect.Bottom));

                    if (this.drawingStyles[(int)BorderType.Right - drawingStyleOffset] == (int)BorderStyle.Double)
                    {
                        dc.DrawLine(borderPen, new Point(rect.Right - doubleStyleOffset, rect.Top), new Point(rect.Right - doubleStyleOffset, rect.Bottom));
                    }
                }
            }

            // Diagonals are drawn only when allowed, even if their slot holds a style.
            if (this.IsAllowDiag && 0 < this.drawingStyles[(int)BorderType.DiagDown - drawingStyleOffset]) // 대각선 테두리 그릴 때(LT to RB)
            {
                this.prevStyles[(int)BorderType.DiagDown] = this.styles[(int)BorderType.DiagDown];
                this.prevColors[(int)BorderType.DiagDown] = this.colors[(int)BorderType.DiagDown];

                // Bottom (4) selects the DiagDown slot of drawingStyles.
                CreateBorderPenStyle(BorderType.Bottom, this.colors[(int)BorderType.DiagDown]);

                if (this.styles[(int)BorderType.DiagDown] == (int)BorderStyle.BorderIndeterminate) // 부정 스타일
                {
                    borderPen.Brush = GetHatchBrush();
                    dc.DrawLine(borderPen, new Point(rect.Left, rect.Top), new Point(rect.Right, rect.Bottom));
                }
                else
                {
                    if (this.drawingStyles[(int)BorderType.DiagDown - drawingStyleOffset] == (int)BorderStyle.Double)
                    {
                        // A Double diagonal is two parallel strokes, one shifted toward the
                        // top-right and one toward the bottom-left; the plain center stroke is not
                        // drawn.
                        dc.DrawLine(borderPen, new Point(rect.Left + doubleStyleOffset, rect.Top), new Point(rect.Right, rect.Bottom - doubleStyleOffset));
                        dc.DrawLine(borderPen, new Point(rect.Left, rect.Top + doubleStyleOffset), new Point(rect.Right - doubleStyleOffset, rect.Bottom));
                    }
                    else
                    {
                        dc.DrawLine(borderPen, new Point(rect.Left, rect.Top), new Point(rect.Right, rect.Bottom));
                    }
                }
            }

            if (this.IsAllowDiag && 0 < this.drawingStyles[(int)BorderType.DiagUp - drawingStyleOffset]) // 대각선 (옆으로 붙은 것과 같이 대각선 위치가 잘못 됨)
            {
                this.prevStyles[(int)BorderType.DiagUp] = this.styles[(int)BorderType.DiagUp];
                this.prevColors[(int)BorderType.DiagUp] = this.colors[(int)BorderType.DiagUp];

                // Right (5) selects the DiagUp slot of drawingStyles.
                CreateBorderPenStyle(BorderType.Right, this.colors[(int)BorderType.DiagUp]);

                if (this.styles[(int)BorderType.DiagUp] == (int)BorderStyle.BorderIndeterminate) // 부정 스타일
                {
                    borderPen.Brush = GetHatchBrush();
                    dc.DrawLine(borderPen, new Point(rect.Left, rect.Bottom), new Point(rect.Right, rect.Top));
                }
                else
                {
                    if (this.drawingStyles[(int)BorderType.DiagUp - drawingStyleOffset] == (int)BorderStyle.Double)
                    {
                        // Two strokes offset from the rising diagonal by doubleStyleOffset on each
                        // side, in place of the single center stroke.
                        dc.DrawLine(borderPen, new Point(rect.Left, rect.Bottom - doubleStyleOffset), new Point(rect.Right - doubleStyleOffset, rect.Top));
                        dc.DrawLine(borderPen, new Point(rect.Left + doubleStyleOffset, rect.Bottom), new Point(rect.Right, rect.Top + doubleStyleOffset));
                    }
                    else
                    {
                        dc.DrawLine(borderPen, new Point(rect.Left, rect.Bottom), new Point(rect.Right, rect.Top));
                    }
                }
            }
        }

        /// <summary>
        /// 새로 고침
        /// </summary>
        public void Invalidate()
        {
            // Public entry point that lets other code request a redraw, which runs OnRender again.
            this.InvalidateVisual();
        }

        #region 대각선 부정

        /// <summary>
        /// DrawingBrush 생성
        /// </summary>
        /// <returns></returns>
        private DrawingBrush GetHatchBrush()
        {
            // Builds a new frozen 2-by-2 tile each call: a white square with a short black
            // diagonal stroke, tiled along the pen to mark the indeterminate style.
            DrawingBrush hatchBrush = new DrawingBrush();
            #region Setting GeometryGroup
            GeometryGroup g1 = new GeometryGroup();

            GeometryGroup diag = new GeometryGroup();

            //왼쪽위 - 오른쪽아래
            // 가로
            int width = 2;

            // 세로
            int height = 2;

            bool forceAliased = true;


            // Three 1-unit diagonal steps from (0,0) to (3,3) form one continuous stroke across
            // the tile and slightly past its corner.
            g1.Children.Add(GPoint(0, 0));
            g1.Children.Add(GPoint(1, 1));
            g1.Children.Add(GPoint(2, 2));


            #endregion

            // bg
            var bg = new GeometryDrawing(
            new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xFF)),
            null,
            new RectangleGeometry(new Rect(0, 0, width, height)));

            #region Brush and Pen

            // Frozen, like the finished brush below, so they can no longer be changed.
            SolidColorBrush brushLines = new SolidColorBrush(Color.FromRgb(0x00, 0x00, 0x00));
            Pen penLines = new Pen(brushLines, 1);
            brushLines.Freeze();
            penLines.Freeze();

            SolidColorBrush guideBrush = new SolidColorBrush(Colors.Red);
            Pen guidePen = new Pen(guideBrush, 1);
            guideBrush.Freeze();
            guidePen.Freeze();

            #endregion


            GeometryDrawing linesDrawing = null;
            linesDrawing = new GeometryDrawing(null, penLines, g1);

            GeometryDrawing guideDrawing = null;

            if (diag.Children.Count > 0)
            {
                guideDrawing = new GeometryDrawing(null, guidePen, diag);
            }


            DrawingGroup backgroundSquare = new DrawingGroup();

            if (forceAliased)
            {
                // Aliased edges keep the 1-unit strokes crisp instead of blending them into gray.
                backgroundSquare.SetValue(RenderOptions.EdgeModeProperty, EdgeMode.Aliased);
            }
            if (guideDrawing != null)
            {
                backgroundSquare.Children.Add(guideDrawing);
            }
            // Background is added before the lines so the black strokes paint over the white
            // square.
            backgroundSquare.Children.Add(bg);
            backgroundSquare.Children.Add(linesDrawing);

            hatchBrush.Drawing = backgroundSquare;
            hatchBrush.Stretch = System.Windows.Media.Stretch.None;
            // An absolute 2-by-2 viewport with Stretch None repeats the tile every 2 device units
            // without scaling it.
            hatchBrush.ViewportUnits = BrushMappingMode.Absolute;
            hatchBrush.Viewport = new Rect(0, 0, width, height);
            hatchBrush.TileMode = TileMode.Tile;
            hatchBrush.Freeze();

            return hatchBrush;

        }

        /// <summary>
        /// 경계 그리기
        /// </summary>
        /// <param name="X1"></param>
        /// <param name="Y1"></param>
        /// <returns></returns>
        private LineGeometry GPoint(int X1, int Y1)
        {
            // Returns a one-unit diagonal segment from the given point down and to the right;
            // GetHatchBrush joins several into a stroke.
            var lg = new LineGeometry(
            new Point(X1, Y1),
            new Point(X1 + 1, Y1 + 1));
            return lg;
        }
        #endregion  // 대각선 부정

        /// <summary>
        /// Render 시 테두리를 그린다
        /// </summary>
        /// <param name="dc"></param>
        protected override void OnRender(DrawingContext dc)
        {
            // The grid values must be recomputed before any drawing, because the click handler
            // relies on the values from the last render.
            Rect bundsRect = new Rect(0, 0, this.ActualWidth, this.ActualHeight);
            Rect drawingRect;

            // The full control area is painted first with a transparent brush.
            dc.DrawRectangle(Brushes.Transparent, null, bundsRect);

            // 기본 거리를 구함
            this.CalcBaseValue();

            this.DrawWidgetBounds(dc);  // Widget 가장자리 그림
            this.DrawGuideLine(dc); // Guide Line 그림

            // Single cell: one pass draws all four outer sides and both diagonals over units 1 to
            // 13.
            if (this.IsMultiRows <= 0 && this.IsMultiCols <= 0) // 1 : 1 일 때
            {
                this.SetDrawingStyles(this.styles[(int)BorderType.Left], this.styles[(int)BorderType.Top], this.styles[(int)BorderType.Right],
                    this.styles[(int)BorderType.Bottom], this.styles[(int)BorderType.DiagDown], this.styles[(int)BorderType.DiagUp]);
                drawingRect = new Rect(new Point(revisionValueX + dividedWidth, revisionValueY + dividedHeight), new Point(revisionValueX + dividedWidth * 13, revisionValueY + dividedHeight * 13));
                DrawBorder(dc, drawingRect, false);
            }
            else
            {
                // Several cells: first the outer frame only, with the diagonal slots set to 0 so
                // the per-region passes below can draw them.
                this.SetDrawingStyles(this.styles[(int)BorderType.Left], this.styles[(int)BorderType.Top],
                    this.styles[(int)BorderType.Right], this.styles[(int)BorderType.Bottom], 0, 0);
                drawingRect = new Rect(new Point(revisionValueX + dividedWidth, revisionValueY + dividedHeight), new Point(revisionValueX + dividedWidth * 13, revisionValueY + dividedHeight * 13));
                DrawBorder(dc, drawingRect, false);

                if (0 < this.IsMultiRows) // 행이 여러줄일 때
                {
                    // Inside Horizontal 만 적용
                    this.SetDrawingStyles(0, 0, 0, styles[(int)BorderType.HInside], 0, 0);
                    // Set here as well because DrawBorder records HInside only when its style is
                    // above 0; without this a cleared inside border would keep its old record.
                    this.prevStyles[(int)BorderType.HInside] = this.styles[(int)BorderType.HInside];
                    // Top half, units 1 to 7 vertically; its bottom edge at unit 7 is where the
                    // inside horizontal border is drawn.
                    drawingRect = new Rect(new Point(revisionValueX + dividedWidth, revisionValueY + dividedHeight), new Point(revisionValueX + dividedWidth * 13, revisionValueY + dividedHeight * 7));
                    DrawBorder(dc, drawingRect, true);
                }

                if (0 < this.IsMultiCols) // 열이 여러줄일 때
                {
                    // Inside Vertical 만 적용
                    this.SetDrawingStyles(0, 0, this.styles[(int)BorderType.VInside], 0, 0, 0);
                    // Same reason as for HInside: a zero style is skipped by DrawBorder and would
                    // otherwise leave a stale record.
                    this.prevStyles[(int)BorderType.VInside] = this.styles[(int)BorderType.VInside];
                    // Left half, units 1 to 7 horizontally; its right edge at unit 7 carries the
                    // inside vertical border.
                    drawingRect = new Rect(new Point(revisionValueX + dividedWidth, revisionValueY + dividedHeight), new Point(revisionValueX + dividedWidth * 7, revisionValueY + dividedHeight * 13));
                    DrawBorder(dc, drawingRect, true);
                }

                // Diagonals are drawn once per half when only rows are multiple. The early return
                // skips the branches below for this render.
                if (0 < this.IsMultiRows && this.IsMultiCols <= 0)
                {
                    if (0 < this.styles[(int)BorderType.DiagDown] || 0 < this.styles[(int)BorderType.DiagUp])
                    {
                        this.SetDrawingStyles(0, 0, 0, 0, this.styles[(int)BorderType.DiagDown], this.styles[(int)BorderType.DiagUp]);

                        drawingRect = new Rect(new Point(revisionValueX + dividedWidth, revisionValueY + dividedHeight), new Point(revisionValueX + dividedWidth * 13, revisionValueY + dividedHeight * 7));
                        DrawBorder(dc, drawingRect, false);
                        drawingRect = new Rect(new Point(revisionValueX + dividedWidth, revisionValueY + dividedHeight * 7), new Point(revisionValueX + dividedWidth * 13, revisionValueY + dividedHeight * 13));
                        DrawBorder(dc, drawingRect, false);
                        return;
                    }
                }
                // Taken only when rows are single. Diagonals are then drawn in the left and right
                // halves.
                if (this.IsMultiRows <= 0 && 0 < this.IsMultiCols)
                {
                    if (0 < this.styles[(int)BorderType.DiagDown] || 0 < this.styles[(int)BorderType.DiagUp])
                    {
                        this.SetDrawingStyles(0, 0, 0, 0, this.styles[(int)BorderType.DiagDown], this.styles[(int)BorderType.DiagUp]);

                        drawingRect = new Rect(new Point(revisionValueX + dividedWidth, revisionValueY + dividedHeight), new Point(revisionValueX + dividedWidth * 7, revisionValueY + dividedHeight * 13));
                        DrawBorder(dc, drawingRect, false);
                        drawingRect = new Rect(new Point(revisionValueX + dividedWidth * 7, revisionValueY + dividedHeight), new Point(revisionValueX + dividedWidth * 13, revisionValueY + dividedHeight * 13));
                        DrawBorder(dc, drawingRect, false);
                        return;
                    }
                }

                // With both counts multiple, each diagonal is drawn across the whole area and
                // again in the two quadrants it does not cross, giving three parallel lines per
                // direction.
                if (0 < this.IsMultiRows && 0 < this.IsMultiCols)
                {
                    // DiagDown covers the full area, then the top-right and bottom-left quadrants.
                    this.SetDrawingStyles(0, 0, 0, 0, this.styles[(int)BorderType.DiagDown], 0);
                    drawingRect = new Rect(new Point(revisionValueX + dividedWidth, revisionValueY + dividedHeight), new Point(revisionValueX + dividedWidth * 13, revisionValueY + dividedHeight * 13));
                    DrawBorder(dc, drawingRect, false);
                    drawingRect = new Rect(new Point(revisionValueX + dividedWidth * 7, revisionValueY + dividedHeight), new Point(revisionValueX + dividedWidth * 13, revisionValueY + dividedHeight * 7));
                    DrawBorder(dc, drawingRect, false);
                    drawingRect = new Rect(new Point(revisionValueX + dividedWidth, revisionValueY + dividedHeight * 7), new Point(revisionValueX + dividedWidth * 7, revisionValueY + dividedHeight * 13));
                    DrawBorder(dc, drawingRect, false);

                    // DiagUp covers the full area, then the top-left and bottom-right quadrants.
                    this.SetDrawingStyles(0, 0, 0, 0, 0, this.styles[(int)BorderType.DiagUp]);
                    drawingRect = new Rect(new Point(revisionValueX + dividedWidth, revisionValueY + dividedHeight), new Point(revisionValueX + dividedWidth * 13, revisionValueY + dividedHeight * 13));
                    DrawBorder(dc, drawingRect, false);
                    drawingRect = new Rect(new Point(revisionValueX + dividedWidth, revisionValueY + dividedHeight), new Point(revisionValueX + dividedWidth * 7, revisionValueY + dividedHeight * 7));
                    DrawBorder(dc, drawingRect, false);
                    drawingRect = new Rect(new Point(revisionValueX + dividedWidth * 7, revisionValueY + dividedHeight * 7), new Point(revisionValueX + dividedWidth * 13, revisionValueY + dividedHeight * 13));
                    DrawBorder(dc, drawingRect, false);
                }
            }

            return;
        }
        #endregion

        #region Misc Member Function

        /// <summary>
        /// Returns early once disposed; only a call with disposing set to true unsubscribes the
        /// handler and drops the pens.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Detaches the click handler so the widget no longer reacts to mouse-down events.
                this.UnregisterEvent();

                if (boundsPen != null)
                {
                    this.boundsPen = null;
                }

                if (this.guideLinePen != null)
                {
                    this.guideLinePen = null;
                }

                if (this.borderPen != null)
                {
                    this.borderPen = null;
                }
            }

            // The base class is disposed before the flag is set, so the flag is not set if the
            // base call throws.
            base.Dispose(disposing);

            this.disposed = true;
        }

        private void UnregisterEvent()
        {
            // A new delegate for the same instance and method compares equal to the one added in
            // the constructor, so this removes that subscription.
            this.DownClicked -= new MouseButtonEventHandler(CellBorderPreview_DownClicked);
        }

        #endregion

        #region Enum

        /// <summary>
        /// Values stored in styles, selectedStyle and drawingStyles; 0 means no border, and
        /// CreateBorderPenStyle maps each other value to a dash pattern and thickness.
        /// </summary>
        public enum BorderStyle : int
        {
            None = 0,
            Thin = 1,
            Medium = 2,
            Dashed = 3,
            Dotted = 4,
            Thick = 5,
            Double = 6,
            Hair = 7,
            MediumDashed = 8,
            DashDot = 9,
            MediumDashedDot = 10,
            DashedDotDot = 11,
            MediumDashedDotDot = 12,
            SlantedDashedDot = 13,
            /// <summary>
            /// Marks a border whose style is indeterminate; it is drawn with the hatch brush at
            /// thickness 2.
            /// </summary>
            BorderIndeterminate = 255,
        }

        /// <summary>
        /// Values 0 to 7 index the eight-slot arrays and appear as mouse map entries.
        /// </summary>
        public enum BorderType : int
        {
            HInside = 0,
            VInside = 1,
            Top = 2,
            Left = 3,
            Bottom = 4,
            Right = 5,
            DiagDown = 6,
            DiagUp = 7,
            /// <summary>
            /// These values lie beyond the eight-slot arrays, so they cannot be used as indices
            /// into styles, colors, prevStyles or prevColors.
            /// </summary>
            None = 8,
            Outside = 9,
            Inside = 10,
        }

        #endregion
    }
}
