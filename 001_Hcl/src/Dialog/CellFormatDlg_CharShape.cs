/*
 * Drives the character-shape and extended character-shape pages of a cell format dialog. It finds
 * each control in a shared Tab by its id, binds the control to an item id of one HncParameterSet,
 * and reacts when the control changes. Most change handlers OR bits into Mask (and sometimes
 * FaceMask), set a changed flag, may write items into the set directly, and then call
 * UpdatePreview. UpdatePreview copies set items into a fresh preview set for both HclFontPreview
 * controls. Checkbox handlers keep related options exclusive: emboss, engrave, outline and shadow;
 * superscript and subscript; underline and AccUnderline. OnApplyCharShape and OnApplyCharShapeExt
 * write the accumulated masks into the set, and Dispose unhooks the handlers and disposes both the
 * set and the tab.
 */
using System;
using Hnc.Foundation.UI;

using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Foundation.Interface;
using Hnc.Foundation.Model;

using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hcl.Define;
using Hcl.Widgets;

namespace Hcl.Dialog
{
    using System.Windows.Media;

    internal partial class CellFormatDlg_CharShape
    {

        #region : Local Variable :

        // 글자 모양

        // Standard Size Spin 컨트롤
        INumberEditable standardSizeSpin = null;
        // Relative Size Spin 컨트롤
        INumberEditable relativeSizeSpin = null;
        // Text Position Spin 컨트롤
        INumberEditable textPositionSpin = null;
        // Font Name Combo 컨트롤
        ISelectEditable fontNameCombo = null;
        // Text Width Standard Spin 컨트롤
        INumberEditable textWidthStandardSpin = null;
        // Text Spacing Spin 컨트롤
        INumberEditable textSpacingSpin = null;
        // Text Bold Button 체크 컨트롤
        ICheckable textBoldButton = null;
        // Text Italic Button 체크 컨트롤
        ICheckable textItalicButton = null;
        // Text Emboss 체크 컨트롤
        ICheckable textEmbossButton = null;
        // Text Engrave 체크 컨트롤
        ICheckable textEngraveButton = null;
        // Text SuperScript Button 체크 컨트롤
        ICheckable textSuperScriptButton = null;
        // Text SubScript Button 체크 컨트롤
        ICheckable textSubScriptButton = null;
        // Text Default Button 체크 컨트롤
        ICheckable textDefaultButton = null;
        // Text Color Button 컨트롤
        ColorButton textColorButton = null;
        // Text Color Picker 컨트롤
        ColorPicker textColorPicker = null;
        // Shade Color Button 컨트롤
        ColorButton shadeColorButton = null;
        // Shade Color None Widjet 컨트롤
        Button shadeColorNoneWidget = null;
     
        /// <summary>
        /// Picker behind the shade color button; its CurrentColorChanged handler copies the chosen
        /// color onto the button and into item 60.
        /// </summary>
        ColorPicker shadeColorPicker = null;
        // Text Underline Button 체크 컨트롤
        ICheckable textUnderlineButton = null;
        // Underline Location Combo 컨트롤
        ISelectEditable underlineLocationCombo = null;
        // Underline Color Button 컨트롤
        ColorButton underlineColorbtn = null;
        // Underling Style Combo 컨트롤
        ISelectEditable underlingStyleCombo = null;
        // Underline Color Picker 컨트롤
        ColorPicker underlineColorPicker = null;
        // Text Account Underline Button 체크 컨트롤
        ICheckable textAccUnderlineButton = null;
        // Text Outline Button 체크 컨트롤
        ICheckable textOutlineButton = null;
        // Text Shadow Button 체크 컨트롤
        ICheckable textShadowButton = null;
        // Text StlikeOut Button 체크 컨트롤
        ICheckable textStlikeOutButton = null;
        // AccUnderling Style Combo 컨트롤
        ISelectEditable accUnderlingStyleCombo = null;
        // AccUndelineColor Picker 컨트롤
        ColorPicker accUnderlineColorPicker = null;
        // AccUnderline Color Button 컨트롤
        ColorButton accUnderlineColorbtn = null;
        // StlikeOutStyle 컨트롤
        ISelectEditable stlikeOutStyleCombo = null;
        // StlikeOutStyle Color Button 컨트롤
        ColorButton stlikeOutStyleColorButton = null;
        // StlikeOutStyle Color Picker 컨트롤
        ColorPicker  stlikeOutStyleColorPicker = null;
        // 글꼴 미리보기-왼쪽
        HclFontPreview fontPreview = null;
        // 글꼴 미리보기-오른쪽
        HclFontPreview fontExtPreview = null;

        /// <summary>
        /// Parameter set shared by every control bound here: handlers write item values into it and
        /// UpdatePreview reads them back. Dispose disposes it, so the object the caller passed in
        /// is finished afterwards.
        /// </summary>
        HncParameterSet  CharShapeSet = null;   
        /// <summary>
        /// Tab holding the controls of both pages; controls are located with Find by their IDC id,
        /// and a control that is not found leaves its field null. Dispose also disposes this tab.
        /// </summary>
        Tab ParentTab = null;
        // 그림자
        ISelectEditable shadowRadio = null;
        // 그림자 컬러 피커
        ColorPicker shadowColorPicker;
        // 국자방향 X
        INumberEditable directionXSpin = null;
        // 국자방향 Y
        INumberEditable directionYSpin = null;
        // 윤곽선
        ISelectEditable outlineShapeCombo = null;
        // 강조점
        ISelectEditable outlinePointDotCombo = null;
        // 빈칸에 글꼴
        ICheckable blankMatchCheck = null;
        // 한글 중 맞추기 체크
        ICheckable kerningCheck = null;
        // 선택한 SHADECOLOR값
        uint shadeColor = uint.MaxValue;
        /// <summary>
        /// Shade color chosen through the picker. uint.MaxValue in the backing field means none was
        /// chosen and reads back as 0xFFFFFF. Example: the none entry stores 0xFFFFFFFF, so a later
        /// read returns 0xFFFFFF, while item 60 itself is written as -1 directly.
        /// </summary>
        private uint SelectedShadeColor
        {
            get
            {
                if (this.shadeColor == uint.MaxValue)
                    return 0xffffff;
                return this.shadeColor;
            }
            set
            {
                this.shadeColor = value;
            }
        }
        #endregion
        #region : Property :
        // 글자 모양 탭 정보
        public int Mask { get; set; }
        // 글자 모양 탭 정보(글꼴 탭)
        public int FaceMask { get; set; }
        /// <summary>
        /// Set to true by the basic-page handlers whenever a value is edited; nothing here sets it
        /// back to false.
        /// </summary>
        public bool Changed { get; set; }
        /// <summary>
        /// Computed in InitCharShapeExtTabCtrl: true when any of items 2, 3 or 4 of the set is
        /// nonzero.
        /// </summary>
        public bool IgnoreDonCare { get; set; }
        /// <summary>
        /// Set by the extended-page handlers (direction spins, shadow type, outline shape, dot
        /// combo, blank and kerning checks), while the basic-page handlers set Changed instead.
        /// </summary>
        public bool CharShapeExtChanged { get; set; }
     
