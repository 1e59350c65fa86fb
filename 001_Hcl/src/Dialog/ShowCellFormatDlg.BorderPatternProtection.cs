/*
 * Loads the border, pattern and protection tabs of the cell-format dialog from the parameter set
 * `Set`, keeps each tab's change record current as the user edits, and writes the results back
 * when OK is pressed. InitBorderTabCtrl reads eight border style/colour pairs into the shared
 * `styles` and `colors` arrays, picks the initial line style and colour, builds the line-style
 * list and sets the buttons; InitCellBorderPreviewCtrl then copies those arrays into the preview
 * widget. On the pattern tab, the handlers wired by BindingPatternTab write colours and pattern
 * type straight into `Set`, mark the Pattern record changed and redraw the preview. Border values
 * reach `Set` only through OnApplyBorder, which OnOK calls when the Border record reports a
 * change. OnOK also raises a per-tab flag item (8 to 14) for every changed tab before the base OK
 * runs.
 */
using System;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hcl.Widgets;
using Hcl.Window;
using System.Collections.Generic;
using Hnc.Office.Dlg;
using Hnc.Office.Controls.Words;
using Hcl.Define;
using System.Diagnostics;
using Hnc.Controls.Document;
using Hcl.Actor.CellFormat;

namespace Hcl.Dialog
{
    public partial class ShowCellFormatDlg : HclParameterSetDlg
    {
        /// IDC_CellFormat_Border 테두리 종류 추가 위젯
        public enum BorderIndex : int
        {
            /// 가로 안쪽 선
            eHInsideBorder =0,
            /// 세로 안쪽 선
            eVInsideBorder =1,
            /// 위쪽 선
            eTopBorder = 2,
            /// 왼쪽 선
            eLeftBorder =3,
            /// 아래쪽 선
            eBottomBorder =4,
            /// 오른쪽 선
            eRightBorder =5,
            /// 아래 대각선
            eDiagDownBorder =6,
            /// 위 대각선
            eDiagUpBorder =7
        }

        #region 테두리

