namespace Hcl.Dialog
{
    using System;
    using System.Windows;
    using Hnc.Controls.Widgets;
    using Hnc.Foundation.Interface;
    using Hnc.Office.Dlg;
    using Hcl.Define;
    using Hcl.Widgets;

    /// <summary>
    /// The character tab's widgets bound to their items of the tab's set (40 the face name, 42-46
    /// the sizes and spacing, 47-57 the emphasis buttons, 59-67 the colours and line styles), as
    /// the cell format dialog binds its own.
    /// </summary>
    internal partial class CellFormatDlg_CharShape
    {
        /// <summary>
        /// Each Find returns null when the tab lacks that widget. The field is then left null and
        /// no handler is hooked, which is why every later use of a field checks it first.
        /// </summary>
        private void BindingCharShapeTab()
        {
            this.fontNameCombo = this.ParentTab.Find("IDC_FaceNameCombo", true) as ISelectEditable;
            if (this.fontNameCombo != null)
            {
                this.fontNameCombo.Commanding += new EventHandler(this.OnFontNameCombo);
            }

            // The item numbers must match the layout of the tab's set. Each helper binds and hooks
            // only when it finds the widget, and it returns what Find gave, including null.
            this.standardSizeSpin = this.BindCharNumber("IDC_StandardSizeSpin", 42, this.OnStandardSizeSpin);
            this.relativeSizeSpin = this.BindCharNumber("IDC_RelativeSizeSpin", 43, this.OnRelativeSizeSpin);
            this.textPositionSpin = this.BindCharNumber("IDS_TextPositionSpin", 44, this.OnTextPositionSpin);
            this.textWidthStandardSpin = this.BindCharNumber("IDC_TextWidthStandardSpin", 45, this.OnTextWidthStandardSpin);
            this.textSpacingSpin = this.BindCharNumber("IDC_TextSpacingSpin", 46, this.OnTextSpacingSpin);

            this.textBoldButton = this.BindCharCheck("IDC_TextBoldButton", 47, this.OnTextBold);
            this.textItalicButton = this.BindCharCheck("IDC_TextItalicButton", 48, this.OnTextItalic);
            this.textUnderlineButton = this.BindCharCheck("IDC_TextUnderlineButton", 49, this.OnTextUnderline);
            this.textAccUnderlineButton = this.BindCharCheck("IDC_TextAccUnderlineButton", 50, this.OnTextAccountUnderline);
            this.textStlikeOutButton = this.BindCharCheck("IDC_TextStlikeOutButton", 51, this.OnStrikeOut);
            this.textOutlineButton = this.BindCharCheck("IDC_TextOutlineButton", 52, this.OnTextOutline);
            this.textShadowButton = this.BindCharCheck("IDC_TextShadowButton", 53, this.OnTextShadow);
            this.textEmbossButton = this.BindCharCheck("IDC_TextEmbossButton", 54, this.OnTextEmboss);
            this.textEngraveButton = this.BindCharCheck("IDC_TextEngraveButton", 55, this.OnTextEngrave);
            this.textSuperScriptButton = this.BindCharCheck("IDC_TextSuperScriptButton", 56, this.OnTextSuperScript);
            this.textSubScriptButton = this.BindCharCheck("IDC_TextSubScriptButton", 57, this.OnTextSubScript);

            // The default button has no item in the set. Only its handler reacts to it.
            this.textDefaultButton = this.ParentTab.Find("IDC_TextDefaultButton", true) as ICheckable;
            if (this.textDefaultButton != null)
            {
                this.textDefaultButton.Commanding += new EventHandler(this.OnDefault);
            }

            // Only 61, 62, 64 and 66 are bound here. The colour items 63, 65 and 67 that sit
            // between them are not bound; InitColorButton reads them when the tab opens.
            this.underlineLocationCombo = this.BindCharSelect("IDC_UnderlineLocationCombo", 61, this.OnUnderlineLocation);
            this.underlingStyleCombo = this.BindCharSelect("IDC_UnderlingStyleCombo", 62, this.OnUnderlineStyle);
            this.accUnderlingStyleCombo = this.BindCharSelect("IDC_AccUnderlineStyleCombo", 64, this.OnAccountUnderlineStyle);
            this.stlikeOutStyleCombo = this.BindCharSelect("IDC_StlikeOutStyleCombo", 66, this.OnStlikeoutStyle);

            // Colours: each button drops down its picker, whose change OnColorChanged writes.
            this.textColorButton = this.ParentTab.Find("IDC_TextColorButton", true) as ColorButton;
            // The buttons and pickers are not bound to the set. Their colours come from items 59,
            // 63, 65 and 67, which InitCharShapeTabCtrl loads.
            this.textColorPicker = this.FindColorPicker("IDC_TextColorPicker", this.OnColorChanged);
            this.underlineColorbtn = this.ParentTab.Find("IDC_UnderlineColorButton", true) as ColorButton;
            this.underlineColorPicker = this.FindColorPicker("IDC_UnderlineColorPicker", this.OnColorChanged);
            this.accUnderlineColorbtn = this.ParentTab.Find("IDC_AccUnderlineColorButton", true) as ColorButton;
            this.accUnderlineColorPicker = this.FindColorPicker("IDC_AccUnderlineColorPicker", this.OnColorChanged);
            this.stlikeOutStyleColorButton = this.ParentTab.Find("IDC_StlikeOutStyleColorButton", true) as ColorButton;
            this.stlikeOutStyleColorPicker = this.FindColorPicker("IDC_StlikeOutStyleColorPicker", this.OnColorChanged);

            this.shadeColorButton = this.ParentTab.Find("IDC_ColorButton_TextShadeColor", true) as ColorButton;
            if (this.shadeColorButton != null)
            {
                this.shadeColorButton.SubmenuOpened += new RoutedEventHandler(this.CellFormatDlg_ShadeColorButton_SubmenuOpened);
            }
            // The shade colour has its own handlers, because item 60 has a "none" state that the
            // other colours lack.
            this.shadeColorPicker = this.FindColorPicker("IDC_ColorPicker_TextShadeColor", this.CellFormatDlg_ShadeColorPicker_CurrentColorChanged);
            this.shadeColorNoneWidget = this.ParentTab.Find("IDC_Button_TextShadeColorNone", true) as Button;
            if (this.shadeColorNoneWidget != null)
            {
                this.shadeColorNoneWidget.Commanding += new EventHandler(this.CellFormatDlg_ShadeColorNoneWidjet_Commanding);
            }
        }