        #endregion
        #region : Constructor and Destructor :
        // 생성자
        public CellFormatDlg_CharShape(ref Tab tab, ref HncParameterSet Set)
        {
            // The ref arguments are only read; the fields keep the same objects, so reassigning
            // the caller's variables later has no effect here, but Dispose will dispose these very
            // objects.
            this.CharShapeSet = Set;
            this.ParentTab = tab;
            // Must run after both fields are assigned, because binding looks controls up in
            // ParentTab and binds them to CharShapeSet.
            InitControls();
        }
        // 소멸자
        public void Dispose()
        {
            // Removing a freshly created EventHandler works because delegates compare equal by
            // target and method, so the matching subscription is undone. Spins, combos and checks
            // are only unhooked and dropped, while pickers, some color buttons and the previews
            // are also disposed. Each field is nulled, so a second call skips it.
            if (this.standardSizeSpin != null)
            {
                this.standardSizeSpin.Commanding -= new EventHandler(this.OnStandardSizeSpin);
                this.standardSizeSpin = null;
            }
            if (this.relativeSizeSpin != null)
            {
                this.relativeSizeSpin.Commanding -= new EventHandler(this.OnRelativeSizeSpin);
                this.relativeSizeSpin = null;
            }
            if (this.textPositionSpin != null)
            {
                this.textPositionSpin.Commanding -= new EventHandler(this.OnTextPositionSpin);
                this.textPositionSpin = null;
            }
            if (this.fontNameCombo != null)
            {
                this.fontNameCombo.Commanding -= new EventHandler(this.OnFontNameCombo);
                this.fontNameCombo = null;
            }
            if (this.textWidthStandardSpin != null)
            {
                this.textWidthStandardSpin.Commanding -= new EventHandler(this.OnTextWidthStandardSpin);
                this.textWidthStandardSpin = null;
            }
            if (this.textSpacingSpin != null)
            {
                this.textSpacingSpin.Commanding -= new EventHandler(this.OnTextSpacingSpin);
                this.textSpacingSpin = null;
            }
            if (this.textBoldButton != null)
            {
                this.textBoldButton.Commanding -= new EventHandler(this.OnTextBold);
                this.textBoldButton = null;
            }
            if (this.textItalicButton != null)
            {
                this.textItalicButton.Commanding -= new EventHandler(this.OnTextItalic);
                this.textItalicButton = null;
            }
            if (this.textEmbossButton != null)
            {
                this.textEmbossButton.Commanding -= new EventHandler(this.OnTextEmboss);
                this.textEmbossButton = null;
            }
            if (this.textEngraveButton != null)
            {
                this.textEngraveButton.Commanding -= new EventHandler(this.OnTextEngrave);
                this.textEngraveButton = null;
            }
            if (this.textSuperScriptButton != null)
            {
                this.textSuperScriptButton.Commanding -= new EventHandler(this.OnTextSuperScript);
                this.textSuperScriptButton = null;
            }
            if (this.textSubScriptButton != null)
            {
                this.textSubScriptButton.Commanding -= new EventHandler(this.OnTextSubScript);
                this.textSubScriptButton = null;
            }
            if (this.textDefaultButton != null)
            {
                this.textDefaultButton.Commanding -= new EventHandler(this.OnDefault);
                this.textDefaultButton = null;
            }
            if (this.textColorButton != null)
            {
                this.textColorButton = null;
            }
            if (this.textColorPicker != null)
            {
                this.textColorPicker.CurrentColorChanged -= new EventHandler(this.OnColorChanged);
                this.textColorPicker.Dispose();
                this.textColorPicker = null;
            }
            if (this.shadeColorButton != null)
            {
                // The shade button is hooked on SubmenuOpened rather than Commanding, so that is
                // the handler removed here.
                this.shadeColorButton.SubmenuOpened -= new System.Windows.RoutedEventHandler(this.CellFormatDlg_ShadeColorButton_SubmenuOpened);
                
                this.shadeColorButton.Dispose();
                this.shadeColorButton = null;
            }
            if (this.shadeColorNoneWidget != null)
            {
                this.shadeColorNoneWidget.Commanding -= new EventHandler(this.CellFormatDlg_ShadeColorNoneWidjet_Commanding);
                this.shadeColorNoneWidget.Dispose();
                this.shadeColorNoneWidget = null;
            }
            if (this.shadeColorPicker != null)
            {
                this.shadeColorPicker.CurrentColorChanged -= new EventHandler(this.CellFormatDlg_ShadeColorPicker_CurrentColorChanged);
                this.shadeColorPicker.Dispose();
                this.shadeColorPicker = null;
            }
            if (this.textUnderlineButton != null)
            {
                this.textUnderlineButton.Commanding -= new EventHandler(this.OnTextUnderline);
                this.textUnderlineButton = null;
            }
            if (this.underlineLocationCombo != null)
            {
                this.underlineLocationCombo.Commanding -= new EventHandler(this.OnUnderlineLocation);
                this.underlineLocationCombo = null;
            }
            if (this.underlineColorbtn != null)
            {
                this.underlineColorbtn.Dispose();
                this.underlineColorbtn = null;
            }
            if (this.underlingStyleCombo != null)
            {
                this.underlingStyleCombo.Commanding -= new EventHandler(this.OnUnderlineStyle);
                this.underlingStyleCombo = null;
            }
            if (this.underlineColorPicker != null)
            {
                this.underlineColorPicker.CurrentColorChanged -= new EventHandler(this.OnColorChanged);
                this.underlineColorPicker.Dispose();
                this.underlineColorPicker = null;
            }
            if (this.textAccUnderlineButton != null)
            {
                this.textAccUnderlineButton.Commanding -= new EventHandler(this.OnTextAccountUnderline);
                this.textAccUnderlineButton = null;
            }
            if (this.textOutlineButton != null)
            {
                this.textOutlineButton.Commanding -= new EventHandler(this.OnTextOutline);
                this.textOutlineButton = null;
            }
            if (this.textShadowButton != null)
            {
                this.textShadowButton.Commanding -= new EventHandler(this.OnTextShadow);
                this.textShadowButton = null;
            }
            if (this.textStlikeOutButton != null)
            {
                this.textStlikeOutButton.Commanding -= new EventHandler(this.OnStrikeOut);
                this.textStlikeOutButton = null;
            }
            if (this.accUnderlingStyleCombo != null)
            {
                this.accUnderlingStyleCombo.Commanding -= new EventHandler(this.OnAccountUnderlineStyle);
                this.accUnderlingStyleCombo = null;
            }
            if (this.accUnderlineColorPicker != null)
            {
                this.accUnderlineColorPicker.CurrentColorChanged -= new EventHandler(this.OnColorChanged);
                this.accUnderlineColorPicker.Dispose();
                this.accUnderlineColorPicker = null;
            }
            if (this.accUnderlineColorbtn != null)
            {
                this.accUnderlineColorbtn.Dispose();
                this.accUnderlineColorbtn = null;
            }
            if (this.stlikeOutStyleCombo != null)
            {
                this.stlikeOutStyleCombo.Commanding -= new EventHandler(this.OnStlikeoutStyle);
                this.stlikeOutStyleCombo = null;
            }
            if (this.stlikeOutStyleColorButton != null)
            {

                this.stlikeOutStyleColorButton = null;
            }
            if (this.stlikeOutStyleColorPicker != null)
            {
                this.stlikeOutStyleColorPicker.CurrentColorChanged -= new EventHandler(this.OnColorChanged);
                this.stlikeOutStyleColorPicker.Dispose();
                this.stlikeOutStyleColorPicker = null;
            }
            if (this.fontPreview != null)
            {
                this.fontPreview.Dispose();
                this.fontPreview = null;
            }
            if (this.fontExtPreview != null)
            {
                this.fontExtPreview.Dispose();
                this.fontExtPreview = null;
            }

            if (this.shadowRadio != null)
            {
                this.shadowRadio.Commanding -= new EventHandler(this.OnShadowTypeChange);
                this.shadowRadio = null;
            }
            if (this.shadowColorPicker != null)
            {
                this.shadowColorPicker.CurrentColorChanged -= new EventHandler(this.OnColorChanged);
                this.shadowColorPicker.Dispose();
                this.shadowColorPicker = null;
            }
            if (this.directionXSpin != null)
            {
                this.directionXSpin.Commanding -= new EventHandler(this.OnDirectionXSpin);
                this.directionXSpin = null;
            }
            if (this.directionYSpin != null)
            {
                this.directionYSpin.Commanding -= new EventHandler(this.OnDirectionYSpin);
                this.directionYSpin = null;
            }
            if (this.outlineShapeCombo != null)
            {
                this.outlineShapeCombo.Commanding -= new EventHandler(this.OnSelchangeOutlineType);
                this.outlineShapeCombo = null;
            }
            if (this.outlinePointDotCombo != null)
            {
                this.outlinePointDotCombo.Commanding -= new EventHandler(this.OnSelchangeDiacSymType);
                this.outlinePointDotCombo = null;
            }
            if (this.blankMatchCheck != null)
            {
                this.blankMatchCheck.Commanding -= new EventHandler(this.OnUseFontspace);
                this.blankMatchCheck = null;
            }
            if (this.kerningCheck != null)
            {
                this.kerningCheck.Commanding -= new EventHandler(this.OnUseKerning);
                this.kerningCheck = null;
            }
            // The set and the tab came from the constructor's caller, and disposing them here ends
            // their use for every holder; Dispose must therefore be the last call made on this
            // object and on those two.
            if (this.CharShapeSet != null)
            {
                this.CharShapeSet.Dispose();
                this.CharShapeSet = null;
            }
            if (this.ParentTab != null)
            {
                this.ParentTab.Dispose();
                this.ParentTab = null;
            }
        }
        #endregion
        #region : Public Method :
        // 초기화
        private void InitControls()
        {
            // The basic page is bound and initialised before the extended page.
            // BindingCharShapeExtTab ends by setting Mask to 0, so any Mask bits set during the
            // earlier steps are discarded.
            BindingCharShapeTab();
            InitCharShapeTabCtrl();
            BindingCharShapeExtTab();
            // Runs last, so EnableCtrls sees the shadow radio index that was already bound from
            // item 71.
            InitCharShapeExtTabCtrl();
        }
        #endregion
        #region : Event Handler :
        #region : Color Changed (Picker) :
        /// <summary>
        /// Shared by five pickers. The picker's Id selects which item receives the color, which is
        /// converted with HclUtil.ColorToInt and cast to int. An Id not in the list still refreshes
        /// the preview, but writes nothing and sets no Mask bit.
        /// </summary>
        private void OnColorChanged(object sender, EventArgs e)
        {

            string strId = (sender as ColorPicker).Id;
            uint unColor = HclUtil.ColorToInt((sender as ColorPicker).CurrentColor.Argb);

            switch (strId)
            {
                case "IDC_TextColorPicker":
                    // Example: choosing a text color ORs 0x400 into Mask and stores the color
                    // under item 59, which CollectPreviewCharSet copies to preview item 16507.
                    this.Mask |= 0x400;
                    this.Changed = true;
                    this.CharShapeSet.SetUInt(59, 8, (int)unColor);
                    break;
                case "IDC_UnderlineColorPicker":
                    this.Mask |= 0x4000;
                    this.Changed = true;
                    this.CharShapeSet.SetUInt(63, 8, (int)unColor);
                    break;
                // Unlike the other cases, this one raises no Mask bit; it marks item 106 with 1
                // instead, next to the color in item 65.
                case "IDC_AccUnderlineColorPicker":
                    this.Changed = true;
                    this.CharShapeSet.SetInt(106, 2, 1);
                    this.CharShapeSet.SetUInt(65, 8, (int)unColor);
                    break;
                case "IDC_StlikeOutStyleColorPicker":
                    this.Mask |= 0x800000;
                    this.Changed = true;
                    this.CharShapeSet.SetUInt(67, 8, (int)unColor);
                    break;
                // The shadow color sets Mask bit 0x20000 and item 72, which the preview maps to
                // 16513.
                case "IDC_ShadowColorPicker":
                    this.Mask |= 0x20000;
                    this.Changed = true;
                    this.CharShapeSet.SetUInt(72, 8, (int)unColor);
                    break;
            }

            // Every color change, whether its Id matched or not, ends in a preview refresh.
            UpdatePreview();


        }
        #endregion
        #region 미리보기


