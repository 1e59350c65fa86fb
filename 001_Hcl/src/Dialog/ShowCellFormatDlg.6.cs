using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Automation;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Helpers;
using Hnc.Office.Interop.WordArt;
using Hcl.Define;
using HCSM = Hcl.Define.HclShapeMask;
using HLSM = Hcl.Define.HclLocationShapeMask;

namespace Hcl.Dialog
{
    // Use for all of the FormatCells dialog
    public partial class ShowCellFormatDlg : HclParameterSetDlg
    {
        private void OnApplyAlignment()
        {
            int value;

            // A "don't care" spin means the selected cells disagree; nothing is written, so each
            // cell keeps its own margin.
            if (leftMarginSpin != null && !leftMarginSpin.IsDontCare)
            {
                value = (int)leftMarginSpin.Value;
                // A disabled spin that still holds a nonzero value is forced to 0, and the margin
                // is marked as changed so the 0 is applied.
                if (false == leftMarginSpin.IsEnabled && value != 0)
                {
                    value = 0;
                    modify.Mask |= (int)HCSM.HCSM_MARGIN;
                }
                // Margins, indent and paragraph spacing are packed through HCLURC_MAKE with 0 as
                // the first argument before they are stored.
                value = HclDef.HCLURC_MAKE(0, value);
                Set.SetInt((int)HCSM.HCSM_MARGIN, (int)HCR.HCR_1000PER, value);
            }

            if (rightMarginSpin != null && !rightMarginSpin.IsDontCare)
            {
                value = (int)rightMarginSpin.Value;
                if (false == rightMarginSpin.IsEnabled && value != 0)
                {
                    value = 0;
                    modify.Mask |= (int)HCSM.HCSM_RIGHTMARGIN;
                }
                value = HclDef.HCLURC_MAKE(0, value);
                Set.SetInt((int)HCSM.HCSM_RIGHTMARGIN, (int)HCR.HCR_1000PER, value);
            }

            // Indent radio: index 1 stores the spin value, index 2 stores its negative, and any
            // other index stores 0. With index 2 and a spin of 5, -5 is packed. -1 means no
            // choice, and nothing is written.
            int i = indentationRadio.SelectedIndex;
            if (i != -1)
            {
                if (i == 1 || i == 2)
                {
                    value = (int)indentationSpin.Value;
                    if (i == 2)
                        value *= -1;
                    value = HclDef.HCLURC_MAKE(0, value);
                    Set.SetInt((int)HCSM.HCSM_PARAINDENTEX, (int)HCR.HCR_1000PER, value);
                }
                else
                {
                    value = HclDef.HCLURC_MAKE(0, 0);
                    Set.SetInt((int)HCSM.HCSM_PARAINDENTEX, (int)HCR.HCR_1000PER, value);
                }
            }

            i = lineSpacingCombo.SelectedIndex;
            if (i != -1)
            {
                if (!lineSpacingSpin.IsDontCare)
                {
                    value = (int)lineSpacingSpin.Value;
                    // Line spacing index 0 stores the raw spin value; every other index stores the
                    // packed value.
                    if (i == 0)
                    {
                        Set.SetInt((int)HCSM.HCSM_PARASPACING, (int)HCR.HCR_1000PER, value);
                    }
                    else
                    {
                        value = HclDef.HCLURC_MAKE(0, value);
                        Set.SetInt((int)HCSM.HCSM_PARASPACING, (int)HCR.HCR_1000PER, value);
                    }

                    // These mask bits are set whenever a line spacing is chosen, and the first bit
                    // only when the spin has a definite value.
                    modify.Mask |= (int)HCSM.HCSM_SUBSCRIPT;
                }
                modify.Mask |= (int)HCSM.HCSM_SMALLCAPS;
            }

            if (!paraTopSpin.IsDontCare)
            {
                value = (int)paraTopSpin.Value;
                value = HclDef.HCLURC_MAKE(0, value);
                Set.SetInt((int)HCSM.HCSM_PARATOP, (int)HCR.HCR_1000PER, value);
            }

            if (!paraBottomSpin.IsDontCare)
            {
                value = (int)paraBottomSpin.Value;
                value = HclDef.HCLURC_MAKE(0, value);
                Set.SetInt((int)HCSM.HCSM_PARABOTTOM, (int)HCR.HCR_1000PER, value);
            }

            if (!minSpacingSpin.IsDontCare)
            {
                value = (int)minSpacingSpin.Value;
                // The minimum-spacing value is stored inverted: a spin value of 20 is stored as
                // 80.
                Set.SetInt((int)HCSM.HCSM_TEXTSPACING, (int)HCR.HCR_255PER, 100 - value);
                modify.Mask |= (int)HCSM.HCSM_TEXTCOLOR;
            }

            i = engUnitCombo.SelectedIndex;
            if (i != -1)
            {
                // Unit index 0 is stored as 0 and index 1 as 2; any other index is stored
                // unchanged. With no selection the item is removed from Set rather than written.
                int e = i;

                switch (i)
                {
                    case 0: e = 0; break;
                    case 1: e = 2; break;
                }

                Set.SetUInt((int)HCSM.HCSM_SUBSCRIPT, (int)HCR.HCR_255PER, e);
            }
            else
                Set.RemoveItem((int)HCSM.HCSM_SUBSCRIPT);

            if (verticalTextCheck != null)
            {
                bool? ischecked = verticalTextCheck.IsChecked;

                // Vertical text is written only when it is checked, as 255 under HCR_BOOL;
                // unchecked or mixed writes nothing.
                if (ischecked == true && ischecked != null)
                    Set.SetInt((int)HCSM.HCSM_VERTETEXT, (int)HCR.HCR_BOOL, 255);
            }

            // Runs last, so the cell mask written here includes every bit set earlier in this
            // method.
            Set.SetInt((int)HCSM.HCSM_CELLMASK, (int)HCR.HCR_WHOLECELL, (int)modify.Mask);
        }

