/*
 * Runs the border page of a cell-format dialog. It finds the page's border buttons, line-style
 * list, color widgets and preview inside a parent tab, reads each border's style and color from a
 * shared parameter set, and keeps two eight-slot arrays, styles and colors, indexed by
 * BorderIndex, as its working copy. Border buttons, color changes and clicks on the preview all
 * edit those arrays. Each edit marks the touched borders in the set's changed-border flags, copies
 * the arrays to or from the preview, and refreshes the buttons. OnApplyBorder writes the arrays
 * back into the set's style and color slots.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Hnc.Foundation.Interface;
using Hnc.Foundation.Runtime;
using Hnc.Foundation.UI;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Controls.Common;
using Hnc.Controls.Native;
using Hcl.Widgets;
using HclAppModule;
using HclCoreModule;
using HncParameterSetModule;
using HncDocProxy;
using Hnc.Controls.Views;
using Hcl.Define;
using Hcl.Function;

namespace Hcl.Dialog
{
    class CellFormatDlg_Border
    {
        /// <summary>
        /// The order of BorderIndex fixes each border's slot in styles, colors, borderControls, the
        /// first eight entries of borderControlLists, and the set's style, color and changed-flag
        /// ranges. Reordering it shifts all of them at once.
        /// </summary>
        public enum BorderIndex
        {
            eHInsideBorder,
            eVInsideBorder,
            eTopBorder,
            eLeftBorder,
            eBottomBorder,
            eRightBorder,
            eDiagDownBorder,
            eDiagUpBorder
        }

        /// <summary>
        /// The number of single borders. It is also the distance from a border's style slot to its
        /// color slot in the set: the style sits at ePsTDB_Border + j and the color at
        /// ePsTDB_Border + 8 + j.
        /// </summary>
        const int borderTypeCount = 8;
        /// <summary>
        /// Holds the control ID for each border, or an empty string for an inside border the
        /// selection lacks. The read loop skips empty entries, and UpdateControls disables their
        /// buttons.
        /// </summary>
        string[] borderControls;
        /// <summary>
        /// Each border's working style is BORDER_NONE, BORDER_INDETERMINATE, or a line-style number
        /// that is also its index in the line-style list.
        /// </summary>
        int[] styles;
        /// <summary>
        /// The line style given to borders set from the buttons. It follows the list selection and
        /// starts at style 1.
        /// </summary>
        int selectedStyle;
        /// <summary>
        /// Each border's color, stored beside styles under the same index.
        /// </summary>
        uint[] colors;
        /// <summary>
        /// The color given to newly set borders. 0xDFFFFFFF is both its initial value and the value
        /// the auto-color handler stores.
        /// </summary>
        uint SelectedBorderColor { get; set; }

        /// <summary>
        /// The first eight IDs follow BorderIndex order, so an ID's position is its border slot;
        /// OnBorderSelect and UpdateControls rely on this. The last three are the composite none,
        /// outside and inside buttons, which have no slot.
        /// </summary>
        string[] borderControlLists = new string[]
        {
            "IDC_BorderHInsideButton",
            "IDC_BorderVInsideButton",
            "IDC_BorderTopButton",
            "IDC_BorderLeftButton",
            "IDC_BorderBottomButton",
            "IDC_BorderRightButton",
            "IDC_BorderDiagDownButton",
            "IDC_BorderDiagUpButton",
            "IDC_BorderNoneButton",
            "IDC_BorderOutsideButton",
            "IDC_BorderInsideButton"
        };

        /// <summary>
        /// Marks a border whose state cannot be used directly. It is skipped when looking for a
        /// shared style or color, and it is forced onto borders the selection cannot show.
        /// </summary>
        const int BORDER_INDETERMINATE = 0xFF;
        const int BORDER_NONE = 0;

        ISelectable borderLineStyle;
        ColorButton borderColorButton;
        Button borderColorAutoWidget;
        ColorPicker borderColorPicker;
        ICheckable borderNoneBtn;
        ICheckable outsideBtn;
        ICheckable insideBtn;
        ICheckable hInsideBtn;
        ICheckable vInsideBtn;
        ICheckable topBtn;
        ICheckable leftBtn;
        ICheckable bottomBtn;
        ICheckable rightBtn;
        ICheckable diagDownBtn;
        ICheckable diagUpBtn;
        CellBorderPreview cellBorderPreviewWidget = null;

        HclDocProxy DocProxy = null;
        HncParameterSet BorderSet;
        Tab ParentTab;
        /// <summary>
        /// Set true by any border edit from the buttons or the preview, and only read from outside.
        /// </summary>
        public bool Changed { get; set; } = false;
        /// <summary>
        /// Computed once at the end of InitProperties from the single-cell, table and diagonal-line
        /// flags of the set.
        /// </summary>
        public bool IgnoreDonCare { get; set; } = false;

        /// <summary>
        /// The ref parameters are only read and their values stored. The tab must already contain
        /// the page's controls, and the set must hold the selection's border values, because
        /// InitControls reads both right away.
        /// </summary>
        public CellFormatDlg_Border(ref Tab tab, ref HncParameterSet Set)
        {
            BorderSet = Set;
            ParentTab = tab;
            DocProxy = HclDlgApp.CurrentMarker.GetDocProxy();

            this.InitControls();
        }

        /// <summary>
        /// Unhooks the handlers from the list, color widgets and border buttons, and disposes the
        /// widgets it owns. It also disposes the parameter set and the parent tab given to the
        /// constructor, so callers must be finished with both first. Fields left null by a failed
        /// lookup are skipped.
        /// </summary>
        public void Dispose()
        {
            if (borderLineStyle != null)
            {
                (borderLineStyle as List).Commanding -= OnBorderLineChange;
                borderLineStyle = null;
            }

            if (borderColorButton != null)
            {
                borderColorButton.SubmenuOpened -= this.CellFormatDlg_BorderColorButton_SubmenuOpened;
                borderColorButton.Dispose();
                borderColorButton = null;
            }

            if (borderColorAutoWidget != null)
            {
                borderColorAutoWidget.Commanding -= CellFormatDlg_BorderColorAutoWidjet_Commanding;
                borderColorAutoWidget.Dispose();
                borderColorAutoWidget = null;
            }

            if (borderColorPicker != null)
            {
                borderColorPicker.CurrentColorChanged -= CellFormatDlg_BorderColorPicker_CurrentColorChanged;
                borderColorPicker.Dispose();
                borderColorPicker = null;
            }

            if (borderNoneBtn != null)
            {
                (borderNoneBtn as Button).Commanding -= OnBorderSelect;
                borderNoneBtn = null;
            }

            if (outsideBtn != null)
            {
                (outsideBtn as Button).Commanding -= OnBorderSelect;
                outsideBtn = null;
            }

            if (insideBtn != null)
            {
                (insideBtn as Button).Commanding -= OnBorderSelect;
                insideBtn = null;
            }

            if (hInsideBtn != null)
            {
                (hInsideBtn as Button).Commanding -= OnBorderSelect;
                hInsideBtn = null;
            }

            if (vInsideBtn != null)
            {
                (vInsideBtn as Button).Commanding -= OnBorderSelect;
                vInsideBtn = null;
            }

            if (topBtn != null)
            {
                (topBtn as Button).Commanding -= OnBorderSelect;
                topBtn = null;
            }

            if (leftBtn != null)
            {
                (leftBtn as Button).Commanding -= OnBorderSelect;
                leftBtn = null;
            }

            if (bottomBtn != null)
            {
                (bottomBtn as Button).Commanding -= OnBorderSelect;
                bottomBtn = null;
            }

            if (rightBtn != null)
            {
                (rightBtn as Button).Commanding -= OnBorderSelect;
                rightBtn = null;
            }

            if (diagDownBtn != null)
            {
                (diagDownBtn as Button).Commanding -= OnBorderSelect;
                diagDownBtn = null;
            }

            if (diagUpBtn != null)
            {
                (diagUpBtn as Button).Commanding -= OnBorderSelect;
                diagUpBtn = null;
            }

            if (cellBorderPreviewWidget != null)
            {
                cellBorderPreviewWidget.Dispose();
                cellBorderPreviewWidget = null;
            }

            if (BorderSet != null)
            {
                BorderSet.Dispose();
                BorderSet = null;
            }

            if (ParentTab != null)
            {
                ParentTab.Dispose();
                ParentTab = null;
            }
        }

        /// <summary>
        /// The order matters. BindingCtrls must find the widgets before InitProperties fills them.
        /// InitCellBorderPreviewCtrl copies styles only after InitProperties has set the
        /// indeterminate slots for table or single-cell selections.
        /// </summary>
        private void InitControls()
        {
            BindingCtrls();
            InitProperties();
            InitCellBorderPreviewCtrl();
        }

        /// <summary>
        /// 컨트롤 바인딩
        /// </summary>
        private void BindingCtrls()
        {
            // Each lookup searches the tab recursively by ID. A missing control leaves its field
            // null, and its handler is attached only when it is found.
            borderLineStyle = ParentTab.Find("IDC_BorderLineStyle", true) as ISelectable;
            if (borderLineStyle != null)
            {
                (borderLineStyle as List).Commanding += OnBorderLineChange;
            }

            borderColorButton = ParentTab.Find("IDC_ColorButton_BorderColor", true) as ColorButton;
            if (borderColorButton != null)
            {
                borderColorButton.SubmenuOpened += this.CellFormatDlg_BorderColorButton_SubmenuOpened;
            }

            borderColorPicker = ParentTab.Find("IDC_ColorPicker_BorderColor", true) as ColorPicker;
            if (borderColorPicker != null)
            {
                borderColorPicker.CurrentColorChanged += this.CellFormatDlg_BorderColorPicker_CurrentColorChanged;
            }

            borderColorAutoWidget = ParentTab.Find("IDC_Button_BorderColorAuto", true) as Button;
            if (borderColorAutoWidget != null)
            {
                borderColorAutoWidget.Commanding += CellFormatDlg_BorderColorAutoWidjet_Commanding;
            }

            borderNoneBtn = ParentTab.Find("IDC_BorderNoneButton", true) as ICheckable;
            if (borderNoneBtn != null)
            {
                (borderNoneBtn as Button).Commanding += OnBorderSelect;
            }

            outsideBtn = ParentTab.Find("IDC_BorderOutsideButton", true) as ICheckable;
            if (outsideBtn != null)
            {
                (outsideBtn as Button).Commanding += OnBorderSelect;
            }

            insideBtn = ParentTab.Find("IDC_BorderInsideButton", true) as ICheckable;
            if (insideBtn != null)
            {
                (insideBtn as Button).Commanding += OnBorderSelect;
            }

            hInsideBtn = ParentTab.Find("IDC_BorderHInsideButton", true) as ICheckable;
            if (hInsideBtn != null)
            {
                // The eight single-border buttons are also bound through Binder to their style
                // slot, the border base plus BorderIndex. The composite none, outside and inside
                // buttons get only the click handler.
                Binder.BindCheck(hInsideBtn, BorderSet, (int)Common.ECellParameterSetItemType.ePsTDB_Border + (int)BorderIndex.eHInsideBorder, false);
                (hInsideBtn as Button).Commanding += OnBorderSelect;
            }

            vInsideBtn = ParentTab.Find("IDC_BorderVInsideButton", true) as ICheckable;
            if (vInsideBtn != null)
            {
                Binder.BindCheck(vInsideBtn, BorderSet, (int)Common.ECellParameterSetItemType.ePsTDB_Border + (int)BorderIndex.eVInsideBorder, false);
                (vInsideBtn as Button).Commanding += OnBorderSelect;
            }

            topBtn = ParentTab.Find("IDC_BorderTopButton", true) as ICheckable;
            if (topBtn != null)
            {
                Binder.BindCheck(topBtn, BorderSet, (int)Common.ECellParameterSetItemType.ePsTDB_Border + (int)BorderIndex.eTopBorder, false);
                (topBtn as Button).Commanding += OnBorderSelect;
            }

            leftBtn = ParentTab.Find("IDC_BorderLeftButton", true) as ICheckable;
            if (leftBtn != null)
            {
                Binder.BindCheck(leftBtn, BorderSet, (int)Common.ECellParameterSetItemType.ePsTDB_Border + (int)BorderIndex.eLeftBorder, false);
                (leftBtn as Button).Commanding += OnBorderSelect;
            }

            bottomBtn = ParentTab.Find("IDC_BorderBottomButton", true) as ICheckable;
            if (bottomBtn != null)
            {
                Binder.BindCheck(bottomBtn, BorderSet, (int)Common.ECellParameterSetItemType.ePsTDB_Border + (int)BorderIndex.eBottomBorder, false);
                (bottomBtn as Button).Commanding += OnBorderSelect;
            }

            rightBtn = ParentTab.Find("IDC_BorderRightButton", true) as ICheckable;
            if (rightBtn != null)
            {
                Binder.BindCheck(rightBtn, BorderSet, (int)Common.ECellParameterSetItemType.ePsTDB_Border + (int)BorderIndex.eRightBorder, false);
                (rightBtn as Button).Commanding += OnBorderSelect;
            }

            diagDownBtn = ParentTab.Find("IDC_BorderDiagDownButton", true) as ICheckable;
            if (diagDownBtn != null)
            {
                Binder.BindCheck(diagDownBtn, BorderSet, (int)Common.ECellParameterSetItemType.ePsTDB_Border + (int)BorderIndex.eDiagDownBorder, false);
                (diagDownBtn as Button).Commanding += OnBorderSelect;
            }

            diagUpBtn = ParentTab.Find("IDC_BorderDiagUpButton", true) as ICheckable;
            if (diagUpBtn != null)
            {
                Binder.BindCheck(diagUpBtn, BorderSet, (int)Common.ECellParameterSetItemType.ePsTDB_Border + (int)BorderIndex.eDiagUpBorder, false);
                (diagUpBtn as Button).Commanding += OnBorderSelect;
            }
        }

        private void InitProperties()
        {
            // Fresh per-border arrays start at zero. selectedStyle defaults to line style 1 and
            // the color to the auto value until the set's values are examined.
            borderControls = new string[borderTypeCount];
            styles = new int[borderTypeCount];
            selectedStyle = 1;
            colors = new uint[borderTypeCount];
            SelectedBorderColor = 0xDFFFFFFF;

            for (int j = 0; j < borderTypeCount; j++)
            {
                // An inside border gets its ID only when the set's current column count (for the
                // vertical one) or row count (for the horizontal one) is above zero. Otherwise its
                // entry is empty and it is neither read nor enabled.
                if (j == (int)BorderIndex.eVInsideBorder)
                    borderControls[j] = (BorderSet.GetInt((int)Common.ECellParameterSetItemType.ePsTDB_NumCurCol) > 0)
                        ? borderControlLists[j] : "";
                else if (j == (int)BorderIndex.eHInsideBorder)
                    borderControls[j] = (BorderSet.GetInt((int)Common.ECellParameterSetItemType.ePsTDB_NumCurRow) > 0)
                        ? borderControlLists[j] : "";
                else
                    borderControls[j] = borderControlLists[j];
            }

            // 확인용 변수
            bool common = true;
            // common and commonStyle turn false once a drawn border differs from the first drawn
            // one in color or in style. notArlyExist stays true until a drawn border is seen, and
            // Exist records that one was.
            bool commonStyle = true;
            bool notArlyExist = true;
            uint colortemp = 0;
            bool Exist = false;
            int styletemp = 0;

            //선의 종류와 테두리,선의 색상을 반영
            for (int j = 0; j < borderTypeCount; j++)
            {
                if (borderControls[j] != "")
                {
                    // Unavailable inside borders keep style 0 and color 0 from the fresh arrays.
                    styles[j] = BorderSet.GetInt((int)Common.ECellParameterSetItemType.ePsTDB_Border + j);
                    colors[j] = (uint)BorderSet.GetUInt((int)Common.ECellParameterSetItemType.ePsTDB_Border + borderTypeCount + j);
                    // Only drawn borders, meaning neither none nor indeterminate, take part.
                    // Example: top is style 2 color X and left is style 2 color Y. The first sets
                    // the temps to 2 and X; the second leaves commonStyle true but sets common
                    // false. Style 2 becomes selectedStyle, and the button falls back to the auto
                    // display.
                    if (styles[j] != BORDER_INDETERMINATE && styles[j] != BORDER_NONE)
                    {
                        if (notArlyExist)
                        {
                            colortemp = colors[j];
                            styletemp = styles[j];
                            notArlyExist = false;
                        }
                        else
                        {
                            if (colortemp != colors[j])
                                common = false;
                            if (styletemp != styles[j])
                                commonStyle = false;
                        }
                        Exist = true;
                    }
                }
            }

            bool setColor = false;
            if (Exist)
            {
                if (commonStyle == true)
                    selectedStyle = styletemp;

                // A shared color is shown on the color button unless it equals the auto value.
                // Mixed colors, the auto value itself, or no drawn border at all lead to the auto
                // display instead.
                if (common == true && colortemp != 0xDFFFFFFF)
                {
                    SelectedBorderColor = colortemp;
                    if (borderColorButton != null)
                        borderColorButton.ColorInfo = new ColorInfo(HclUtil.IntToColor(colortemp));
                }
                else
                    setColor = true;
            }
            else
                setColor = true;

            //자동색상 표시
            if (setColor && borderColorButton != null && borderColorAutoWidget != null)
            {
                // In the auto display the button shows no color and carries the auto widget's
                // caption, and the widget is checked. SelectedBorderColor keeps its initial auto
                // value on this path.
                borderColorButton.ColorInfo = null;
                borderColorButton.Caption = borderColorAutoWidget.Caption;
                borderColorAutoWidget.IsChecked = true;
            }

            // The list is built only after SelectedBorderColor is settled, because every line
            // image is drawn in that color.
            MakeBorderList();
            if (borderLineStyle != null)
            {
                // After this loop, maxType is the first nonzero style in slot order (possibly
                // indeterminate) and count is the number of drawn borders. The list selection is
                // the style of the last drawn border. Example: top 3 and bottom 5 drawn gives
                // count 2 and selects index 5 for now.
                int maxType = 0;
                int count = 0;
                for (int j = 0; j < borderTypeCount; j++)
                {
                    if (maxType == 0)
                        maxType = styles[j];
                    if (BORDER_NONE < styles[j] && styles[j] != BORDER_INDETERMINATE)
                    {
                        (borderLineStyle as List).SelectedIndex = styles[j];
                        ++count;
                    }
                }

                // When several borders are drawn and the color is not in auto display, one border
                // decides both the list selection and the button color. The checks run left, top,
                // bottom, right, vertical inside, horizontal inside, diagonal down; if none is
                // above zero, style 1 is chosen.
                if (1 < count && !setColor)
                {
                    if (styles[(int)BorderIndex.eLeftBorder] > 0)
                    {
                        (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eLeftBorder];
                        borderColorButton.ColorInfo = new ColorInfo(HclUtil.IntToColor(colors[(int)BorderIndex.eLeftBorder]));
                    }
                    else if (styles[(int)BorderIndex.eTopBorder] > 0)
                    {
                        (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eTopBorder];
                        borderColorButton.ColorInfo = new ColorInfo(HclUtil.IntToColor(colors[(int)BorderIndex.eTopBorder]));
                    }
                    else if (styles[(int)BorderIndex.eBottomBorder] > 0)
                    {
                        (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eBottomBorder];
                        borderColorButton.ColorInfo = new ColorInfo(HclUtil.IntToColor(colors[(int)BorderIndex.eBottomBorder]));
                    }
                    else if (styles[(int)BorderIndex.eRightBorder] > 0)
                    {
                        (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eRightBorder];
                        borderColorButton.ColorInfo = new ColorInfo(HclUtil.IntToColor(colors[(int)BorderIndex.eRightBorder]));
                    }
                    else if (styles[(int)BorderIndex.eVInsideBorder] > 0)
                    {
                        (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eVInsideBorder];
                        borderColorButton.ColorInfo = new ColorInfo(HclUtil.IntToColor(colors[(int)BorderIndex.eVInsideBorder]));
                    }
                    else if (styles[(int)BorderIndex.eHInsideBorder] > 0)
                    {
                        (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eHInsideBorder];
                        borderColorButton.ColorInfo = new ColorInfo(HclUtil.IntToColor(colors[(int)BorderIndex.eHInsideBorder]));
                    }
                    else if (styles[(int)BorderIndex.eDiagDownBorder] > 0)
                    {
                        (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eDiagDownBorder];
                        borderColorButton.ColorInfo = new ColorInfo(HclUtil.IntToColor(colors[(int)BorderIndex.eDiagDownBorder]));
                    }
                    else
                    {
                        (borderLineStyle as List).SelectedIndex = 1;
                    }
                }
                else if (maxType == 0 || maxType == BORDER_INDETERMINATE)
                    (borderLineStyle as List).SelectedIndex = 1;

                // The preview is found here so it gets the final list index and color.
                // selectedStyle is read back from the list so it matches whatever index ended up
                // selected.
                if (cellBorderPreviewWidget == null)
                    cellBorderPreviewWidget = ParentTab.Find("IDC_CellBorderPreview_Preview", true) as CellBorderPreview;
                if (cellBorderPreviewWidget != null)
                {
                    cellBorderPreviewWidget.Marker = HclDlgApp.CurrentMarker;
                    cellBorderPreviewWidget.selectedStyle = (borderLineStyle as List).SelectedIndex;
                    selectedStyle = (borderLineStyle as List).SelectedIndex;
                    cellBorderPreviewWidget.selectedColor = SelectedBorderColor;
                }
            }
            // This runs before the overrides below, so the checked states reflect the values read
            // from the set rather than the indeterminate values forced afterwards.
            UpdateControls();

            // For a table selection, the inside and both diagonal buttons are disabled and their
            // four slots set to indeterminate. OnApplyBorder later writes those values back unless
            // they are edited.
            if (BorderSet.GetInt((int)Common.ECellParameterSetItemType.ePsTDB_IsSelectedTable) != 0)
            {
                if (insideBtn != null)
                    (insideBtn as Button).IsEnabled = false;
                if (vInsideBtn != null)
                    (vInsideBtn as Button).IsEnabled = false;
                if (hInsideBtn != null)
                    (hInsideBtn as Button).IsEnabled = false;
                if (diagUpBtn != null)
                    (diagUpBtn as Button).IsEnabled = false;
                if (diagDownBtn != null)
                    (diagDownBtn as Button).IsEnabled = false;
                styles[(int)BorderIndex.eDiagDownBorder] = styles[(int)BorderIndex.eDiagUpBorder] = styles[(int)BorderIndex.eVInsideBorder] = styles[(int)BorderIndex.eHInsideBorder] = BORDER_INDETERMINATE;
            }

            // A single-cell selection likewise disables the inside buttons and marks both inside
            // slots indeterminate. The diagonal borders stay available.
            if (BorderSet.GetInt((int)Common.ECellParameterSetItemType.ePsTDB_CellSelectIsOne) == 1)
            {
                if (insideBtn != null)
                    (insideBtn as Button).IsEnabled = false;
                if (vInsideBtn != null)
                    (vInsideBtn as Button).IsEnabled = false;
                if (hInsideBtn != null)
                    (hInsideBtn as Button).IsEnabled = false;
                styles[(int)BorderIndex.eVInsideBorder] = styles[(int)BorderIndex.eHInsideBorder] = BORDER_INDETERMINATE;
            }

            // True when any of the single-cell, table-selection or diagonal-line values in the set
            // is nonzero.
            IgnoreDonCare =
                (bool)(BorderSet.GetInt((int)Common.ECellParameterSetItemType.ePsTDB_CellSelectIsOne) != 0 ||
                    BorderSet.GetInt((int)Common.ECellParameterSetItemType.ePsTDB_IsSelectedTable) != 0 ||
                    BorderSet.GetInt((int)Common.ECellParameterSetItemType.ePsTDB_HasDiagonalLine) != 0);
        }

        /// <summary>
        /// InitCellBorderPreview
        /// </summary>
        private void InitCellBorderPreviewCtrl()
        {
            // The preview may already have been found in InitProperties. It is searched for again
            // only when the list was missing there.
            if (cellBorderPreviewWidget == null)
                cellBorderPreviewWidget = ParentTab.Find("IDC_CellBorderPreview_Preview", true) as CellBorderPreview;

            if (cellBorderPreviewWidget == null)
                return;
            cellBorderPreviewWidget.Marker = HclDlgApp.CurrentMarker;
            cellBorderPreviewWidget.Margin = new Thickness(2.5);
            // The row and column counts are passed as they are. Diagonal borders are allowed only
            // when the selection is not a table.
            cellBorderPreviewWidget.IsMultiRows = BorderSet.GetInt((int)Common.ECellParameterSetItemType.ePsTDB_NumCurRow);
            cellBorderPreviewWidget.IsMultiCols = BorderSet.GetInt((int)Common.ECellParameterSetItemType.ePsTDB_NumCurCol);
            cellBorderPreviewWidget.IsAllowDiag = BorderSet.GetInt((int)Common.ECellParameterSetItemType.ePsTDB_IsSelectedTable) == 0;
            cellBorderPreviewWidget.SelectMouseMap();
            cellBorderPreviewWidget.DownClicked += this.cellBorderPreview_DownClicked;
            // The preview gets its own element-by-element copy of both arrays. Later edits are
            // pushed to it in OnBorderSelect or read back from it in
            // cellBorderPreview_DownClicked.
            for (int j = 0; j < borderTypeCount; j++)
            {
                cellBorderPreviewWidget.styles[j] = styles[j];
                cellBorderPreviewWidget.colors[j] = colors[j];
            }
        }

        /// <summary>
        /// 선의 종류 리스트 만들기
        /// </summary>
        private void MakeBorderList()
        {
            // Entries are removed at index 1 until only the first remains, so rebuilding after a
            // color change does not append duplicates. k is fixed at the starting count; with 14
            // entries this makes 13 removals.
            if (borderLineStyle != null)
            {
                // 선 종류 목록 초기화:
                for (int k = (borderLineStyle as List).ItemsSource.Count,
                                     i =
                                         1;
                     i < k;
                     ++i)
                {
                    (borderLineStyle as List).RemoveAt(1);
                }

                // 선 종류 만들기: 
                for (int i = 1; i < 14; ++i)
                {
                    // Styles 1 to 13 each get an image in SelectedBorderColor. List position i
                    // matches style i only while every image is produced, because a zero handle is
                    // skipped without a placeholder.
                    Data pData = new Data();
                    IntPtr destBmp = HclDlgApp.CurrentMarker.GetDocProxy().GetBorderImage(i, SelectedBorderColor);

                    if (destBmp != IntPtr.Zero)
                    {
                        pData.Image = Image.CreateFromHBitmap(HclDlgApp.ControlEngine, destBmp);
                        // 목록 보기
                        (borderLineStyle as List).Add(pData);
                        // hBmp는 leak이 되므로 해제
                        NativeMethods.DeleteObject(destBmp);
                    }
                }
            }
        }

        /// <summary>
        /// 버튼 상태 업데이트
        /// </summary>
        private void UpdateControls()
        {
            // A button found through borderControls is checked whenever its style is not
            // BORDER_NONE, so an indeterminate border also shows as checked. When that lookup
            // finds nothing, the fixed ID from borderControlLists is looked up and that button is
            // disabled.
            for (int j = 0; j < borderTypeCount; j++)
            {
                Button ctrl = ParentTab.Find(borderControls[j], true) as Button;

                if (ctrl != null)
                {
                    ctrl.IsChecked = (styles[j] != BORDER_NONE);
                }
                else
                {
                    ctrl = ParentTab.Find(borderControlLists[j], true) as Button;
                    if (ctrl != null)
                        ctrl.IsEnabled = false;
                }
            }

            // The composite inside button is disabled when neither inside border is available.
            if (!(borderControls[(int)BorderIndex.eHInsideBorder] != "") &&
                !(borderControls[(int)BorderIndex.eVInsideBorder] != "") && insideBtn != null)
            {
                (insideBtn as Button).IsEnabled = false;
            }
        }

        /// <summary>
        /// 선택 테두리를 언두버퍼에 적용
        /// </summary>
        public void OnApplyBorder()
        {
            // Writes the working arrays back: style j to the border base plus j using SetValue,
            // and color j to the slot eight further on, matching where InitProperties read them.
            for (int j = 0; j < 8; j++)
            {
                BorderSet.SetInt((int)Common.ECellParameterSetItemType.ePsTDB_Border + j, (ushort)SetAction.SetValue, styles[j]);
                BorderSet.SetUInt((int)Common.ECellParameterSetItemType.ePsTDB_Border + 8 + j, 8, (int)colors[j]);
            }
        }

        /// <summary>
        /// BorderColorButton 서브메뉴가 열렸을때 콜백함수
        /// </summary>
        private void CellFormatDlg_BorderColorButton_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            // Matches the picker to the button's current color when the submenu opens. In the auto
            // display the button's ColorInfo is null, and that null is passed along.
            if (borderColorPicker == null || borderColorButton == null)
                return;
            borderColorPicker.CurrentColor = borderColorButton.ColorInfo;
        }

        /// <summary>
        /// 자동색 위젯 커맨딩 시 호출 함수
        /// </summary>
        private void CellFormatDlg_BorderColorAutoWidjet_Commanding(object sender, EventArgs e)
        {
            if (borderColorAutoWidget == null || borderColorButton == null)
                return;

            // Only a switch from a chosen color to auto resets the color and the preview. Clicking
            // while auto is already checked just rebuilds the list.
            if (borderColorAutoWidget.IsChecked == false)
            {
                borderColorButton.ColorInfo = null;
                borderColorButton.Caption = borderColorAutoWidget.Caption;
                borderColorAutoWidget.IsChecked = true;
                SelectedBorderColor = 0xDFFFFFFF;
                if (cellBorderPreviewWidget != null)
                {
                    cellBorderPreviewWidget.selectedColor = SelectedBorderColor;
                }
            }
            // Rebuilt so the line images are drawn in the color now selected.
            MakeBorderList();
        }

        /// <summary>
        /// BorderColorPicker의 CurrentColorChanged 이벤트 콜백 메서드
        /// </summary>
        private void CellFormatDlg_BorderColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            if (borderColorPicker == null || borderColorButton == null)
                return;

            // The color flows from the picker to the button, then to SelectedBorderColor as an
            // integer. The auto widget is unchecked so the two displays agree. Only later edits
            // get the new color; borders already set keep theirs.
            borderColorButton.ColorInfo = borderColorPicker.CurrentColor;
            SelectedBorderColor = HclUtil.ColorToInt(borderColorButton.ColorInfo.Argb);
            if (borderColorAutoWidget != null)
            {
                if (borderColorAutoWidget.IsChecked == true)
                    borderColorAutoWidget.IsChecked = false;
            }

            if (cellBorderPreviewWidget != null)
            {
                cellBorderPreviewWidget.selectedColor = SelectedBorderColor;
            }
            MakeBorderList();
        }

        /// <summary>
        /// 셀보더프리뷰에서 클릭된 곳의 값과 색을 BorderSet에 반영
        /// </summary>
        private void cellBorderPreview_DownClicked(object sender, MouseButtonEventArgs e)
        {
            // The preview has already applied the click to its own arrays. This copies all styles
            // back and flags all eight borders changed. It then stamps the current color into the
            // clicked slot of both color arrays so they stay equal.
            for (int j = 0; j < borderTypeCount; j++)
            {
                styles[j] = cellBorderPreviewWidget.styles[j];
                BorderSet.SetInt((int)Common.ECellParameterSetItemType.ePsTDB_IsChangedBorders + j, (ushort)SetAction.SetValue, 1);
            }
            colors[(int)cellBorderPreviewWidget.selectedButton] = SelectedBorderColor;
            cellBorderPreviewWidget.colors[(int)cellBorderPreviewWidget.selectedButton] = SelectedBorderColor;
            Changed = true;
            UpdateControls();
        }

        /// <summary>
        /// 선의 종류 리스트 변경 콜백함수
        /// </summary>
        private void OnBorderLineChange(object sender, EventArgs e)
        {
            // The list index is the style number, so it is stored directly and passed on for later
            // clicks in the preview.
            selectedStyle = (sender as List).SelectedIndex;
            if (cellBorderPreviewWidget != null)
            {
                cellBorderPreviewWidget.selectedStyle = selectedStyle;
            }
        }

        /// <summary>
        /// 버튼 클릭 시 콜백함수 : 어느 버튼이 눌리는지에 따라 BorderSet에 반영
        /// </summary>
        private void OnBorderSelect(object sender, EventArgs e)
        {
            // Handling depends on the sender's ID. The composite buttons have their own branches,
            // and single-border buttons are matched against the first eight entries of
            // borderControlLists.
            string id = (sender as Button).Id;
            
            int t;
            bool found = false;
            ColorInfo colorInfo = null;
            // If a button with this ID exists and has a color, that color replaces
            // SelectedBorderColor before the click is applied. Otherwise the current value stands.
            ColorButton pColorButton = ParentTab.Find("IDC_BorderColorButton", true) as ColorButton;
            if (pColorButton != null)
                colorInfo = pColorButton.ColorInfo;
            if (colorInfo != null)
                SelectedBorderColor = HclUtil.ColorToInt(colorInfo.Argb);

            if (id == "IDC_BorderNoneButton")
            {
                // None clears every style to 0 but leaves the colors as they are, and sets all
                // eight changed flags.
                for (t = 0; t < borderTypeCount; t++)
                {
                    styles[t] = 0;
                    BorderSet.SetInt((int)Common.ECellParameterSetItemType.ePsTDB_IsChangedBorders + t, (ushort)SetAction.SetValue, 1);
                }
                found = true;
            }
            else if (id == "IDC_BorderOutsideButton")
            {
                // Outside gives the four edges the current style and color and flags only those
                // four.
                styles[(int)BorderIndex.eTopBorder] = styles[(int)BorderIndex.eLeftBorder]
                    = styles[(int)BorderIndex.eRightBorder] = styles[(int)BorderIndex.eBottomBorder] = selectedStyle;
                colors[(int)BorderIndex.eTopBorder] = colors[(int)BorderIndex.eLeftBorder]
                    = colors[(int)BorderIndex.eRightBorder] = colors[(int)BorderIndex.eBottomBorder] = SelectedBorderColor;
                BorderSet.SetInt((int)Common.ECellParameterSetItemType.ePsTDB_IsChangedBorders + (int)BorderIndex.eTopBorder, (ushort)SetAction.SetValue, 1);
                BorderSet.SetInt((int)Common.ECellParameterSetItemType.ePsTDB_IsChangedBorders + (int)BorderIndex.eLeftBorder, (ushort)SetAction.SetValue, 1);
                BorderSet.SetInt((int)Common.ECellParameterSetItemType.ePsTDB_IsChangedBorders + (int)BorderIndex.eRightBorder, (ushort)SetAction.SetValue, 1);
                BorderSet.SetInt((int)Common.ECellParameterSetItemType.ePsTDB_IsChangedBorders + (int)BorderIndex.eBottomBorder, (ushort)SetAction.SetValue, 1);

                found = true;
            }
            else if (id == "IDC_BorderInsideButton")
            {
                // Inside sets both inside slots and flags them. The button is disabled when the
                // selection has no inside borders.
                styles[(int)BorderIndex.eVInsideBorder] = styles[(int)BorderIndex.eHInsideBorder] = selectedStyle;
                colors[(int)BorderIndex.eVInsideBorder] = colors[(int)BorderIndex.eHInsideBorder] = SelectedBorderColor;
                BorderSet.SetInt((int)Common.ECellParameterSetItemType.ePsTDB_IsChangedBorders + (int)BorderIndex.eVInsideBorder, (ushort)SetAction.SetValue, 1);
                BorderSet.SetInt((int)Common.ECellParameterSetItemType.ePsTDB_IsChangedBorders + (int)BorderIndex.eHInsideBorder, (ushort)SetAction.SetValue, 1);

                found = true;
            }
            else
            {
                // A single border toggles. If it already matches both the current style and color,
                // it is cleared; otherwise it takes them. Example: with selectedStyle 2, a top
                // border of style 2 in the same color becomes 0, while a top border of style 3
                // becomes 2 in the current color.
                for (t = 0; t < borderTypeCount; t++)
                {
                    if (borderControlLists[t] == id)
                    {
                        if (styles[t] == selectedStyle && colors[t] == SelectedBorderColor)
                            styles[t] = 0;
                        else
                        {
                            styles[t] = selectedStyle;
                            colors[t] = SelectedBorderColor;
                        }
                        found = true;

                        BorderSet.SetInt((int)Common.ECellParameterSetItemType.ePsTDB_IsChangedBorders + t, (ushort)SetAction.SetValue, 1);
                    }
                }
            }

            // found stays false only when the ID matched no branch, and then nothing changes.
            // After an edit the preview arrays are overwritten, Changed is set and the buttons are
            // refreshed. The preview is repainted last so it draws the updated arrays.
            if (found)
            {
                if (cellBorderPreviewWidget != null)
                {
                    for (int j = 0; j < borderTypeCount; j++)
                    {
                        cellBorderPreviewWidget.styles[j] = styles[j];
                        cellBorderPreviewWidget.colors[j] = colors[j];
                    }
                }
                Changed = true;
                UpdateControls();

                if (cellBorderPreviewWidget != null)
                {
                    cellBorderPreviewWidget.Invalidate();
                }
            }
        }
    }
}