        /// <summary>
        /// Rebuilds the preview from scratch: a new set is filled by CollectPreviewCharSet and
        /// handed to both previews with the same two extra values, then each preview is invalidated
        /// so it repaints. Nothing happens unless both preview controls exist.
        /// </summary>
        private void UpdatePreview(bool isDefault = false)
        {
            // 미리보기 영역에  뿌려질 HncParameterSet생성(set들은 TextFont, SpecialChars에 맞게 쓰인다_
            if (this.fontPreview != null && this.fontExtPreview != null)
            {
                // Because a fresh set is made on each call, items absent from CharShapeSet never
                // linger from an earlier refresh.
                HncParameterSet CSet_Preview = new HncParameterSet(23042);

                // The two extra preview arguments default to 0 and are read from items 64 and 65
                // only when item 50 exists in the set.
                var nCharShape = 0;
                uint faceColor = 0;
                if (this.CharShapeSet.ItemExist(50))
                {
                    nCharShape = this.CharShapeSet.GetUInt(64);
                    faceColor = (uint)this.CharShapeSet.GetInt(65);
                }
             

                // This writes into the dialog's own set, not the preview set. Item 58 becomes 1
                // only on the call made by OnDefault, and every other refresh resets it to 0.
                CharShapeSet.SetUInt(58, 6, isDefault ? 1 : 0);

                CollectPreviewCharSet(ref CSet_Preview);
                this.fontPreview.UpdateSet(CSet_Preview, nCharShape, faceColor);
                this.fontPreview.InvalidateVisual();
                this.fontExtPreview.UpdateSet(CSet_Preview, nCharShape, faceColor);
                this.fontExtPreview.InvalidateVisual();
            }
        }
        /// <summary>
        /// Translates CharShapeSet item ids into preview item ids. Most preview entries are written
        /// only when their source item exists, but the size, the font name and items 43 to 46 fall
        /// back to defaults instead. Later blocks can overwrite earlier ones, so the order matters:
        /// preview 16504, taken from item 49, is replaced or removed by item 61, and 16505, taken
        /// from item 52, is replaced by item 75.
        /// </summary>
        private void CollectPreviewCharSet(ref HncParameterSet previewSet)
        {
            if (this.CharShapeSet.ItemExist(42))
            {
                previewSet.SetUInt(16518, 4, (int)CharShapeSet.GetInt(42));
            }
            else
            {
                // The fallback starts at 11 and is replaced by application property 37 if the
                // lookup supplies one. It is then multiplied by 100, so an unchanged 11 becomes
                // 1100.
                var spin = 11;
                HclDlgApp.Instance.AppProperty.GetProperty(37u, ref spin);
                previewSet.SetUInt(16518, 4, (int)(spin * 100));
            }

            if (this.CharShapeSet.ItemExist(40))
            {
                previewSet.SetString(16385, this.CharShapeSet.GetString(40));
                previewSet.SetUInt(16386, 6, (int)this.CharShapeSet.GetUInt(41));
            }
            else
            {
                // Without item 40, the font name comes from application property 36 and preview
                // entry 16386 is set to 0.
                string fName = "";
                HclDlgApp.Instance.AppProperty.GetProperty(36u, ref fName);
                previewSet.SetString(16385, fName);
                previewSet.SetUInt(16386, 6, 0);
            }

            if (this.CharShapeSet.ItemExist(43))
            {
                previewSet.SetUInt(16387, 6, (int)this.CharShapeSet.GetUInt(43));
            }
            else
            {
                // When absent, items 43 and 45 default to 100 in the preview, and items 46 and 44
                // default to 0.
                previewSet.SetUInt(16387, 6, (int)100);
            }

            if (this.CharShapeSet.ItemExist(45))
            {
                previewSet.SetUInt(16388, 6, (int)this.CharShapeSet.GetUInt(45));
            }
            else
            {
                previewSet.SetUInt(16388, 6, (int)100);
            }

            if (this.CharShapeSet.ItemExist(46))
            {
                previewSet.SetInt(16389, 2, (int)this.CharShapeSet.GetInt(46));
            }
            else
            {
                previewSet.SetInt(16389, 2, (int)0);
            }

            if (this.CharShapeSet.ItemExist(44))
            {
                previewSet.SetInt(16390, 2, (int)this.CharShapeSet.GetInt(44));
            }
            else
            {
                previewSet.SetInt(16390, 2, (int)0);
            }

            // From here on, items are copied only when present; an absent item leaves the preview
            // entry unset rather than 0.
            if (this.CharShapeSet.ItemExist(47))
            {
                var _bold = (int)this.CharShapeSet.GetUInt(47);
                previewSet.SetUInt(16497, 6, (int)_bold);
            }
            if (this.CharShapeSet.ItemExist(48))
            {
                var _italic = (int)this.CharShapeSet.GetUInt(48);
                previewSet.SetUInt(16498, 6, (int)_italic);
            }
            if (this.CharShapeSet.ItemExist(54))
            {
                var _emboss = (int)this.CharShapeSet.GetUInt(54);
                previewSet.SetUInt(16500, 6, (int)_emboss);
            }
            if (this.CharShapeSet.ItemExist(55))
            {
                var _engrave = (int)this.CharShapeSet.GetUInt(55);
                previewSet.SetUInt(16501, 6, (int)_engrave);
            }
            if (this.CharShapeSet.ItemExist(56))
            {
                var _superscript = (int)this.CharShapeSet.GetUInt(56);
                previewSet.SetUInt(16502, 6, (int)_superscript);
            }
            if (this.CharShapeSet.ItemExist(57))
            {
                var _subscript = (int)this.CharShapeSet.GetUInt(57);
                previewSet.SetUInt(16503, 6, (int)_subscript);
            }
            if (this.CharShapeSet.ItemExist(49))
            {
                previewSet.SetUInt(16504, 6, (int)this.CharShapeSet.GetUInt(49));
            }
            if (this.CharShapeSet.ItemExist(52))
            {
                previewSet.SetUInt(16505, 6, (int)this.CharShapeSet.GetUInt(52));
            }
            if (this.CharShapeSet.ItemExist(51))
            {
                previewSet.SetUInt(16514, 6, (int)this.CharShapeSet.GetUInt(51));
            }

            if (this.CharShapeSet.ItemExist(59))
            {
                previewSet.SetUInt(16507, 6, (int)CharShapeSet.GetUInt(59));
            }
            if (this.CharShapeSet.ItemExist(60))
            {
                previewSet.SetUInt(16508, 6, (int)CharShapeSet.GetUInt(60));
            }
            if (this.CharShapeSet.ItemExist(61))
            {
                // Item 61 takes precedence over item 49 for preview 16504: a value of -1 removes
                // the entry even if item 49 set it above.
                var u = (int)CharShapeSet.GetUInt(61);
                if (u != -1)
                {
                    previewSet.SetUInt(16504, 6, u);
                }
                else
                {
                    previewSet.RemoveItem(16504);
                }
            }
            if (this.CharShapeSet.ItemExist(62))
            {
                // Item 62 is shifted up by one in the preview, so 0 becomes 1 and 2 becomes 3,
                // while -1 removes preview 16509.
                var us = (int)CharShapeSet.GetUInt(62);
                if (us != -1)
                {
                    previewSet.SetUInt(16509, 6, us + 1);
                }
                else
                {
                    previewSet.RemoveItem(16509);
                }
            }
            if (this.CharShapeSet.ItemExist(63))
            {
                previewSet.SetUInt(16510, 6, CharShapeSet.GetUInt(63));
            }

            if (this.CharShapeSet.ItemExist(66))
            {
                // Item 66 is shifted the same way as item 62: a value of 1 becomes 2 in preview
                // 16519, and -1 removes that entry.
                var m = (int)this.CharShapeSet.GetUInt(66);
                if (m != -1)
                {
                    previewSet.SetUInt(16519, 6, m + 1);
                }
                else
                {
                    previewSet.RemoveItem(16519);
                }
            }
            if (this.CharShapeSet.ItemExist(67))
            {
                previewSet.SetUInt(16520, 6, (int)this.CharShapeSet.GetUInt(67));
            }

            // Items 38 and 39 are copied without an ItemExist check. OnApplyCharShape is the code
            // here that writes Mask and FaceMask into them.
            previewSet.SetInt(16481, 8, this.CharShapeSet.GetUInt(38));
            previewSet.SetInt(16482, 8, this.CharShapeSet.GetUInt(39));

            // Items 71 to 78 are the ones the extended page binds or writes: shadow radio 71,
            // shadow color 72, direction spins 73 and 74, outline shape 75, dot combo 76, blank
            // check 77 and kerning check 78.
            if (this.CharShapeSet.ItemExist(71))
            {
                previewSet.SetUInt(16506, 6, (int)this.CharShapeSet.GetInt(71));
            }
            if (this.CharShapeSet.ItemExist(72))
            {
                previewSet.SetUInt(16513, 6, (int)this.CharShapeSet.GetInt(72));
            }
            if (this.CharShapeSet.ItemExist(73))
            {
                previewSet.SetUInt(16511, 6, (int)this.CharShapeSet.GetInt(73));
            }
            if (this.CharShapeSet.ItemExist(74))
            {
                previewSet.SetUInt(16512, 6, (int)this.CharShapeSet.GetInt(74));
            }
            // Writes 16505 again, replacing the value copied from item 52 earlier.
            if (this.CharShapeSet.ItemExist(75))
            {
                previewSet.SetUInt(16505, 6, (int)this.CharShapeSet.GetInt(75));
            }
            if (this.CharShapeSet.ItemExist(76))
            {
                previewSet.SetUInt(16515, 6, (int)this.CharShapeSet.GetInt(76));
            }
            if (this.CharShapeSet.ItemExist(77))
            {
                previewSet.SetUInt(16516, 6, (int)this.CharShapeSet.GetInt(77));
            }
            if (this.CharShapeSet.ItemExist(78))
            {
                previewSet.SetUInt(16517, 6, (int)this.CharShapeSet.GetInt(78));
            }

            // Item 70 holds the copy of Mask written by OnShadowTypeChange or OnApplyCharShapeExt.
            if (this.CharShapeSet.ItemExist(70))
            {
                previewSet.SetUInt(16483, 8, (int)this.CharShapeSet.GetInt(70));
            }
        }
        #endregion