        #region Text

        //Text Height_Addvalue
        private void OnStandardSizeSpin(object sender, EventArgs e)
        {
            modify.Mask |= (int)HCSM.HCSM_HEIGHT;
            modify.Changed = true;

            UpdatePreview();
        }

        private void OnRelativeSizeSpin(object sender, EventArgs e)
        {
            modify.Mask |= (int)HCSM.HCSM_FACE;
            modify.FaceMask |= (int)HCSM.HCSM_FACE;
            modify.Changed = true;
            UpdatePreview();
        }

        private void OnTextPositionSpin(object sender, EventArgs e)
        {
            modify.Mask |= (int)HCSM.HCSM_FACE;
            modify.FaceMask |= (int)HLSM.HLSM_OFFSET;
            modify.Changed = true;
            UpdatePreview();
        }

        private void OnTextWidthStandardSpin(object sender, EventArgs e)
        {
            modify.Mask |= (int)HCSM.HCSM_FACE;
            modify.FaceMask |= (int)HLSM.HLSM_RATIO;
            modify.Changed = true;
            UpdatePreview();
        }

        private void OnTextSpacingSpin(object sender, EventArgs e)
        {
            modify.Mask |= (int)HCSM.HCSM_FACE;
            modify.FaceMask |= (int)HLSM.HLSM_SPACING;
            modify.Changed = true;
            UpdatePreview();
        }

        private void OnTextBold(object sender, EventArgs e)
        {
            // As the existing note says, style is marked changed on every click, because a
            // selection of two cells can hold different values.
            modify.Mask |= (int)HCSM.HCSM_TEXTSTYLE; //상관없이 세팅해야한다. 칸이 2개에 걸쳐 다른 값이 있을 수 있으므로.
            modify.Changed = true;
            UpdatePreview();
        }

        private void OnTextItalic(object sender, EventArgs e)
        {
            modify.Mask |= (int)HCSM.HCSM_ITALIC; //상관없이 세팅해야한다. 칸이 2개에 걸쳐 다른 값이 있을 수 있으므로.
            modify.Changed = true;
            UpdatePreview();
        }
        #endregion