        /// <summary>
        /// Spins are bound with 4 and combos with 6. Those are the values Binder receives for each
        /// kind of widget.
        /// </summary>
        private INumberEditable BindCharNumber(string id, int item, EventHandler handler)
        {
            INumberEditable spin = this.ParentTab.Find(id, true) as INumberEditable;
            if (spin != null)
            {
                Binder.BindNumberEdit(spin, this.CharShapeSet, item, 4);
                spin.Commanding += handler;
            }
            return spin;
        }

        private ICheckable BindCharCheck(string id, int item, EventHandler handler)
        {
            ICheckable button = this.ParentTab.Find(id, true) as ICheckable;
            if (button != null)
            {
                Binder.BindCheck(button, this.CharShapeSet, item, true);
                button.Commanding += handler;
            }
            return button;
        }

        private ISelectEditable BindCharSelect(string id, int item, EventHandler handler)
        {
            ISelectEditable combo = this.ParentTab.Find(id, true) as ISelectEditable;
            if (combo != null)
            {
                Binder.BindSelect(combo, this.CharShapeSet, item, 6);
                combo.Commanding += handler;
            }
            return combo;
        }

        /// <summary>
        /// Unlike the bind helpers, this only hooks the change event. The picker's starting colour
        /// is set later, by InitColorButton.
        /// </summary>
        private ColorPicker FindColorPicker(string id, EventHandler handler)
        {
            ColorPicker picker = this.ParentTab.Find(id, true) as ColorPicker;
            if (picker != null)
            {
                picker.CurrentColorChanged += handler;
            }
            return picker;
        }