        /// IDC_CellFormat_Border 테두리 위젯 초기화
        private void InitBorderTabCtrl()
        {
            // The search is recursive. If the tab is not found, none of the border arrays are
            // allocated here and the tab stays as it was.
            TabItem item = dialogTab.Find("IDC_CellFormat_Border", true) as TabItem;
            if (item != null)
            {
                // 탭을 보여줌
                item.Visibility = Hnc.Controls.AttrType.Visibility.Visible;

                // Border.Invoke() returns the border change record. Its don't-care mode is
                // switched on when either item 2 or item 3 is non-zero.
                var borderChange = Border.Invoke();
                borderChange.IgnoreDonCare = Set.GetInt(2 /* HCSM_IgnoreDontCare */) != 0
                        || Set.GetInt(3 /* HCSM_StyleFormat3D */) != 0;

                // One slot per BorderIndex value. selectedStyle starts at 1, the list index that
                // the fallback branches below also use for "no line".
                borderControls = new string[8];
                styles = new int[8];
                selectedStyle = 1;
                colors = new uint[8];
                SelectedBorderColor = ColorAutoValue;

                for (int i = 0; i < 8; i++)
                {
                    // Inside lines only exist when the selection spans several rows or columns. An
                    // empty string marks the slot as unavailable. Later loops skip reading such a
                    // slot, and UpdateControls disables its button. Example: a one-row selection
                    // has MultiRows 0, so borderControls[0] becomes "".
                    if (i == (int)BorderIndex.eHInsideBorder)    // HorizInsideBorder
                        borderControls[i] = Set.GetInt(6 /* HCSM_MultiRows */) > 0 ? borderControlLists[i] : "";
                    else if (i == (int)BorderIndex.eVInsideBorder)   // VertInsideBorder
                        borderControls[i] = Set.GetInt(7 /* HCSM_MultiCols */) > 0 ? borderControlLists[i] : "";
                    else
                        borderControls[i] = borderControlLists[i];
                }

                // These flags summarise only the available slots whose style is a real line,
                // meaning neither 0 nor the don't-care value 255.
                bool bsamestyle = true;         // 선스타일이 모두 같은지 여부
                bool bsamecolor = true;         // 선색이 모두 같은지 여부
                bool bnocolor = true;           // 선스타일이 없는지 여부
                uint colorvalue = 0;          // 선색
                bool bstyle = false;            // 선스타일이 있는지 여부
                int stylevalue = 0;             // 선스타일

                // Each available slot i reads its style from item 77+i and its colour from 85+i.
                // For example, the left slot (3) reads items 80 and 88. Unavailable slots keep
                // style 0 and colour 0.
                for (int i = 0; i < 8; i++)
                {
                    if (borderControls[i] != "")
                    {
                        styles[i] = Set.GetInt(77 + i /* HCSM_BorderStyle_0 */);
                        colors[i] = (uint)Set.GetUInt(85 + i /* HCSM_BorderColor_0 */);
                        // The first real line becomes the reference. Each later real line clears
                        // bsamecolor or bsamestyle if its colour or style differs from that
                        // reference.
                        if (styles[i] != 255 /* _HCSBorder_DONTCARE */ && styles[i] != 0)
                        {
                            if (bnocolor)       
                            {
                                colorvalue = colors[i];
                                stylevalue = styles[i];

                                bnocolor = false;
                            }
                            else                
                            {
                                if (colorvalue != colors[i])            
                                    bsamecolor = false;

                                if (stylevalue != styles[i])            
                                    bsamestyle = false;
                            }
                            bstyle = true;      
                        }
                    }
                }       

                #region bsamecolor

                // bcolor means the colour button shows the automatic caption instead of a concrete
                // colour. This happens when there is no real line, when the colours differ, or
                // when the shared colour equals ColorAutoValue.
                bool bcolor = false;
                if (bstyle) 
                {
                    // A style shared by every real line becomes selectedStyle. With mixed styles
                    // it stays at 1.
                    if (bsamestyle)     
                        selectedStyle = stylevalue;
                    if (bsamecolor && colorvalue != ColorAutoValue)     
                    {
                        SelectedBorderColor = colorvalue;
                        // SelectedBorderColor is set even when the button is missing; only the
                        // button display depends on its presence.
                        if (borderColorButton != null)  
                        {
                            borderColorButton.ColorInfo
                                = new ColorInfo(colorvalue.IntToColor(), null, null, null);
                        }
                    }
                    else                        
                        bcolor = true;
                }
                else                    
                    bcolor = true;

                if (bcolor)
                {
                    // The automatic caption is copied from the auto widget, so both widgets are
                    // required.
                    if (borderColorButton != null && borderColorAutoWidget != null)
                    {
                        borderColorButton.ColorInfo = null;
                        borderColorButton.Caption = borderColorAutoWidget.Caption;
                        borderColorAutoWidget.IsChecked = true;
                    }
                }

                #endregion
                
                // The list is built after SelectedBorderColor is settled because each item image
                // is rendered in that colour.
                MakeBorderList();           // 테두리 목록 생성
                if (borderLineStyle != null)
                {
                    // 초기 선스타일 결정할 때, border style이 여러개인 경우 left, top, 
                    // bottom, right 순서의 가중치를 두어 선스타일을 선택하도록 설정한다.
                    int uniqueStyle = 0;
                    // The last slot with a real style sets SelectedIndex, and styleCount counts
                    // such slots. uniqueStyle keeps the first non-zero style seen, and that may be
                    // 255. Example: top=2, bottom=5, others 0 gives SelectedIndex 5 and styleCount
                    // 2.
                    int styleCount = 0;
                    for (int iStyle = 0; iStyle < 8; ++iStyle)
                    {
                        if (uniqueStyle == 0)
                            uniqueStyle = styles[iStyle];

                        if (0 < styles[iStyle] && styles[iStyle] != 255 /* _HCSBorder_DONTCARE */)
                        {
                            (borderLineStyle as List).SelectedIndex = styles[iStyle];
                            styleCount++;
                        }
                    }
                    // With several lines sharing one concrete colour, the first slot with a
                    // positive style is chosen in this order: left, top, bottom, right, vertical
                    // inside, horizontal inside, down diagonal. Its style and colour are then
                    // shown. Continuing the example, left is 0, so top's style 2 replaces 5. The
                    // up diagonal is not in the chain and falls to index 1.
                    if (1 < styleCount && !bcolor)
                    {
                        if (styles[(int)BorderIndex.eLeftBorder] > 0)
                        {
                            (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eLeftBorder];
                            borderColorButton.ColorInfo = new ColorInfo(colors[(int)BorderIndex.eLeftBorder].IntToColor(), null, null, null);
                        }
                        else if (styles[(int)BorderIndex.eTopBorder] > 0)
                        {
                            (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eTopBorder];
                            borderColorButton.ColorInfo = new ColorInfo(colors[(int)BorderIndex.eTopBorder].IntToColor(), null, null, null);
                        }
                        else if (styles[(int)BorderIndex.eBottomBorder] > 0)
                        {
                            (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eBottomBorder];
                            borderColorButton.ColorInfo = new ColorInfo(colors[(int)BorderIndex.eBottomBorder].IntToColor(), null, null, null);
                        }
                        else if (styles[(int)BorderIndex.eRightBorder] > 0)
                        {
                            (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eRightBorder];
                            borderColorButton.ColorInfo = new ColorInfo(colors[(int)BorderIndex.eRightBorder].IntToColor(), null, null, null);
                        }
                        else if (styles[(int)BorderIndex.eVInsideBorder] > 0)
                        {
                            (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eVInsideBorder];
                            borderColorButton.ColorInfo = new ColorInfo(colors[(int)BorderIndex.eVInsideBorder].IntToColor(), null, null, null);
                        }
                        else if (styles[(int)BorderIndex.eHInsideBorder] > 0)
                        {
                            (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eHInsideBorder];
                            borderColorButton.ColorInfo = new ColorInfo(colors[(int)BorderIndex.eHInsideBorder].IntToColor(), null, null, null);
                        }
                        else if (styles[(int)BorderIndex.eDiagDownBorder] > 0)
                        {
                            (borderLineStyle as List).SelectedIndex = styles[(int)BorderIndex.eDiagDownBorder];
                            borderColorButton.ColorInfo = new ColorInfo(colors[(int)BorderIndex.eDiagDownBorder].IntToColor(), null, null, null);
                        }
                        else
                            (borderLineStyle as List).SelectedIndex = 1; // 선 없음.
                    }
                    else if (uniqueStyle == 0 || uniqueStyle == 255 /* _HCSBorder_DONTCARE */)
                        (borderLineStyle as List).SelectedIndex = 1;

                    // The preview lookup is lazy and shared with InitCellBorderPreviewCtrl, so
                    // whichever runs first stores the widget.
                    if (cellBorderPreviewWidget == null)
                    {
                        cellBorderPreviewWidget = Find("IDC_CellBorderPreview_Preview", true) as CellBorderPreview;
                    }
                    if (cellBorderPreviewWidget != null)
                    {
                        cellBorderPreviewWidget.Marker = Marker;
                        // selectedStyle and the preview both take the list's final index, so the
                        // dialog and preview start from the same style.
                        cellBorderPreviewWidget.selectedStyle = (borderLineStyle as List).SelectedIndex;
                        selectedStyle = (borderLineStyle as List).SelectedIndex;
                        cellBorderPreviewWidget.selectedColor = SelectedBorderColor;
                    }
                }

                // The buttons are checked from the values read out of `Set` before the 3D and
                // don't-care overrides below overwrite some slots with 255.
                UpdateControls();

                // In 3D style mode, the inside and diagonal buttons are disabled. Those four slots
                // are set to 255, so OnApplyBorder writes don't-care for them.
                if (Set.GetInt(3 /* HCSM_StyleFormat3D */) != 0)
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

                    styles[(int)BorderIndex.eHInsideBorder]
                      = styles[(int)BorderIndex.eVInsideBorder]
                      = styles[(int)BorderIndex.eDiagDownBorder]
                      = styles[(int)BorderIndex.eDiagUpBorder] = 255;
                }
                // Unlike the IgnoreDonCare flag above, this compares item 2 against exactly 1. It
                // disables only the inside buttons and marks the two inside slots as don't-care.
                if (Set.GetInt(2 /* HCSM_IgnoreDontCare */) == 1)
                {
                    if (insideBtn != null)
                        (insideBtn as Button).IsEnabled = false;
                    if (vInsideBtn != null)
                        (vInsideBtn as Button).IsEnabled = false;
                    if (hInsideBtn != null)
                        (hInsideBtn as Button).IsEnabled = false;
                    styles[(int)BorderIndex.eHInsideBorder]
                      = styles[(int)BorderIndex.eVInsideBorder] = 255;
                }
            }
        }

