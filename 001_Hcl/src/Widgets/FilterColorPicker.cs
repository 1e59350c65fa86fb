/*
 * Lets the user pick the color for an auto-filter, either as a cell fill (foreground, background
 * and pattern) or as a font color, depending on isCellColor. The constructor stores the marker and
 * filter-data proxy and then runs initCtrl, which builds a default button, an eight-column swatch
 * list and a preview row. initState runs next: it reads the filter now applied from the proxy and
 * preselects the matching control. SelectedColor holds the result. Clicking a swatch or the
 * default button overwrites it and redraws the preview. Every swatch and preview bitmap comes from
 * the document proxy reached through the marker, via GetColorImage.
 */
using System;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using HclAppModule;
using System.Windows.Input;
namespace Hcl.Widgets
{
    public sealed class FilterColorPicker : Linear
    {
        #region 构造/析构
        /// <summary>
        /// Nested selection record, separate from Hcl.Widgets.ColorFilterInfo and without its cell
        /// flag. Init overwrites all three fields, and the field initializers give the same
        /// defaults as the cell "no fill" triple.
        /// </summary>
        public class ColorFilterInfo
        {
            public uint m_nForeColor = 0xDFFFFFFF;
            public uint m_nBgColor = 0xFFFFFFFF;
            public int m_nPattern;
            public void Init(uint nForeColor, uint nBgColor, int nPattern)
            {
                m_nForeColor = nForeColor;
                m_nBgColor = nBgColor;
                m_nPattern = nPattern;
            }
        }


        /// <summary>
        /// The properties must be set before initCtrl, because it reads IsCellColor and FilterData.
        /// initState must come after initCtrl, because it selects within the controls initCtrl
        /// builds.
        /// </summary>
        public FilterColorPicker(Hnc.Controls.Engine engine, HclMarker marker, HclAutoFilterDataProxy filterData, bool isCellColor)
            : base(engine)
        {
            this.Marker = marker;
            this.FilterData = filterData;
            this.IsCellColor = isCellColor;
            SelectedColor = new ColorFilterInfo();

            this.initCtrl();
            this.initState();
        }
        #endregion
        #region 成员变量
        /// <summary>
        /// Size passed to GetColorImage for each swatch in the list.
        /// </summary>
        private const int ITEM_WIDTH = 22;
        private const int ITEM_HEIGHT = 12;

        /// <summary>
        /// Size used for the preview image in initState. The click handlers instead size it from
        /// the label's actual size.
        /// </summary>
        private const int IMAGE_WIDTH   = 202;
        private const int IMAGE_HEIGHT  = 18;

        private Button DefButton;
        private List ColorList;
        private Label PreviewLabel;
        private bool disposed;
        #endregion

        #region Properties
        private HclMarker Marker
        {
            get;
            set;
        }

        private HclAutoFilterDataProxy FilterData
        {
            get;
            set;
        }

        private bool IsCellColor
        {
            get;
            set;
        }

        public ColorFilterInfo SelectedColor
        {
            get;
            set;
        }

        #endregion