        #region Text Effect
        private void OnTextUnderline(object sender, EventArgs e)
        {
            modify.Mask |= (int)HCSM.HCSM_UNDERLINETYPE;
            UpdateUnderline();
            modify.Changed = true;
            UpdatePreview();
        }

        private void OnUnderlineLocation(object sender, EventArgs e)
        {
            modify.Mask |= (int)HCSM.HCSM_UNDERLINETYPE;
            // Location index 0 means no underline, so it unchecks the underline button; any other
            // index checks it.
            textUnderlineButton.IsChecked = ((sender as Combo).SelectedIndex == 0 ? false : true);
            UpdateUnderline();
            modify.Changed = true;
            UpdatePreview();
        }

        private void OnUnderlineStyle(object sender, EventArgs e)
        {
            modify.Mask |= (int)HCSM.HCSM_UNDERLINESHAPE;
            modify.Changed = true;
            UpdatePreview();
        }

        // 밑줄 체크, 체크 해제(체크 해제되면 스타일 선택되도록)
        private void OnTextAccountUnderline(object sender, EventArgs e)
        {
            UpdateAccountUnderline();
            modify.Changed = true;
            UpdatePreview();
        }

        private void OnAccountUnderlineStyle(object sender, EventArgs e)
        {
            // Style index 0 means no accounting underline, so it unchecks that button; any other
            // index checks it.
            textAccUnderlineButton.IsChecked = ((sender as Combo).SelectedIndex == 0 ? false : true);
            UpdateAccountUnderline();
            modify.Changed = true;
            UpdatePreview();
        }

        private void OnTextOutline(object sender, EventArgs e)
        {
            // A null IsChecked is the mixed state, seen when the selected cells disagree; it maps
            // to 2, which sends no value and clears the outline bit from the mask so those cells
            // keep their own setting.
            int index =
            (sender as Button).IsChecked == null ? 2 : ((sender as Button).IsChecked == false ? 0 : 1);
            if (index == 0 || index == 1)
            {
                // Turning outline on clears emboss and engrave, because those effects are kept
                // exclusive of outline; turning it off leaves them alone.
                if (textEmbossButton != null && textEngraveButton != null && index == 1)
                {
                    if(textEmbossButton.IsChecked != false)
                    {
                        textEmbossButton.IsChecked = false;
                        modify.Mask |= (int)HCSM.HCSM_ENGRAVETYPE;
                        Set.SetUInt((int)HCSM.HCSM_ENGRAVETYPE, (int)HCR.HCR_255PER, 0);
                    }

                    if(textEngraveButton.IsChecked != false)
                    {
                        textEngraveButton.IsChecked = false;
                        modify.Mask |= (int)HCSM.HCSM_ENGRAVEATTTYPE;
                        Set.SetUInt((int)HCSM.HCSM_ENGRAVEATTTYPE, (int)HCR.HCR_255PER, 0);
                    }
                }

                // The outline attribute holds 0 or 1 here; the mixed state never reaches this
                // line.
                Set.SetUInt((int)HCSM.HCSM_OUTLINEATTTYPE, (int)HCR.HCR_255PER, index);
                modify.Mask |= (int)HCSM.HCSM_OUTLINETYPE;
            }
            else
                modify.Mask &= ~(int)HCSM.HCSM_OUTLINETYPE;

            modify.Changed = true;
            UpdatePreview();
        }