        /// 테두리 선택 목록 만들기
        private void MakeBorderList()
        {
            // Rebuilds the line-style list in the current SelectedBorderColor while keeping item
            // 0.
            if (borderLineStyle != null)
            {
                // 현재 선택된 테두리 종이내에서 테두리 선택 목록(Items)을 리셋한다.
                int count = (borderLineStyle as List).ItemsSource.Count;
                // count is captured before the loop, and index 1 is removed count-1 times. This
                // leaves only item 0, whatever the list held before.
                for (int i = 1; i < count; i++)
                {
                    (borderLineStyle as List).RemoveItemAt(1);
                }

                // 테두리 목록의 첫번째 목록은 생성하지 않는다.
                for (int i = 1; i < 14; i++)
                {
                    // Styles 1 to 13 are appended after item 0, so a list index equals the style
                    // number passed to GetBorderImage. A style whose bitmap handle is zero is not
                    // added.
                    Hnc.Controls.Widgets.Data data = new Hnc.Controls.Widgets.Data(null, null, null);
                    System.IntPtr hbitmap = DocProxy.GetBorderImage(i, SelectedBorderColor);

                    if (hbitmap != System.IntPtr.Zero)
                    {
                        data.Image = Hnc.Controls.Image.CreateFromHBitmap(HclDlgApp.ControlEngine, hbitmap);
                        (borderLineStyle as List).AddItem(data);

                        // The bitmap handle is freed with the native DeleteObject once the Image
                        // has been created from it.
                        Hnc.Controls.Native.NativeMethods.DeleteObject(hbitmap);
                    }
                }
            }            
        }