        #region 成员方法
        #region Private Method
        /// <summary>
        /// 初始化子控件
        /// </summary>
        private void initCtrl()
        {
            // Eight fixed columns, so swatches wrap into rows of eight.
            this.ColorList = new List(this.Engine, null);
            this.ColorList.ColCount = 8;
            this.ColorList.IsFixColCount = true;
            this.ColorList.ContainerType = ContainerType.LinearH;
            this.ColorList.Style = ListItemStyle.Vertical;
            this.ColorList.Commanding += ColorList_Commanding;
            this.ColorList.KeyDown += ColorList_KeyDown;

            this.DefButton = new Button(this.Engine);
            this.DefButton.ContainerType = ContainerType.LinearH;
            this.DefButton.Width = -2;
            this.DefButton.Commanding += DefButton_Commanding;

            // In cell mode the default button is shown only when the proxy reports a default cell
            // color. It is collapsed but still added to the panel when there is none.
            if (IsCellColor)
            {
                this.DefButton.Caption = this.Engine.StringManager.GetString("IDS_FillCellNothing", false);
                if (this.FilterData.HasCellDefColor())
                {
                    this.DefButton.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                }
                else
                {
                    this.DefButton.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                }

                int nColorCount = this.FilterData.GetCellColorListCount();
                uint nForeColor;
                uint nBgColor;
                int nPatten;
                for (int i = 0; i < nColorCount; i++)
                {
                    // The defaults are reset before each call. If the proxy leaves a value
                    // unwritten, the default is kept instead of the previous swatch's value.
                    nForeColor = 0xDFFFFFFF;
                    nBgColor = 0xFFFFFFFF;
                    nPatten = 0;
                    this.FilterData.GetCellColor(i, ref nForeColor, ref nBgColor, ref nPatten);
                    Image img = this.GetColorImage(nForeColor, nBgColor, nPatten, ITEM_WIDTH, ITEM_HEIGHT);
                    // The cell tag is a uint array {fore, back, pattern}. initState and
                    // ColorList_Commanding read it back in that order.
                    Data data = new Data(null, img, new uint[3] { nForeColor, nBgColor, (uint)nPatten });
                    this.ColorList.AddItem(data);
                }
                this.Add(this.DefButton);
                this.Add(this.ColorList);
            }
            else
            {
                // In font mode the same layout is used, but the default button's visibility
                // depends on the proxy's font default color.
                this.DefButton.Caption = this.Engine.StringManager.GetString("IDS_Auto", false);
                if (this.FilterData.HasFontDefColor())
                {
                    this.DefButton.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                }
                else
                {
                    this.DefButton.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                }

                int nColorCount = this.FilterData.GetFontColorListCount();
                uint nForeColor;
                for (int i = 0; i < nColorCount; i++)
                {
                    nForeColor = 0xDFFFFFFF;
                    this.FilterData.GetFontColor(i, ref nForeColor);
                    // The font swatch uses the color as both foreground and background, with
                    // pattern 0.
                    Image img = this.GetColorImage(nForeColor, nForeColor, 0, ITEM_WIDTH, ITEM_HEIGHT);
                    // The font tag is a single boxed uint. The font branches cast it back with
                    // (uint).
                    Data data = new Data(null, img, nForeColor);
                    this.ColorList.AddItem(data);
                }
                this.Add(this.DefButton);
                this.Add(this.ColorList);
            }

            // The last row holds a fixed caption label and PreviewLabel, whose image initState and
            // both click handlers replace.
            Linear previewPanel = new Linear(this.Engine);
            previewPanel.Vert = false;
            previewPanel.Width = -2;
            previewPanel.VertAlign = Hnc.Controls.AttrType.VertAlign.Center;

            Label selectedLabel = new Label(this.Engine, this.Engine.StringManager.GetString("IDS_Selected", false));
            this.PreviewLabel = new Label(this.Engine);
            this.PreviewLabel.Width = -2;
            this.PreviewLabel.Height = -2;
            previewPanel.Add(selectedLabel);
            previewPanel.Add(this.PreviewLabel);
            this.Add(previewPanel);
        }