        private void OnTextShadow(object sender, EventArgs e)
        {
            // Same three-state mapping as outline: unchecked 0, checked 1, mixed 2.
            int index =
            (sender as Button).IsChecked == null ? 2 : ((sender as Button).IsChecked == false ? 0 : 1);

            if (index == 0 || index == 1)
            {
                // Turning shadow on clears emboss and engrave, with the same exclusivity rule that
                // outline uses.
                if (textEmbossButton != null && textEngraveButton != null && index == 1)
                {
                    if (textEmbossButton.IsChecked != false)
                    {
                        textEmbossButton.IsChecked = false;
                        modify.Mask |= (int)HCSM.HCSM_ENGRAVETYPE;
                        Set.SetUInt((int)HCSM.HCSM_ENGRAVETYPE, (int)HCR.HCR_255PER, 0);
                    }

                    if (textEngraveButton.IsChecked != false)
                    {
                        textEngraveButton.IsChecked = false;
                        modify.Mask |= (int)HCSM.HCSM_ENGRAVEATTTYPE;
                        Set.SetUInt((int)HCSM.HCSM_ENGRAVEATTTYPE, (int)HCR.HCR_255PER, 0);
                    }
                }

                // The shadow radio is kept on the same index as the button, and EnableCtrls gets
                // that index so the shadow controls follow it.
                if (shadowRadio != null)
                {
                    shadowRadio.SelectedIndex = index;
                    EnableCtrls(index);
                }

                Set.SetUInt((int)HCSM.HCSM_SHADOWATTTYPE, (int)HCR.HCR_255PER, index);
                // Shadow type, colour and both offsets are marked together, so a shadow change
                // always sends the whole shadow group.
                modify.Mask |= (int)(HCSM.HCSM_SHADOWTYPE | HCSM.HCSM_SHADOWCOLOR | HCSM.HCSM_SHADOWOFFSETX | HCSM.HCSM_SHADOWOFFSETY);
            }
            else
                modify.Mask &= ~(int)(HCSM.HCSM_SHADOWTYPE | HCSM.HCSM_SHADOWCOLOR | HCSM.HCSM_SHADOWOFFSETX | HCSM.HCSM_SHADOWOFFSETY);

            modify.Changed = true;
            UpdatePreview();
        }

        private void OnTextEmboss(object sender, EventArgs e)
        {
            int index = (sender as Button).IsChecked == null ? 2 : ((sender as Button).IsChecked == false ? 0 : 1);

            if (index == 0 || index == 1)
            {
                // Turning emboss on clears engrave, outline and shadow. The check compares
                // textOutlineButton with textShadowButton but never tests textShadowButton for
                // null before reading it.
                if (textEngraveButton != null && textOutlineButton != null && textOutlineButton != textShadowButton && index == 1)
                {
                    if (textEngraveButton.IsChecked != false)
                    {
                        textEngraveButton.IsChecked = false;
                        modify.Mask |= (int)HCSM.HCSM_ENGRAVEATTTYPE;
                        Set.SetUInt((int)HCSM.HCSM_ENGRAVEATTTYPE, (int)HCR.HCR_255PER, 0);
                    }

                    if (textOutlineButton.IsChecked != false)
                    {
                        textOutlineButton.IsChecked = false;
                        modify.Mask |= (int)HCSM.HCSM_OUTLINETYPE;
                        Set.SetUInt((int)HCSM.HCSM_OUTLINETYPE, (int)HCR.HCR_255PER, 0);
                    }

                    if (textShadowButton.IsChecked != false)
                    {
                        textShadowButton.IsChecked = false;
                        modify.Mask |= (int)HCSM.HCSM_SHADOWTYPE;
                        Set.SetUInt((int)HCSM.HCSM_SHADOWTYPE, (int)HCR.HCR_255PER, 0);
                    }
                }

                // Emboss writes only the mask bit; the checked value itself is not stored in Set
                // here.
                modify.Mask |= (int)HCSM.HCSM_ENGRAVETYPE;
            }
            else
                modify.Mask &= ~(int)HCSM.HCSM_ENGRAVETYPE;

            modify.Changed = true;
            UpdatePreview();
        }

