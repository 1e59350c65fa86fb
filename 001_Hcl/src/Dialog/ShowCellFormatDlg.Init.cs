/*
 * Sets up the cell-format dialog's tabs and tears down its widgets. OnInitFocus looks up the tab
 * control and reads sheetStyle to decide which tab groups to bind and initialize. It then settles
 * on a starting tab by running startTab through ValidateTabType, GetFirstVisibeTab and GetTabItem.
 * After that, tab_Commanding writes each later tab choice back into startTab. SetContentsProtected
 * and SetSheetStyleFontAlign change sheetStyle, so they only matter if called before OnInitFocus
 * reads it. Dispose removes the event handlers from each widget field and clears its reference,
 * and the disposed flag guards against running twice.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls.Widgets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Hnc.Controls;
using Hnc.Controls.Factory;
using Hnc.Office.UI;
using Hnc.Foundation.UI;
using Hnc.Foundation.Host;
using Hnc.Controls.MsgCenter;
using Hnc.Foundation;

using Hcl.Excel;
using Hnc.Foundation.UI.Extensions;
using Hnc.Foundation.UI.Dialog;
using HclCommonAppWrapper;
using Hnc.Controls.AttrType;
using HncOfficeModule;
using size = System.Drawing.Size;
using Point = System.Drawing.Point;
using Visibility = Hnc.Controls.AttrType.Visibility;
using TabItem = Hnc.Controls.Widgets.TabItem;
using Button = Hnc.Controls.Widgets.Button;
using List = Hnc.Controls.Widgets.List;
using System.Windows.Documents;

namespace Hcl.Dialog
{
    public partial class ShowCellFormatDlg : HclParameterSetDlg
    {
        #region Private Overriding Methods
        /// <summary>
        /// Follows the Dispose(bool) pattern. Widget cleanup runs only when disposing is true,
        /// while base.Dispose runs on both paths. The disposed flag makes any later call return at
        /// once, so handlers are not removed twice and fields that are already null are not visited
        /// again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Checked first so that a second call, whatever triggers it, does nothing.
            if (disposed)
                return;
            // Only managed widgets and helper objects are touched in this branch. When disposing
            // is false the method goes straight to base.Dispose.
            if (disposing)
            {
                // The helper data objects are released before any widget is touched.
                UnregisterEvent();
                if (dialogTab != null)
                {
                    // Removing through a new delegate works because .NET delegates are equal when
                    // they wrap the same method on the same target. This detaches the handler that
                    // OnInitFocus attached after setting the initial selection.
                    dialogTab.Commanding -= new EventHandler(tab_Commanding);
                    // The tab control is disposed and cleared after its handler is gone, so
                    // tab_Commanding can no longer update startTab.
                    dialogTab.Dispose();
                    dialogTab = null;
                }
                if (categoryList != null)
                {
                    // categoryList carries three handlers. All of them are removed before Dispose,
                    // so none can run against a dialog whose fields are being cleared.
                    categoryList.CheckValid -= new RoutedEventHandler(categoryList_CheckValid);
                    categoryList.Commanding -= new EventHandler(OnSelectCategory);
                    // OnDbClickedList is shared by categoryList, minusItemList and
                    // dateTimeItemList, and each list removes its own subscription.
                    categoryList.ItemDoubleClick -= new MouseButtonEventHandler(OnDbClickedList);
                    categoryList.Dispose();
                    categoryList = null;
                }
                if (fractionPointSpin != null)
                {
                    // fractionPointSpin reports edits through TextChanged rather than Commanding,
                    // so that is the event detached here.
                    fractionPointSpin.TextChanged -= new TextChangedEventHandler(fractionPointSpin_TextChanged);
                    fractionPointSpin.Dispose();
                    fractionPointSpin = null;
                }
                // Labels have no handler in this teardown, so they are only disposed and cleared.
                if (symbolLabel != null)
                {
                    symbolLabel.Dispose();
                    symbolLabel = null;
                }
                if (symbolCombo != null)
                {
                    symbolCombo.Commanding -= new EventHandler(OnSelectSymbol);
                    symbolCombo.Dispose();
                    symbolCombo = null;
                }
                if (commaCheck != null)
                {
                    commaCheck.Commanding -= new EventHandler(OnCheckThousandUnitComma);
                    commaCheck.Dispose();
                    commaCheck = null;
                }
                if (numListLabel != null)
                {
                    numListLabel.Dispose();
                    numListLabel = null;
                }
                if (formatAddBtn != null)
                {
                    // formatAddBtn and formatDelBtn each have their own handler, OnFormatAdd and
                    // OnFormatDelete, detached before disposal.
                    formatAddBtn.Commanding -= new EventHandler(OnFormatAdd);
                    formatAddBtn.Dispose();
                    formatAddBtn = null;
                }
                if (formatDelBtn != null)
                {
                    formatDelBtn.Commanding -= new EventHandler(OnFormatDelete);
                    formatDelBtn.Dispose();
                    formatDelBtn = null;
                }
                if (minusItemList != null)
                {
                    // minusItemList drops both its selection handler and its share of the
                    // double-click handler.
                    minusItemList.Commanding -= new EventHandler(OnSelChangeMinusList);
                    minusItemList.ItemDoubleClick -= new MouseButtonEventHandler(OnDbClickedList);
                    minusItemList.Dispose();
                    minusItemList = null;
                }
                if (formatStringLabel != null)
                {
                    formatStringLabel.Dispose();
                    formatStringLabel = null;
                }
                if (dateTimeItemList != null)
                {
                    // dateTimeItemList follows the same two-handler pattern as minusItemList.
                    dateTimeItemList.Commanding -= new EventHandler(OnSelChangeDateTimeList);
                    dateTimeItemList.ItemDoubleClick -= new MouseButtonEventHandler(OnDbClickedList);
                    dateTimeItemList.Dispose();
                    dateTimeItemList = null;
                }
                if (deleteButton != null)
                {
                    deleteButton.Commanding -= new EventHandler(OnUserDefineDelete);
                    deleteButton.Dispose();
                    deleteButton = null;
                }
                if (userDefineEdit != null)
                {
                    // userDefineEdit, like fractionPointSpin, is wired through TextChanged rather
                    // than Commanding.
                    userDefineEdit.TextChanged -= new TextChangedEventHandler(OnEditUserDefineEdit);
                    userDefineEdit.Dispose();
                    userDefineEdit = null;
                }

                // Collection fields are emptied with Clear and then set to null, rather than
                // disposed like the widgets above.
                if (valFormatNum != null)
                {
                    valFormatNum.Clear();
                    valFormatNum = null;
                }
                if (curDateList != null)
                {
                    curDateList.Clear();
                    curDateList = null;
                }
                if (curTimeList != null)
                {
                    curTimeList.Clear();
                    curTimeList = null;
                }
                // From here on, many controls are only detached and set to null without a Dispose
                // call. The ones that are disposed call it explicitly inside their own block.
                if (h_AlignmentCombo != null)
                {
                    h_AlignmentCombo.Commanding -= new EventHandler(OnHoriAlignCombo);
                    h_AlignmentCombo = null;
                }
                if (v_AlignmentCombo != null)
                {
                    // OnChanged is a single handler shared by v_AlignmentCombo, fitInfoCellCheck
                    // and mergeCellCheck.
                    v_AlignmentCombo.Commanding -= new EventHandler(OnChanged);
                    v_AlignmentCombo = null;
                }
                if (wordWrapCheck != null)
                {
                    wordWrapCheck.Commanding -= new EventHandler(OnWordWrap);
                    wordWrapCheck = null;
                }
                if (fitInfoCellCheck != null)
                {
                    fitInfoCellCheck.Commanding -= new EventHandler(OnChanged);
                    fitInfoCellCheck = null;
                }
                if (mergeCellCheck != null)
                {
                    mergeCellCheck.Commanding -= new EventHandler(OnChanged);
                    mergeCellCheck = null;
                }
                if (leftMarginSpin != null)
                {
                    // Each margin, indentation, spacing and rotation control below has its own
                    // handler, removed one by one.
                    leftMarginSpin.Commanding -= new EventHandler(OnChangeLeftMargin);
                    leftMarginSpin = null;
                }
                if (rightMarginSpin != null)
                {
                    rightMarginSpin.Commanding -= new EventHandler(OnChangeRightMargin);
                    rightMarginSpin = null;
                }
                if (indentationRadio != null)
                {
                    indentationRadio.Commanding -= new EventHandler(OnChangeIndentationRadio);
                    indentationRadio = null;
                }
                if (indentationSpin != null)
                {
                    indentationSpin.Commanding -= new EventHandler(OnChangeIndedtationSpin);
                    indentationSpin = null;
                }
                if (lineSpacingCombo != null)
                {
                    lineSpacingCombo.Commanding -= new EventHandler(OnLineSpacingCombo);
                    lineSpacingCombo = null;
                }
                if (lineSpacingSpin != null)
                {
                    lineSpacingSpin.Commanding -= new EventHandler(OnChangeLineSpacing);
                    lineSpacingSpin = null;
                }
                if (paraTopSpin != null)
                {
                    paraTopSpin.Commanding -= new EventHandler(OnChangeParaTopSpacing);
                    paraTopSpin = null;
                }
                if (paraBottomSpin != null)
                {
                    paraBottomSpin.Commanding -= new EventHandler(OnChangeParaBottomSpacing);
                    paraBottomSpin = null;
                }
                if (korUnitCombo != null)
                {
                    korUnitCombo.Commanding -= new EventHandler(OnKorUnitCombo);
                    korUnitCombo = null;
                }
                if (engUnitCombo != null)
                {
                    engUnitCombo.Commanding -= new EventHandler(OnEnuUnitCombo);
                    engUnitCombo = null;
                }
                if (minSpacingSpin != null)
                {
                    minSpacingSpin.Commanding -= new EventHandler(OnChangeCondense);
                    minSpacingSpin = null;
                }
                if (readOrderRadio != null)
                {
                    // readOrderRadio feeds OnChangeTextDirection, which is separate from
                    // verticalTextCheck's OnChangeVerticalText further down.
                    readOrderRadio.Commanding -= new EventHandler(OnChangeTextDirection);
                    readOrderRadio = null;
                }
                if (textRotationSpin != null)
                {
                    textRotationSpin.Commanding -= new EventHandler(OnChangeTextRotation);
                    textRotationSpin = null;
                }
                if (verticalTextCheck != null)
                {
                    verticalTextCheck.Commanding -= new EventHandler(OnChangeVerticalText);
                    verticalTextCheck = null;
                }
                if (standardSizeSpin != null)
                {
                    standardSizeSpin.Commanding -= new EventHandler(OnStandardSizeSpin);
                    standardSizeSpin = null;
                }
                if (relativeSizeSpin != null)
                {
                    relativeSizeSpin.Commanding -= new EventHandler(OnRelativeSizeSpin);
                    relativeSizeSpin = null;
                }
                if (textPositionSpin != null)
                {
                    textPositionSpin.Commanding -= new EventHandler(OnTextPositionSpin);
                    textPositionSpin = null;
                }
                if (fontNameCombo != null)
                {
                    fontNameCombo.Commanding -= new EventHandler(OnFontNameCombo);
                    fontNameCombo = null;
                }
                if (textWidthStandardSpin != null)
                {
                    textWidthStandardSpin.Commanding -= new EventHandler(OnTextWidthStandardSpin);
                    textWidthStandardSpin = null;
                }
                if (textSpacingSpin != null)
                {
                    textSpacingSpin.Commanding -= new EventHandler(OnTextSpacingSpin);
                    textSpacingSpin = null;
                }
                if (textBoldButton != null)
                {
                    // The text style buttons each map to their own handler, from OnTextBold
                    // through OnDefault.
                    textBoldButton.Commanding -= new EventHandler(OnTextBold);
                    textBoldButton = null;
                }
                if (textItalicButton != null)
                {
                    textItalicButton.Commanding -= new EventHandler(OnTextItalic);
                    textItalicButton = null;
                }
                if (textEmbossButton != null)
                {
                    textEmbossButton.Commanding -= new EventHandler(OnTextEmboss);
                    textEmbossButton = null;
                }
                if (textEngraveButton != null)
                {
                    textEngraveButton.Commanding -= new EventHandler(OnTextEngrave);
                    textEngraveButton = null;
                }
                if (textSuperScriptButton != null)
                {
                    textSuperScriptButton.Commanding -= new EventHandler(OnTextSuperScript);
                    textSuperScriptButton = null;
                }
                if (textSubScriptButton != null)
                {
                    textSubScriptButton.Commanding -= new EventHandler(OnTextSubScript);
                    textSubScriptButton = null;
                }
                if (textDefaultButton != null)
                {
                    textDefaultButton.Commanding -= new EventHandler(OnDefault);
                    textDefaultButton = null;
                }
                // Only the reference is dropped for textColorButton. The handler for the matching
                // picker is detached in the next block.
                if (textColorButton != null)
                {
                    textColorButton = null;
                }
                if (textColorPicker != null)
                {
                    // OnColorChanged serves five pickers: textColorPicker, underlineColorPicker,
                    // accUnderlineColorPicker, stlikeOutStyleColorPicker and shadowColorPicker.
                    // Each one removes its own subscription before being disposed.
                    textColorPicker.CurrentColorChanged -= new EventHandler(OnColorChanged);
                    textColorPicker.Dispose();
                    textColorPicker = null;
                }
                if (shadeColorButton != null)
                {
                    // The shading, border, back and fore colors each use three parts: a button
                    // with a SubmenuOpened handler, a none or auto widget with a Commanding
                    // handler, and a picker with a CurrentColorChanged handler. All three parts
                    // are detached and disposed.
                    shadeColorButton.SubmenuOpened -= new RoutedEventHandler(CellFormatDlg_ShadeColorButton_SubmenuOpened);
                    shadeColorButton.Dispose();
                    shadeColorButton = null;
                }
                if (shadeColorNoneWidget != null)
                {
                    shadeColorNoneWidget.Commanding -= new EventHandler(CellFormatDlg_ShadeColorNoneWidjet_Commanding);
                    shadeColorNoneWidget.Dispose();
                    shadeColorNoneWidget = null;
                }

                if (shadeColorPicker != null)
                {
                    shadeColorPicker.CurrentColorChanged -= new EventHandler(CellFormatDlg_ShadeColorPicker_CurrentColorChanged);
                    shadeColorPicker.Dispose();
                    shadeColorPicker = null;
                }

                if (textUnderlineButton != null)
                {
                    // The underline, account-underline and strikeout groups each pair a style
                    // combo with a color picker and a color button, and only the combos and
                    // pickers have handlers removed.
                    textUnderlineButton.Commanding -= new EventHandler(OnTextUnderline);
                    textUnderlineButton = null;
                }
                if (underlineLocationCombo != null)
                {
                    underlineLocationCombo.Commanding -= new EventHandler(OnUnderlineLocation);
                    underlineLocationCombo = null;
                }
                if (underlineColorbtn != null)
                {
                    underlineColorbtn.Dispose();
                    underlineColorbtn = null;
                }
                if (underlingStyleCombo != null)
                {
                    underlingStyleCombo.Commanding -= new EventHandler(OnUnderlineStyle);
                    underlingStyleCombo = null;
                }
                if (underlineColorPicker != null)
                {
                    underlineColorPicker.CurrentColorChanged -= new EventHandler(OnColorChanged);
                    underlineColorPicker.Dispose();
                    underlineColorPicker = null;
                }
                if (textAccUnderlineButton != null)
                {
                    textAccUnderlineButton.Commanding -= new EventHandler(OnTextAccountUnderline);
                    textAccUnderlineButton = null;
                }
                if (textOutlineButton != null)
                {
                    textOutlineButton.Commanding -= new EventHandler(OnTextOutline);
                    textOutlineButton = null;
                }
                if (textShadowButton != null)
                {
                    textShadowButton.Commanding -= new EventHandler(OnTextShadow);
                    textShadowButton = null;
                }
                if (textStlikeOutButton != null)
                {
                    textStlikeOutButton.Commanding -= new EventHandler(OnStrikeOut);
                    textStlikeOutButton = null;
                }
                if (accUnderlingStyleCombo != null)
                {
                    accUnderlingStyleCombo.Commanding -= new EventHandler(OnAccountUnderlineStyle);
                    accUnderlingStyleCombo = null;
                }
                if (accUnderlineColorPicker != null)
                {
                    accUnderlineColorPicker.CurrentColorChanged -= new EventHandler(OnColorChanged);
                    accUnderlineColorPicker.Dispose();
                    accUnderlineColorPicker = null;
                }
                if (accUnderlineColorbtn != null)
                {
                    accUnderlineColorbtn.Dispose();
                    accUnderlineColorbtn = null;
                }
                if (stlikeOutStyleCombo != null)
                {
                    stlikeOutStyleCombo.Commanding -= new EventHandler(OnStlikeoutStyle);
                    stlikeOutStyleCombo = null;
                }
                if (stlikeOutStyleColorButton != null)
                {
                    stlikeOutStyleColorButton = null;
                }
                if (stlikeOutStyleColorPicker != null)
                {
                    stlikeOutStyleColorPicker.CurrentColorChanged -= new EventHandler(OnColorChanged);
                    stlikeOutStyleColorPicker.Dispose();
                    stlikeOutStyleColorPicker = null;
                }
                // The two font preview widgets have no handlers here, so they are only disposed.
                if (fontPreview != null)
                {
                    fontPreview.Dispose();
                    fontPreview = null;
                }
                if (fontExtPreview != null)
                {
                    fontExtPreview.Dispose();
                    fontExtPreview = null;
                }
                if (shadowRadio != null)
                {
                    // shadowRadio, directionXSpin and directionYSpin each have their own handler,
                    // while shadowColorPicker uses the shared OnColorChanged.
                    shadowRadio.Commanding -= new EventHandler(OnShadowTypeChange);
                    shadowRadio = null;
                }
                if (shadowColorPicker != null)
                {
                    shadowColorPicker.CurrentColorChanged -= new EventHandler(OnColorChanged);
                    shadowColorPicker.Dispose();
                    shadowColorPicker = null;
                }
                if (directionXSpin != null)
                {
                    directionXSpin.Commanding -= new EventHandler(OnDirectionXSpin);
                    directionXSpin = null;
                }
                if (directionYSpin != null)
                {
                    directionYSpin.Commanding -= new EventHandler(OnDirectionYSpin);
                    directionYSpin = null;
                }
                if (outlineShapeCombo != null)
                {
                    // The outline shape and point-dot combos and the two font-spacing checks each
                    // have a handler of their own.
                    outlineShapeCombo.Commanding -= new EventHandler(OnSelchangeOutlineType);
                    outlineShapeCombo = null;
                }
                if (outlinePointDotCombo != null)
                {
                    outlinePointDotCombo.Commanding -= new EventHandler(OnSelchangeDiacSymType);
                    outlinePointDotCombo = null;
                }
                if (blankMatchCheck != null)
                {
                    blankMatchCheck.Commanding -= new EventHandler(OnUseFontspace);
                    blankMatchCheck = null;
                }
                if (kerningCheck != null)
                {
                    kerningCheck.Commanding -= new EventHandler(OnUseKerning);
                    kerningCheck = null;
                }
                // borderLineStyle is reached as a List through an as cast before its Commanding
                // handler is removed.
                if (borderLineStyle != null)
                {
                    (borderLineStyle as List).Commanding -= new EventHandler(OnBorderLineChange);
                    borderLineStyle = null;
                }

                if (borderColorButton != null)
                {
                    // The border color group uses an auto widget rather than a none widget.
                    borderColorButton.SubmenuOpened -= new RoutedEventHandler(CellFormatDlg_BorderColorButton_SubmenuOpened);
                    borderColorButton.Dispose();
                    borderColorButton = null;
                }
                if (borderColorAutoWidget != null)
                {
                    borderColorAutoWidget.Commanding -= new EventHandler(CellFormatDlg_BorderColorAutoWidjet_Commanding);
                    borderColorAutoWidget.Dispose();
                    borderColorAutoWidget = null;
                }

                if (borderColorPicker != null)
                {
                    borderColorPicker.CurrentColorChanged -= new EventHandler(CellFormatDlg_BorderColorPicker_CurrentColorChanged);
                    borderColorPicker.Dispose();
                    borderColorPicker = null;
                }

                // All eleven border buttons, from borderNoneBtn through diagUpBtn, share
                // OnBorderSelect. Each is reached through an as cast to Button before that handler
                // is removed.
                if (borderNoneBtn != null)
                {
                    (borderNoneBtn as Button).Commanding -= new EventHandler(OnBorderSelect);
                    borderNoneBtn = null;
                }
                if (outsideBtn != null)
                {
                    (outsideBtn as Button).Commanding -= new EventHandler(OnBorderSelect);
                    outsideBtn = null;
                }
                if (insideBtn != null)
                {
                    (insideBtn as Button).Commanding -= new EventHandler(OnBorderSelect);
                    insideBtn = null;
                }
                if (hInsideBtn != null)
                {
                    (hInsideBtn as Button).Commanding -= new EventHandler(OnBorderSelect);
                    hInsideBtn = null;
                }
                if (vInsideBtn != null)
                {
                    (vInsideBtn as Button).Commanding -= new EventHandler(OnBorderSelect);
                    vInsideBtn = null;
                }
                if (topBtn != null)
                {
                    (topBtn as Button).Commanding -= new EventHandler(OnBorderSelect);
                    topBtn = null;
                }
                if (leftBtn != null)
                {
                    (leftBtn as Button).Commanding -= new EventHandler(OnBorderSelect);
                    leftBtn = null;
                }
                if (bottomBtn != null)
                {
                    (bottomBtn as Button).Commanding -= new EventHandler(OnBorderSelect);
                    bottomBtn = null;
                }
                if (rightBtn != null)
                {
                    (rightBtn as Button).Commanding -= new EventHandler(OnBorderSelect);
                    rightBtn = null;
                }
                if (diagDownBtn != null)
                {
                    (diagDownBtn as Button).Commanding -= new EventHandler(OnBorderSelect);
                    diagDownBtn = null;
                }
                if (diagUpBtn != null)
                {
                    (diagUpBtn as Button).Commanding -= new EventHandler(OnBorderSelect);
                    diagUpBtn = null;
                }

                // The border and pattern preview widgets have no handlers, so they are only
                // disposed.
                if (cellBorderPreviewWidget != null)
                {
                    cellBorderPreviewWidget.Dispose();
                    cellBorderPreviewWidget = null;
                }

                if (backColorButton != null)
                {
                    backColorButton.SubmenuOpened -= new RoutedEventHandler(CellFormatDlg_BackColorButton_SubmenuOpened);
                    backColorButton.Dispose();
                    backColorButton = null;
                }
                if (backColorNoneWidget != null)
                {
                    backColorNoneWidget.Commanding -= new EventHandler(CellFormatDlg_BackColorNoneWidjet_Commanding);
                    backColorNoneWidget.Dispose();
                    backColorNoneWidget = null;
                }

                if (backColorPicker != null)
                {
                    backColorPicker.CurrentColorChanged -= new EventHandler(CellFormatDlg_BackColorPicker_CurrentColorChanged);
                    backColorPicker.Dispose();
                    backColorPicker = null;
                }
                if (foreColorButton != null)
                {
                    foreColorButton.SubmenuOpened -= new RoutedEventHandler(CellFormatDlg_ForeColorButton_SubmenuOpened);
                    foreColorButton.Dispose();
                    foreColorButton = null;
                }
                if (foreColorAutoWidget != null)
                {
                    foreColorAutoWidget.Commanding -= new EventHandler(CellFormatDlg_ForeColorAutoWidjet_Commanding);
                    foreColorAutoWidget.Dispose();
                    foreColorAutoWidget = null;
                }
                if (foreColorPicker != null)
                {
                    foreColorPicker.CurrentColorChanged -= new EventHandler(CellFormatDlg_ForeColorPicker_CurrentColorChanged);
                    foreColorPicker.Dispose();
                    foreColorPicker = null;
                }
                if (patternShapesWidget != null)
                {
                    // patternShapesWidget and cellColorNoneWidget each have their own Commanding
                    // handler, removed before disposal.
                    patternShapesWidget.Commanding -= new EventHandler(CellFormatDlg_PatternShapesWidget_Commanding);
                    patternShapesWidget.Dispose();
                    patternShapesWidget = null;
                }
                if (cellColorNoneWidget != null)
                {
                    cellColorNoneWidget.Commanding -= new EventHandler(CellFormatDlg_CellColorNoneWidget_Commanding);
                    cellColorNoneWidget.Dispose();
                    cellColorNoneWidget = null;
                }
                if (patternPreviewWidget != null)
                {
                    patternPreviewWidget.Dispose();
                    patternPreviewWidget = null;
                }
                if (lockCheck != null)
                {
                    // lockCheck and hideSheetCheck share OnProtectionCheck.
                    lockCheck.Commanding -= new EventHandler(OnProtectionCheck);
                    lockCheck = null;
                }
                if (hideSheetCheck != null)
                {
                    hideSheetCheck.Commanding -= new EventHandler(OnProtectionCheck);
                    hideSheetCheck = null;
                }
            }
            // base.Dispose runs for both values of disposing, and disposed is set only after it
            // returns.
            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Disposes seven helper objects: listData through listData5, colorBufMgr and
        /// lineSpacingData. None of them is null-checked, so each must exist before Dispose(true)
        /// reaches this call.
        /// </summary>
        private void UnregisterEvent()
        {
            // Called from the disposing branch ahead of every widget block.
            listData.Dispose();
            listData2.Dispose();
            listData3.Dispose();
            listData4.Dispose();
            listData5.Dispose();
            colorBufMgr.Dispose();
            lineSpacingData.Dispose();
        }

        /// <summary>
        /// Prepares only the tabs that suit sheetStyle and then selects the starting tab. If the
        /// tab control is not found, nothing is bound, initialized or selected.
        /// </summary>
        protected override void OnInitFocus()
        {
            dialogTab = this.Find("IDC_CellFromat", true) as Tab;

            // Every later step, including GetTabItem, dereferences dialogTab, so the whole set-up
            // sits inside this check.
            if (dialogTab != null)
            {
                // These three styles get the full set of tabs. Each Binding call comes before its
                // Init call, and InitCellBorderPreviewCtrl follows InitBorderTabCtrl. The value
                // format tab has only an Init call.
                if (sheetStyle == ESheetStyle.eNormal || sheetStyle == ESheetStyle.eProtectContents || sheetStyle == ESheetStyle.eFindReplaceDXF)
                {
                    // 表格样式为：Cell设置格式
                    InitValueFormatTabCtrl();
                    BindingAlignmentTab();
                    InitAlignmentTabCtrl();
                    BindingCharShapeTab();
                    InitCharShapeTabCtrl();
                    BindingCharShapeExtTab();
                    InitCharShapeExtTabCtrl();
                    BindingBorderTab();
                    InitBorderTabCtrl();
                    InitCellBorderPreviewCtrl();
                    BindingPatternTab();
                    InitPatternTabCtrl();

                    // Under eProtectContents the protection tab is skipped and keeps whatever
                    // visibility the layout gives it. The other two styles bind and initialize it
                    // and make it visible if it is found.
                    if (sheetStyle != ESheetStyle.eProtectContents)
                    {
                        TabItem tabItem = dialogTab.Find("IDC_CellFormat_Protection", true) as TabItem;
                        if (tabItem != null)
                        {
                            BindingProtectionTab();
                            InitProtectionTabCtrl();
                            tabItem.Visibility = Visibility.Visible;
                        }

                    }
                    // Only eFindReplaceDXF shows the IDC_PickFormat and IDC_RemoveFormat buttons.
                    // Either button is skipped if it is not found.
                    if (sheetStyle == ESheetStyle.eFindReplaceDXF)
                    {
                        DialogButton button = this.Find("IDC_PickFormat", true) as DialogButton;
                        if (button != null)
                        {
                            button.Visibility = Visibility.Visible;
                        }
                        DialogButton button2 = this.Find("IDC_RemoveFormat", true) as DialogButton;
                        if (button2 != null)
                        {
                            button2.Visibility = Visibility.Visible;
                        }
                    }
                }
                else if (sheetStyle == ESheetStyle.eFont)
                {
                    // 开始样式为：字体
                    //  文本标签页
                    BindingCharShapeTab();
                    // eFont prepares only the character shape tab. ValidateTabType below moves
                    // startTab away from any tab whose item is not visible.
                    InitCharShapeTabCtrl();

                }
                else if (sheetStyle == ESheetStyle.eFontAlign)
                {
                    // 开始样式为：字体对齐
                    // 对齐方式
                    BindingAlignmentTab();
                    // eFontAlign prepares the alignment tab plus both character shape tabs.
                    InitAlignmentTabCtrl();
                    //文本
                    BindingCharShapeTab();
                    InitCharShapeTabCtrl();
                    BindingCharShapeExtTab();
                    InitCharShapeExtTabCtrl();
                }
                else if (sheetStyle == ESheetStyle.ePTData)
                {
                    // ePTData prepares only the value format tab.
                    InitValueFormatTabCtrl();
                }
                else if (sheetStyle == ESheetStyle.eConditionalFormatDXF)
                {
                    // eConditionalFormatDXF prepares the character shape, border and pattern tabs,
                    // but not alignment, value format or protection.
                    BindingCharShapeTab();
                    InitCharShapeTabCtrl();
                    BindingBorderTab();
                    InitBorderTabCtrl();
                    InitCellBorderPreviewCtrl();
                    BindingPatternTab();
                    InitPatternTabCtrl();
                }


                // startTab may name a tab whose item is not visible. ValidateTabType keeps it when
                // it is visible and otherwise substitutes the first visible one in enum order.
                startTab = ValidateTabType(startTab);

                // The enum value is used directly as the tab index, so CellFormatTabItemType's
                // numbering must follow the tab order. The handler is attached only after this
                // assignment, so the initial selection does not pass through tab_Commanding.
                dialogTab.SelectedIndex = (int)startTab;
                dialogTab.Commanding += new EventHandler(tab_Commanding);
            }

        }

        protected override void OnInitDialog()
        {
            // Only forwards to the base; the tab set-up happens in OnInitFocus.
            base.OnInitDialog();
        }

        #endregion
        void tab_Commanding(object sender, EventArgs e)
        {
            // Stores the tab control's selected index as a CellFormatTabItemType, so startTab
            // holds the tab from the most recent Commanding event. sender is cast with as.
            startTab = (CellFormatTabItemType)(sender as Tab).SelectedIndex;
        }

        /// <summary>
        /// Keeps type when GetTabItem finds its item and that item is visible. A missing item and a
        /// hidden one both fall through to GetFirstVisibeTab.
        /// </summary>
        CellFormatTabItemType ValidateTabType(CellFormatTabItemType type)
        {
            TabItem tabItem = GetTabItem(type);
            if (tabItem != null)
            {
                if (tabItem.Visibility == Visibility.Visible)
                    return type;
            }

            return GetFirstVisibeTab();
        }

        CellFormatTabItemType GetFirstVisibeTab()
        {
            TabItem tabItem;
            CellFormatTabItemType type = CellFormatTabItemType.eValueFormat;
            // Walks the enum from eValueFormat to eProtection with ++ and stops at the first
            // visible item. For example, if only the character shape and border items are visible,
            // it returns eCharShape.
            for (; type <= CellFormatTabItemType.eProtection; type++)
            {
                tabItem = GetTabItem(type);
                if (tabItem != null)
                {
                    if (tabItem.Visibility == Visibility.Visible)
                        break;
                }
            }

            // If no item is visible, the loop ends with type one above eProtection, and that value
            // is returned.
            return type;
        }

        /// <summary>
        /// Maps each tab type to its child ID inside dialogTab, so dialogTab must already be set.
        /// Any value outside the seven listed members returns null, which both callers treat like a
        /// hidden tab.
        /// </summary>
        TabItem GetTabItem(CellFormatTabItemType type)
        {
            switch (type)
            {
                case CellFormatTabItemType.eValueFormat:
                    return this.dialogTab.Find("IDC_CellFormat_Value", true) as TabItem;
                case CellFormatTabItemType.eAlignment:
                    return this.dialogTab.Find("IDC_CellFormat_Align", true) as TabItem;
                case CellFormatTabItemType.eCharShape:
                    return this.dialogTab.Find("IDC_CellFormat_CharShape", true) as TabItem;
                case CellFormatTabItemType.eCharShapeExt:
                    return this.dialogTab.Find("IDC_CellFormat_CharShapeExt", true) as TabItem;
                case CellFormatTabItemType.eBorder:
                    return this.dialogTab.Find("IDC_CellFormat_Border", true) as TabItem;
                case CellFormatTabItemType.ePattern:
                    return this.dialogTab.Find("IDC_CellFormat_Pattern", true) as TabItem;
                case CellFormatTabItemType.eProtection:
                    return this.dialogTab.Find("IDC_CellFormat_Protection", true) as TabItem;
                default:
                    return null;
            }
        }
    }

    public partial class ShowCellFormatDlg
    {
        /// <summary>
        /// 用户要求表格样式为：保护
        /// </summary>
        public void SetContentsProtected()
        {
            // Only eNormal is changed; any other style is left as it is. Because OnInitFocus reads
            // sheetStyle, the change matters only if made before OnInitFocus runs. With
            // eProtectContents, OnInitFocus prepares the full tab set but leaves out the
            // protection tab.
            if (this.sheetStyle == ESheetStyle.eNormal)
                this.sheetStyle = ESheetStyle.eProtectContents;
        }
        /// <summary>
        /// 开始样式为：字体对齐
        /// </summary>
        public void SetSheetStyleFontAlign()
        {
            // Follows the same rule as SetContentsProtected: only eNormal changes, here to
            // eFontAlign. That makes OnInitFocus prepare only the alignment tab and both character
            // shape tabs.
            if (this.sheetStyle == ESheetStyle.eNormal)
                this.sheetStyle = ESheetStyle.eFontAlign;
        }

        /// <summary>
        /// Commits the dialog from outside (a tab's double-click), as its OK button does.
        /// </summary>
        public void ExternOnOK()
        {
            this.OnOK();
        }
    }
}