        #region : StandardSize Spin :
        private void OnStandardSizeSpin(object sender, EventArgs e)
        {
            // Writes no item itself; it only marks bit 0x200 and redraws the preview from the
            // set's current values.
            this.Mask |= 0x200;
            this.Changed = true;
            UpdatePreview();
        }
        #endregion
        #region : RelativeSize Spin :
        private void OnRelativeSizeSpin(object sender, EventArgs e)
        {
            // 16777216 is 0x1000000. The relative size, position, width and spacing spins all
            // share this Mask bit and are told apart by their own FaceMask bit.
            this.Mask |= 16777216;
            this.FaceMask |= 16777216;
            this.Changed = true;
            UpdatePreview();
        }
        #endregion
        #region : TextPosition Spin :
        private void OnTextPositionSpin(object sender, EventArgs e)
        {
            this.Mask |= 16777216;
            // 134217728 is 0x8000000 in FaceMask.
            this.FaceMask |= 134217728;
            this.Changed = true;
            UpdatePreview();
        }
        #endregion
        #region : TextWidthStandard Spin :
        private void OnTextWidthStandardSpin(object sender, EventArgs e)
        {
            this.Mask |= 16777216;
            // 33554432 is 0x2000000 in FaceMask.
            this.FaceMask |= 33554432;
            this.Changed = true;
            UpdatePreview();
        }
        #endregion
        #region : TextSpacing Spin :
        private void OnTextSpacingSpin(object sender, EventArgs e)
        {
            this.Mask |= 16777216;
            // 67108864 is 0x4000000 in FaceMask.
            this.FaceMask |= 67108864;
            this.Changed = true;
            UpdatePreview();
        }
        #endregion

        #region : TextBold Check :
        private void OnTextBold(object sender, EventArgs e)
        {
            // Bold uses bit 0x2 and italic uses bit 0x1; OnDefault raises both again when it
            // resets.
            this.Mask |= 0x2;
            this.Changed = true;
            UpdatePreview();
        }
        #endregion
        #region : TextItalic Check :
        private void OnTextItalic(object sender, EventArgs e)
        {
            this.Mask |= 0x1;
            this.Changed = true;
            UpdatePreview();
        }
        #endregion
        #region : TextUnderline Check :
        private void OnTextUnderline(object sender, EventArgs e)
        {
            this.Mask |= 0x1000;
            // UpdateUnderline runs before the preview, so the state of the location combo, style
            // combo and color button, and any color it seeds into item 63, are current when the
            // preview is built.
            UpdateUnderline();
            this.Changed = true;
            UpdatePreview();
        }
        #endregion
        #region : UnderlineLocaion Combo :
        private void OnUnderlineLocation(object sender, EventArgs e)
        {
            this.Mask |= 0x1000;
            // Index 0 of the location combo means no underline, so picking it unchecks the button
            // and any other index checks it. UpdateUnderline then enables or disables the related
            // controls to match.
            this.textUnderlineButton.IsChecked = ((sender as Combo).SelectedIndex != 0);
            UpdateUnderline();
            this.Changed = true;
            UpdatePreview();
        }
        #endregion
        #region : UnderlingStyle Combo :
        private void OnUnderlineStyle(object sender, EventArgs e)
        {
            // 0x2000 marks the underline style; the location combo and the check share 0x1000.
            this.Mask |= 0x2000;
            this.Changed = true;
            UpdatePreview();
        }
        #endregion

        #region : TextAccountUnderline Check :
        private void OnTextAccountUnderline(object sender, EventArgs e)
        {
            // Sets item 105 to 1 instead of a Mask bit. UpdateAccountUnderline may also uncheck
            // the regular underline and raise 0x1000.
            UpdateAccountUnderline();
            this.Changed = true;
            this.CharShapeSet.SetInt(105, 2, 1);
            UpdatePreview();
        }

        #endregion
        #region : AccountUnderlingStyle Combo :
        private void OnAccountUnderlineStyle(object sender, EventArgs e)
        {
            // Mirrors OnUnderlineLocation: style index 0 unchecks the AccUnderline button, and any
            // other index checks it.
            this.textAccUnderlineButton.IsChecked = ((sender as Combo).SelectedIndex != 0);
            UpdateAccountUnderline();
            this.Changed = true;
            this.CharShapeSet.SetInt(105, 2, 1);
            UpdatePreview();
        }
        #endregion