        private void OnTextEngrave(object sender, EventArgs e)
        {
            int index = (sender as Button).IsChecked == null ? 2 : ((sender as Button).IsChecked == false ? 0 : 1);

            if (index == 0 || index == 1)
            {
                // Engrave mirrors emboss: turning it on clears emboss, outline and shadow.
                if (textEmbossButton != null && textOutlineButton != null && textOutlineButton != textShadowButton && index == 1)
                {
                    if (textEmbossButton.IsChecked != false)
                    {
                        textEmbossButton.IsChecked = false;
                        modify.Mask |= (int)HCSM.HCSM_ENGRAVETYPE;
                        Set.SetUInt((int)HCSM.HCSM_ENGRAVETYPE, (int)HCR.HCR_255PER, 0);
                    }

                    if (textOutlineButton.IsChecked != false)
                    {
                        textOutlineButton.IsChecked = false;
                        modify.Mask |= (int)HCSM.HCSM_OUTLINETYPE;
                        Set.SetUInt((int)HCSM.HCSM_OUTLINETYPE, (int)HCR.HCR_255PER, 0);
                    }

                    if (textShadowButton.IsChecked != false)
                    {
                        textShadowButton.IsChecked = false;
                        modify.Mask |= (int)HCSM.HCSM_SHADOWTYPE;
                        Set.SetUInt((int)HCSM.HCSM_SHADOWTYPE, (int)HCR.HCR_255PER, 0);
                    }
                }

                // Like emboss, only the mask bit is set; the value is not written to Set here.
                modify.Mask |= (int)HCSM.HCSM_ENGRAVEATTTYPE;
            }
            else
                modify.Mask &= ~(int)HCSM.HCSM_ENGRAVEATTTYPE;

            modify.Changed = true;
            UpdatePreview();
        }

        private void OnColorChanged(object sender, EventArgs e)
        {
            // The picker is found by its Id string, and an Id not listed here only refreshes the
            // preview. The accounting underline colour is written without a mask bit.
            String id = (sender as ColorPicker).Id;
            ColorInfo colorinfo = (sender as ColorPicker).CurrentColor;
            uint uirgb = HclUtil.ColorToInt(colorinfo.Argb);

            switch (id)
            {
                case "IDC_TextColorPicker":
                    {
                        modify.Mask |= (int)HCSM.HCSM_TEXTCOLOR;
                        modify.Changed = true;
                        Set.SetUInt((int)HCSM.HCSM_TEXTCOLOR, (int)HCR.HCR_WHOLECELL, (int)uirgb);
                    }
                    break;
                case "IDC_UnderlineColorPicker":
                    {
                        modify.Mask |= (int)HCSM.HCSM_UNDERLINECOLOR;
                        modify.Changed = true;
                        Set.SetUInt((int)HCSM.HCSM_UNDERLINECOLOR, (int)HCR.HCR_WHOLECELL, (int)uirgb);
                    }
                    break;
                case "IDC_AccUnderlineColorPicker":
                    {
                        modify.Changed = true;
                        Set.SetUInt((int)HCSM.HCSM_ACUNDERLINECOLOR, (int)HCR.HCR_WHOLECELL, (int)uirgb);
                    }
                    break;
                case "IDC_StlikeOutStyleColorPicker":
                    {
                        modify.Mask |= (int)HCSM.HCSM_STRIKEOUTCOLOR;
                        modify.Changed = true;
                        Set.SetUInt((int)HCSM.HCSM_STRIKEOUTCOLOR, (int)HCR.HCR_WHOLECELL, (int)uirgb);
                    }
                    break;
                case "IDC_ShadowColorPicker":
                    {
                        modify.Mask |= (int)HCSM.HCSM_SHADOWCOLOR;
                        modify.Changed = true;
                        Set.SetUInt((int)HCSM.HCSM_SHADOWCOLOR, (int)HCR.HCR_WHOLECELL, (int)uirgb);
                    }
                    break;
            }
            UpdatePreview();
        }

        private void CellFormatDlg_ShadeColorButton_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            if (shadeColorPicker == null || shadeColorButton == null)
                return;

            shadeColorPicker.CurrentColor = shadeColorButton.ColorInfo;
        }