        /// <summary>
        /// 根据数据设置当前状态
        /// </summary>
        private void initState()
        {
            // The proxy fills the three fields through ref. nIsCell reports whether the applied
            // filter is a cell filter (1) or a font filter (0). A false return means no color
            // filter is applied.
            ColorFilterInfo info = new ColorFilterInfo();
            int nIsCell = 0;
            bool bRet = this.FilterData.GetFilteredColor(ref info.m_nForeColor, ref info.m_nBgColor, ref info.m_nPattern, ref nIsCell);
            uint[] selectedColorInfos = null;
            if (bRet)
            {
                if (IsCellColor)
                {
                    // A cell picker only reacts to a cell filter. With a font filter applied,
                    // nothing is checked or selected, and SelectedColor keeps its defaults for the
                    // preview.
                    if (nIsCell == 1)
                    {
                        // The default triple means the no-fill case, so the default button is
                        // chosen instead of a swatch.
                        if (info.m_nForeColor == 0xDFFFFFFF && info.m_nBgColor == 0xFFFFFFFF && info.m_nPattern == 0)
                        {
                            this.DefButton.IsChecked = true;
                            this.DefButton.Focus();
                            this.SelectedColor.Init(0xDFFFFFFF, 0xFFFFFFFF, 0);
                        }
                        else
                        {
                            //非自动
                            this.DefButton.IsChecked = false;
                            int nItemCnt = this.ColorList.ItemsCount;
                            for (int i = 0; i < nItemCnt; i++)
                            {
                                // The first test matches pattern-1 swatches on foreground alone.
                                // Example: a filter {X, Y, 1} selects a swatch {X, Z, 1} whatever
                                // Z is. Any other swatch needs all three values to match. The loop
                                // stops at the first hit.
                                int[] colors = this.ColorList.GetItemAt(i).Tag as int[];
                                if (info.m_nPattern == 1 && colors[2] == 1 && info.m_nForeColor == (uint)colors[0])
                                {
                                    this.ColorList.SelectedIndex = i;
                                    break;
                                }
                                else if (info.m_nForeColor == (uint)colors[0] && info.m_nBgColor == (uint)colors[1] && info.m_nPattern == colors[2])
                                {
                                    this.ColorList.SelectedIndex = i;
                                    break;
                                }
                            }


                            // Focus moves to the list only when some swatch matched.
                            if (this.ColorList.SelectedIndex > -1)
                            {
                                this.ColorList.Focus();
                            }

                            // If no swatch matched, SelectedColor falls back to the default triple
                            // even though the default button stays unchecked.
                            if (this.ColorList.SelectedItem != null)
                            {
                                selectedColorInfos = this.ColorList.SelectedItem.Tag as uint[];
                                if (selectedColorInfos != null)
                                    this.SelectedColor.Init(selectedColorInfos[0], selectedColorInfos[1], (int)selectedColorInfos[2]);
                            }
                            else
                            {
                                this.SelectedColor.Init(0xDFFFFFFF, 0xFFFFFFFF, 0);
                            }
                        }
                    }
                }
                else
                {
                    // A font picker reacts only to a font filter. With a cell filter applied,
                    // SelectedColor keeps its defaults.
                    if (nIsCell == 0)
                    {
                        // In font mode a foreground of 0 selects the default button, and
                        // SelectedColor becomes all zeros.
                        if (info.m_nForeColor == 0)
                        {
                            //自动
                            this.DefButton.IsChecked = true;
                            this.DefButton.Focus();
                            this.SelectedColor.Init(0, 0, 0);
                        }
                        else
                        {
                            int nItemCnt = this.ColorList.ItemsCount;
                            uint clrTemp = 0;
                            for (int i = 0; i < nItemCnt; i++)
                            {
                                // Font tags are boxed uint values, unboxed directly.
                                clrTemp = (uint)this.ColorList.GetItemAt(i).Tag;
                                if (info.m_nForeColor == clrTemp)
                                {
                                    this.ColorList.SelectedIndex = i;
                                    break;
                                }
                            }

                            if (this.ColorList.SelectedIndex > -1)
                            {
                                this.ColorList.Focus();
                            }

                            if (this.ColorList.SelectedItem != null)
                            {
                                // The font color is stored with background 0xFFFFFFFF and pattern
                                // 0. The font preview below reads only the foreground.
                                this.SelectedColor.Init((uint)this.ColorList.SelectedItem.Tag, 0xFFFFFFFF, 0);
                            }
                            else
                            {
                                this.SelectedColor.Init(0, 0, 0);
                            }
                        }
                    }
                }
            }
            else
            {
                //没有过滤
                //自动砍掉
                this.DefButton.IsChecked = false;

                //选择第一个颜色
                this.ColorList.SelectedIndex = 0;
                // If the list is empty, SelectedItem is null and SelectedColor keeps the defaults
                // it was created with.
                this.ColorList.Focus();
                if (this.ColorList.SelectedItem != null)
                {
                    if (IsCellColor)
                    {
                        selectedColorInfos = this.ColorList.SelectedItem.Tag as uint[];
                        if (selectedColorInfos != null)
                            this.SelectedColor.Init(selectedColorInfos[0], selectedColorInfos[1], (int)selectedColorInfos[2]);
                    }
                    else
                    {
                        this.SelectedColor.Init((uint)this.ColorList.SelectedItem.Tag, 0xFFFFFFFF, 0);
                    }
                }
            }
            // Cell previews use all three values. Font previews pass the foreground as both colors
            // with pattern 0, matching how the swatches were drawn.
            if (IsCellColor)
            {
                this.PreviewLabel.Image = this.GetColorImage(this.SelectedColor.m_nForeColor, this.SelectedColor.m_nBgColor, this.SelectedColor.m_nPattern, IMAGE_WIDTH, IMAGE_HEIGHT);
            }
            else
            {
                this.PreviewLabel.Image = this.GetColorImage(this.SelectedColor.m_nForeColor, this.SelectedColor.m_nForeColor, 0, IMAGE_WIDTH, IMAGE_HEIGHT);
            }
        }
        #endregion
        #endregion

        #region event function
        /// <summary>
        /// Handlers are detached before each child is disposed, and the proxy references are
        /// dropped. A second call returns at the flag check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
                return;