        #region : TextOutline Check :
        private void OnTextOutline(object sender, EventArgs e)
        {
            // A three-state check maps to show 1 (checked), 0 (unchecked) or 2 (indeterminate).
            // Checking outline clears emboss and engrave. For checked or unchecked, the state goes
            // into item 75 and bit 0x8000 is raised; the indeterminate state only clears 0x8000
            // and writes nothing.
            int show;
            if ((sender as Button).IsChecked == true)
                show = 1;
            else if ((sender as Button).IsChecked == false)
                show = 0;
            else
                show = 2;

            if (show == 0 || show == 1)
            {

                // The unchecking happens only when show is 1; unchecking outline leaves emboss and
                // engrave alone.
                if (this.textEmbossButton != null && this.textEngraveButton != null && show == 1)
                {
                    if (this.textEmbossButton.IsChecked != false)
                    {
                        this.textEmbossButton.IsChecked = false;
                        // Each forced uncheck also raises that option's Mask bit and zeroes its
                        // item, so the partner's change is recorded even though the user never
                        // touched that box.
                        this.Mask |= 0x4;
                        this.CharShapeSet.SetUInt(54, 6, 0);
                    }

                    if (this.textEngraveButton.IsChecked != false)
                    {
                        this.textEngraveButton.IsChecked = false;
                        this.Mask |= 0x8;
                        this.CharShapeSet.SetUInt(55, 6, 0);
                    }

                }

                this.CharShapeSet.SetUInt(75, 6, show);
                this.Mask |= 0x8000;
            }
            else
            {
                // Clears bit 0x8000, which an earlier click may have set.
                this.Mask &= ~0x8000;
            }

            this.Changed = true;
            UpdatePreview();
        }

        #endregion
        #region : TextShadow Check :
        private void OnTextShadow(object sender, EventArgs e)
        {
            // Uses the same three-state pattern as the outline handler, and also drives the shadow
            // radio: its index is set to show, and EnableCtrls enables or disables the shadow
            // color and direction controls. 983040 is 0xF0000, so bits 0x10000 through 0x80000 are
            // raised together.
            int show;
            if ((sender as Button).IsChecked == true)
                show = 1;
            else if ((sender as Button).IsChecked == false)
                show = 0;
            else
                show = 2;

            if (show == 0 || show == 1)
            {
                if (this.textEmbossButton != null && this.textEngraveButton != null && show == 1)
                {
                    if (this.textEmbossButton.IsChecked != false)
                    {
                        this.textEmbossButton.IsChecked = false;
                        this.Mask |= 0x4;
                        this.CharShapeSet.SetUInt(54, 6, 0);
                    }

                    if (this.textEngraveButton.IsChecked != false)
                    {
                        this.textEngraveButton.IsChecked = false;
                        this.Mask |= 0x8;
                        this.CharShapeSet.SetUInt(55, 6, 0);
                    }

                }
                if (this.shadowRadio != null)
                {
                    // The radio index and the check stay in agreement, because EnableCtrls also
                    // sets the check from this index (checked unless 0).
                    this.shadowRadio.SelectedIndex = show;
                    EnableCtrls(show);
                }
                this.CharShapeSet.SetUInt(71, 6, show);
                this.Mask |= 983040;
            }
            else
            {
                // The indeterminate state clears all four bits 0x10000 to 0x80000, including the
                // two direction bits.
                this.Mask &= ~0xF0000;
            }
            this.Changed = true;
            UpdatePreview();
        }

        #endregion
        #region : TextEmboss Check :
        private void OnTextEmboss(object sender, EventArgs e)
        {
            // Checking emboss unchecks engrave, outline and shadow, zeroing items 55, 52 and 53
            // and raising their bits. Bit 0x4 is then set when emboss is checked or unchecked, and
            // cleared when it is indeterminate.
            int show;
            if ((sender as Button).IsChecked == true)
                show = 1;
            else if ((sender as Button).IsChecked == false)
                show = 0;
            else
                show = 2;

            if (show == 0 || show == 1)
            {
                // textOutlineButton != textShadowButton guards the case where both lookups return
                // the same control. textShadowButton is null-checked here.
                if (this.textEngraveButton != null && this.textOutlineButton != null && this.textShadowButton != null && this.textOutlineButton != this.textShadowButton && show == 1)
                {
                    if (this.textEngraveButton.IsChecked != false)
                    {
                        this.textEngraveButton.IsChecked = false;
                        this.Mask |= 0x8;
                        this.CharShapeSet.SetUInt(55, 6, 0);
                    }

                    if (this.textOutlineButton.IsChecked != false)
                    {
                        this.textOutlineButton.IsChecked = false;
                        this.Mask |= 0x8000;
                        this.CharShapeSet.SetUInt(52, 6, 0);
                    }


                    if (this.textShadowButton.IsChecked != false)
                    {
                        this.textShadowButton.IsChecked = false;
                        this.Mask |= 0x10000;
                        this.CharShapeSet.SetUInt(53, 6, 0);
                    }
                }
                // Bit 0x4 follows emboss's own state; the guarded block above only adds the
                // partner resets when emboss is checked.
                this.Mask |= 0x4;
            }
            else
            {
                this.Mask &= ~0x4;
            }
            this.Changed = true;
            UpdatePreview();
        }

        #endregion
        #region : TextEngrave Check :
        private void OnTextEngrave(object sender, EventArgs e)
        {

            // Counterpart of OnTextEmboss: checking engrave unchecks emboss, outline and shadow,
            // and the engrave bit 0x8 follows the same set-or-clear rule.
            int show;
            if ((sender as Button).IsChecked == true)
                show = 1;
            else if ((sender as Button).IsChecked == false)
                show = 0;
            else
                show = 2;

            if (show == 0 || show == 1)
            {
                if (this.textEmbossButton != null && this.textOutlineButton != null && this.textShadowButton != null && this.textOutlineButton != this.textShadowButton && show == 1)
                {
                    if (this.textEmbossButton.IsChecked != false)
                    {
                        this.textEmbossButton.IsChecked = false;
                        this.Mask |= 0x4;
                        this.CharShapeSet.SetUInt(54, 6, 0);
                    }

                    if (this.textOutlineButton.IsChecked != false)
                    {
                        this.textOutlineButton.IsChecked = false;
                        this.Mask |= 0x8000;
                        this.CharShapeSet.SetUInt(52, 6, 0);
                    }


                    if (this.textShadowButton.IsChecked != false)
                    {
                        this.textShadowButton.IsChecked = false;
                        this.Mask |= 0x10000;
                        this.CharShapeSet.SetUInt(53, 6, 0);
                    }
                }
                this.Mask |= 0x8;
            }
            else
            {
                this.Mask &= ~0x8;
            }
            this.Changed = true;
            UpdatePreview();
        }

        #endregion

        #region : ShadeColor Menu :
        private void CellFormatDlg_ShadeColorButton_SubmenuOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            // Before the shade menu opens, the picker is loaded with the button's current color,
            // so it starts from the value shown.
            if (this.shadeColorPicker == null || this.shadeColorButton == null)
                return;
            this.shadeColorPicker.CurrentColor = this.shadeColorButton.ColorInfo;
        }
        #endregion
        #region : ShadeColor None Menu Commanding :
        private void CellFormatDlg_ShadeColorNoneWidjet_Commanding(object sender, EventArgs e)
        {
            // Acts only when the none entry is not yet checked, so a repeat click changes nothing.
            // It clears the button's color, shows the none entry's caption on the button, stores
            // -1 under item 60 and raises bit 0x800.
            if (this.shadeColorNoneWidget == null || this.shadeColorButton == null)
                return;
            if (this.shadeColorNoneWidget.IsChecked == false)
            {
                this.shadeColorButton.ColorInfo = null;
                this.shadeColorButton.Caption = this.shadeColorNoneWidget.Caption;
                this.shadeColorNoneWidget.IsChecked = true;

                this.SelectedShadeColor = 0xFFFFFFFF;

                this.CharShapeSet.SetUInt(60, 8, (int)-1);

                this.Mask |= 0x800;

                this.Changed = true;
                UpdatePreview();
            }
        }
        #endregion
        #region : ShadeColor Picker　Current Color Changed :
        private void CellFormatDlg_ShadeColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            // Copies the picked color onto the shade button and stores its integer form in
            // SelectedShadeColor and item 60. It also unchecks the none entry, so the none entry
            // and a picked color are not both shown as selected.
            this.shadeColorButton.ColorInfo = this.shadeColorPicker.CurrentColor;
            this.SelectedShadeColor = HclUtil.ColorToInt(this.shadeColorButton.ColorInfo.Argb);

            if (this.shadeColorNoneWidget != null)
            {
                if (this.shadeColorNoneWidget.IsChecked == true)
                {
                    this.shadeColorNoneWidget.IsChecked = false;
                }
            }
            // Item 60 gets its value through the property getter; if ColorToInt returned
            // uint.MaxValue, the getter would hand back 0xFFFFFF instead.
            this.CharShapeSet.SetUInt(60, 8, (int)this.SelectedShadeColor);

            this.Mask |= 0x800;