        private void CellFormatDlg_ShadeColorNoneWidjet_Commanding(object sender, EventArgs e)
        {
            if (shadeColorNoneWidget == null || shadeColorButton == null)
                return;

            // Acts only when the "none" option is not yet checked, so a second click does nothing.
            // It stores -1 as the shade colour, clears the button colour and shows the "none"
            // caption.
            if (shadeColorNoneWidget.IsChecked == false)
            {
                shadeColorButton.ColorInfo = null;
                shadeColorButton.Caption = shadeColorNoneWidget.Caption;
                shadeColorNoneWidget.IsChecked = true;

                SelectedShadeColor = ColorNoneValue;
                Set.SetUInt((int)HCSM.HCSM_SHADECOLOR, (int)HCR.HCR_WHOLECELL, -1);
                modify.Mask |= (int)HCSM.HCSM_SHADECOLOR;

                modify.Changed = true;
                UpdatePreview();
            }
        }

        private void CellFormatDlg_ShadeColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            // Picking any colour unchecks "none" so the two choices never show together.
            shadeColorButton.ColorInfo = shadeColorPicker.CurrentColor;
            SelectedShadeColor = HclUtil.ColorToInt(shadeColorButton.ColorInfo.Argb);

            if (shadeColorNoneWidget != null)
            {
                if (shadeColorNoneWidget.IsChecked == true)
                    shadeColorNoneWidget.IsChecked = false;
            }

            Set.SetUInt((int)HCSM.HCSM_SHADECOLOR, (int)HCR.HCR_WHOLECELL, (int)SelectedShadeColor);
            modify.Mask |= (int)HCSM.HCSM_SHADECOLOR;