        /// <summary>
        /// This reads the widget fields that BindingCharShapeTab assigns, so it has to run after
        /// that method. A field left null there makes its step here do nothing.
        /// </summary>
        private void InitCharShapeTabCtrl()
        {
            // The masks are restored from the set (38, 39), so bits raised earlier carry over.
            if (this.CharShapeSet.ItemExist(38))
            {
                // An item the set lacks leaves Mask or FaceMask with the value it had.
                this.Mask = this.CharShapeSet.GetInt(38);
            }
            if (this.CharShapeSet.ItemExist(39))
            {
                this.FaceMask = this.CharShapeSet.GetInt(39);
            }

            // The face name widget must be a Combo here, because the as-cast gives null for any
            // other ISelectEditable.
            if (this.fontNameCombo != null && this.CharShapeSet.ItemExist(40))
            {
                (this.fontNameCombo as Combo).Text = this.CharShapeSet.GetString(40);
            }

            this.InitColorButton(this.textColorButton, this.textColorPicker, 59);
            this.InitColorButton(this.underlineColorbtn, this.underlineColorPicker, 63);
            this.InitColorButton(this.accUnderlineColorbtn, this.accUnderlineColorPicker, 65);
            this.InitColorButton(this.stlikeOutStyleColorButton, this.stlikeOutStyleColorPicker, 67);

            // A shade colour of -1 shows the "none" caption instead of a colour.
            if (this.shadeColorButton != null && this.CharShapeSet.ItemExist(60))
            {
                this.SelectedShadeColor = (uint)this.CharShapeSet.GetUInt(60);
                // This is the -1 of the comment above, read as uint: every bit set, so 0xFFFFFFFF,
                // or 4294967295.
                if (this.shadeColor == uint.MaxValue)
                {
                    // Without the "none" widget the button's colour is not touched.
                    if (this.shadeColorNoneWidget != null)
                    {
                        this.shadeColorButton.ColorInfo = null;
                        this.shadeColorButton.Caption = this.shadeColorNoneWidget.Caption;
                        this.shadeColorNoneWidget.IsChecked = true;
                    }
                }
                else
                {
                    this.shadeColorButton.ColorInfo = new ColorInfo(this.shadeColor.IntToColor());
                }
            }

            // The previews are found before the Update calls below, so that UpdatePreview can use
            // them.
            this.fontPreview = this.ParentTab.Find("IDC_FontPreview", true) as HclFontPreview;
            this.fontExtPreview = this.ParentTab.Find("IDC_FontExtPreview", true) as HclFontPreview;

            // The dependent controls follow the loaded states of their buttons.
            this.UpdateUnderline();
            this.UpdateAccountUnderline();
            this.UpdateStrikeOut();
            this.UpdatePreview();
        }

        private void InitColorButton(ColorButton button, ColorPicker picker, int item)
        {
            if (button != null && this.CharShapeSet.ItemExist(item))
            {
                // The item's uint goes through HclUtil.IntToColor, the same conversion the shade
                // colour uses through its extension form.
                ColorInfo colorInfo = new ColorInfo(HclUtil.IntToColor(this.CharShapeSet.GetUInt(item)));
                button.ColorInfo = colorInfo;
                if (picker != null)
                {
                    // The picker is set only when the button exists and the item is present.
                    // Otherwise it keeps the colour it already had.
                    picker.CurrentColor = colorInfo;
                }
            }
        }

        private void OnFontNameCombo(object sender, EventArgs e)
        {
            // The text is stored exactly as typed.
            this.CharShapeSet.SetString(40, (sender as Combo).Text);
            // 16777216 is 0x01000000, bit 24. OR-ing it in keeps every bit that was raised before.
            this.Mask |= 16777216;      // the language shape
            this.FaceMask |= 0x10000000; // its face name
            // Changed is raised before the preview is redrawn.
            this.Changed = true;
            this.UpdatePreview();
        }
    }
}