            this.Changed = true;
            UpdatePreview();
        }
        #endregion

        #region : StrikeOut Check :
        private void OnStrikeOut(object sender, EventArgs e)
        {
            // 0x100000 marks the strike-out check; UpdateStrikeOut may also seed a color and raise
            // 0x800000.
            this.Mask |= 0x100000;
            UpdateStrikeOut();
            this.Changed = true;
            UpdatePreview();
        }
        #endregion
        #region : StlikeOut StyleStyle Combo :
        private void OnStlikeoutStyle(object sender, EventArgs e)
        {
            // 0x400000 marks the strike-out style.
            this.Mask |= 0x400000;
            this.Changed = true;
            UpdatePreview();
        }
        #endregion

        #region : TextSuperScript Check :
        private void OnTextSuperScript(object sender, EventArgs e)
        {

            // Checked or unchecked raises both 0x10 and 0x20, because superscript and subscript
            // exclude each other and the partner may change too. Indeterminate clears only 0x10,
            // because -17 is ~0x10 in two's complement.
            var show = (sender as Button).IsChecked == true ? 1 : (sender as Button).IsChecked == false ? 0 : 2;

            if (show == 0 || show == 1)
            {
                this.Mask |= 0x30;
            }
            else
            {
                this.Mask &= -17;
            }
            // Checking superscript unchecks subscript and zeroes item 57. The partner's bit needs
            // no separate raise, because 0x30 already covers it.
            if (this.textSubScriptButton != null && show == 1)
            {
                this.textSubScriptButton.IsChecked = false;
                this.CharShapeSet.SetInt(57, 6, 0);
            }
            this.Changed = true;
            UpdatePreview();
        }

        #endregion
        #region : TextSubScript Check :
        private void OnTextSubScript(object sender, EventArgs e)
        {


            var show = (sender as Button).IsChecked == true ? 1 : (sender as Button).IsChecked == false ? 0 : 2;

            if (show == 0 || show == 1)
            {
                this.Mask |= 0x30;
            }
            else
            {
                // -33 is ~0x20, so indeterminate clears only the subscript bit.
                this.Mask &= -33;
            }

            if (this.textSuperScriptButton != null && show == 1)
            {
                this.textSuperScriptButton.IsChecked = false;
                this.CharShapeSet.SetInt(56, 6, 0);
            }
            this.Changed = true;
            UpdatePreview();
        }

        #endregion
        #region : Default Event Handler Fuction :
        /// <summary>
        /// Resets the basic formatting options. The default button is unchecked at once, so it
        /// behaves like a push button. Each affected Mask bit is raised so the resets count as
        /// changes, each check is cleared with its item zeroed, and the Update methods then disable
        /// the underline, AccUnderline and strike-out detail controls. Items 73 and 74 go to 10 and
        /// items 53 and 75 go to 0.
        /// </summary>
        private void OnDefault(object sender, EventArgs e)
        {


            (sender as Button).IsChecked = false;

            // Bits raised: 0x1 to 0x40, 0x1000 to 0x80000, 0x100000, 0x400000 and 0x800000. Bits
            // such as 0x200, 0x400, 0x800 and 0x200000 keep their previous state.
            this.Mask |= 0x1;
            this.Mask |= 0x2;
            this.Mask |= 0x4;
            this.Mask |= 0x8;
            this.Mask |= 0x10;
            this.Mask |= 0x20;
            this.Mask |= 0x40;
            this.Mask |= 0x8000;
            this.Mask |= 0x1000;
            this.Mask |= 0x2000;
            this.Mask |= 0x4000;
            this.Mask |= 0x10000;
            this.Mask |= 0x20000;
            this.Mask |= 0x40000;
            this.Mask |= 0x80000;
            this.Mask |= 0x100000;
            this.Mask |= 0x400000;
            this.Mask |= 0x800000;

            if (this.textBoldButton != null)
            {
                this.textBoldButton.IsChecked = false;
                this.CharShapeSet.SetUInt(47, 6, 0);
            }

            if (this.textItalicButton != null)
            {
                this.textItalicButton.IsChecked = false;
                this.CharShapeSet.SetUInt(48, 6, 0);
            }

            if (this.textOutlineButton != null)
            {
                this.textOutlineButton.IsChecked = false;
                this.CharShapeSet.SetUInt(52, 6, 0);
            }

            if (this.textShadowButton != null)
            {
                this.textShadowButton.IsChecked = false;
                this.CharShapeSet.SetUInt(53, 6, 0);
            }

            if (this.textEmbossButton != null)
            {
                this.textEmbossButton.IsChecked = false;
                this.CharShapeSet.SetUInt(54, 6, 0);
            }

            if (this.textEngraveButton != null)
            {
                this.textEngraveButton.IsChecked = false;
                this.CharShapeSet.SetUInt(55, 6, 0);
            }

            if (this.textSuperScriptButton != null)
            {
                this.textSuperScriptButton.IsChecked = false;
                this.CharShapeSet.SetUInt(56, 6, 0);
            }

            if (this.textSubScriptButton != null)
            {
                this.textSubScriptButton.IsChecked = false;
                this.CharShapeSet.SetUInt(57, 6, 0);
            }

            if (this.textUnderlineButton != null)
            {
                this.textUnderlineButton.IsChecked = false;
                this.CharShapeSet.SetUInt(49, 6, 0);
            }
            // Called whether or not the button exists. With the check now false, it resets the
            // location combo to 0 and disables the style combo and color button.
            UpdateUnderline();

            if (this.textAccUnderlineButton != null)
            {
                this.textAccUnderlineButton.IsChecked = false;
                this.CharShapeSet.SetUInt(50, 6, 0);
            }
            UpdateAccountUnderline();

            if (this.textStlikeOutButton != null)
            {
                this.textStlikeOutButton.IsChecked = false;
                this.CharShapeSet.SetUInt(51, 6, 0);
            }

            UpdateStrikeOut();
            // Items 73 and 74 are the direction spins' bound items.
            this.CharShapeSet.SetInt(73, 2, 10);
            this.CharShapeSet.SetInt(74, 2, 10);
            this.CharShapeSet.SetUInt(53, 6, 0);
            this.CharShapeSet.SetUInt(75, 6, 0);
            this.Changed = true;
            // Passing true sets item 58 to 1 during this preview refresh.
            UpdatePreview(true);
        }

        /// <summary>
        /// Keeps the location combo, style combo and color button in step with the underline check,
        /// and does nothing unless all four controls exist. Unchecked forces location 0 and
        /// disables the rest; checked forces a nonzero location and enables them. Indeterminate
        /// (null) clears the location selection to -1 and enables the style combo and color button.
        /// </summary>
        private void UpdateUnderline()
        {
            if (this.textUnderlineButton != null &&
                this.underlineLocationCombo != null &&
                this.underlingStyleCombo != null &&
                this.underlineColorbtn != null)
            {

                if (this.textUnderlineButton.IsChecked == false)
                {
                    if (this.underlineLocationCombo.SelectedIndex > 0)
                        this.underlineLocationCombo.SelectedIndex = 0;
                    this.underlineLocationCombo.IsEnabled = false;
                    this.underlingStyleCombo.IsEnabled = false;
                    this.underlineColorbtn.IsEnabled = false;
                }
                else if (this.textUnderlineButton.IsChecked == true)
                {
                    if (this.underlineLocationCombo.SelectedIndex <= 0)
                        this.underlineLocationCombo.SelectedIndex = 1;
                    this.underlineLocationCombo.IsEnabled = true;
                    this.underlingStyleCombo.IsEnabled = true;
                    // The color is seeded only when the button goes from disabled to enabled, so a
                    // color the user already chose is kept. Source order: the AccUnderline color
                    // if that button is enabled and has one, else the text color, else
                    // IntToColor(0). The result goes to the button, the picker, item 63 and bit
                    // 0x4000.
                    if (this.underlineColorbtn.IsEnabled == false)
                    {
                        this.underlineColorbtn.IsEnabled = true;
                       System.Windows.Media.Color c = HclUtil.IntToColor(0);
                        if (this.accUnderlineColorbtn != null && this.accUnderlineColorbtn.ColorInfo != null && this.accUnderlineColorbtn.IsEnabled)
                        {
                            c = this.accUnderlineColorbtn.ColorInfo.Argb;
                        }
                        else if (this.textColorButton != null && this.textColorButton.ColorInfo != null)
                        {
                            c = this.textColorButton.ColorInfo.Argb;
                        }

                        var color = new Hnc.Controls.Widgets.ColorInfo(c);

                        this.underlineColorbtn.ColorInfo = color;
                        if (underlineColorPicker != null)
                        {
                            this.underlineColorPicker.CurrentColor = color;
                        }
                        this.CharShapeSet.SetUInt(63, 8, (int)HclUtil.ColorToInt(c));
                        this.Mask |= 0x4000;
                    }
                    // Turning underline on unchecks an enabled AccUnderline check and re-runs its
                    // update. That update then takes its unchecked branch, which does not call
                    // back here.
                    if (this.textAccUnderlineButton != null && this.textAccUnderlineButton.IsEnabled)
                    {
                        if (this.textAccUnderlineButton.IsChecked != false)
                        {
                            this.textAccUnderlineButton.IsChecked = false;
                            UpdateAccountUnderline();
                        }
                    }
                }
                else
                {
                    this.underlineLocationCombo.SelectedIndex = -1;
                    this.underlingStyleCombo.IsEnabled = true;
                    this.underlineColorbtn.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Follows the same scheme as UpdateUnderline for the AccUnderline style combo and color
        /// button, and requires all three controls. Its color is seeded from the underline color if
        /// that button is enabled and set, else the text color, else IntToColor(0). The color is
        /// stored under item 65 without raising a Mask bit.
        /// </summary>
        private void UpdateAccountUnderline()
        {
            if (this.textAccUnderlineButton != null &&
                this.accUnderlingStyleCombo != null &&
                this.accUnderlineColorbtn != null)
            {
                if (this.textAccUnderlineButton.IsChecked == false)
                {
                    if (this.accUnderlingStyleCombo.SelectedIndex > 0)
                        this.accUnderlingStyleCombo.SelectedIndex = 0;
                    this.accUnderlingStyleCombo.IsEnabled = false;
                    this.accUnderlineColorbtn.IsEnabled = false;
                }
                else if (this.textAccUnderlineButton.IsChecked == true)
                {
                    if (this.accUnderlingStyleCombo.SelectedIndex <= 0)
                        this.accUnderlingStyleCombo.SelectedIndex = 1;
                    // Here the style combo is enabled only together with the color button, and
                    // only when the button was disabled before.
                    if (this.accUnderlineColorbtn.IsEnabled == false)
                    {
                        this.accUnderlingStyleCombo.IsEnabled = true;
                        this.accUnderlineColorbtn.IsEnabled = true;
                        System.Windows.Media.Color c = HclUtil.IntToColor(0);
                        if (this.underlineColorbtn != null && this.underlineColorbtn.ColorInfo != null && this.underlineColorbtn.IsEnabled)
                        {
                            c = this.underlineColorbtn.ColorInfo.Argb;
                        }
                        else
                            if (this.textColorButton != null && this.textColorButton.ColorInfo != null)
                            {
                                c = this.textColorButton.ColorInfo.Argb;
                            }
                        var color = new Hnc.Controls.Widgets.ColorInfo(c);

                        this.accUnderlineColorbtn.ColorInfo = color;
                        if (this.accUnderlineColorPicker != null)
                        {
                            this.accUnderlineColorPicker.CurrentColor = color;
                        }

                        this.CharShapeSet.SetUInt(65, 8, (int)HclUtil.ColorToInt(c));
                    }
                    // Turning AccUnderline on unchecks an enabled underline check, raises 0x1000
                    // and runs UpdateUnderline. That call's unchecked branch disables the
                    // underline controls without calling back.
                    if (this.textUnderlineButton.IsEnabled)
                    {
                        if (this.textUnderlineButton.IsChecked != false)
                        {
                            this.textUnderlineButton.IsChecked = false;
                            this.Mask |= 0x1000;
                            UpdateUnderline();
                        }
                    }

                }
                else
                {
                    // Indeterminate clears the style selection and enables the color button; the
                    // style combo's enabled state is left as it was.
                    this.accUnderlingStyleCombo.SelectedIndex = -1;
                    this.accUnderlineColorbtn.IsEnabled = true;
                }
            }
        }
        /// <summary>
        /// Enables the strike-out style combo and color button only while the check is on. Unlike
        /// the underline updates, it does not change the style selection when the check is on or
        /// off. On the first enable, the color is seeded from the text color, or IntToColor(0) if
        /// there is none, into item 67, and bit 0x800000 is raised.
        /// </summary>
        private void UpdateStrikeOut()
        {
            if (this.textStlikeOutButton != null &&
                this.stlikeOutStyleCombo != null &&
                this.stlikeOutStyleColorButton != null)
            {

                if (this.textStlikeOutButton.IsChecked == false)
                {
                    this.stlikeOutStyleCombo.IsEnabled = false;
                    this.stlikeOutStyleColorButton.IsEnabled = false;
                }
                else if (this.textStlikeOutButton.IsChecked == true)
                {
                    this.stlikeOutStyleCombo.IsEnabled = true;

                    if (this.stlikeOutStyleColorButton.IsEnabled == false)
                    {
                        this.stlikeOutStyleColorButton.IsEnabled = true;
                        System.Windows.Media.Color c = HclUtil.IntToColor(0);
                        if (this.textColorButton != null && this.textColorButton.ColorInfo != null)
                        {
                            c = this.textColorButton.ColorInfo.Argb;
                        }

                        var color = new Hnc.Controls.Widgets.ColorInfo(c);
                        this.stlikeOutStyleColorButton.ColorInfo = color;
                        if (this.stlikeOutStyleColorPicker != null)
                        {
                            this.stlikeOutStyleColorPicker.CurrentColor = color;
                        }
                        this.CharShapeSet.SetUInt(67, 8, (int)HclUtil.ColorToInt(c));

                        this.Mask |= 0x800000;
                    }
                }
                else
                {
                    // Indeterminate clears the style selection and enables both controls.
                    this.stlikeOutStyleCombo.SelectedIndex = -1;
                    this.stlikeOutStyleCombo.IsEnabled = true;
                    this.stlikeOutStyleColorButton.IsEnabled = true;
                }
            }
        }
        #endregion

        #region 적용
        /// <summary>
        /// Writes the accumulated masks into items 38 and 39. Until this runs, those items keep
        /// their earlier values, and CollectPreviewCharSet copies those values to the preview.
        /// </summary>
        public void OnApplyCharShape()
        {
            this.CharShapeSet.SetInt(38, 8, Mask);
            this.CharShapeSet.SetInt(39, 8, FaceMask);
        }
        public void OnApplyCharShapeExt()
        {
            // When a shadow type other than index 0 is selected, refreshes item 72 from the shadow
            // color button, then writes Mask into item 70. Mask is shared by both pages, so items
            // 70 and 38 get the same value if both apply methods run with no edit in between.
            Hnc.Controls.Widgets.ColorButton shadowColorButton = this.ParentTab.Find("IDC_ShadowColorButton", true) as Hnc.Controls.Widgets.ColorButton;
            if (this.shadowRadio != null && shadowColorButton != null && this.shadowRadio.SelectedIndex != 0)
            {
                if (this.shadowColorPicker.CurrentColor != null)
                {
                    uint c = 0;
                    // The color comes from the button, not the picker; the picker's CurrentColor
                    // is only tested for null.
                    System.Windows.Media.Color nColor = shadowColorButton.ColorInfo.Argb;
                    c = HclUtil.ColorToInt((Color)nColor);
                    this.CharShapeSet.SetUInt(72, 8, (int)c);
                }
            }
            this.CharShapeSet.SetInt(70, 8, Mask);
        }
        
        #endregion

        #region 확장]
        #region ExtTab Binding - InitExttabctrl
        private void BindingCharShapeExtTab()
        {
            // Finds each extended-page control by id, binds it to its item through Binder with the
            // arguments shown, and subscribes its change handler. A control that is missing or of
            // another type stays null and is skipped. The shadow color picker is subscribed but
            // not bound; its value reaches item 72 through OnColorChanged.
            this.shadowRadio = this.ParentTab.Find("IDC_ShadowRadio", true) as ISelectEditable;
            if (this.shadowRadio != null)
            {
                Binder.BindSelect(this.shadowRadio, this.CharShapeSet, 71, 6);
                this.shadowRadio.Commanding += new EventHandler(this.OnShadowTypeChange);
            }
            // 그림자 색상
            this.shadowColorPicker = this.ParentTab.Find("IDC_ShadowColorPicker", true) as Hnc.Controls.Widgets.ColorPicker;
            if (this.shadowColorPicker != null)
            {
                this.shadowColorPicker.CurrentColorChanged += new EventHandler(this.OnColorChanged);
            }

            // 기울임 Direction-X spin
            this.directionXSpin = this.ParentTab.Find("IDC_DirectionXSpin", true) as INumberEditable;
            if (this.directionXSpin != null)
            {
                // The direction spins bind to items 73 and 74, the same items OnDefault resets to
                // 10.
                Binder.BindNumberEdit(this.directionXSpin, this.CharShapeSet, 73, 6);
                this.directionXSpin.Commanding += new EventHandler(this.OnDirectionXSpin);
            }

            // 기울임 Direction-Y spin
            this.directionYSpin = this.ParentTab.Find("IDC_DirectionYSpin", true) as INumberEditable;
            if (this.directionYSpin != null)
            {
                Binder.BindNumberEdit(this.directionYSpin, this.CharShapeSet, 74, 6);
                this.directionYSpin.Commanding += new EventHandler(this.OnDirectionYSpin);
            }

            // 윤곽선
            this.outlineShapeCombo = this.ParentTab.Find("IDC_OutlineShapeCombo", true) as ISelectEditable;
            if (this.outlineShapeCombo != null)
            {
                Binder.BindSelect(this.outlineShapeCombo, this.CharShapeSet, 75, 6);
                this.outlineShapeCombo.Commanding += new EventHandler(this.OnSelchangeOutlineType);
            }

            // 강조점
            this.outlinePointDotCombo = this.ParentTab.Find("IDC_OutlinePointDotCombo", true) as ISelectEditable;
            if (this.outlinePointDotCombo != null)
            {
                Binder.BindSelect(this.outlinePointDotCombo, this.CharShapeSet, 76, 6);
                this.outlinePointDotCombo.Commanding += new EventHandler(this.OnSelchangeDiacSymType);
            }

            // 빈칸에 글꼴 
            this.blankMatchCheck = this.ParentTab.Find("IDC_BlankMatchCheck", true) as ICheckable;
            if (this.blankMatchCheck != null)
            {
                Binder.BindCheck(this.blankMatchCheck, this.CharShapeSet, 77, true);
                this.blankMatchCheck.Commanding += new EventHandler(this.OnUseFontspace);
            }

            // 한글 중 맞추기
            this.kerningCheck = this.ParentTab.Find("IDC_KerningCheck", true) as ICheckable;
            if (this.kerningCheck != null)
            {
                Binder.BindCheck(this.kerningCheck, this.CharShapeSet, 78, true);
                this.kerningCheck.Commanding += new EventHandler(this.OnUseKerning);
            }
            // Mask is zeroed after all binding so it reflects only later edits; FaceMask is not
            // reset here.
            this.Mask = 0;
        }
        #endregion
        #region ExtTab InitializeControl
        private void InitCharShapeExtTabCtrl()
        {
            // Loads the shadow color from item 72 into the button and picker, applies the radio's
            // bound index through EnableCtrls, and computes IgnoreDonCare.
            ColorButton shadowColorButton = this.ParentTab.Find("IDC_ShadowColorButton", true) as ColorButton;
            // Without item 72, the button and picker keep their own initial color.
            if ((shadowColorButton != null) && (this.CharShapeSet.ItemExist(72)))
            {

                var color = new Hnc.Controls.Widgets.ColorInfo(HclUtil.IntToColor(this.CharShapeSet.GetInt(72)));
                shadowColorButton.ColorInfo = color;
                if (shadowColorPicker != null)
                {
                    shadowColorPicker.CurrentColor = color;
                }
            }
            if (shadowRadio != null)
            {
                // EnableCtrls, called with the bound index, also sets the shadow check to match
                // the radio and, for index 1 or 2, zeroes items 68 and 69.
                this.EnableCtrls(shadowRadio.SelectedIndex);
            }
            IgnoreDonCare = (this.CharShapeSet.GetInt(2) != 0) || (CharShapeSet.GetInt(3) != 0) || (CharShapeSet.GetInt(4) != 0);
        }
		#endregion
        private void EnableCtrls(int curSel)
        {
            // Enables the shadow color label and button, and both direction labels and spins,
            // whenever curSel is not 0. A curSel of -1 still enables them but leaves the shadow
            // check and the IsDontCare flags untouched. Example: curSel 2 checks the shadow box,
            // enables everything, clears IsDontCare and zeroes items 68 and 69.
            if (this.textShadowButton != null && curSel > -1)
            {
                this.textShadowButton.IsChecked = curSel != 0 ? true : false;
            }

            var tLabel = this.ParentTab.Find("IDC_ShadowColorLable", true) as Hnc.Controls.Widgets.Label;
            if (tLabel != null)
            {
                tLabel.IsEnabled = curSel != 0;
            }
            var tColorBtton = this.ParentTab.Find("IDC_ShadowColorButton", true) as Hnc.Controls.Widgets.ColorButton;
            if (tColorBtton != null)
            {
                tColorBtton.IsEnabled = curSel != 0;
                if (curSel > -1)
                {
                    tColorBtton.IsDontCare = false;
                }
            }
            // Direction x
            tLabel = this.ParentTab.Find("IDC_DirectionXSpinLabel", true) as Hnc.Controls.Widgets.Label;
            if (tLabel != null)
            {
                tLabel.IsEnabled = curSel != 0;
            }
            if (this.directionXSpin != null)
            {
                (this.directionXSpin as Hnc.Controls.Widgets.Spin).IsEnabled = curSel != 0;
                if (curSel > -1)
                {
                    (this.directionXSpin as Hnc.Controls.Widgets.Spin).IsDontCare = false;
                }
            }
            // direction y
            var pLabel = this.ParentTab.Find("IDC_DirectionYSpinLabel", true) as Hnc.Controls.Widgets.Label;
            if (pLabel != null)
            {
                pLabel.IsEnabled = curSel != 0;
            }
            if (this.directionYSpin != null)
            {
                (this.directionYSpin as Hnc.Controls.Widgets.Spin).IsEnabled = curSel != 0;
                if (curSel > -1)
                {
                    (this.directionYSpin as Hnc.Controls.Widgets.Spin).IsDontCare = false;
                }
            }
            if (curSel == 1 || curSel == 2)
            {
                this.CharShapeSet.SetUInt(68, 6, 0);
                this.CharShapeSet.SetUInt(69, 6, 0);

            }
        }
        //글자 방향
        private void OnDirectionXSpin(object sender, EventArgs e)
        {
            // The direction spins mark bits 0x40000 and 0x80000 plus the extended-page flag;
            // OnTextShadow also raises both bits.
            this.Mask |= 0x40000;
            this.CharShapeExtChanged = true;
            UpdatePreview();
        }
        //국자방향
        private void OnDirectionYSpin(object sender, EventArgs e)
        {
            this.Mask |= 0x80000;
            this.CharShapeExtChanged = true;
            UpdatePreview();
        }

        private void OnShadowTypeChange(object sender, EventArgs e)
        {
            // Reacts to a new shadow radio index by raising 0x10000 and updating the dependent
            // controls. When a shadow is selected, it copies the shadow button's color into item
            // 72.
            this.Mask |= 0x10000;
            this.EnableCtrls((sender as ISelectEditable).SelectedIndex);


            Hnc.Controls.Widgets.ColorButton shadowColorButton = this.ParentTab.Find("IDC_ShadowColorButton", true) as Hnc.Controls.Widgets.ColorButton;
            if (this.shadowRadio != null && shadowColorButton != null && this.shadowRadio.SelectedIndex != 0)
            {
                if (this.shadowColorPicker.CurrentColor != null)
                {
                    uint c = 0;
                    System.Windows.Media.Color nColor = shadowColorButton.ColorInfo.Argb;
                    c = HclUtil.ColorToInt((Color)nColor);
                    this.CharShapeSet.SetUInt(72, 8, (int)c);
                }
            }
            // Writing item 70 here means the preview built just below already sees the new Mask in
            // its 16483 entry.
            this.CharShapeSet.SetInt(70, 8, this.Mask);
            this.CharShapeExtChanged = true;
            UpdatePreview();
        }
        // 윤곽선
        private void OnSelchangeOutlineType(object sender, EventArgs e)
        {
            // 32768 is 0x8000, the same bit OnTextOutline raises. Any outline shape other than
            // index 0 or no selection zeroes items 68 and 69, as EnableCtrls does for shadow
            // indexes 1 and 2.
            this.Mask |= 32768;
            int num = (sender as Combo).SelectedIndex;
            if (num != -1 && num != 0)
            {
                CharShapeSet.SetUInt(68, 6, 0);
                CharShapeSet.SetUInt(69, 6, 0);
            }
            this.CharShapeExtChanged = true;
            UpdatePreview();
        }
        // 강조점
        private void OnSelchangeDiacSymType(object sender, EventArgs e)
        {
            // 2097152 is 0x200000.
            this.Mask |= 2097152;
            this.CharShapeExtChanged = true;
            UpdatePreview();
        }
        // 빈칸에 글꼴 사용
        private void OnUseFontspace(object sender, EventArgs e)
        {
            // 128 is 0x80 and the kerning handler uses 256, which is 0x100; neither bit is raised
            // by OnDefault.
            this.Mask |= 128;
            this.CharShapeExtChanged = true;
            UpdatePreview();
        }
        // 한글 중 맞추기
        private void OnUseKerning(object sender, EventArgs e)
        {
            this.Mask |= 256;
            this.CharShapeExtChanged = true;
            UpdatePreview();
        }

        #endregion
        #endregion
    }
}
