/*
 * Builds and runs the character-shape tab of the cell-format dialog, and also writes the paragraph
 * alignment values into the shared parameter set. BindingCharShapeTab finds each widget by its id
 * string, ties spins, checks and combos to their items in Set through the Binder helpers, and
 * hooks the change handlers. InitCharShapeTabCtrl then restores the masks, font name and colours
 * from Set and brings the dependent controls into line. Each handler raises bits in
 * CharShape().Mask or FaceMask, may write extra items into Set, marks the shape Changed and
 * refreshes the preview. Initialisation reads the fields that binding fills; if it ran first, its
 * null checks would skip every load.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Automation;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Helpers;
using Hnc.Office.Interop.WordArt;
using Hcl.Define;

namespace Hcl.Dialog
{
    // Use for all of the FormatCells dialog
    public partial class ShowCellFormatDlg : HclParameterSetDlg
    {
        /// <summary>
        /// Copies the alignment widgets into Set. A spin in the don't-care state writes no item. A
        /// disabled margin spin that holds a nonzero value is written as 0 and raises bit 1 (left)
        /// or 2 (right) in Alignment().Mask. The mask built up here is stored last under
        /// IDC_PS_BasicMask, so every bit raised on the way reaches the set.
        /// </summary>
        private void OnApplyAlignment()
        {
            int value;

            if (leftMarginSpin != null && !leftMarginSpin.IsDontCare)
            {
                value = (int)leftMarginSpin.Value;
                if (false == leftMarginSpin.IsEnabled && value != 0)
                {
                    value = 0;
                    Alignment().Mask |= 1;
                }
                value = HclDef.HCLURC_MAKE(0, value);
                Set.SetInt((int)ItemId.IDC_LeftMarginSpin, 4, value);
            }

            if (rightMarginSpin != null && !rightMarginSpin.IsDontCare)
            {
                value = (int)rightMarginSpin.Value;
                if (false == rightMarginSpin.IsEnabled && value != 0)
                {
                    value = 0;
                    Alignment().Mask |= 2;
                }
                value = HclDef.HCLURC_MAKE(0, value);
                Set.SetInt((int)ItemId.IDC_RightMarginSpin, 4, value);
            }

            // SelectedIndex -1 means nothing is selected, and then no indentation item is written
            // at all. Index 0, and any index above 2, writes an indentation of zero.
            int i = indentationRadio.SelectedIndex;
            if (i != -1)
            {
                if (i == 1 || i == 2)
                {
                    value = (int)indentationSpin.Value;
                    // Index 2 stores the indentation as a negative number. For example, a spin
                    // value of 10 becomes -10 before it goes through HCLURC_MAKE.
                    if (i == 2)
                        value *= -1;
                    value = HclDef.HCLURC_MAKE(0, value);
                    Set.SetInt((int)ItemId.IDC_IndentationSpin, 4, value);
                }
                else
                {
                    value = HclDef.HCLURC_MAKE(0, 0);
                    Set.SetInt((int)ItemId.IDC_IndentationSpin, 4, value);
                }
            }

            i = lineSpacingCombo.SelectedIndex;
            if (i != -1)
            {
                if (!lineSpacingSpin.IsDontCare)
                {
                    value = (int)lineSpacingSpin.Value;
                    // Spacing type 0 stores the raw spin value. Every other type passes the value
                    // through HCLURC_MAKE first.
                    if (i == 0)
                    {
                        Set.SetInt((int)ItemId.IDC_LineSpacingSpin, 4, value);
                    }
                    else
                    {
                        value = HclDef.HCLURC_MAKE(0, value);
                        Set.SetInt((int)ItemId.IDC_LineSpacingSpin, 4, value);
                    }

                    // This mask bit is raised only when a spin value was written. The next bit is
                    // raised for any selected spacing type, even when the spin is don't-care.
                    Alignment().Mask |= HCSM_SUBSCRIPT;
                }
                Alignment().Mask |= HCSM_SMALLCAPS;
            }

            if (!paraTopSpin.IsDontCare)
            {
                value = (int)paraTopSpin.Value;
                // Top and bottom spacing follow the same don't-care rule as the margins, but
                // without the zeroing of a disabled spin.
                value = HclDef.HCLURC_MAKE(0, value);
                Set.SetInt((int)ItemId.IDC_ParaTopSpin, 4, value);
            }

            if (!paraBottomSpin.IsDontCare)
            {
                value = (int)paraBottomSpin.Value;
                value = HclDef.HCLURC_MAKE(0, value);
                Set.SetInt((int)ItemId.IDC_ParaBottomSpin, 4, value);
            }

            if (!minSpacingSpin.IsDontCare)
            {
                value = (int)minSpacingSpin.Value;
                // The stored value is 100 minus the spin value. For example, a spin of 80 stores
                // 20 and a spin of 100 stores 0.
                Set.SetInt((int)ItemId.IDC_MinSpacingSpin, 6, 100 - value);
                Alignment().Mask |= HCSM_TEXTCOLOR;
            }

            i = engUnitCombo.SelectedIndex;
            if (i != -1)
            {
                int e = i;

                // Index 0 stays 0 and index 1 maps to 2. Any other index is written unchanged, so
                // index 3 stores 3. With no selection the item is removed from Set, so the set
                // holds no value for it.
                switch (i)
                {
                    case 0: e = 0; break;
                    case 1: e = 2; break;
                }

                Set.SetUInt((int)ItemId.IDC_EngUnitCombo, 6, e);
            }
            else
                Set.RemoveItem((int)ItemId.IDC_EngUnitCombo);

            if (verticalTextCheck != null)
            {
                bool? ischecked = verticalTextCheck.IsChecked;

                // Only a checked box writes the rotation item. An unchecked or indeterminate box
                // writes nothing and leaves whatever Set already holds.
                if (ischecked == true && ischecked != null)
                    Set.SetInt((int)ItemId.IDC_TextRotationSpin, 6, 255);
            }

            // This must come after every step above, because several of them raise mask bits.
            // Storing the mask earlier would leave those bits out of Set.
            Set.SetInt((int)ItemId.IDC_PS_BasicMask, 8, (int)Alignment().Mask);
        }

        #region Text

        /// <summary>
        /// Finds each character-tab widget by its id string and wires it. Number spins, toggle
        /// buttons and style combos go through the Bind helpers, which tie them to their ItemId in
        /// Set and attach the handler. The font combo, default button and colour widgets are hooked
        /// directly. A widget that is not found leaves its field null, and many later uses check
        /// for null before touching it.
        /// </summary>
        private void BindingCharShapeTab()
        {
            // The character widgets are bound to their items (ItemId), which the preview reads.
            fontNameCombo = this.Find("IDC_FaceNameCombo", true) as ISelectEditable;
            if (fontNameCombo != null)
            {
                // The font name is not bound through Binder. OnFontNameCombo writes the combo text
                // into Set itself.
                fontNameCombo.Commanding += new EventHandler(OnFontNameCombo);
            }

            standardSizeSpin = BindCharNumber("IDC_StandardSizeSpin", ItemId.IDC_StandardSizeSpin, OnStandardSizeSpin);
            relativeSizeSpin = BindCharNumber("IDC_RelativeSizeSpin", ItemId.IDC_RelativeSizeSpin, OnRelativeSizeSpin);
            textPositionSpin = BindCharNumber("IDS_TextPositionSpin", ItemId.IDS_TextPositionSpin, OnTextPositionSpin);
            textWidthStandardSpin = BindCharNumber("IDC_TextWidthStandardSpin", ItemId.IDC_TextWidthStandardSpin, OnTextWidthStandardSpin);
            textSpacingSpin = BindCharNumber("IDC_TextSpacingSpin", ItemId.IDC_TextSpacingSpin, OnTextSpacingSpin);

            textBoldButton = BindCharCheck("IDC_TextBoldButton", ItemId.IDC_TextBoldButton, OnTextBold);
            textItalicButton = BindCharCheck("IDC_TextItalicButton", ItemId.IDC_TextItalicButton, OnTextItalic);
            textUnderlineButton = BindCharCheck("IDC_TextUnderlineButton", ItemId.IDC_TextUnderlineButton, OnTextUnderline);
            textAccUnderlineButton = BindCharCheck("IDC_TextAccUnderlineButton", ItemId.IDC_TextAccUnderlineButton, OnTextAccountUnderline);
            textStlikeOutButton = BindCharCheck("IDC_TextStlikeOutButton", ItemId.IDC_TextStlikeOutButton, OnStrikeOut);
            textOutlineButton = BindCharCheck("IDC_TextOutlineButton", ItemId.IDC_TextOutlineButton, OnTextOutline);
            textShadowButton = BindCharCheck("IDC_TextShadowButton", ItemId.IDC_TextShadowButton, OnTextShadow);
            textEmbossButton = BindCharCheck("IDC_TextEmbossButton", ItemId.IDC_TextEmbossButton, OnTextEmboss);
            textEngraveButton = BindCharCheck("IDC_TextEngraveButton", ItemId.IDC_TextEngraveButton, OnTextEngrave);
            textSuperScriptButton = BindCharCheck("IDC_TextSuperScriptButton", ItemId.IDC_TextSuperScriptButton, OnTextSuperScript);
            textSubScriptButton = BindCharCheck("IDC_TextSubScriptButton", ItemId.IDC_TextSubScriptButton, OnTextSubScript);

            // The default button is looked up as a checkable but bound to no item. OnDefault
            // unchecks it again after each press, so it acts as a push button.
            textDefaultButton = this.Find("IDC_TextDefaultButton", true) as ICheckable;
            if (textDefaultButton != null)
            {
                textDefaultButton.Commanding += new EventHandler(OnDefault);
            }

            underlineLocationCombo = BindCharSelect("IDC_UnderlineLocationCombo", ItemId.IDC_UnderlineLocationCombo, OnUnderlineLocation);
            underlingStyleCombo = BindCharSelect("IDC_UnderlingStyleCombo", ItemId.IDC_UnderlingStyleCombo, OnUnderlineStyle);
            accUnderlingStyleCombo = BindCharSelect("IDC_AccUnderlineStyleCombo", ItemId.IDC_AccUnderlineStyleCombo, OnAccountUnderlineStyle);
            stlikeOutStyleCombo = BindCharSelect("IDC_StlikeOutStyleCombo", ItemId.IDC_StlikeOutStyleCombo, OnStlikeoutStyle);

            // Colours: each button drops down its picker, whose change OnColorChanged writes.
            textColorButton = this.Find("IDC_TextColorButton", true) as ColorButton;
            // All four pickers share OnColorChanged, which tells them apart by the picker's Id
            // string. These id strings must therefore match the case labels in that switch.
            textColorPicker = FindColorPicker("IDC_TextColorPicker", OnColorChanged);
            underlineColorbtn = this.Find("IDC_UnderlineColorButton", true) as ColorButton;
            underlineColorPicker = FindColorPicker("IDC_UnderlineColorPicker", OnColorChanged);
            accUnderlineColorbtn = this.Find("IDC_AccUnderlineColorButton", true) as ColorButton;
            accUnderlineColorPicker = FindColorPicker("IDC_AccUnderlineColorPicker", OnColorChanged);
            stlikeOutStyleColorButton = this.Find("IDC_StlikeOutStyleColorButton", true) as ColorButton;
            stlikeOutStyleColorPicker = FindColorPicker("IDC_StlikeOutStyleColorPicker", OnColorChanged);

            shadeColorButton = this.Find("IDC_ColorButton_TextShadeColor", true) as ColorButton;
            if (shadeColorButton != null)
            {
                // The shade colour has its own handlers. Opening this button's drop-down copies
                // the button colour into the picker, and a separate none button clears the colour.
                shadeColorButton.SubmenuOpened += new RoutedEventHandler(CellFormatDlg_ShadeColorButton_SubmenuOpened);
            }
            shadeColorPicker = FindColorPicker("IDC_ColorPicker_TextShadeColor", CellFormatDlg_ShadeColorPicker_CurrentColorChanged);
            shadeColorNoneWidget = this.Find("IDC_Button_TextShadeColorNone", true) as Button;
            if (shadeColorNoneWidget != null)
            {
                shadeColorNoneWidget.Commanding += new EventHandler(CellFormatDlg_ShadeColorNoneWidjet_Commanding);
            }
        }

        /// <summary>
        /// Finds the widget by id, binds it to the given item of Set through Binder and attaches
        /// the handler to Commanding. If the id is not found or the widget is not a number editor,
        /// it returns null without binding, so callers must accept a null field.
        /// </summary>
        private INumberEditable BindCharNumber(string id, ItemId item, EventHandler handler)
        {
            INumberEditable spin = this.Find(id, true) as INumberEditable;
            if (spin != null)
            {
                Hnc.Office.Dlg.Binder.BindNumberEdit(spin, base.Set, (int)item, 4);
                spin.Commanding += handler;
            }
            return spin;
        }

        /// <summary>
        /// Works like BindCharNumber, but for ICheckable widgets. A missing widget, or one of
        /// another type, yields null and gets no handler.
        /// </summary>
        private ICheckable BindCharCheck(string id, ItemId item, EventHandler handler)
        {
            ICheckable button = this.Find(id, true) as ICheckable;
            if (button != null)
            {
                Hnc.Office.Dlg.Binder.BindCheck(button, base.Set, (int)item, true);
                button.Commanding += handler;
            }
            return button;
        }

        /// <summary>
        /// Works like BindCharNumber, but for ISelectEditable combos. Each combo is bound to its
        /// item, so the selected index reaches Set without any code in the handler.
        /// </summary>
        private ISelectEditable BindCharSelect(string id, ItemId item, EventHandler handler)
        {
            ISelectEditable combo = this.Find(id, true) as ISelectEditable;
            if (combo != null)
            {
                Hnc.Office.Dlg.Binder.BindSelect(combo, base.Set, (int)item, 6);
                combo.Commanding += handler;
            }
            return combo;
        }

        /// <summary>
        /// Pickers are not bound to Set. The handler attached here must therefore write the picked
        /// colour into Set itself.
        /// </summary>
        private ColorPicker FindColorPicker(string id, EventHandler handler)
        {
            ColorPicker picker = this.Find(id, true) as ColorPicker;
            if (picker != null)
            {
                picker.CurrentColorChanged += handler;
            }
            return picker;
        }

        /// <summary>
        /// Runs only when the tab item exists. It makes the tab visible, restores the masks and the
        /// font name from Set, loads each colour button and its picker, and resolves the shade
        /// colour. It then lets the underline and strike-out helpers set their dependent widgets
        /// before the first preview. An item that is absent from Set leaves its widget untouched.
        /// </summary>
        private void InitCharShapeTabCtrl()
        {
            TabItem tabitem = this.dialogTab.Find("IDC_CellFormat_CharShape", true) as TabItem;
            if (tabitem != null)
            {
                tabitem.Visibility = Hnc.Controls.AttrType.Visibility.Visible;

                // As on the other tabs, items 2 and 3 make the tab ignore the don't-care state.
                CharShape().IgnoreDonCare = (base.Set.GetInt(2) != 0 || base.Set.GetInt(3) != 0);
                // The masks are restored from the set, so bits raised earlier carry over.
                if (base.Set.ItemExist((int)ItemId.IDC_CS_BasicMask))
                {
                    // A stored mask replaces the in-memory value outright; it is not merged with
                    // it.
                    CharShape().Mask = base.Set.GetInt((int)ItemId.IDC_CS_BasicMask);
                }
                if (base.Set.ItemExist((int)ItemId.IDC_CS_Face_Mask))
                {
                    CharShape().FaceMask = base.Set.GetInt((int)ItemId.IDC_CS_Face_Mask);
                }

                if (fontNameCombo != null && base.Set.ItemExist((int)ItemId.IDC_FaceNameCombo))
                {
                    (fontNameCombo as Combo).Text = base.Set.GetString((int)ItemId.IDC_FaceNameCombo);
                }

                // Each colour button and its picker start from the same item, and OnColorChanged
                // later writes that item.
                InitColorButton(textColorButton, textColorPicker, ItemId.IDC_TextColorButton);
                InitColorButton(underlineColorbtn, underlineColorPicker, ItemId.IDC_UnderlineColorButton);
                InitColorButton(accUnderlineColorbtn, accUnderlineColorPicker, ItemId.IDC_AccUnderlineColorButton);
                InitColorButton(stlikeOutStyleColorButton, stlikeOutStyleColorPicker, ItemId.IDC_StlikeOutStyleColorButton);

                // A shade colour of ColorNoneValue shows the "none" caption instead of a colour.
                if (shadeColorButton != null && base.Set.ItemExist((int)ItemId.IDC_ColorButton_TextShadeColor))
                {
                    SelectedShadeColor = (uint)base.Set.GetUInt((int)ItemId.IDC_ColorButton_TextShadeColor);
                    // If no none button exists, a stored none value leaves the shade button
                    // showing whatever colour it had before.
                    if (shadeColor == ColorNoneValue)
                    {
                        if (shadeColorNoneWidget != null)
                        {
                            shadeColorButton.ColorInfo = null;
                            shadeColorButton.Caption = shadeColorNoneWidget.Caption;
                            shadeColorNoneWidget.IsChecked = true;
                        }
                    }
                    else
                    {
                        // Any other stored value becomes the button colour through the IntToColor
                        // extension.
                        shadeColorButton.ColorInfo = new ColorInfo(shadeColor.IntToColor());
                    }
                }

                // The preview widgets are found only here, just before the first UpdatePreview
                // call below.
                fontPreview = this.Find("IDC_FontPreview", true) as Hcl.Widgets.HclFontPreview;
                fontExtPreview = this.Find("IDC_FontExtPreview", true) as Hcl.Widgets.HclFontPreview;

                // The dependent controls follow the loaded states of their buttons.
                UpdateUnderline();
                UpdateAccountUnderline();
                UpdateStrikeOut();
                UpdatePreview();
            }
        }

        /// <summary>
        /// Converts the stored unsigned colour to a Color and gives one ColorInfo to both the
        /// button and its picker, so both open on the same colour. A missing button or a missing
        /// item leaves both widgets unchanged. A missing picker skips only the picker.
        /// </summary>
        private void InitColorButton(ColorButton button, ColorPicker picker, ItemId item)
        {
            if (button != null && base.Set.ItemExist((int)item))
            {
                ColorInfo colorInfo = new ColorInfo(HclUtil.IntToColor(base.Set.GetUInt((int)item)));
                button.ColorInfo = colorInfo;
                if (picker != null)
                {
                    picker.CurrentColor = colorInfo;
                }
            }
        }

        /// <summary>
        /// Stores the combo text as the face name, then raises the language-shape bit in Mask and
        /// the face-name bit in FaceMask. The relative size, position, width and spacing handlers
        /// raise the same Mask bit, each with its own FaceMask bit.
        /// </summary>
        private void OnFontNameCombo(object sender, EventArgs e)
        {
            Set.SetString((int)ItemId.IDC_FaceNameCombo, (sender as Combo).Text);
            CharShape().Mask |= HCSM_LANGSHAPE;
            CharShape().FaceMask |= HLSM_FACENAME;
            CharShape().Changed = true;
            UpdatePreview();
        }

        //Text Height_Addvalue
        private void OnStandardSizeSpin(object sender, EventArgs e)
        {
            // The bound spin has already put its value into Set, so the handler only records which
            // field changed. Height uses a Mask bit alone, unlike the other four spins, which also
            // raise FaceMask bits.
            CharShape().Mask |= HCSM_HEIGHT;
            CharShape().Changed = true;

            UpdatePreview();
        }

        private void OnRelativeSizeSpin(object sender, EventArgs e)
        {
            CharShape().Mask |= HCSM_LANGSHAPE;
            CharShape().FaceMask |= HLSM_SIZE;
            CharShape().Changed = true;
            UpdatePreview();
        }

        private void OnTextPositionSpin(object sender, EventArgs e)
        {
            CharShape().Mask |= HCSM_LANGSHAPE;
            CharShape().FaceMask |= HLSM_OFFSET;
            CharShape().Changed = true;
            UpdatePreview();
        }

        private void OnTextWidthStandardSpin(object sender, EventArgs e)
        {
            CharShape().Mask |= HCSM_LANGSHAPE;
            CharShape().FaceMask |= HLSM_RATIO;
            CharShape().Changed = true;
            UpdatePreview();
        }

        private void OnTextSpacingSpin(object sender, EventArgs e)
        {
            CharShape().Mask |= HCSM_LANGSHAPE;
            CharShape().FaceMask |= HLSM_SPACING;
            CharShape().Changed = true;
            UpdatePreview();
        }

        private void OnTextBold(object sender, EventArgs e)
        {
            CharShape().Mask |= HCSM_BOLD; //상관없이 세팅해야한다. 칸이 2개에 걸쳐 다른 값이 있을 수 있으므로.
            CharShape().Changed = true;
            UpdatePreview();
        }

        private void OnTextItalic(object sender, EventArgs e)
        {
            CharShape().Mask |= HCSM_ITALIC; //상관없이 세팅해야한다. 칸이 2개에 걸쳐 다른 값이 있을 수 있으므로.
            CharShape().Changed = true;
            UpdatePreview();
        }
        #endregion

        #region Text Effect
        /// <summary>
        /// Raises the underline-type bit. UpdateUnderline then adjusts the location combo and the
        /// colour button to the new check state, and may also clear the accounting underline.
        /// </summary>
        private void OnTextUnderline(object sender, EventArgs e)
        {
            CharShape().Mask |= HCSM_UNDERLINETYPE;
            UpdateUnderline();
            CharShape().Changed = true;
            UpdatePreview();
        }

        /// <summary>
        /// Location index 0 unchecks the underline button and any other index checks it, so picking
        /// a location also turns the underline on or off. For example, choosing index 0 leads
        /// UpdateUnderline to disable the location combo, the style combo and the colour button.
        /// </summary>
        private void OnUnderlineLocation(object sender, EventArgs e)
        {
            CharShape().Mask |= HCSM_UNDERLINETYPE;
            textUnderlineButton.IsChecked = ((sender as Combo).SelectedIndex == 0 ? false : true);
            UpdateUnderline();
            CharShape().Changed = true;
            UpdatePreview();
        }

        private void OnUnderlineStyle(object sender, EventArgs e)
        {
            CharShape().Mask |= HCSM_UNDERLINESHAPE;
            CharShape().Changed = true;
            UpdatePreview();
        }

        // 밑줄 체크, 체크 해제(체크 해제되면 스타일 선택되도록)
        private void OnTextAccountUnderline(object sender, EventArgs e)
        {
            // When this box is checked, UpdateAccountUnderline turns off an ordinary underline
            // that is on or mixed.
            UpdateAccountUnderline();
            CharShape().Changed = true;
            UpdatePreview();
        }

        private void OnAccountUnderlineStyle(object sender, EventArgs e)
        {
            // Style index 0 unchecks the accounting underline and any other style checks it, in
            // the same way as OnUnderlineLocation.
            textAccUnderlineButton.IsChecked = ((sender as Combo).SelectedIndex == 0 ? false : true);
            UpdateAccountUnderline();
            CharShape().Changed = true;
            UpdatePreview();
        }

        /// <summary>
        /// Maps the button's three-state check to 0 (off), 1 (on) or 2 (indeterminate). For 0 or 1
        /// the outline bit is raised. Turning the outline on also clears emboss and engrave: their
        /// bits are raised and 0 is written to their items, so the change reaches Set. The
        /// indeterminate state clears the outline bit instead.
        /// </summary>
        private void OnTextOutline(object sender, EventArgs e)
        {
            int index =
            (sender as Button).IsChecked == null ? 2 : ((sender as Button).IsChecked == false ? 0 : 1);
            if (index == 0 || index == 1)
            {
                // Both the emboss and engrave buttons must exist for either one to be cleared. If
                // one of them is missing, neither is touched.
                if (textEmbossButton != null && textEngraveButton != null && index == 1)
                {
                    // The test != false also catches the indeterminate null state, so a mixed
                    // emboss is cleared as well.
                    if(textEmbossButton.IsChecked != false)
                    {
                        textEmbossButton.IsChecked = false;
                        CharShape().Mask |= HCSM_EMBOSS;
                        Set.SetUInt((int)ItemId.IDC_TextEmbossButton, 6, 0);
                    }

                    if(textEngraveButton.IsChecked != false)
                    {
                        textEngraveButton.IsChecked = false;
                        CharShape().Mask |= HCSM_ENGRAVE;
                        Set.SetUInt((int)ItemId.IDC_TextEngraveButton, 6, 0);
                    }
                }

                // The index written here is only ever 0 or 1. An indeterminate button writes
                // nothing to the outline-shape item.
                Set.SetUInt((int)ItemId.IDC_OutlineShapeCombo, 6, index);
                CharShape().Mask |= HCSM_OUTLINETYPE;
            }
            else
                CharShape().Mask &= ~HCSM_OUTLINETYPE;

            CharShape().Changed = true;
            UpdatePreview();
        }

        /// <summary>
        /// Uses the same three-state mapping and the same emboss and engrave clearing as
        /// OnTextOutline. In addition, the index selects the shadow radio and is passed to
        /// EnableCtrls, and the four shadow bits are raised or cleared together.
        /// </summary>
        private void OnTextShadow(object sender, EventArgs e)
        {
            int index =
            (sender as Button).IsChecked == null ? 2 : ((sender as Button).IsChecked == false ? 0 : 1);

            if (index == 0 || index == 1)
            {
                if (textEmbossButton != null && textEngraveButton != null && index == 1)
                {
                    if (textEmbossButton.IsChecked != false)
                    {
                        textEmbossButton.IsChecked = false;
                        CharShape().Mask |= HCSM_EMBOSS;
                        Set.SetUInt((int)ItemId.IDC_TextEmbossButton, 6, 0);
                    }

                    if (textEngraveButton.IsChecked != false)
                    {
                        textEngraveButton.IsChecked = false;
                        CharShape().Mask |= HCSM_ENGRAVE;
                        Set.SetUInt((int)ItemId.IDC_TextEngraveButton, 6, 0);
                    }
                }

                // If the shadow radio is missing, the index is still written to Set below.
                if (shadowRadio != null)
                {
                    shadowRadio.SelectedIndex = index;
                    EnableCtrls(index);
                }

                Set.SetUInt((int)ItemId.IDC_ShadowRadio, 6, index);
                CharShape().Mask |= (int)(HCSM_SHADOWTYPE | HCSM_SHADOWCOLOR | HCSM_SHADOWOFFSETX | HCSM_SHADOWOFFSETY);
            }
            else
                CharShape().Mask &= ~(int)(HCSM_SHADOWTYPE | HCSM_SHADOWCOLOR | HCSM_SHADOWOFFSETX | HCSM_SHADOWOFFSETY);

            CharShape().Changed = true;
            UpdatePreview();
        }

        /// <summary>
        /// Checking emboss clears engrave, outline and shadow, raises the bit for each one cleared
        /// and writes 0 to its item. The emboss bit itself is raised for both on and off, and
        /// cleared for indeterminate.
        /// </summary>
        private void OnTextEmboss(object sender, EventArgs e)
        {
            int index = (sender as Button).IsChecked == null ? 2 : ((sender as Button).IsChecked == false ? 0 : 1);

            if (index == 0 || index == 1)
            {
                // Turning emboss on clears engrave, outline and shadow. The check compares
                // textOutlineButton with textShadowButton and tests textShadowButton for
                // null before reading it.
                if (textEngraveButton != null && textOutlineButton != null && textShadowButton != null && textOutlineButton != textShadowButton && index == 1)
                {
                    if (textEngraveButton.IsChecked != false)
                    {
                        textEngraveButton.IsChecked = false;
                        CharShape().Mask |= HCSM_ENGRAVE;
                        Set.SetUInt((int)ItemId.IDC_TextEngraveButton, 6, 0);
                    }

                    if (textOutlineButton.IsChecked != false)
                    {
                        textOutlineButton.IsChecked = false;
                        CharShape().Mask |= HCSM_OUTLINETYPE;
                        Set.SetUInt((int)ItemId.IDC_TextOutlineButton, 6, 0);
                    }

                    if (textShadowButton.IsChecked != false)
                    {
                        textShadowButton.IsChecked = false;
                        CharShape().Mask |= HCSM_SHADOWTYPE;
                        Set.SetUInt((int)ItemId.IDC_TextShadowButton, 6, 0);
                    }
                }

                CharShape().Mask |= HCSM_EMBOSS;
            }
            else
                CharShape().Mask &= ~HCSM_EMBOSS;

            CharShape().Changed = true;
            UpdatePreview();
        }

        /// <summary>
        /// Mirrors OnTextEmboss with emboss and engrave swapped. All four related buttons must
        /// exist before checking engrave clears the others.
        /// </summary>
        private void OnTextEngrave(object sender, EventArgs e)
        {
            int index = (sender as Button).IsChecked == null ? 2 : ((sender as Button).IsChecked == false ? 0 : 1);

            if (index == 0 || index == 1)
            {
                if (textEmbossButton != null && textOutlineButton != null && textShadowButton != null && textOutlineButton != textShadowButton && index == 1)
                {
                    if (textEmbossButton.IsChecked != false)
                    {
                        textEmbossButton.IsChecked = false;
                        CharShape().Mask |= HCSM_EMBOSS;
                        Set.SetUInt((int)ItemId.IDC_TextEmbossButton, 6, 0);
                    }

                    if (textOutlineButton.IsChecked != false)
                    {
                        textOutlineButton.IsChecked = false;
                        CharShape().Mask |= HCSM_OUTLINETYPE;
                        Set.SetUInt((int)ItemId.IDC_TextOutlineButton, 6, 0);
                    }

                    if (textShadowButton.IsChecked != false)
                    {
                        textShadowButton.IsChecked = false;
                        CharShape().Mask |= HCSM_SHADOWTYPE;
                        Set.SetUInt((int)ItemId.IDC_TextShadowButton, 6, 0);
                    }
                }

                CharShape().Mask |= HCSM_ENGRAVE;
            }
            else
                CharShape().Mask &= ~HCSM_ENGRAVE;

            CharShape().Changed = true;
            UpdatePreview();
        }

        /// <summary>
        /// Shared by the text pickers. The picker's Id decides which mask bit and which Set item
        /// receive the colour, which HclUtil.ColorToInt converts to an unsigned value and which is
        /// stored through an int cast. An Id that matches no case writes nothing but still
        /// refreshes the preview.
        /// </summary>
        private void OnColorChanged(object sender, EventArgs e)
        {
            String id = (sender as ColorPicker).Id;
            ColorInfo colorinfo = (sender as ColorPicker).CurrentColor;
            uint uirgb = HclUtil.ColorToInt(colorinfo.Argb);

            switch (id)
            {
                case "IDC_TextColorPicker":
                    {
                        CharShape().Mask |= HCSM_TEXTCOLOR;
                        CharShape().Changed = true;
                        Set.SetUInt((int)ItemId.IDC_TextColorButton, 8, (int)uirgb);
                    }
                    break;
                case "IDC_UnderlineColorPicker":
                    {
                        CharShape().Mask |= HCSM_UNDERLINECOLOR;
                        CharShape().Changed = true;
                        Set.SetUInt((int)ItemId.IDC_UnderlineColorButton, 8, (int)uirgb);
                    }
                    break;
                case "IDC_AccUnderlineColorPicker":
                    {
                        CharShape().Changed = true;
                        Set.SetUInt((int)ItemId.IDC_AccUnderlineColorButton, 8, (int)uirgb);
                    }
                    break;
                case "IDC_StlikeOutStyleColorPicker":
                    {
                        CharShape().Mask |= HCSM_STRIKEOUTCOLOR;
                        CharShape().Changed = true;
                        Set.SetUInt((int)ItemId.IDC_StlikeOutStyleColorButton, 8, (int)uirgb);
                    }
                    break;
                case "IDC_ShadowColorPicker":
                    {
                        CharShape().Mask |= HCSM_SHADOWCOLOR;
                        CharShape().Changed = true;
                        Set.SetUInt((int)ItemId.IDC_ShadowColorButton, 8, (int)uirgb);
                    }
                    break;
            }
            UpdatePreview();
        }

        /// <summary>
        /// Before the drop-down shows, the picker is set to the button's colour so it opens on the
        /// current choice. After the none choice, that colour is null.
        /// </summary>
        private void CellFormatDlg_ShadeColorButton_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            if (shadeColorPicker == null || shadeColorButton == null)
                return;

            shadeColorPicker.CurrentColor = shadeColorButton.ColorInfo;
        }

        /// <summary>
        /// Acts only when none is not already selected, so pressing it again changes nothing. It
        /// blanks the button colour, shows the none caption, records ColorNoneValue in
        /// SelectedShadeColor and writes -1 to the shade item.
        /// </summary>
        private void CellFormatDlg_ShadeColorNoneWidjet_Commanding(object sender, EventArgs e)
        {
            if (shadeColorNoneWidget == null || shadeColorButton == null)
                return;

            if (shadeColorNoneWidget.IsChecked == false)
            {
                shadeColorButton.ColorInfo = null;
                shadeColorButton.Caption = shadeColorNoneWidget.Caption;
                shadeColorNoneWidget.IsChecked = true;

                SelectedShadeColor = ColorNoneValue;
                Set.SetUInt((int)ItemId.IDC_ColorButton_TextShadeColor, 8, -1);
                CharShape().Mask |= HCSM_SHADECOLOR;

                CharShape().Changed = true;
                UpdatePreview();
            }
        }

        /// <summary>
        /// Copies the picked colour to the button, stores its unsigned value as SelectedShadeColor
        /// and writes it to Set. It also unchecks the none button so the two choices stay
        /// exclusive. This handler reads shadeColorButton and shadeColorPicker directly, so both
        /// must have been found during binding.
        /// </summary>
        private void CellFormatDlg_ShadeColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            shadeColorButton.ColorInfo = shadeColorPicker.CurrentColor;
            SelectedShadeColor = HclUtil.ColorToInt(shadeColorButton.ColorInfo.Argb);

            if (shadeColorNoneWidget != null)
            {
                if (shadeColorNoneWidget.IsChecked == true)
                    shadeColorNoneWidget.IsChecked = false;
            }

            Set.SetUInt((int)ItemId.IDC_ColorButton_TextShadeColor, 8, (int)SelectedShadeColor);
            CharShape().Mask |= HCSM_SHADECOLOR;

            CharShape().Changed = true;
            UpdatePreview();
        }

        /// <summary>
        /// Raises the strike-out type bit and lets UpdateStrikeOut set the dependent widgets before
        /// the preview is redrawn.
        /// </summary>
        private void OnStrikeOut(object sender, EventArgs e)
        {
            CharShape().Mask |= HCSM_STRIKEOUTTYPE;
            UpdateStrikeOut();
            CharShape().Changed = true;
            UpdatePreview();
        }

        private void OnStlikeoutStyle(object sender, EventArgs e)
        {
            CharShape().Mask |= HCSM_STRIKEOUTSHAPE;
            CharShape().Changed = true;
            UpdatePreview();
        }

        /// <summary>
        /// Both on and off raise the superscript and subscript bits, because checking one clears
        /// the other: a checked superscript unchecks subscript and writes 0 to its item. The
        /// indeterminate state clears only the superscript bit and leaves the subscript bit as it
        /// was.
        /// </summary>
        private void OnTextSuperScript(object sender, EventArgs e)
        {
            int index =
                (sender as Button).IsChecked == null ? 2 :
                ((sender as Button).IsChecked == false ? 0 : 1);

            if (index == 0 || index == 1)
                CharShape().Mask |= HCSM_SUPERSCRIPT | HCSM_SUBSCRIPT;
            else
                CharShape().Mask &= ~HCSM_SUPERSCRIPT;

            if (textSubScriptButton != null && index == 1)
            {
                textSubScriptButton.IsChecked = false;
                Set.SetInt((int)ItemId.IDC_TextSubScriptButton, 6, 0);
            }

            CharShape().Changed = true;
            UpdatePreview();
        }

        /// <summary>
        /// Mirrors OnTextSuperScript. A checked subscript unchecks superscript and writes 0 to its
        /// item, and the indeterminate state clears only the subscript bit.
        /// </summary>
        private void OnTextSubScript(object sender, EventArgs e)
        {
            int index =
                (sender as Button).IsChecked == null ? 2 :
                ((sender as Button).IsChecked == false ? 0 : 1);

            if (index == 0 || index == 1)
                CharShape().Mask |= HCSM_SUPERSCRIPT | HCSM_SUBSCRIPT;
            else
                CharShape().Mask &= ~HCSM_SUBSCRIPT;

            if (textSuperScriptButton != null && index == 1)
            {
                textSuperScriptButton.IsChecked = false;
                Set.SetInt((int)ItemId.IDC_TextSuperScriptButton, 6, 0);
            }

            CharShape().Changed = true;
            UpdatePreview();
        }
        #endregion

        #region Preview
        /// <summary>
        /// Resets every character effect. It unchecks the default button, raises all effect bits in
        /// Mask, unchecks each existing effect button and writes 0 to its item, lets the underline
        /// and strike-out helpers disable their dependents, and then writes fixed values to the
        /// shadow direction and outline-shape items. The face, size, spacing and text colour are
        /// left as they are.
        /// </summary>
        private void OnDefault(object sender, EventArgs e)
        {
            (sender as Button).IsChecked = false;

            CharShape().Mask |= (int)(HCSM_ITALIC | HCSM_BOLD | HCSM_EMBOSS | HCSM_ENGRAVE |
                HCSM_SUPERSCRIPT | HCSM_SUBSCRIPT | HCSM_SMALLCAPS |
                HCSM_OUTLINETYPE | HCSM_UNDERLINETYPE |
                HCSM_UNDERLINESHAPE | HCSM_UNDERLINECOLOR |
                HCSM_SHADOWTYPE | HCSM_SHADOWCOLOR | HCSM_SHADOWOFFSETX | HCSM_SHADOWOFFSETY |
                HCSM_STRIKEOUTTYPE | HCSM_STRIKEOUTSHAPE | HCSM_STRIKEOUTCOLOR);

            if (textBoldButton != null)
            {
                textBoldButton.IsChecked = false;
                Set.SetUInt((int)ItemId.IDC_TextBoldButton, 6, 0);
            }

            if (textItalicButton != null)
            {
                textItalicButton.IsChecked = false;
                Set.SetUInt((int)ItemId.IDC_TextItalicButton, 6, 0);
            }

            if (textOutlineButton != null)
            {
                textOutlineButton.IsChecked = false;
                Set.SetUInt((int)ItemId.IDC_TextOutlineButton, 6, 0);
            }

            if (textShadowButton != null)
            {
                textShadowButton.IsChecked = false;
                Set.SetUInt((int)ItemId.IDC_TextShadowButton, 6, 0);
            }

            if (textEmbossButton != null)
            {
                textEmbossButton.IsChecked = false;
                Set.SetUInt((int)ItemId.IDC_TextEmbossButton, 6, 0);
            }

            if (textEngraveButton != null)
            {
                textEngraveButton.IsChecked = false;
                Set.SetUInt((int)ItemId.IDC_TextEngraveButton, 6, 0);
            }

            if (textSuperScriptButton != null)
            {
                textSuperScriptButton.IsChecked = false;
                Set.SetUInt((int)ItemId.IDC_TextSuperScriptButton, 6, 0);
            }

            if (textSubScriptButton != null)
            {
                textSubScriptButton.IsChecked = false;
                Set.SetUInt((int)ItemId.IDC_TextSubScriptButton, 6, 0);
            }

            if (textUnderlineButton != null)
            {
                textUnderlineButton.IsChecked = false;
                Set.SetUInt((int)ItemId.IDC_TextUnderlineButton, 6, 0);
            }

            // Called right after the underline button is cleared, so the location combo goes back
            // to 0 and its dependents are disabled before the accounting underline is handled.
            UpdateUnderline();

            if (textAccUnderlineButton != null)
            {
                textAccUnderlineButton.IsChecked = false;
                Set.SetUInt((int)ItemId.IDC_TextAccUnderlineButton, 6, 0);
            }

            UpdateAccountUnderline();

            if (textStlikeOutButton != null)
            {
                textStlikeOutButton.IsChecked = false;
                Set.SetUInt((int)ItemId.IDC_TextStlikeOutButton, 6, 0);
            }

            UpdateStrikeOut();

            // Both shadow direction axes are set to 10. The shadow item gets 0 again here even
            // when textShadowButton is missing.
            Set.SetInt((int)ItemId.IDC_DirectionXSpin, 6, 10);
            Set.SetInt((int)ItemId.IDC_DirectionYSpin, 6, 10);
            Set.SetUInt((int)ItemId.IDC_TextShadowButton, 6, 0);
            Set.SetUInt((int)ItemId.IDC_OutlineShapeCombo, 6, 0);

            CharShape().Changed = true;
            UpdatePreview();
        }

        /// <summary>
        /// Brings the underline widgets into line with the underline button's three-state check,
        /// and does nothing unless all four widgets exist. Unchecked forces the location to 0 and
        /// disables all three dependents. Checked makes the location at least 1 and enables the
        /// combos. Indeterminate clears the location to -1 and enables the style combo and the
        /// colour button.
        /// </summary>
        private void UpdateUnderline()
        {
            if (textUnderlineButton != null && underlineLocationCombo != null && underlingStyleCombo != null && underlineColorbtn != null)
            {

                if (textUnderlineButton.IsChecked == false)
                {
                    if (underlineLocationCombo.SelectedIndex > 0)
                        underlineLocationCombo.SelectedIndex = 0;
                    underlineLocationCombo.IsEnabled = false;
                    underlingStyleCombo.IsEnabled = false;
                    underlineColorbtn.IsEnabled = false;
                }
                else if (textUnderlineButton.IsChecked == true)
                {
                    // A location of 0, or no location, becomes 1, so a checked underline never
                    // sits at index 0, which OnUnderlineLocation would read as unchecked.
                    if (underlineLocationCombo.SelectedIndex <= 0)
                        underlineLocationCombo.SelectedIndex = 1;

                    underlineLocationCombo.IsEnabled = true;
                    underlingStyleCombo.IsEnabled = true;
                    // The colour is seeded only when the colour button moves from disabled to
                    // enabled. Re-checking while it is already enabled keeps a colour the user has
                    // chosen.
                    if (!underlineColorbtn.IsEnabled)
                    {
                        underlineColorbtn.IsEnabled = true;

                        // The seed colour comes from the enabled accounting-underline colour
                        // first, then from the text colour, and otherwise is
                        // HclUtil.IntToColor(0). It is written to Set together with the colour
                        // bit, so the seeded colour is applied.
                        Color matchcolor = HclUtil.IntToColor(0);
                        if (accUnderlineColorbtn != null && accUnderlineColorbtn.ColorInfo != null && accUnderlineColorbtn.IsEnabled)
                            matchcolor = accUnderlineColorbtn.ColorInfo.Argb;
                        else if (textColorButton != null && textColorButton.ColorInfo != null)//글자색상
                            matchcolor = textColorButton.ColorInfo.Argb;
                        ColorInfo colorinfo = new ColorInfo(matchcolor);
                        underlineColorbtn.ColorInfo = colorinfo;
                        if (underlineColorPicker != null)
                            underlineColorPicker.CurrentColor = colorinfo;

                        Set.SetUInt((int)ItemId.IDC_UnderlineColorButton, 8, (int)HclUtil.ColorToInt(matchcolor));
                        CharShape().Mask |= HCSM_UNDERLINECOLOR;
                    }

                    // Ordinary and accounting underlines exclude each other: checking this one
                    // clears the accounting underline. textAccUnderlineButton is read here only
                    // when it exists.
                    if (textAccUnderlineButton != null && textAccUnderlineButton.IsEnabled && (textAccUnderlineButton.IsChecked == true || textAccUnderlineButton.IsChecked == null))
                    {
                        textAccUnderlineButton.IsChecked = false;
                        UpdateAccountUnderline();
                    }
                }
                else
                {
                    // Only the selection of the location combo changes here; its enabled state
                    // stays as it was.
                    underlineLocationCombo.SelectedIndex = -1;
                    underlingStyleCombo.IsEnabled = true;
                    underlineColorbtn.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// The accounting-underline counterpart of UpdateUnderline. Unchecked resets the style to 0
        /// and disables the style combo and the colour button. Checked picks style 1 if no style is
        /// set and seeds the colour from the enabled underline colour or the text colour.
        /// Indeterminate clears the style selection.
        /// </summary>
        private void UpdateAccountUnderline()
        {
            if (textAccUnderlineButton != null && accUnderlingStyleCombo != null && accUnderlineColorbtn != null)
            {

                if (textAccUnderlineButton.IsChecked == false)
                {
                    if (accUnderlingStyleCombo.SelectedIndex > 0)
                        accUnderlingStyleCombo.SelectedIndex = 0;

                    accUnderlingStyleCombo.IsEnabled = false;
                    accUnderlineColorbtn.IsEnabled = false;
                }
                else if (textAccUnderlineButton.IsChecked == true)
                {
                    if (accUnderlingStyleCombo.SelectedIndex <= 0)
                        accUnderlingStyleCombo.SelectedIndex = 1;

                    // The style combo is enabled only inside this block. If the colour button is
                    // already enabled, the combo's enabled state is left as it is.
                    if (!accUnderlineColorbtn.IsEnabled)
                    {
                        accUnderlingStyleCombo.IsEnabled = true;
                        accUnderlineColorbtn.IsEnabled = true;

                        Color matchcolor = HclUtil.IntToColor(0);
                        if (underlineColorbtn != null && underlineColorbtn.ColorInfo != null && underlineColorbtn.IsEnabled)//밑줄 색
                            matchcolor = underlineColorbtn.ColorInfo.Argb;
                        else if (textColorButton != null && textColorButton.ColorInfo != null)//글자색상
                            matchcolor = textColorButton.ColorInfo.Argb;
                        ColorInfo colorinfo = new ColorInfo(matchcolor);
                        accUnderlineColorbtn.ColorInfo = colorinfo;
                        if (accUnderlineColorPicker != null)
                            accUnderlineColorPicker.CurrentColor = colorinfo;

                        Set.SetUInt((int)ItemId.IDC_AccUnderlineColorButton, 8, (int)HclUtil.ColorToInt(matchcolor));
                    }

                    // The two helpers call each other, but each one recurses only after unchecking
                    // the other button. The called helper then takes its unchecked branch, so the
                    // chain stops after one step.
                    if (textUnderlineButton.IsEnabled && (textUnderlineButton.IsChecked == true || textUnderlineButton.IsChecked == null))
                    {
                        textUnderlineButton.IsChecked = false;
                        CharShape().Mask |= HCSM_UNDERLINETYPE;
                        UpdateUnderline();
                    }
                }
                else
                {
                    // Indeterminate clears the style selection and enables the colour button,
                    // while the style combo's enabled state stays unchanged.
                    accUnderlingStyleCombo.SelectedIndex = -1;
                    accUnderlineColorbtn.IsEnabled = true;
                }
            }
        }
        #endregion
    }
}
