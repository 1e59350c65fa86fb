/*
 * Drives the fill and pattern tab of the cell-format dialog. InitControls looks up the tab's color
 * buttons, pickers, pattern list and preview by ID, loads their state from a shared
 * HncParameterSet and attaches the handlers. Each handler that edits a value writes it back into
 * that set, sets the matching *Defined parameter and sets Changed. Most of them also remove
 * PARAM_GradientType, and every editing handler ends by redrawing through UpdatePatternPreview,
 * directly or via ColorNone. Dispose unhooks every handler before releasing the widgets, the set
 * and the tab.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using Hcl.Define;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

using HncFuncCtrlModule;
using HncParameterSetModule;

namespace Hcl.Dialog
{
    // Pattern 탭
    class CellFormatDlg_Pattern
    {
       
        #region 필드

        /// <summary>
        /// Back color widgets: the drop-down button that shows the current color, the "none" button
        /// inside it, and the picker whose selection is copied onto the button.
        /// </summary>
        private ColorButton backColorButton = null;
        private Button backColorNoneWidget = null;
        private ColorPicker backColorPicker = null;

        /// <summary>
        /// Pattern color widgets, arranged like the back color trio but with an "auto" button
        /// instead of "none".
        /// </summary>
        private ColorButton foreColorButton = null;
        private Button foreColorAutoWidget = null;
        private ColorPicker foreColorPicker = null;

        /// <summary>
        /// The pattern list's SelectedIndex is one less than the stored PARAM_PatternType, and
        /// PatternNoneValue means no pattern is selected.
        /// </summary>
        private List patternShapesWidget = null;
        private Button cellColorNoneWidget = null;
        private Button fillGradientButton = null;

        /// <summary>
        /// Looked up after the other widgets in InitControls and never given an event handler.
        /// </summary>
        private Hcl.Widgets.PatternPreview patternPreviewWidget = null;

        /// <summary>
        /// List index for "no pattern"; a stored PARAM_PatternType of 0 maps to this after
        /// subtracting one.
        /// </summary>
        private const int PatternNoneValue = -1;
        /// <summary>
        /// Sentinel stored in PARAM_Color for "no back color"; written through unchecked((int)...)
        /// it becomes -1.
        /// </summary>
        private const uint BackColorNoneValue = 0xFFFFFFFF;
        /// <summary>
        /// Sentinel stored in PARAM_PatternColor for the "auto" pattern color.
        /// </summary>
        private const uint ForeColorAutoValue = 0xDFFFFFFF;

        #endregion

        #region 속성

        /// <summary>
        /// Set to true by every handler that writes into PatternSet; nothing in this class resets
        /// it.
        /// </summary>
        public bool Changed { get; set; }
        /// <summary>
        /// True when any of the three DontCare parameters in the set is nonzero; computed once in
        /// InitControls.
        /// </summary>
        public bool IgnoreDonCare { get; set; }
        #endregion

        #region 컨트롤 멤버

        /// <summary>
        /// Shared parameter set, read at init and written by the handlers; this class disposes it
        /// in Dispose.
        /// </summary>
        private HncParameterSet PatternSet = null;
        /// <summary>
        /// Tab that hosts the widgets; every Find in InitControls searches it.
        /// </summary>
        private Tab ParentTab = null;
        /// <summary>
        /// Kept only to construct the gradient dialog in fillGradient_Commanding.
        /// </summary>
        private Hnc.Controls.Engine engine;
        #endregion

        #region 메서드
        /// <summary>
        /// Stores the tab, set and engine before InitControls, because InitControls looks up
        /// widgets through ParentTab and reads PatternSet.
        /// </summary>
        public CellFormatDlg_Pattern(Hnc.Controls.Engine engine, ref Tab tab, ref HncParameterSet Set)
        {
            this.PatternSet = Set;
            this.ParentTab = tab;
            this.engine = engine;
            this.InitControls();
        }

        /// <summary>
        /// Pattern 탭에 있는 모든 Control들을 해제합니다.
        /// </summary>
        public void Dispose()
        {

            // Each widget is unhooked before disposal and then nulled, so a repeat call to Dispose
            // skips it.
            if (null != this.backColorButton)
            {
                this.backColorButton.SubmenuOpened -= this.CellFormatDlg_BackColorButton_SubmenuOpened;
                this.backColorButton.Dispose();
                this.backColorButton = null;
            }

            if (null != this.backColorNoneWidget)
            {
                this.backColorNoneWidget.Commanding -= this.CellFormatDlg_BackColorNoneWidjet_Commanding;
                this.backColorNoneWidget.Dispose();
                this.backColorNoneWidget = null;
            }

            if (null != this.backColorPicker)
            {
                this.backColorPicker.CurrentColorChanged -= this.CellFormatDlg_BackColorPicker_CurrentColorChanged;
                this.backColorPicker.Dispose();
                this.backColorPicker = null;
            }

            if (null != this.foreColorButton)
            {
                this.foreColorButton.SubmenuOpened -= this.CellFormatDlg_ForeColorButton_SubmenuOpened;
                this.foreColorButton.Dispose();
                this.foreColorButton = null;
            }

            if (null != this.foreColorAutoWidget)
            {
                this.foreColorAutoWidget.Commanding -= this.CellFormatDlg_ForeColorAutoWidjet_Commanding;
                this.foreColorAutoWidget.Dispose();
                this.foreColorAutoWidget = null;
            }

            if (null != this.foreColorPicker)
            {
                this.foreColorPicker.CurrentColorChanged -= this.CellFormatDlg_ForeColorPicker_CurrentColorChanged;
                this.foreColorPicker.Dispose();
                this.foreColorPicker = null;
            }

            if (null != this.patternShapesWidget)
            {
                this.patternShapesWidget.Commanding -= this.CellFormatDlg_PatternShapesWidget_Commanding;
                this.patternShapesWidget.Dispose();
                this.patternShapesWidget = null;
            }

            if (null != this.cellColorNoneWidget)
            {
                this.cellColorNoneWidget.Commanding -= this.CellFormatDlg_CellColorNoneWidget_Commanding;
                this.cellColorNoneWidget.Dispose();
                this.cellColorNoneWidget = null;
            }

            // The preview has no handler attached, so it is only disposed.
            if (null != this.patternPreviewWidget)
            {
                this.patternPreviewWidget.Dispose();
                this.patternPreviewWidget = null;
            }

            if (null != this.fillGradientButton)
            {
                this.fillGradientButton.Commanding -= this.fillGradient_Commanding;
                this.fillGradientButton.Dispose();
                this.fillGradientButton = null;
            }

            // The set and tab handed to the constructor are disposed here too, so this object owns
            // them.
            if (null != this.PatternSet)
            {
                this.PatternSet.Dispose();
                this.PatternSet = null;
            }

            if (null != this.ParentTab)
            {
                this.ParentTab.Dispose();
                this.ParentTab = null;
            }
        }

        /// <summary>
        /// 컨트롤들을 초기화 합니다.
        /// </summary>
        private void InitControls()
        {
            // Every lookup tolerates a missing widget: a handler is attached only when Find
            // returns a control of the expected type.
            this.backColorButton = this.ParentTab.Find("IDC_ColorButton_BackColor", true) as ColorButton;
            if (null != this.backColorButton)
            {
                this.backColorButton.SubmenuOpened += this.CellFormatDlg_BackColorButton_SubmenuOpened;
            }

            this.backColorPicker = this.ParentTab.Find("IDC_ColorPicker_BackColor", true) as ColorPicker;
            if (null != this.backColorPicker)
            {
                this.backColorPicker.CurrentColorChanged += this.CellFormatDlg_BackColorPicker_CurrentColorChanged;
            }

            this.backColorNoneWidget = this.ParentTab.Find("IDC_Button_BackColorNone", true) as Button;
            if (null != this.backColorNoneWidget)
            {
                this.backColorNoneWidget.Commanding += this.CellFormatDlg_BackColorNoneWidjet_Commanding;
            }

            this.foreColorButton = this.ParentTab.Find("IDC_ColorButton_ForeColor", true) as ColorButton;
            if (null != this.foreColorButton)
            {
                this.foreColorButton.SubmenuOpened += this.CellFormatDlg_ForeColorButton_SubmenuOpened;
            }

            this.foreColorPicker = this.ParentTab.Find("IDC_ColorPicker_ForeColor", true) as ColorPicker;
            if (null != this.foreColorPicker)
            {
                this.foreColorPicker.CurrentColorChanged += this.CellFormatDlg_ForeColorPicker_CurrentColorChanged;
            }

            this.foreColorAutoWidget = this.ParentTab.Find("IDC_Button_ForeColorAuto", true) as Button;
            if (null != this.foreColorAutoWidget)
            {
                this.foreColorAutoWidget.Commanding += this.CellFormatDlg_ForeColorAutoWidjet_Commanding;
            }

            this.patternShapesWidget = this.ParentTab.Find("IDC_List_PatternShapes", true) as List;
            if (null != this.patternShapesWidget)
            {
                this.patternShapesWidget.Commanding += this.CellFormatDlg_PatternShapesWidget_Commanding;
            }

            this.cellColorNoneWidget = this.ParentTab.Find("IDC_Button_CellColorNone", true) as Button;
            if (null != this.cellColorNoneWidget)
            {
                this.cellColorNoneWidget.Commanding += this.CellFormatDlg_CellColorNoneWidget_Commanding;
            }

            this.fillGradientButton = this.ParentTab.Find("IDC_FillGradient", true) as Button;
            if (null != this.fillGradientButton)
            {
                this.fillGradientButton.Commanding += this.fillGradient_Commanding;
            }
            

            // backColor 설정
            if ((null != this.backColorButton) && this.PatternSet.ItemExist((int)parser.patternset_param_code.PARAM_Color))
            {
                // The stored color is compared with the sentinel before conversion; 0xFFFFFFFF
                // shows the "none" caption instead of a color.
                uint backColor = (uint)this.PatternSet.GetUInt((int)parser.patternset_param_code.PARAM_Color);
                if (backColor == BackColorNoneValue)
                {
                    if (null != this.backColorNoneWidget)
                    {
                        this.backColorButton.ColorInfo = null;
                        this.backColorButton.Caption = this.backColorNoneWidget.Caption; // 버튼에 "패턴없음" 텍스트가 반영되지 않는 문제가 있어서 먼저 세팅함.
                        this.backColorNoneWidget.IsChecked = true;
                    }
                }
                else
                {
                    this.backColorButton.ColorInfo = new ColorInfo(HclUtil.IntToColor(backColor));
                }
            }

            // foreColor 설정
            if ((null != this.foreColorButton) && this.PatternSet.ItemExist((int)parser.patternset_param_code.PARAM_PatternColor))
            {
                // Same handling as the back color: the "auto" sentinel shows the auto button's
                // caption, and any other value becomes a ColorInfo.
                uint foreColor = (uint)this.PatternSet.GetUInt((int)parser.patternset_param_code.PARAM_PatternColor);
                if (foreColor == ForeColorAutoValue)
                {
                    if (null != this.foreColorAutoWidget)
                    {
                        this.foreColorButton.ColorInfo = null;
                        this.foreColorButton.Caption = this.foreColorAutoWidget.Caption; // 버튼에 "자동" 텍스트가 반영되지 않는 문제가 있어서 먼저 세팅함.
                        this.foreColorAutoWidget.IsChecked = true;
                    }
                }
                else
                {
                    this.foreColorButton.ColorInfo = new ColorInfo(HclUtil.IntToColor(foreColor));
                }
            }

            // pattern 설정
            if (this.PatternSet.ItemExist((int)parser.patternset_param_code.PARAM_PatternType))
            {
                // Converts the stored type to a list index. A stored 3 selects index 2, while a
                // stored 0 yields -1 and checks the "no color" button instead.
                int patternType = this.PatternSet.GetInt((int)parser.patternset_param_code.PARAM_PatternType);
                --patternType;
                if (patternType != PatternNoneValue)
                {
                    if (null != this.patternShapesWidget)
                    {
                        // Only the list selection changes here; nothing is written back to the set
                        // during init.
                        this.patternShapesWidget.SelectedIndex = patternType;
                    }
                }
                else
                {
                    if (null != this.cellColorNoneWidget)
                    {
                        this.cellColorNoneWidget.IsChecked = true;
                    }
                }
            }

            // 패턴 미리보기 위젯 설정
            this.patternPreviewWidget = this.ParentTab.Find("IDC_PatternPriview_Preview", true) as Hcl.Widgets.PatternPreview;

            // The preview draws against the current marker from HclDlgApp, the same marker handed
            // to the gradient dialog.
            this.patternPreviewWidget.Marker = HclDlgApp.CurrentMarker;

            // 다중 선택 여부(don't care)
            this.IgnoreDonCare = (this.PatternSet.GetInt((int)parser.patternset_param_code.PARAM_DontCare1) != 0 ||
                                  this.PatternSet.GetInt((int)parser.patternset_param_code.PARAM_DontCare2) != 0 ||
                                  this.PatternSet.GetInt((int)parser.patternset_param_code.PARAM_DontCare3) != 0);


            // The preview is drawn at init only when the set has no gradient type or the
            // user-modified flag is nonzero; otherwise no preview update happens here.
            if (!this.PatternSet.ItemExist((int)parser.patternset_param_code.PARAM_GradientType)
                || this.PatternSet.GetInt((int)parser.patternset_param_code.PARAM_ModifiedByUser) != 0)
            {
                this.UpdatePatternPreview();
            }
        }
        /// <summary>
        /// 미리보기를 갱신 합니다.
        /// </summary>
        private void UpdatePatternPreview()
        {
            // Needs all four widgets; if any lookup failed, the preview is left as it is.
            if (null == this.foreColorButton || null == this.backColorButton || 
                null == this.patternShapesWidget || null == this.patternPreviewWidget)
            {
                return;
            }

            // A null ColorInfo (the "none" or "auto" state) falls back to 0 for the pattern color
            // and to 0x00FFFFFF for the back color.
            uint foreColor = this.foreColorButton.ColorInfo == null ? 0 : HclUtil.ColorToInt(this.foreColorButton.ColorInfo.Argb);
            uint backColor = this.backColorButton.ColorInfo == null ? 0x00FFFFFF : HclUtil.ColorToInt(this.backColorButton.ColorInfo.Argb);

            // The gradient branch runs only while both PatternType and GradientType exist. The
            // color and pattern handlers remove GradientType, so the next call takes the pattern
            // branch.
            if (this.PatternSet.ItemExist((int)parser.patternset_param_code.PARAM_PatternType)
                && this.PatternSet.ItemExist((int)parser.patternset_param_code.PARAM_GradientType))
            {
                this.patternPreviewWidget.GradientType = this.PatternSet.GetInt((int)parser.patternset_param_code.PARAM_GradientType);
                // The widget receives the two gradient colors keyed 0 and 1.
                Dictionary<int, uint> gradientColor = new Dictionary<int, uint>();
                gradientColor.Add(0, (uint)this.PatternSet.GetUInt((int)parser.patternset_param_code.PARAM_GradientColor1));
                gradientColor.Add(1, (uint)this.PatternSet.GetUInt((int)parser.patternset_param_code.PARAM_GradientColor2));

                this.patternPreviewWidget.SetGradient(gradientColor);
            }
            else
            {
                // The list index is passed as is, including -1 when no pattern is selected.
                this.patternPreviewWidget.SetPattern(this.patternShapesWidget.SelectedIndex, foreColor, backColor, null);
            }
        }
        #endregion

        #region 전경색, 배경색 이벤트

        /// <summary>
        /// Each time the drop-down opens, the picker is seeded with the button's current color, so
        /// it starts from what the button shows.
        /// </summary>
        private void CellFormatDlg_BackColorButton_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            if (null == this.backColorPicker && null == this.backColorButton)
            {
                return;
            }
            this.backColorPicker.CurrentColor = this.backColorButton.ColorInfo;
        }
        /// <summary>
        /// Acts only when "none" is not yet checked, so clicking it a second time changes nothing.
        /// </summary>
        private void CellFormatDlg_BackColorNoneWidjet_Commanding(object sender, EventArgs e)
        {
            if (null == this.backColorNoneWidget || null == this.backColorButton)
            {
                return;
            }

            if (false == this.backColorNoneWidget.IsChecked)
            {
                this.backColorButton.ColorInfo = null;
                this.backColorButton.Caption = this.backColorNoneWidget.Caption;

                // Choosing no back color also checks the "no color" button and clears the pattern
                // selection.
                if (null != this.cellColorNoneWidget)
                {
                    this.cellColorNoneWidget.IsChecked = true;
                }

                if (null != this.patternShapesWidget)
                {
                    // Sets the list to PatternNoneValue, the same index that a stored type of 0
                    // maps to.
                    this.patternShapesWidget.SelectedIndex = PatternNoneValue;
                }

                this.backColorNoneWidget.IsChecked = true;

                // 백엔드에 연동.
                this.PatternSet.SetUInt((int)parser.patternset_param_code.PARAM_Color, 8, unchecked((int)BackColorNoneValue));

                // Marks the color as explicitly defined, alongside the value written just before.
                this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_ColorDefined, 2, 1);

                this.Changed = true;

                this.UpdatePatternPreview();
            }
        }
        /// <summary>
        /// Copies the picked color to the button, drops any gradient, stores the color and marks it
        /// defined.
        /// </summary>
        private void CellFormatDlg_BackColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            if (null == this.backColorPicker || null == this.backColorButton)
            {
                return;
            }

            // The button is updated first, so the stored value is always taken from what the
            // button now shows.
            this.backColorButton.ColorInfo = this.backColorPicker.CurrentColor;

            // 배경을 색칠하였으면, 그라데이션 속성은 해제, [엑셀 참고]
            uint argbColor = HclUtil.ColorToInt(this.backColorButton.ColorInfo.Argb);
            if (this.PatternSet.ItemExist((int)parser.patternset_param_code.PARAM_GradientType))
            {
                this.PatternSet.RemoveItem((int)parser.patternset_param_code.PARAM_GradientType);
                // 파라미터 셋 내, 배열에서 제거되었기 때문에 ItemExist까지 false가 됨.
            }

            this.PatternSet.SetUInt((int)parser.patternset_param_code.PARAM_Color, 8, (int)argbColor);

            this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_ColorDefined, 2, 1);

            this.Changed = true;

            // 펠릿색 선택이 "색 없음"일 때, 배경색을 칠하면 "색 없음" 체크가 풀리고 "00"번째 패턴이 자동 선택됨.
            if (null != this.backColorNoneWidget && this.backColorNoneWidget.IsChecked == true)
            {
                // Picking a real color ends the "none" state.
                this.backColorNoneWidget.IsChecked = false;
            }

            // 펠릿색 선택이 "색 없음"이거나 현재 패턴이 "색 없음"일 때,
            if ((null != this.cellColorNoneWidget && this.cellColorNoneWidget.IsChecked == true) ||
                (null != this.patternShapesWidget) && this.patternShapesWidget.SelectedIndex == PatternNoneValue)
            {
                // 배경을 선택했으니 "색 없음" 체크를 풀고
                // 0번째 패턴을 자동 선택시킨다.
                this.patternShapesWidget.SelectedIndex = 0;
                // Stores index 0 as type 1, keeping the stored value one above the list index.
                this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_PatternType, 2, this.patternShapesWidget.SelectedIndex + 1);
                this.cellColorNoneWidget.IsChecked = false;
            }
            this.UpdatePatternPreview();
        }
        /// <summary>
        /// Same seeding as the back color drop-down, applied to the pattern color picker.
        /// </summary>
        private void CellFormatDlg_ForeColorButton_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            if (null == this.foreColorPicker && null == this.foreColorButton)
            {
                return;
            }

            this.foreColorPicker.CurrentColor = this.foreColorButton.ColorInfo;
        }
        /// <summary>
        /// Acts only when "auto" is not yet checked; it then clears the button, drops any gradient
        /// and stores the auto sentinel.
        /// </summary>
        private void CellFormatDlg_ForeColorAutoWidjet_Commanding(object sender, EventArgs e)
        {
            if (null == this.foreColorAutoWidget || null == this.foreColorButton)
            {
                return;
            }

            if (false == this.foreColorAutoWidget.IsChecked)
            {
                // Produces the same "auto" look as at init: a null ColorInfo plus the auto
                // button's caption.
                this.foreColorButton.ColorInfo = null;
                this.foreColorButton.Caption = this.foreColorAutoWidget.Caption;
                this.foreColorAutoWidget.IsChecked = true;

                if (this.PatternSet.ItemExist((int)parser.patternset_param_code.PARAM_GradientType))
                {
                    this.PatternSet.RemoveItem((int)parser.patternset_param_code.PARAM_GradientType);
                    // 파라미터 셋 내, 배열에서 제거되었기 때문에 ItemExist까지 false가 됨.
                }

                // unchecked is needed because the sentinel exceeds int.MaxValue; the stored int
                // carries the same 32 bits.
                this.PatternSet.SetUInt((int)parser.patternset_param_code.PARAM_PatternColor, 8, unchecked((int)ForeColorAutoValue));

                this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_PatternColorDefined, 2, 1);
                this.Changed = true;

                this.UpdatePatternPreview();
            }
        }
        /// <summary>
        /// Mirrors the back color picker handler, but writes PARAM_PatternColor and leaves the
        /// pattern selection untouched.
        /// </summary>
        private void CellFormatDlg_ForeColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            if (null == this.foreColorPicker || null == this.foreColorButton)
            {
                return;
            }

            this.foreColorButton.ColorInfo = this.foreColorPicker.CurrentColor;

            // 펠릿색을 칠하였으면, 그라데이션 속성은 해제, [엑셀 참고]
            uint argbColor = HclUtil.ColorToInt(this.foreColorButton.ColorInfo.Argb);
            if (this.PatternSet.ItemExist((int)parser.patternset_param_code.PARAM_GradientType))
            {
                this.PatternSet.RemoveItem((int)parser.patternset_param_code.PARAM_GradientType);
                // 파라미터 셋 내, 배열에서 제거되었기 때문에 ItemExist까지 false가 됨.
            }

            this.PatternSet.SetUInt((int)parser.patternset_param_code.PARAM_PatternColor, 8, (int)argbColor);

            this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_PatternColorDefined, 2, 1);
            this.Changed = true;

            // 자동 체크가 되어있었다면, 체크를 해제한다.
            if (null != this.foreColorAutoWidget && this.foreColorAutoWidget.IsChecked == true)
            {
                this.foreColorAutoWidget.IsChecked = false;
            }

            this.UpdatePatternPreview();
        }

        #endregion

        #region 셀 색상, 패턴 및 그라데이션 이벤트

        /// <summary>
        /// Runs on the list's Commanding event; if the sender does not implement ISelectable, the
        /// click is ignored.
        /// </summary>
        private void CellFormatDlg_PatternShapesWidget_Commanding(object sender, EventArgs e)
        {
            Hnc.Foundation.Interface.ISelectable selecList = sender as Hnc.Foundation.Interface.ISelectable;
            if (null == selecList)
            {
                return;
            }

            if (this.PatternSet.ItemExist((int)parser.patternset_param_code.PARAM_GradientType))
            {
                this.PatternSet.RemoveItem((int)parser.patternset_param_code.PARAM_GradientType);
                // 파라미터 셋 내, 배열에서 제거되었기 때문에 ItemExist까지 false가 됨.
            }

            // Selecting the first pattern (index 0) stores type 1.
            this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_PatternType, 2, selecList.SelectedIndex + 1);

            // Marks the pattern type as explicitly defined; the color flags are left alone.
            this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_PatternTypeDefined, 2, 1);
            this.Changed = true;

            // Selecting a pattern ends the "no color" state.
            if (null != this.cellColorNoneWidget && this.cellColorNoneWidget.IsChecked == true)
            {
                this.cellColorNoneWidget.IsChecked = false;
            }

            this.UpdatePatternPreview();
        }
        /// <summary>
        /// Clears the stored pattern as well as the widgets.
        /// </summary>
        private void CellFormatDlg_CellColorNoneWidget_Commanding(object sender, EventArgs e)
        {
            this.ColorNone(true);
        }
        /// <summary>
        /// 색상 없음 체크시 관련 정보를 지웁니다. 
        /// </summary>
        /// <param name="previewClear">패턴 미리보기 효과가 있으면 true</param>
        private void ColorNone(bool previewClear)
        {
            // With previewClear true, it also drops any gradient, writes PatternType 0 and sets
            // all three *Defined flags; with false, only the widgets are reset.
            if (previewClear)
            {
                if (this.PatternSet.ItemExist((int)parser.patternset_param_code.PARAM_GradientType))
                {
                    this.PatternSet.RemoveItem((int)parser.patternset_param_code.PARAM_GradientType);
                    // 파라미터 셋 내, 배열에서 제거되었기 때문에 ItemExist까지 false가 됨.
                }

                this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_PatternType, 2, 0);

                this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_PatternTypeDefined, 2, 1);
                this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_ColorDefined, 2, 1);
                this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_PatternColorDefined, 2, 1);

                this.Changed = true;
            }

            // The widget reset runs in both modes: no pattern selected, back color "none" and
            // pattern color "auto".
            if (null != this.patternShapesWidget)
            {
                this.patternShapesWidget.SelectedIndex = PatternNoneValue;
            }

            if (null != this.backColorNoneWidget)
            {
                this.backColorButton.ColorInfo = null;
                this.backColorButton.Caption = this.backColorNoneWidget.Caption; // 버튼에 "패턴없음" 텍스트가 반영되지 않는 문제가 있어서 먼저 세팅함.
                this.backColorNoneWidget.IsChecked = true;
            }

            if (null != this.foreColorAutoWidget)
            {
                this.foreColorButton.ColorInfo = null;
                this.foreColorButton.Caption = this.foreColorAutoWidget.Caption; // 버튼에 "자동" 텍스트가 반영되지 않는 문제가 있어서 먼저 세팅함.
                this.foreColorAutoWidget.IsChecked = true;
            }

            // When called after a gradient was stored, PatternType and GradientType both exist, so
            // this draws the gradient; after the true path it draws the cleared pattern.
            this.UpdatePatternPreview();
        }
        /// <summary>
        /// Opens the gradient dialog modally on the shared set; only an OK result (ShowDialog
        /// returning true) writes anything.
        /// </summary>
        private void fillGradient_Commanding(object sender, EventArgs e)
        {
            using (IxlaDor.Dlg.Dialog.CellFormatFillGradientDlg dlg = new IxlaDor.Dlg.Dialog.CellFormatFillGradientDlg(this.engine, this.PatternSet, HclDlgApp.CurrentMarker))
            {
                if (dlg.ShowDialog() == true)
                {
                    int gradientType = 0;
                    Dictionary<int, uint> gradientColor = new Dictionary<int, uint>();
                    // The dialog fills in the gradient type and a color dictionary, which is read
                    // at keys 0 and 1 below.
                    dlg.GetGradientInfo(ref gradientType, ref gradientColor);
                    this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_PatternTypeDefined, 2, 1);
                    // Writing PatternType here is also what lets ItemExist(PARAM_PatternType) hold
                    // for the gradient branch of UpdatePatternPreview.
                    this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_PatternType, 2, 40);
                    this.PatternSet.SetInt((int)parser.patternset_param_code.PARAM_GradientType, 4, gradientType);
                    this.PatternSet.SetUInt((int)parser.patternset_param_code.PARAM_GradientColor1, 8, (int)gradientColor[0]);
                    this.PatternSet.SetUInt((int)parser.patternset_param_code.PARAM_GradientColor2, 8, (int)gradientColor[1]);
                    this.Changed = true;

                    if (null != this.cellColorNoneWidget && this.cellColorNoneWidget.IsChecked == true)
                    {
                        this.cellColorNoneWidget.IsChecked = false;
                    }

                    // Passing false resets the widgets to none/auto without clearing the gradient
                    // just stored.
                    ColorNone(false);
                }
            }
        }

        #endregion
    }
}