            if (disposing)
            {
                if (this.Marker != null)
                    this.Marker = null;

                if (this.FilterData != null)
                    this.FilterData = null;

                if (this.DefButton != null)
                {
                    this.DefButton.Commanding -= DefButton_Commanding;
                    this.DefButton.Dispose();
                    this.DefButton = null;
                }

                if (this.ColorList != null)
                {
                    this.ColorList.Commanding -= ColorList_Commanding;
                    this.ColorList.KeyDown -= ColorList_KeyDown;
                    this.ColorList.Dispose();
                    this.ColorList = null;
                }

                if (this.PreviewLabel != null)
                {
                    this.PreviewLabel.Dispose();
                    this.PreviewLabel = null;
                }
            }

            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Reads the selected swatch's tag in the format initCtrl stored for the current mode. The
        /// preview is sized 2 smaller than the label in each direction, so a 204 by 20 label gets a
        /// 202 by 18 image.
        /// </summary>
        private void ColorList_Commanding(object sender, EventArgs e)
        {
            List list = sender as List;

            Image img = null;
            if (IsCellColor)
            {
                uint[] colorInfos = list.SelectedItem.Tag as uint[];
                img = this.GetColorImage(colorInfos[0], colorInfos[1], (int)colorInfos[2], (int)PreviewLabel.ActualWidth - 2, (int)PreviewLabel.ActualHeight - 2);
                this.SelectedColor.Init(colorInfos[0], colorInfos[1], (int)colorInfos[2]);
            }
            else
            {
                uint colorInfos = (uint)list.SelectedItem.Tag;
                img = this.GetColorImage(colorInfos, colorInfos, 0, (int)PreviewLabel.ActualWidth - 2, (int)PreviewLabel.ActualHeight - 2);
                this.SelectedColor.Init(colorInfos, 0xFFFFFFFF, 0);
            }
            this.PreviewLabel.Image = img;
        }

        /// <summary>
        /// Enter is marked handled in the list, so it goes no further than this handler.
        /// </summary>
        private void ColorList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Resets SelectedColor to the mode's default (the no-fill triple for cells, all zeros for
        /// fonts). The list selection is cleared so that no swatch stays highlighted alongside it.
        /// </summary>
        private void DefButton_Commanding(object sender, EventArgs e)
        {
            Image img = null;
            if (IsCellColor)
            {
                img = this.GetColorImage(0xDFFFFFFF, 0xFFFFFFFF, 0, (int)PreviewLabel.ActualWidth - 2, (int)PreviewLabel.ActualHeight - 2);
                this.SelectedColor.Init(0xDFFFFFFF, 0xFFFFFFFF, 0);
            }
            else
            {
                img = this.GetColorImage(0, 0, 0, (int)PreviewLabel.ActualWidth - 2, (int)PreviewLabel.ActualHeight - 2);
                this.SelectedColor.Init(0, 0, 0);
            }
            this.ColorList.SelectedIndex = -1;

            this.PreviewLabel.Image = img;
        }
        #endregion

        #region private function
        /// <summary>
        /// Maps a stored color choice to the text and background colors passed to the proxy, both
        /// starting at 0x00FFFFFF. In cell mode, pattern 0 becomes pattern 1 with both colors left
        /// at the start value; for example (0xDFFFFFFF, 0xFFFFFFFF, 0) is drawn as (0x00FFFFFF,
        /// 0x00FFFFFF, 1). Pattern 1 uses the foreground as text color, and any other pattern also
        /// uses the background unless it is 0xFFFFFFFF. In font mode both colors pass through
        /// unchanged.
        /// </summary>
        private Image GetColorImage(uint foreColor, uint backColor, int pattern, int width, int height)
        {
            uint txtColor = 0x00FFFFFF;
            uint bgColor = 0x00FFFFFF;

            if (IsCellColor)
            {
                if (pattern == 0)
                {
                    pattern = 1;
                }
                else if (pattern == 1)
                {
                    txtColor = foreColor;
                }
                else
                {
                    txtColor = foreColor;
                    if (backColor != 0xFFFFFFFF)
                    {
                        bgColor = backColor;
                    }
                }
            }
            else
            {
                txtColor = foreColor;
                bgColor = backColor;
            }

            // Needs Marker, so it can only run before Dispose clears it. The proxy returns a
            // bitmap handle, which is wrapped as an engine Image.
            HclDocProxy proxy = this.Marker.GetDocProxy();
            IntPtr memHdc = proxy.GetCellPatternPreviewHBitmap(txtColor, bgColor, pattern, width, height, false);
            Image img = Image.CreateFromHBitmap(this.Engine, memHdc);

            return img;
        }
        #endregion
    }
}