        /// IDC_CellFormat_Border위젯 상태를 나타냄
        private void UpdateControls()
        {
            // For each slot, the button found under borderControls[i] shows checked when the
            // slot's style is non-zero; 255 also counts as checked.
            for (int i = 0; i < 8; i++)
            {
                Button option = Find(borderControls[i], true) as Button;
                if (option != null)
                {
                    // A style of 0 leaves the button unchecked, and any other value, including the
                    // don't-care 255, checks it.
                    option.IsChecked = (styles[i] == 0) ? false : true;
                }
                else
                {
                    // 서브 메뉴인 테두리 위젯의 경우 setDontCare 상태에서 비활성화한다.
                    Button opt = Find(borderControlLists[i], true) as Button;
                    // When no button is found under the slot's current name, as with a blanked
                    // inside slot, the button under its full list name is disabled instead.
                    if (opt != null)
                        opt.IsEnabled = false;
                }
            }

            // When both inside slots are unavailable, the combined inside button is disabled as
            // well.
            if (borderControls[0] == "" && borderControls[1] == ""
                && insideBtn != null)
                (insideBtn as Button).IsEnabled = false;
        }

        /// <summary>
        /// All eight slots are written back, unavailable ones included, to items 77+i (style) and
        /// 85+i (colour). The colour is cast to int for SetUInt, and the bit pattern is kept. OnOK
        /// calls this only when the Border record reports a change.
        /// </summary>
        private void OnApplyBorder()
        {
            for (int i = 0; i < 8; i++)
            {
                Set.SetInt(77 + i /* HCSM_BorderStyle_0 */, 2, styles[i]);
                Set.SetUInt(85 + i /* HCSM_BorderColor_0 */, 8, (int)colors[i]);
            }
        }

        /// 셀 테두리 미리보기 컨트롤 초기화, HorBorderWidget에 대응한다.
        private void InitCellBorderPreviewCtrl()
        {
            // Reuses the widget already found by InitBorderTabCtrl, if any. Without a preview
            // there is nothing to configure.
            if (cellBorderPreviewWidget == null)
            {
                cellBorderPreviewWidget = Find("IDC_CellBorderPreview_Preview", true) as CellBorderPreview;
            }
            if (cellBorderPreviewWidget == null)
            {
                return;
            }
            cellBorderPreviewWidget.Marker = Marker;
            cellBorderPreviewWidget.Margin = new Thickness(2.5);

            // The preview gets the multi-row and multi-column values, and diagonals are allowed
            // only when 3D style mode is off. This mirrors the button disabling in
            // InitBorderTabCtrl.
            cellBorderPreviewWidget.IsMultiRows = Set.GetInt(6 /* HCSM_MultiRows */);
            cellBorderPreviewWidget.IsMultiCols = Set.GetInt(7 /* HCSM_MultiCols */);
            cellBorderPreviewWidget.IsAllowDiag = Set.GetInt(3 /* HCSM_StyleFormat3D */) == 0;

            cellBorderPreviewWidget.SelectMouseMap();
            // Clicks on the preview go to cellBorderPreview_DownClicked.
            cellBorderPreviewWidget.DownClicked += new System.Windows.Input.MouseButtonEventHandler(cellBorderPreview_DownClicked);

            // Element-by-element copy of the dialog's current styles and colours into the
            // preview's own arrays.
            for (int i = 0; i < 8; i++)
            {
                cellBorderPreviewWidget.styles[i] = styles[i];
                cellBorderPreviewWidget.colors[i] = colors[i];
            }
        }
        #endregion

        #region 패턴