            modify.Changed = true;
            UpdatePreview();
        }

        private void OnStrikeOut(object sender, EventArgs e)
        {
            modify.Mask |= (int)HCSM.HCSM_STRIKEOUTTYPE;
            UpdateStrikeOut();
            modify.Changed = true;
            UpdatePreview();
        }

        private void OnStlikeoutStyle(object sender, EventArgs e)
        {
            modify.Mask |= (int)HCSM.HCSM_STRIKEOUTSHAPE;
            modify.Changed = true;
            UpdatePreview();
        }

        private void OnTextSuperScript(object sender, EventArgs e)
        {
            // Unchecked 0, checked 1, mixed 2. A definite state marks both super- and subscript,
            // because setting one affects the other.
            int index =
                (sender as Button).IsChecked == null ? 2 :
                ((sender as Button).IsChecked == false ? 0 : 1);

            if (index == 0 || index == 1)
                modify.Mask |= (int)HCSM.HCSM_SUPERSCRIPT | (int)HCSM.HCSM_SUBSCRIPT;
            else
                modify.Mask &= ~(int)HCSM.HCSM_SUPERSCRIPT;

            // Superscript and subscript exclude each other, so checking one clears the other in
            // the UI and in Set.
            if (textSubScriptButton != null && index == 1)
            {
                textSubScriptButton.IsChecked = false;
                Set.SetInt((int)HCSM.HCSM_SUBSCRIPT, (int)HCR.HCR_255PER, 0);
            }

            modify.Changed = true;
            UpdatePreview();
        }

        private void OnTextSubScript(object sender, EventArgs e)
        {
            // Mirror of OnTextSuperScript with the roles swapped.
            int index =
                (sender as Button).IsChecked == null ? 2 :
                ((sender as Button).IsChecked == false ? 0 : 1);

            if (index == 0 || index == 1)
                modify.Mask |= (int)HCSM.HCSM_SUPERSCRIPT | (int)HCSM.HCSM_SUBSCRIPT;
            else
                modify.Mask &= ~(int)HCSM.HCSM_SUBSCRIPT;

            if (textSuperScriptButton != null && index == 1)
            {
                textSuperScriptButton.IsChecked = false;
                Set.SetInt((int)HCSM.HCSM_SUPERSCRIPT, (int)HCR.HCR_255PER, 0);
            }

            modify.Changed = true;
            UpdatePreview();
        }
        #endregion

        #region Preview
        /// <summary>
        /// Resets every font effect to off. The mask is set first so that all these zeros are
        /// applied, even for cells that already hold no effect.
        /// </summary>
        private void OnDefault(object sender, EventArgs e)
        {
            (sender as Button).IsChecked = false;

            modify.Mask |= (int)(HCSM.HCSM_ITALIC | HCSM.HCSM_TEXTSTYLE | HCSM.HCSM_ENGRAVETYPE | HCSM.HCSM_ENGRAVEATTTYPE |
                HCSM.HCSM_SUPERSCRIPT | HCSM.HCSM_SUBSCRIPT | HCSM.HCSM_SMALLCAPS |
                HCSM.HCSM_OUTLINETYPE | HCSM.HCSM_UNDERLINETYPE |
                HCSM.HCSM_UNDERLINESHAPE | HCSM.HCSM_UNDERLINECOLOR |
                HCSM.HCSM_SHADOWTYPE | HCSM.HCSM_SHADOWCOLOR | HCSM.HCSM_SHADOWOFFSETX | HCSM.HCSM_SHADOWOFFSETY |
                HCSM.HCSM_STRIKEOUTTYPE | HCSM.HCSM_STRIKEOUTSHAPE | HCSM.HCSM_STRIKEOUTCOLOR);

            if (textBoldButton != null)
            {
                textBoldButton.IsChecked = false;
                Set.SetUInt((int)HCSM.HCSM_TEXTSTYLE, (int)HCR.HCR_255PER, 0);
            }

            if (textItalicButton != null)
            {
                textItalicButton.IsChecked = false;
                Set.SetUInt((int)HCSM.HCSM_ITALIC, (int)HCR.HCR_255PER, 0);
            }

            if (textOutlineButton != null)
            {
                textOutlineButton.IsChecked = false;
                Set.SetUInt((int)HCSM.HCSM_OUTLINETYPE, (int)HCR.HCR_255PER, 0);
            }

            if (textShadowButton != null)
            {
                textShadowButton.IsChecked = false;
                Set.SetUInt((int)HCSM.HCSM_SHADOWTYPE, (int)HCR.HCR_255PER, 0);
            }

            if (textEmbossButton != null)
            {
                textEmbossButton.IsChecked = false;
                Set.SetUInt((int)HCSM.HCSM_ENGRAVETYPE, (int)HCR.HCR_255PER, 0);
            }

            if (textEngraveButton != null)
            {
                textEngraveButton.IsChecked = false;
                Set.SetUInt((int)HCSM.HCSM_ENGRAVEATTTYPE, (int)HCR.HCR_255PER, 0);
            }

            if (textSuperScriptButton != null)
            {
                textSuperScriptButton.IsChecked = false;
                Set.SetUInt((int)HCSM.HCSM_SUPERSCRIPT, (int)HCR.HCR_255PER, 0);
            }

            if (textSubScriptButton != null)
            {
                textSubScriptButton.IsChecked = false;
                Set.SetUInt((int)HCSM.HCSM_SUBSCRIPT, (int)HCR.HCR_255PER, 0);
            }

            if (textUnderlineButton != null)
            {
                textUnderlineButton.IsChecked = false;
                Set.SetUInt((int)HCSM.HCSM_UNDERLINETYPE, (int)HCR.HCR_255PER, 0);
            }

            // Runs after the button is reset so the underline location, style and colour controls
            // are disabled to match.
            UpdateUnderline();

            if (textAccUnderlineButton != null)
            {
                textAccUnderlineButton.IsChecked = false;
                Set.SetUInt((int)HCSM.HCSM_ACUNDERLINETYPE, (int)HCR.HCR_255PER, 0);
            }

            UpdateAccountUnderline();

            if (textStlikeOutButton != null)
            {
                textStlikeOutButton.IsChecked = false;
                Set.SetUInt((int)HCSM.HCSM_STRIKEOUTTYPE, (int)HCR.HCR_255PER, 0);
            }

            UpdateStrikeOut();

            // Shadow offsets return to 10 on each axis, and the shadow and outline attributes
            // return to 0.
            Set.SetInt((int)HCSM.HCSM_SHADOWOFFSETX, (int)HCR.HCR_100PER, 10);
            Set.SetInt((int)HCSM.HCSM_SHADOWOFFSETY, (int)HCR.HCR_100PER, 10);
            Set.SetUInt((int)HCSM.HCSM_SHADOWTYPE, (int)HCR.HCR_255PER, 0);
            Set.SetUInt((int)HCSM.HCSM_OUTLINEATTTYPE, (int)HCR.HCR_255PER, 0);

            modify.Changed = true;
            UpdatePreview();
        }

        /// <summary>
        /// Keeps the underline controls in step with the three-state button. Unchecked moves the
        /// location to 0 and disables the controls. Checked moves the location to at least 1 and
        /// enables them. Mixed clears the location to -1.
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
                    if (underlineLocationCombo.SelectedIndex <= 0)
                        underlineLocationCombo.SelectedIndex = 1;

                    underlineLocationCombo.IsEnabled = true;
                    underlingStyleCombo.IsEnabled = true;
                    // The colour is seeded only when the control goes from disabled to enabled, so
                    // a colour the user picked is not overwritten. The accounting underline colour
                    // is used first if it is active, then the text colour, then IntToColor(0).
                    if (!underlineColorbtn.IsEnabled)
                    {
                        underlineColorbtn.IsEnabled = true;

                        Color matchcolor = HclUtil.IntToColor(0);
                        if (accUnderlineColorbtn != null && accUnderlineColorbtn.ColorInfo != null && accUnderlineColorbtn.IsEnabled)
                            matchcolor = accUnderlineColorbtn.ColorInfo.Argb;
                        else if (textColorButton != null && textColorButton.ColorInfo != null)//글자색상
                            matchcolor = textColorButton.ColorInfo.Argb;
                        ColorInfo colorinfo = new ColorInfo(matchcolor);
                        underlineColorbtn.ColorInfo = colorinfo;
                        if (underlineColorPicker != null)
                            underlineColorPicker.CurrentColor = colorinfo;

                        Set.SetUInt((int)HCSM.HCSM_UNDERLINECOLOR, (int)HCR.HCR_WHOLECELL, (int)HclUtil.ColorToInt(matchcolor));
                        modify.Mask |= (int)HCSM.HCSM_UNDERLINECOLOR;
                    }

                    // Ordinary and accounting underlines exclude each other: checking this one
                    // clears the accounting underline. textAccUnderlineButton is read here without
                    // a null check.
                    if (textAccUnderlineButton.IsEnabled && (textAccUnderlineButton.IsChecked == true || textAccUnderlineButton.IsChecked == null))
                    {
                        textAccUnderlineButton.IsChecked = false;
                        UpdateAccountUnderline();
                    }
                }
                else
                {
                    underlineLocationCombo.SelectedIndex = -1;
                    underlingStyleCombo.IsEnabled = true;
                    underlineColorbtn.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Same pattern for the accounting underline, with its style combo in place of a location
        /// combo.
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

                    // The style combo is enabled only inside this branch, the same time the colour
                    // is seeded. If the colour button is already enabled, the combo keeps its
                    // state.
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

                        Set.SetUInt((int)HCSM.HCSM_ACUNDERLINECOLOR, (int)HCR.HCR_WHOLECELL, (int)HclUtil.ColorToInt(matchcolor));
                    }

                    // Checking the accounting underline clears the ordinary underline and marks
                    // that change. The two Update methods call each other, but each clears the
                    // other button first, and the unchecked branch does not call back, so the
                    // recursion stops.
                    if (textUnderlineButton.IsEnabled && (textUnderlineButton.IsChecked == true || textUnderlineButton.IsChecked == null))
                    {
                        textUnderlineButton.IsChecked = false;
                        modify.Mask |= (int)HCSM.HCSM_UNDERLINETYPE;
                        UpdateUnderline();
                    }
                }
                else
                {
                    accUnderlingStyleCombo.SelectedIndex = -1;
                    accUnderlineColorbtn.IsEnabled = true;
                }
            }
        }
        #endregion
    }
}