        /// 데이터의 글자색, 배경색 버튼이 눌려지면 선택된 Color가 보이도록 한다.
        private void CellFormatDlg_BackColorButton_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            if (backColorPicker == null && backColorButton == null)
            {
                return;
            }
            // Seeds the picker with the button's current colour, so the submenu opens on the
            // colour already chosen.
            backColorPicker.CurrentColor = backColorButton.ColorInfo;
        }

        /// '배경색' 중 '색 없음' Widget
        private void CellFormatDlg_BackColorNoneWidjet_Commanding(object sender, EventArgs e)
        {
            // Needs both the "none" widget and the colour button; otherwise the click is ignored.
            if (backColorNoneWidget == null || backColorButton == null)
            {
                return;
            }

            // Acts only when "none" is not already checked, so repeated clicks do not rewrite
            // `Set`. It clears the button colour, checks the cell-colour "none", deselects the
            // pattern list, stores ColorNoneValue and redraws.
            if (backColorNoneWidget.IsChecked == false)
            {
                backColorButton.ColorInfo = null;
                backColorButton.Caption = backColorNoneWidget.Caption;

                if (cellColorNoneWidget != null)
                {
                    cellColorNoneWidget.IsChecked = true;
                }
                if (patternShapesWidget != null)
                {
                    patternShapesWidget.SelectedIndex = -1;
                }

                backColorNoneWidget.IsChecked = true;

                // unchecked keeps the uint bit pattern when ColorNoneValue exceeds int.MaxValue,
                // instead of failing the cast.
                Set.SetUInt(95 /* HCSM_BackColor */, 8, unchecked((int)ColorNoneValue));

                var patternChange = Pattern.Invoke();
                patternChange.Changed = true;

                UpdatePatternPreview();
            }
        }

        /// '배경색' 중 COLORREF 의 'Apply' Method
        private void CellFormatDlg_BackColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            if (backColorPicker == null || backColorButton == null)
            {
                return;
            }
            // The picked colour goes to the button and straight into item 95, and the Pattern
            // record is marked changed so OnOK raises flag 13.
            backColorButton.ColorInfo = backColorPicker.CurrentColor;
            Set.SetUInt(95 /* HCSM_BackColor */, 8, (int)backColorButton.ColorInfo.Argb.ColorToInt());

            var patternChange = Pattern.Invoke();
            patternChange.Changed = true;

            if (backColorNoneWidget != null)
            {
                if (backColorNoneWidget.IsChecked == true)
                {
                    backColorNoneWidget.IsChecked = false;
                }
            }
            // A background colour with no pattern chosen would have no visible fill. In that case
            // the solid entry (index 0) is selected and cell-colour "none" is unchecked.
            if (cellColorNoneWidget != null && cellColorNoneWidget.IsChecked == true
                || patternShapesWidget != null && patternShapesWidget.SelectedIndex == -1)
            {
                // "셀 색" 중 "배경"(ID_CellFormat_Pattern_CellColors_Solid)을 선택한다.
                patternShapesWidget.SelectedIndex = 0;
                // Pattern type is stored one above the list index: index 0 becomes type 1, because
                // type 0 means no cell colour (see the cell-colour "none" handler).
                Set.SetInt(93 /* HCSM_PatternType */, 2, (patternShapesWidget.SelectedIndex + 1));
                
                cellColorNoneWidget.IsChecked = false;
            }

            UpdatePatternPreview();
        }

        /// '글자색' 중 COLORREF 'Apply' Method
        private void CellFormatDlg_ForeColorButton_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            if (foreColorPicker == null && foreColorButton == null)
            {
                return;
            }
            // Seeds the foreground picker with the button's current colour when its submenu opens.
            foreColorPicker.CurrentColor = foreColorButton.ColorInfo;
        }

        /// '글자색' 중 '자동' Widget
        private void CellFormatDlg_ForeColorAutoWidjet_Commanding(object sender, EventArgs e)
        {
            if (foreColorAutoWidget == null || foreColorButton == null)
            {
                return;
            }

            // Acts only on the first click. It clears the button colour, shows the automatic
            // caption, and writes ColorAutoValue to item 94 with the same unchecked bit-preserving
            // cast.
            if (foreColorAutoWidget.IsChecked == false)
            {
                foreColorButton.ColorInfo = null;
                foreColorButton.Caption = foreColorAutoWidget.Caption;
                foreColorAutoWidget.IsChecked = true;

                Set.SetUInt(94 /* HCSM_ForeColor */, 8, unchecked((int)ColorAutoValue));   //_HML_Document_Color_Automatic

                var patternChange = Pattern.Invoke();
                patternChange.Changed = true;

                UpdatePatternPreview();
            }
        }

        /// '글자색' 중 COLORREF 의 'Apply' Method
        private void CellFormatDlg_ForeColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            if (foreColorPicker == null || foreColorButton == null)
            {
                return;
            }
            // Writes the picked foreground colour to item 94, marks the Pattern record changed and
            // unchecks "automatic".
            foreColorButton.ColorInfo = foreColorPicker.CurrentColor;
            Set.SetUInt(94 /* HCSM_ForeColor */, 8, (int)foreColorButton.ColorInfo.Argb.ColorToInt());

            var patternChange = Pattern.Invoke();
            patternChange.Changed = true;

            if (foreColorAutoWidget != null && foreColorAutoWidget.IsChecked == true)
            {
                foreColorAutoWidget.IsChecked = false;
            }

            UpdatePatternPreview();
        }

        /// '셀색' 중 'Items' 'Apply' Method
        private void CellFormatDlg_PatternShapesWidget_Commanding(object sender, EventArgs e)
        {
            // The sender must be a selectable list; other senders are ignored. The list index is
            // stored as index+1, so index 2 writes pattern type 3.
            ISelectable selectable = sender as ISelectable;
            if (selectable == null)
            {
                return;
            }
            Set.SetInt(93 /* HCSM_PatternType */, 2, selectable.SelectedIndex + 1);

            var patternChange = Pattern.Invoke();
            patternChange.Changed = true;

            if (cellColorNoneWidget != null)
            {
                if (cellColorNoneWidget.IsChecked == true)
                {
                    cellColorNoneWidget.IsChecked = false;
                }
            }

            UpdatePatternPreview();
        }

        /// '색 없음' Widget
        private void CellFormatDlg_CellColorNoneWidget_Commanding(object sender, EventArgs e)
        {
            // Pattern type 0 means no cell colour. The list is set to -1, which
            // UpdatePatternPreview passes through unchanged.
            Set.SetInt(93 /* HCSM_PatternType */, 2, 0);
            
            var patternChange = Pattern.Invoke();
            patternChange.Changed = true;

            if (patternShapesWidget != null)
            {
                patternShapesWidget.SelectedIndex = -1;
            }

            UpdatePatternPreview();
        }
        /// IDC_CellFormat_Pattern 탭 내부 위젯의 Binding
        private void BindingPatternTab()
        {
            // Each widget field is assigned even when the lookup fails, and a handler is attached
            // only to widgets that exist. The handlers check the fields for null before use.
            backColorButton = this.Find("IDC_ColorButton_BackColor", true) as ColorButton;
            if (backColorButton != null)
            {
                backColorButton.SubmenuOpened += new System.Windows.RoutedEventHandler(CellFormatDlg_BackColorButton_SubmenuOpened);
            }
            backColorPicker = this.Find("IDC_ColorPicker_BackColor", true) as ColorPicker;
            if (backColorPicker != null)
            {
                backColorPicker.CurrentColorChanged += new System.EventHandler(CellFormatDlg_BackColorPicker_CurrentColorChanged);
            }
            backColorNoneWidget = this.Find("IDC_Button_BackColorNone", true) as Button;
            if (backColorNoneWidget != null)
            {
                backColorNoneWidget.Commanding += new System.EventHandler(CellFormatDlg_BackColorNoneWidjet_Commanding);
            }

            foreColorButton = this.Find("IDC_ColorButton_ForeColor", true) as ColorButton;
            if (foreColorButton != null)
            {
                foreColorButton.SubmenuOpened += new System.Windows.RoutedEventHandler(CellFormatDlg_ForeColorButton_SubmenuOpened);
            }
            foreColorPicker = this.Find("IDC_ColorPicker_ForeColor", true) as ColorPicker;
            if (foreColorPicker != null)
            {
                foreColorPicker.CurrentColorChanged += new System.EventHandler(CellFormatDlg_ForeColorPicker_CurrentColorChanged);
            }
            foreColorAutoWidget = this.Find("IDC_Button_ForeColorAuto", true) as Button;
            if (foreColorAutoWidget != null)
            {
                foreColorAutoWidget.Commanding += new System.EventHandler(CellFormatDlg_ForeColorAutoWidjet_Commanding);
            }

            patternShapesWidget = this.Find("IDC_List_PatternShapes", true) as List;
            if (patternShapesWidget != null)
            {
                patternShapesWidget.Commanding += new System.EventHandler(CellFormatDlg_PatternShapesWidget_Commanding);
            }
            cellColorNoneWidget = this.Find("IDC_Button_CellColorNone", true) as Button;
            if (cellColorNoneWidget != null)
            {
                cellColorNoneWidget.Commanding += new System.EventHandler(CellFormatDlg_CellColorNoneWidget_Commanding);
            }

        }

        /// IDC_CellFormat_Pattern 탭 초기화
        private void InitPatternTabCtrl()
        {
            // Without the pattern tab, nothing on it is loaded.
            TabItem item = dialogTab.Find("IDC_CellFormat_Pattern", true) as TabItem;
            if (item == null)
            {
                return;
            }
            // 탭을 보여줌
            item.Visibility = Hnc.Controls.AttrType.Visibility.Visible;

            var patternChange = Pattern.Invoke();
            // Same don't-care rule as the border tab: item 2 or item 3 non-zero.
            patternChange.IgnoreDonCare = Set.GetInt(2 /* HCSM_IgnoreDontCare */) != 0
                                          || Set.GetInt(3 /* HCSM_StyleFormat3D */) != 0;

            // Items absent from `Set` leave the buttons in their default state.
            if (backColorButton != null && Set.ItemExist(95 /* HCSM_BackColor */))
            {
                uint backcolor = (uint)Set.GetUInt(95 /* HCSM_BackColor */);
                if (backcolor == ColorNoneValue)
                {
                    if (backColorNoneWidget != null)
                    {
                        backColorButton.ColorInfo = null;
                        backColorButton.Caption = backColorNoneWidget.Caption;
                        backColorNoneWidget.IsChecked = true;
                    }
                }
                else
                {
                    backColorButton.ColorInfo = new ColorInfo(backcolor.IntToColor(), null, null, null);
                }
            }

            if (foreColorButton != null && Set.ItemExist(94 /* HCSM_ForeColor */))
            {
                uint forecolor = (uint)Set.GetUInt(94 /* HCSM_ForeColor */);
                if (forecolor == ColorAutoValue)
                {
                    if (foreColorAutoWidget != null)
                    {
                        foreColorButton.ColorInfo = null;
                        foreColorButton.Caption = foreColorAutoWidget.Caption;
                        foreColorAutoWidget.IsChecked = true;
                    }
                }
                else
                {
                    foreColorButton.ColorInfo = new ColorInfo(forecolor.IntToColor(), null, null, null);
                }
            }

            if (Set.ItemExist(93 /* HCSM_PatternType */))
            {
                // Reverses the index+1 storage. Type 3 selects list index 2, and type 0 becomes
                // -1, which checks cell-colour "none" instead.
                int selectIndex = Set.GetInt(93 /* HCSM_PatternType */);
                selectIndex = selectIndex - 1;
                if (selectIndex != -1)
                {
                    if (patternShapesWidget != null)
                        patternShapesWidget.SelectedIndex = selectIndex;
                }
                else
                {
                    if (cellColorNoneWidget != null)
                        cellColorNoneWidget.IsChecked = true;
                }
            }

            // The preview is found and given the marker before the first redraw.
            patternPreviewWidget = this.Find("IDC_PatternPriview_Preview", true) as PatternPreview;
            patternPreviewWidget.Marker = Marker;
            UpdatePatternPreview();
        }

        /// 패턴 미리보기 컨트롤을 갱신하는 코드.
        private void UpdatePatternPreview()
        {
            // All four widgets are required. A null foreground (automatic) is drawn as 0, and a
            // null background ("none") as WhiteColorValue. Example: automatic foreground, no
            // background and no pattern give SetPattern(-1, 0, WhiteColorValue, null).
            if (foreColorButton == null || backColorButton == null ||
                patternShapesWidget == null || patternPreviewWidget == null)
            {
                return;
            }
            uint fgcol = (foreColorButton.ColorInfo == null) ? (uint)0 :
                        foreColorButton.ColorInfo.Argb.ColorToInt();
            uint bgcol = (backColorButton.ColorInfo == null) ? (uint)WhiteColorValue :
                        backColorButton.ColorInfo.Argb.ColorToInt();

            patternPreviewWidget.SetPattern(patternShapesWidget.SelectedIndex, fgcol, bgcol, null);
        }
        #endregion

        #region 보호

        /// IDC_CellFormat_Protect에 대한 업데이트
        private void BindingProtectionTab()
        {
            // BindCheck ties each check box to its `Set` item, 96 or 97, with the toggle flag true
            // as the inline comment notes. The Commanding handler only records that protection
            // changed.
            lockCheck = this.Find("IDC_LockCheck", true) as ICheckable;
            if (lockCheck != null)
            {
                Binder.BindCheck(lockCheck, Set, 96 /* HCSM_Locked */, true); // true -> 토글값)
                lockCheck.Commanding += new System.EventHandler(OnProtectionCheck);
            }

            hideSheetCheck = this.Find("IDC_HiddenCheck", true) as ICheckable;
            if (hideSheetCheck != null)
            {
                Binder.BindCheck(hideSheetCheck, Set, 97 /* HCSM_HideFormulas */, true); // true -> 토글값)
                hideSheetCheck.Commanding += new System.EventHandler(OnProtectionCheck);
            }
        }

        /// IDC_CellFormat_Protect 탭 초기화
        private void InitProtectionTabCtrl()
        {

        }

        private void OnProtectionCheck(object sender, EventArgs e)
        {
            // Marking the Protect record changed makes OnOK raise flag 14 for this tab.
            var protectChange = Protect.Invoke();
            protectChange.Changed = true;
        }

        /// <summary>
        /// Has no body; OnOK still raises flag 14 when protection changed.
        /// </summary>
        private void OnApplyProtection()
        {
        }

        #endregion        

        #region Format.Dialog.ShowCellFormatDialog

        /// <summary>
        /// Nothing is written unless IsValidFormat passes. Then, for each tab whose change record
        /// reports Changed, its flag item (8 for value format through 14 for protection) is set to
        /// 1 and its apply step runs. base.OnOK comes last so every write precedes it.
        /// </summary>
        protected override void OnOK()
        {
            if (!IsValidFormat())
            {
                return;
            }

            // 표시 형식 Tab
            if (ValueFormat != null)
            {
                // A changed value format raises flag 8 and stores the format string under
                // HCSM_SUPERSCRIPT.
                ShowCellFormatDlgActor.CellFormatValue value = ValueFormat();
                if (value.Changed)
                {
                    Set.SetInt(8, 2, 1);
                    Set.SetString(HCSM_SUPERSCRIPT, ValueFormat().Format);
                }
            }

            // 글꼴 Tab
            if (Alignment != null)
            {
                ShowCellFormatDlgActor.CellFormatAlignment alignment = Alignment();
                if (alignment.Changed)
                {
                    // The alignment flag is raised before OnApplyAlignment writes the alignment
                    // values.
                    Set.SetInt(9, 2, 1);
                    OnApplyAlignment();
                }
            }

            if (CharShape != null)
            {
                ShowCellFormatDlgActor.CellFormatCharShape cs = CharShape();
                if (cs.Changed)
                {
                    // Flags 10 and 11 mark the character shape and its extension separately; each
                    // is applied only when its own record changed.
                    Set.SetInt(10, 2, 1 /* APPLY */);
                    OnApplyCharShape();
                }
            }

            if (CharShapeExt != null)
            {
                ShowCellFormatDlgActor.CellFormatCharShapeExt cse = CharShapeExt();
                if (cse.Changed)
                {
                    Set.SetInt(11, 2, 1);
                    OnApplyCharShapeExt();
                }
            }

            // 테두리 Tab
            if (Border != null)
            {
                ShowCellFormatDlgActor.CellFormatBorder cb = Border();
                if (cb.Changed)
                {
                    // Border values live only in the `styles` and `colors` arrays until this call
                    // copies them into `Set`.
                    Set.SetInt(12, 2, 1);
                    OnApplyBorder();
                }
            }

            // 패턴 Tab
            if (Pattern != null)
            {
                ShowCellFormatDlgActor.CellFormatPattern pattern = Pattern();
                if (pattern.Changed)
                {
                    // Only the flag is set here, because the pattern handlers have already written
                    // colours and type into `Set`.
                    Set.SetInt(13, 2, 1);
                    // pattern에 관한 Set.SetXXX 처리 작업은 위젯에서 동기화 되어 있음.
                }
            }

            // 보호 Tab
            if (Protect != null)
            {
                ShowCellFormatDlgActor.CellFormatProtect protect = Protect();
                if (protect.Changed)
                {
                    // Raises flag 14; the check boxes are bound to their items through BindCheck.
                    Set.SetInt(14, 2, 1);
                    OnApplyProtection();
                }
            }

            base.OnOK();
        }

        #endregion

        #region ESheetStyle
        public enum ESheetStyle
        {
            /// No protection.
            eNormal = 0,

            /// Display options are not protected.
            eProtectContents,

            /// Font options are not protected.
            eFont,

            /// Font Alignment options are not protected.
            eFontAlign,

            /// PT(protected template) data is applied.
            ePTData,

            /// Conditional Format DXF applied.
            eConditionalFormatDXF,

            /// FindReplace DXF applied.
            eFindReplaceDXF
        }
        #endregion

        /// <summary>각 Category에 대한 Index</summary>
        private enum CategoryPanel
        {
            /// <summary>
            /// Values run from 0 to 11 in order, one per value-format category.
            /// </summary>
            General = 0,   //일반
            Number = 1,   //숫자
            Currency = 2,   //통화
            Account = 3,   //회계
            Date = 4,   //날짜
            Time = 5,   //시간
            Percent = 6,   //백분율
            Fraction = 7,   //분수
            Exponent = 8,   //지수
            String = 9,   //문자열
            Etc = 10,  //기타
            UserDefine = 11   //시용자 정의
        }
        /// <item>
        /// <term>
        /// 탭 항목에 대한 Id
        /// </term>
        /// </item>
        protected enum CellFormatTabItemType
        {
            /// <summary>표시 형식</summary>
            eValueFormat,
            /// <summary>
            /// Implicitly numbered 1, 2 and 3 after eValueFormat's 0, which puts eBorder at 4,
            /// ePattern at 5 and eProtection at 6.
            /// </summary>
            eAlignment,
            eCharShape,
            eCharShapeExt,
            /// <summary>테두리</summary>
            eBorder,
            /// <summary>패턴</summary>
            ePattern,
            /// <summary>보호</summary>
            eProtection,

        };
    }
}
