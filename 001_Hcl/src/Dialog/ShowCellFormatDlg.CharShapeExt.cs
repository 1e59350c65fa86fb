/*
 * Drives the strikeout, preview, extended character shape and border parts of the cell format
 * dialog, which all read and write the shared parameter set base.Set by numeric item IDs. Binding
 * methods find controls by their Id strings, bind most of them to base.Set items and attach
 * handlers. Each extended-tab handler ORs a flag into CharShapeExt().Mask, marks the shape changed
 * and calls UpdatePreview. UpdatePreview copies base.Set items into a fresh preview set for the
 * two font preview widgets. The OnApply methods write the collected masks and the chosen shadow
 * color back into base.Set, while the border handlers keep the dialog's eight-slot styles and
 * colors arrays in step with the border preview widget before calling UpdateControls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.VI;
using Hnc.Foundation;
using Hnc.Office;
using Hnc.Office.Solution;
using Hnc.DigitalText.Base;
using Hnc.Controls.Data;
using Hnc.Controls.DataExchange;
using Hnc.Office.Macros;
using Hnc.Office.Dlg;
using Hcl.Define;
using Hcl.Actor.PrintSetup;
using Hcl.Actor.CellFormat;
using Hcl.Widgets;


namespace Hcl.Dialog
{
    /// <summary>
    /// 셀서식 대화상자을 구성하는 클래스
    /// </summary>
    public partial class ShowCellFormatDlg : Hcl.Dialog.HclParameterSetDlg
    {
        /// <summary>
        /// Syncs the strikeout style combo and color button with the three-state strikeout toggle:
        /// false disables both, true enables them, and the indeterminate (null) state clears the
        /// combo's selection while enabling both. Nothing happens unless all three controls were
        /// found.
        /// </summary>
        private void UpdateStrikeOut()
        {
            if (textStlikeOutButton != null && stlikeOutStyleCombo != null && stlikeOutStyleColorButton != null)
            {
                ISelectable sel = null;
                // NoStrikeOut
                if (textStlikeOutButton.IsChecked == false)
                {
                    stlikeOutStyleCombo.IsEnabled = false;
                    stlikeOutStyleColorButton.IsEnabled = false;
                }//if
                 // IsEnableStrikeOut
                else if (textStlikeOutButton.IsChecked == true)
                {
                    // Combo
                    stlikeOutStyleCombo.IsEnabled = true;
                    // The seeding below runs only while the color button is still disabled, as it
                    // is after the unchecked branch above; if the button is already enabled, the
                    // existing strikeout color is left alone.
                    if (stlikeOutStyleColorButton.IsEnabled == false)
                    {
                        // Button
                        stlikeOutStyleColorButton.IsEnabled = true;
                        // Starts from the color IntToColor(0) gives and replaces it with the text
                        // color button's ARGB when that button and its color exist, so a newly
                        // enabled strikeout line follows the text color.
                        System.Windows.Media.Color colorButtonColor = Hcl.Define.HclUtil.IntToColor(0);
                        if (textColorButton != null && textColorButton.ColorInfo != null)
                        {
                            colorButtonColor = textColorButton.ColorInfo.Argb;
                        }//if

                        // One ColorInfo instance feeds both the button and the picker, so they
                        // show the same color.
                        ColorInfo colorInfo = new ColorInfo(colorButtonColor);
                        stlikeOutStyleColorButton.ColorInfo = colorInfo;

                        // Picker
                        if (stlikeOutStyleColorPicker != null)
                        {
                            stlikeOutStyleColorPicker.CurrentColor = colorInfo;
                        }

                        // The seeded color is also stored in item 65, and the strikeout-color bit
                        // is ORed into the CharShape mask. The value therefore counts as set even
                        // though the user never opened the picker, and OnApplyCharShape later
                        // publishes that mask.
                        base.Set.SetUInt(65, 8, (int)Hcl.Define.HclUtil.ColorToInt(colorButtonColor)); // DefusalStrickoutColor
                        CharShape().Mask |= HCSM_STRIKEOUTCOLOR;
                    }//if
                }//else
                else
                {
                    // Indeterminate toggle: SelectedIndex -1 leaves the combo showing no style,
                    // and both controls stay usable so the user can still choose one.
                    sel = stlikeOutStyleCombo as ISelectable;
                    sel.SelectedIndex = -1;

                    stlikeOutStyleCombo.IsEnabled = true;
                    stlikeOutStyleColorButton.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the preview on each call. A new parameter set is filled by
        /// CollectPreviewCharSet and handed to both preview widgets, and each widget is then
        /// invalidated so it redraws. The whole step is skipped when either preview widget is
        /// missing.
        /// </summary>
        private void UpdatePreview()
        {
            if (fontPreview != null && fontExtPreview != null)
            {
                // A new set per call means an item that is absent from base.Set, or was removed,
                // does not carry over from an earlier preview.
                HncParameterSetModule.HncParameterSet previewSet = new HncParameterSetModule.HncParameterSet(23042);

                // Language and language index stay 0 unless item 49 exists in base.Set, in which
                // case they are read from items 62 and 63.
                int lang = 0;
                uint curLangIndex = 0;
                if (base.Set.ItemExist(49)) // DefusalLang
                {
                    lang = base.Set.GetUInt(62);
                    curLangIndex = (uint)base.Set.GetInt(63); // CurLangIndex
                }

                CollectPreviewCharSet(ref previewSet);

                fontPreview.UpdateSet(previewSet, lang, curLangIndex);
                fontPreview.InvalidateVisual();

                fontExtPreview.UpdateSet(previewSet, lang, curLangIndex);
                fontExtPreview.InvalidateVisual();
            }//if
        }//UpdatePreview

        /// <summary>
        /// Translates base.Set items into the preview set's own item IDs. Point size, face name,
        /// ratio, placement, italics and bold always get a value, falling back to defaults when
        /// absent, while most other items are copied only when present. Some targets are written by
        /// more than one block (16504, 16505), and since the blocks run top to bottom, the later
        /// write wins when both source items exist.
        /// </summary>
        private void CollectPreviewCharSet(ref HncParameterSetModule.HncParameterSet previewSet)
        {
            if (base.Set.ItemExist(41)) // DefusalPointSize
            {
                previewSet.SetUInt(16518, 4, base.Set.GetInt(41));
            }
            else
            {
                // Fallback size: 11 is passed by ref so that application property 37 can replace
                // it, then it is scaled by 100 before going to 16518, the same key item 41's value
                // uses; for example, 11 becomes 1100.
                int fptsize = 11;
                HclDlgApp.Instance.AppProperty.GetProperty(37u, ref fptsize);
                previewSet.SetUInt(16518, 4, fptsize * 100);
            }//if

            if (base.Set.ItemExist(39)) // DefusalFaceName
            {
                previewSet.SetString(16385, base.Set.GetString(39));
                previewSet.SetUInt(16386, 6, base.Set.GetUInt(40));
            }
            else
            {
                // Fallback face name: the literal is the default passed by ref to application
                // property 36. The second face item is set to 0 because there is no item 40 value
                // to copy.
                string strFaceName = "굴림";
                HclDlgApp.Instance.AppProperty.GetProperty(36u, ref strFaceName);
                previewSet.SetString(16385, strFaceName);
                previewSet.SetUInt(16386, 6, 0);
            }//if

            // Ratio (42) and placement (44) fall back to 100, and italics (45) and bold (43) below
            // fall back to 0, so these preview items are never left unset.
            if (base.Set.ItemExist(42)) // DefusalRatio
            {
                previewSet.SetUInt(16387, 6, base.Set.GetUInt(42));
            }
            else
            {
                previewSet.SetUInt(16387, 6, 100);
            }//if

            if (base.Set.ItemExist(44)) // DefusalPlacement
            {
                previewSet.SetUInt(16388, 6, base.Set.GetUInt(44));
            }
            else
            {
                previewSet.SetUInt(16388, 6, 100);
            }//if

            if (base.Set.ItemExist(45)) // DefusalltalicsType
            {
                previewSet.SetInt(16389, 2, base.Set.GetInt(45));
            }
            else
            {
                previewSet.SetInt(16389, 2, 0);
            }//if

            if (base.Set.ItemExist(43)) // DefusalBoldType
            {
                previewSet.SetInt(16390, 2, base.Set.GetInt(43));
            }
            else
            {
                previewSet.SetInt(16390, 2, 0);
            }//if

            // Character color from item 46 is copied only if present; no default is written.
            if (base.Set.ItemExist(46))
            {
                int finalCharColorInt = base.Set.GetUInt(46);
                previewSet.SetUInt(16497, 6, finalCharColorInt);
            }

            if (base.Set.ItemExist(47)) // DefusalUnderlineType
            {
                previewSet.SetUInt(16498, 6, base.Set.GetUInt(47));
            }
            if (base.Set.ItemExist(53)) // DefusalUnderlineShape
            {
                previewSet.SetUInt(16500, 6, base.Set.GetUInt(53));
            }//if

            if (base.Set.ItemExist(54)) //DefusalUnderlineColor
            {
                previewSet.SetUInt(16501, 6, base.Set.GetUInt(54));
            }//if

            if (base.Set.ItemExist(55)) // DefusalUnderlineShadow
            {
                previewSet.SetUInt(16502, 6, base.Set.GetUInt(55));
            }//if

            if (base.Set.ItemExist(56)) // DefusalUnderlineEmphasisDot
            {
                previewSet.SetUInt(16503, 6, base.Set.GetUInt(56));
            }//if

            if (base.Set.ItemExist(48)) // DefusalStrikeLineColor
            {
                previewSet.SetUInt(16504, 6, base.Set.GetUInt(48));
            }

            if (base.Set.ItemExist(51)) // DefusalStrikeShape
            {
                previewSet.SetUInt(16505, 6, base.Set.GetUInt(51));
            }//if

            if (base.Set.ItemExist(50)) //DefusalStrikeType
            {
                previewSet.SetUInt(16514, 6, base.Set.GetUInt(50));
            }//if

            if (base.Set.ItemExist(57)) // DefusalOutlineType
            {
                previewSet.SetUInt(16507, 6, base.Set.GetUInt(57));
            }//if

            if (base.Set.ItemExist(58)) // DefusalShaowType
            {
                previewSet.SetUInt(16508, 6, base.Set.GetUInt(58));
            }//if

            // Superscript, subscript and small caps treat -1 specially: the matching preview item
            // is removed instead of written, which also drops any value an earlier block put under
            // the same key.
            if (base.Set.ItemExist(59)) // DefusalSuperScriptType
            {
                int sueprScriptType = base.Set.GetUInt(59);
                if ((sueprScriptType != -1))
                {
                    previewSet.SetUInt(16504, 6, sueprScriptType);
                }
                else
                {
                    previewSet.RemoveItem(16504);
                }//if
            }//if

            if (base.Set.ItemExist(60)) // DefusalSubScriptType
            {
                int subScriptType = base.Set.GetUInt(60);
                if ((subScriptType != -1))
                {
                    // Subscript type is shifted up by one for the preview, so stored 0 becomes 1
                    // and stored 2 becomes 3; -1 never reaches this line.
                    previewSet.SetUInt(16509, 6, subScriptType + 1);
                }
                else
                {
                    previewSet.RemoveItem(16509);
                }//if
            }

            if (base.Set.ItemExist(61)) // DefusalEmboss
            {
                previewSet.SetUInt(16510, 6, base.Set.GetUInt(61));
            }//if

            if (base.Set.ItemExist(HCSM_SMALLCAPS)) // DefusalSmallCapsType
            {
                int smallCapsType = base.Set.GetUInt(HCSM_SMALLCAPS);
                if (smallCapsType != -1)
                {
                    // Same shift as subscript: a stored small-caps type of 0 is written as 1.
                    previewSet.SetUInt(16519, 6, smallCapsType + 1);
                }
                else
                {
                    previewSet.RemoveItem(16519);
                }//if
            }//if

            if (base.Set.ItemExist(65)) // DefusalStrickoutColor
            {
                previewSet.SetUInt(16520, 6, base.Set.GetUInt(65));
            }//if
            //// Common
            previewSet.SetInt(16481, 8, base.Set.GetUInt(37));
            // Items 37 and 38 are copied with no existence check, so the preview gets whatever
            // base.Set holds there; OnApplyCharShape is what fills them from CharShape().Mask and
            // FaceMask.
            previewSet.SetInt(16482, 8, base.Set.GetUInt(38));

            //// Extended
            if (base.Set.ItemExist(69))//DefusalShadowType
            {
                // Items 69 to 76 read here are the ones BindingCharShapeExtTab binds to the
                // extended-tab controls. Item 70 is the shadow color that InitCharShapeExtTabCtrl
                // reads and OnApplyCharShapeExt writes.
                previewSet.SetUInt(16506, 6, base.Set.GetInt(69));
            }

            if (base.Set.ItemExist(70)) // DefusalShadowColor
            {
                previewSet.SetUInt(16513, 6, base.Set.GetInt(70));
            }

            if (base.Set.ItemExist(71)) // DefusalShadowOffsetX
            {
                previewSet.SetUInt(16511, 6, base.Set.GetInt(71));
            }

            if (base.Set.ItemExist(72)) // DefusalShadowOffsetY
            {
                previewSet.SetUInt(16512, 6, base.Set.GetInt(72));
            }

            if (base.Set.ItemExist(73)) // DefusalOutlineType
            {
                previewSet.SetUInt(16505, 6, base.Set.GetInt(73));
            }

            if (base.Set.ItemExist(74)) // DefusalDiacSymType
            {
                previewSet.SetUInt(16515, 6, base.Set.GetInt(74));
            }


            if (base.Set.ItemExist(75)) // DefusalFontSpace
            {
                previewSet.SetUInt(16516, 6, base.Set.GetInt(75));
            }

            if (base.Set.ItemExist(76)) // DefusalUseKerning
            {
                previewSet.SetUInt(16517, 6, base.Set.GetInt(76));
            }

            // Item 68 is the extended mask that OnApplyCharShapeExt writes from
            // CharShapeExt().Mask and InitCharShapeExtTabCtrl reads back.
            if (base.Set.ItemExist(68)) // DefusalCharExtMask
            {
                previewSet.SetUInt(16483, 8, base.Set.GetInt(68));
            }//if
        }//CollectPreviewCharSet

        /// <summary>
        /// Publishes the CharShape masks into items 37 and 38 of base.Set, the same items
        /// CollectPreviewCharSet copies into the preview.
        /// </summary>
        private void OnApplyCharShape()
        {
            base.Set.SetInt(37, 8, CharShape().Mask); // DefusalCharMask
            base.Set.SetInt(38, 8, CharShape().FaceMask); // DefusalCharFaceMask
        }//OnApplyCharShape

        /// <summary>
        /// Finds each extended-tab control by its Id, binds it to a base.Set item (69 shadow type,
        /// 71 and 72 offsets, 73 outline, 74 DiacSym, 75 and 76 the two checks) and attaches a
        /// handler that flags the change. A control that is not found leaves its field null and is
        /// skipped. The fields set here are the ones InitCharShapeExtTabCtrl, EnableCtrls and
        /// OnApplyCharShapeExt rely on.
        /// </summary>
        private void BindingCharShapeExtTab()
        {
            // Outline/Shadow shadowRadio
            shadowRadio = this.Find("IDC_ShadowRadio", true) as ISelectEditable;
            if (shadowRadio != null)
            {
                Hnc.Office.Dlg.Binder.BindSelect(shadowRadio, base.Set, 69, 6);
                shadowRadio.Commanding += new EventHandler(OnShadowTypeChange);
            }//if

            // Shadow ColorPicker
            shadowColorPicker = this.Find("IDC_ShadowColorPicker", true) as ColorPicker;
            // The shadow color picker is not bound to an item; item 70 is written only in
            // OnApplyCharShapeExt, from the shadow color button.
            if (shadowColorPicker != null)
            {
                shadowColorPicker.CurrentColorChanged += new EventHandler(OnColorChanged);
            }//if

            // Shadow offsetX Spin
            directionXSpin = this.Find("IDC_DirectionXSpin", true) as INumberEditable;
            if (directionXSpin != null)
            {
                Binder.BindNumberEdit(directionXSpin, base.Set, 71, 6);
                directionXSpin.Commanding += new EventHandler(OnDirectionXSpin);
            }//if

            // Shadow offsetY Spin
            directionYSpin = this.Find("IDC_DirectionYSpin", true) as INumberEditable;
            if (directionYSpin != null)
            {
                Binder.BindNumberEdit(directionYSpin, base.Set, 72, 6);
                directionYSpin.Commanding += new System.EventHandler(OnDirectionYSpin);
            }//if

            // Outline ComboBox
            outlineShapeCombo = this.Find("IDC_OutlineShapeCombo", true) as ISelectEditable;
            if (outlineShapeCombo != null)
            {
                Binder.BindSelect(outlineShapeCombo, base.Set, 73, 6);
                outlineShapeCombo.Commanding += new EventHandler(OnSelchangeOutlineType);
            }//if

            // DiacSym ComboBox
            outlinePointDotCombo = this.Find("IDC_OutlinePointDotCombo", true) as ISelectEditable;
            if (outlinePointDotCombo != null)
            {
                Binder.BindSelect(outlinePointDotCombo, base.Set, 74, 6);
                outlinePointDotCombo.Commanding += new EventHandler(OnSelchangeDiacSymType);
            }//if

            // Blank radio
            blankMatchCheck = this.Find("IDC_BlankMatchCheck", true) as ICheckable;
            if (blankMatchCheck != null)
            {
                Binder.BindCheck(blankMatchCheck, base.Set, 75, true);
                blankMatchCheck.Commanding += new EventHandler(OnUseFontspace);
            }//if

            // Kerning Check
            kerningCheck = this.Find("IDC_KerningCheck", true) as ICheckable;
            if (kerningCheck != null)
            {
                Binder.BindCheck(kerningCheck, base.Set, 76, true);
                kerningCheck.Commanding += new EventHandler(OnUseKerning);
            }//if
        }//BindingCharShapeExtTab

        /// <summary>
        /// Shows the extended tab and restores its state: IgnoreDonCare turns on when item 2 or
        /// item 3 is nonzero, the mask comes from item 68 if it is stored, and the shadow color
        /// button and picker get the color from item 70. It ends with EnableCtrls on the shadow
        /// radio's current selection, so dependent controls start correctly enabled. Fields
        /// assigned in BindingCharShapeExtTab are used here; while they are null, those steps are
        /// skipped.
        /// </summary>
        private void InitCharShapeExtTabCtrl()
        {
            TabItem tabitem = this.dialogTab.Find("IDC_CellFormat_CharShapeExt", true) as TabItem;
            if (tabitem != null)
            {
                tabitem.Visibility = Hnc.Controls.AttrType.Visibility.Visible;

                CharShapeExt().IgnoreDonCare = (base.Set.GetInt(2) != 0 || base.Set.GetInt(3) != 0); // DefusalIsAlpha or DefusalIsDigit
                if (base.Set.ItemExist(68)) // DefusalCharExtMask donCare control mask
                {
                    CharShapeExt().Mask = base.Set.GetInt(68);
                }

                ColorButton shadowColorButton = this.Find("IDC_ShadowColorButton", true) as ColorButton;
                if (shadowColorButton != null)
                {
                    if (base.Set.ItemExist(70)) // DefusalShadowColor
                    {
                        // IntToColor turns the stored integer back into a Color, and one ColorInfo
                        // is shared by the button and the picker so both start on the same color.
                        Color shadowColor = Hcl.Define.HclUtil.IntToColor(base.Set.GetInt(70));
                        ColorInfo colorInfo = new ColorInfo(shadowColor);

                        shadowColorButton.ColorInfo = colorInfo;

                        if (shadowColorPicker != null)
                        {
                            shadowColorPicker.CurrentColor = colorInfo;
                        }//if
                    }//if
                }//if

                if (shadowRadio != null)
                {
                    EnableCtrls((shadowRadio as ISelectable).SelectedIndex);
                }//if
            }//if
        }//InitCharShapeExtTabCtrl

        /// <summary>
        /// Sets the shadow controls from the shadow radio index. Index 0 disables the color and
        /// offset controls and unchecks the shadow toggle; any other value, including -1, enables
        /// them. Only an index above -1 touches the toggle and clears the don't-care flags, so -1
        /// leaves a mixed-value display as it is. With curSel 2, for example, the toggle is
        /// checked, everything is enabled with don't-care cleared, and items 66 and 67 are zeroed.
        /// </summary>
        private void EnableCtrls(int curSel)
        {
            // Shadow
            if (textShadowButton != null && curSel > -1)
            {
                (textShadowButton as Button).IsChecked = (curSel == 0 ? false : true);
            }//if

            // color setting
            Label label = this.Find("IDC_ShadowColorLable", true) as Label;
            if (label != null)
            {
                label.IsEnabled = (curSel == 0 ? false : true);
            }//if

            ColorButton shadowColorButton = this.Find("IDC_ShadowColorButton", true) as ColorButton;
            if (shadowColorButton != null)
            {
                shadowColorButton.IsEnabled = (curSel == 0 ? false : true);
                if (curSel > -1)
                {
                    shadowColorButton.IsDontCare = false;
                }//if
            }

            // spin offset
            label = this.Find("IDC_DirectionXSpinLabel", true) as Label;
            if (label != null)
            {
                label.IsEnabled = (curSel == 0 ? false : true);
            }

            if (directionXSpin != null)
            {
                (directionXSpin as Spin).IsEnabled = (curSel == 0 ? false : true);
                if (curSel > -1)
                {
                    (directionXSpin as Spin).IsDontCare = false;
                }//if
            }//if

            label = this.Find("IDC_DirectionYSpinLabel", true) as Label;
            if (label != null)
            {
                label.IsEnabled = (curSel == 0 ? false : true);
            }//if

            if (directionYSpin != null)
            {
                (directionYSpin as Spin).IsEnabled = (curSel == 0 ? false : true);
                if (curSel > -1)
                {
                    (directionYSpin as Spin).IsDontCare = false;
                }//if
            }//if

            // Index 1 or 2 zeroes items 66 and 67, the same reset OnSelchangeOutlineType applies;
            // index 0, -1 and higher indexes leave them untouched.
            if (curSel == 1 || curSel == 2)
            {
                base.Set.SetUInt(66, 6, 0);
                base.Set.SetUInt(67, 6, 0);
            }//if
        }//EnableCtrls

        /// <summary>
        /// The offset spins, DiacSym combo and both checks share one pattern: OR their bit into
        /// CharShapeExt().Mask so that OnApplyCharShapeExt stores it in item 68, mark the extended
        /// shape changed, then redraw the preview.
        /// </summary>
        private void OnDirectionXSpin(object sender, EventArgs e)
        {
            CharShapeExt().Mask |= HCSM_SHADOWOFFSETX;
            CharShapeExt().Changed = true;
            UpdatePreview();
        }//OnDirectionXSpin

        private void OnDirectionYSpin(object sender, EventArgs e)
        {
            CharShapeExt().Mask |= HCSM_SHADOWOFFSETY;
            CharShapeExt().Changed = true;
            UpdatePreview();
        }//OnDirectionYSpin

        /// <summary>
        /// Besides flagging the shadow type, this refreshes the dependent controls through
        /// EnableCtrls using the index read from the sender rather than the shadowRadio field,
        /// before the preview redraws.
        /// </summary>
        private void OnShadowTypeChange(object sender, System.EventArgs e)
        {
            CharShapeExt().Mask |= HCSM_SHADOWTYPE;

            ISelectEditable shadowRadio = sender as ISelectEditable;
            EnableCtrls(shadowRadio.SelectedIndex);

            CharShapeExt().Changed = true;
            UpdatePreview();
        }//OnShadowTypeChange

        private void OnSelchangeOutlineType(object sender, System.EventArgs e)
        {
            CharShapeExt().Mask |= HCSM_OUTLINETYPE;

            Combo outlineCombo = sender as Combo;
            int curSel = outlineCombo.SelectedIndex;
            // Any outline choice other than -1 (no selection) or 0 zeroes items 66 and 67; for
            // example, picking index 3 resets both to 0 before the preview is rebuilt.
            if (curSel != -1 && curSel != 0)
            {
                base.Set.SetUInt(66, 6, 0);
                base.Set.SetUInt(67, 6, 0);
            }//if

            CharShapeExt().Changed = true;
            UpdatePreview();
        }//OnSelchangeOutlineType

        private void OnSelchangeDiacSymType(object sender, System.EventArgs e)
        {
            CharShapeExt().Mask |= HCSM_DIACSYMMARK;
            CharShapeExt().Changed = true;
            UpdatePreview();
        }//OnSelchangeDiacSymType

        private void OnUseFontspace(object sender, System.EventArgs e)
        {
            CharShapeExt().Mask |= HCSM_FONTSPACE;
            CharShapeExt().Changed = true;
            UpdatePreview();
        }//OnUseFontspace

        private void OnUseKerning(object sender, System.EventArgs e)
        {
            CharShapeExt().Mask |= HCSM_USEKERNING;
            CharShapeExt().Changed = true;
            UpdatePreview();
        }//OnUseKerning

        /// <summary>
        /// Writes the extended results back into base.Set. The shadow color goes to item 70 only
        /// when the radio index is not 0, so -1 also counts as a shadow being chosen; the mask is
        /// always written to item 68.
        /// </summary>
        private void OnApplyCharShapeExt()
        {
            ColorButton shadowButton = this.Find("IDC_ShadowColorButton", true) as ColorButton;
            if (shadowRadio != null && shadowButton != null)
            {
                //// Setting current shadow color
                if (shadowRadio.SelectedIndex != 0) // not none
                {
                    if (shadowColorPicker.CurrentColor != null)
                    {
                        // ColorToInt returns a uint, which is cast to int for SetUInt, just as
                        // item 65 is written in UpdateStrikeOut.
                        uint final_ShadowColorInt = Hcl.Define.HclUtil.ColorToInt(shadowButton.ColorInfo.Argb);
                        base.Set.SetUInt(70, 8, (int)final_ShadowColorInt);
                    }//if
                }//if
            }//if

            // Written even when nothing changed, so item 68 ends up holding the current mask after
            // every apply.
            base.Set.SetInt(68, 8, CharShapeExt().Mask); // DefusalCharExtMask
        }//OnApplyCharShapeExt

        #region Border

        /// <summary>
        /// Before the color menu opens, the picker is set to the button's current color so the menu
        /// starts on it; both controls must exist.
        /// </summary>
        private void CellFormatDlg_BorderColorButton_SubmenuOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            if (borderColorPicker == null || borderColorButton == null)
            {
                return;
            }//if

            borderColorPicker.CurrentColor = borderColorButton.ColorInfo;
        }

        /// <summary>
        /// Switches the border color to automatic only when the auto item is not already checked.
        /// The button loses its color and shows the auto caption, SelectedBorderColor becomes
        /// ColorAutoValue, and the preview widget takes that value. The border list is rebuilt in
        /// either case.
        /// </summary>
        private void CellFormatDlg_BorderColorAutoWidjet_Commanding(object sender, System.EventArgs e)
        {
            if (borderColorAutoWidget == null || borderColorButton == null)
            {
                return;
            }//if

            if (borderColorAutoWidget.IsChecked == false)
            {
                borderColorButton.ColorInfo = null;
                borderColorButton.Caption = borderColorAutoWidget.Caption;

                borderColorAutoWidget.IsChecked = true;

                SelectedBorderColor = ColorAutoValue;

                if (cellBorderPreviewWidget != null)
                {
                    cellBorderPreviewWidget.selectedColor = SelectedBorderColor;
                }//if
            }//if

            MakeBorderList();
        }

        /// <summary>
        /// On a picker change, the button takes the picker's color and SelectedBorderColor becomes
        /// its integer form. The auto item is unchecked so that it no longer shows as the active
        /// choice, and the preview widget and border list are then refreshed.
        /// </summary>
        private void CellFormatDlg_BorderColorPicker_CurrentColorChanged(object sender, System.EventArgs e)
        {
            if (borderColorPicker == null || borderColorButton == null)
            {
                return;
            }//if

            borderColorButton.ColorInfo = borderColorPicker.CurrentColor;
            SelectedBorderColor = Hcl.Define.HclUtil.ColorToInt(borderColorButton.ColorInfo.Argb);
            if (borderColorAutoWidget != null)
            {
                if (borderColorAutoWidget.IsChecked == true)
                {
                    borderColorAutoWidget.IsChecked = false;
                }//if
            }//if

            if (cellBorderPreviewWidget != null)
            {
                cellBorderPreviewWidget.selectedColor = SelectedBorderColor;
            }//if

            MakeBorderList();
        }

        /// <summary>
        /// A click on the preview widget has already changed its styles, so its eight style slots
        /// are copied back into the dialog's array. The widget's selected slot then gets
        /// SelectedBorderColor in both color arrays, so dialog and widget agree before
        /// UpdateControls runs.
        /// </summary>
        private void cellBorderPreview_DownClicked(object sender, MouseButtonEventArgs e)
        {
            for (int i = 0; i < 8; ++i)
            {
                styles[i] = cellBorderPreviewWidget.styles[i];
            }

            colors[(int)cellBorderPreviewWidget.selectedButton] = SelectedBorderColor;
            cellBorderPreviewWidget.colors[(int)cellBorderPreviewWidget.selectedButton] = SelectedBorderColor;

            Border().Changed = true;
            UpdateControls();
        }

        /// <summary>
        /// Remembers the chosen line style for the next border button click and passes it to the
        /// preview widget. The list's SelectedIndex is used as the style value directly, so index 0
        /// equals the value OnBorderSelect uses to remove a line.
        /// </summary>
        private void OnBorderLineChange(object sender, EventArgs e)
        {
            selectedStyle = (sender as List).SelectedIndex;
            if (cellBorderPreviewWidget != null)
            {
                cellBorderPreviewWidget.selectedStyle = selectedStyle;
            }//if
        }//OnBorderLineChange

        /// <summary>
        /// Applies the current style and color to the border slots chosen by the clicked button's
        /// Id. Slots 2 to 5 form the outside group and 0 and 1 the inside group, while a single
        /// slot is found by matching the Id in borderControlLists. Afterwards the arrays go to the
        /// preview widget, the border is flagged changed, the controls update and the preview
        /// repaints.
        /// </summary>
        private void OnBorderSelect(object sender, EventArgs e)
        {
            string id = (sender as Button).Id;
            int index;
            bool changed = false;

            ColorButton colorButton = this.Find("IDC_BorderColorButton", true) as ColorButton;
            ColorInfo colorInfo = null;
            if (colorButton != null)
            {
                colorInfo = colorButton.ColorInfo;
            }//if
            // When that button is missing or has no color, SelectedBorderColor keeps the value the
            // color handlers last set.
            if (colorInfo != null)
            {
                SelectedBorderColor = Hcl.Define.HclUtil.ColorToInt(colorInfo.Argb);
            }//if

            // None sets all eight styles to 0 and leaves the colors untouched.
            if (id == "IDC_BorderNoneButton")
            {
                for (index = 0; index < 8; index++)
                {
                    styles[index] = 0;
                }
                changed = true;
            }
            else if (id == "IDC_BorderOutsideButton")
            {
                styles[2] = styles[3] = styles[4] = styles[5] = selectedStyle;
                colors[2] = colors[3] = colors[4] = colors[5] = SelectedBorderColor;
                changed = true;
            }
            else if (id == "IDC_BorderInsideButton")
            {
                styles[0] = styles[1] = selectedStyle;
                colors[0] = colors[1] = SelectedBorderColor;
                changed = true;
            }
            else
            {
                for (index = 0; index < 8; index++)
                {
                    if (borderControlLists[index] == id)
                    {
                        // Clicking a slot that already has exactly the current style and color
                        // turns it off by setting its style to 0, keeping the color; any
                        // difference applies both. For example, a slot at style 1 with color C,
                        // clicked with style 1 and C, becomes style 0, and clicking again restores
                        // style 1.
                        if (styles[index] == selectedStyle && colors[index] == SelectedBorderColor)
                        {
                            styles[index] = 0;
                        }
                        else
                        {
                            styles[index] = selectedStyle;
                            colors[index] = SelectedBorderColor;
                        }
                        changed = true;
                    }//if
                }//for
            }//if

            // An Id that matches none of the cases leaves changed false, so nothing is copied,
            // flagged or redrawn.
            if (changed == true)
            {
                if (cellBorderPreviewWidget != null)
                {
                    for (int i = 0; i < 8; ++i)
                    {
                        cellBorderPreviewWidget.styles[i] = styles[i];
                        cellBorderPreviewWidget.colors[i] = colors[i];
                    }//for
                }//if

                Border().Changed = true;
                UpdateControls();

                if (cellBorderPreviewWidget != null)
                {
                    cellBorderPreviewWidget.Invalidate();
                }//if
            }//if
        }//OnBorderSelect

        /// <summary>
        /// Wires the border tab: the line style list, color button, picker and auto item get their
        /// handlers, and every border button that is found shares OnBorderSelect, which tells them
        /// apart by Id. The eight single-line buttons are also bound to base.Set items 77 to 84,
        /// while None, Outside and Inside have no item.
        /// </summary>
        private void BindingBorderTab()
        {
            // BorderLineStyle
            borderLineStyle = this.Find("IDC_BorderLineStyle", true) as ISelectable;
            if (borderLineStyle != null)
            {
                (borderLineStyle as List).Commanding += new EventHandler(OnBorderLineChange);
            }//if

            // BorderColorButton
            borderColorButton = this.Find("IDC_ColorButton_BorderColor", true) as ColorButton;
            if (borderColorButton != null)
            {
                borderColorButton.SubmenuOpened += new RoutedEventHandler(CellFormatDlg_BorderColorButton_SubmenuOpened);
            }

            borderColorPicker = this.Find("IDC_ColorPicker_BorderColor", true) as ColorPicker;
            if (borderColorPicker != null)
            {
                borderColorPicker.CurrentColorChanged += new EventHandler(CellFormatDlg_BorderColorPicker_CurrentColorChanged);
            }

            borderColorAutoWidget = this.Find("IDC_Button_BorderColorAuto", true) as Button;
            if (borderColorAutoWidget != null)
            {
                borderColorAutoWidget.Commanding += new EventHandler(CellFormatDlg_BorderColorAutoWidjet_Commanding);
            }//if

            // NoneBtn
            borderNoneBtn = this.Find("IDC_BorderNoneButton", true) as ICheckable;
            if (borderNoneBtn != null)
            {
                (borderNoneBtn as Button).Commanding += OnBorderSelect;
            }//if

            // OutsideBtn
            outsideBtn = this.Find("IDC_BorderOutsideButton", true) as ICheckable;
            if (outsideBtn != null)
            {
                (outsideBtn as Button).Commanding += OnBorderSelect;
            }//if

            // InsideBtn
            insideBtn = this.Find("IDC_BorderInsideButton", true) as ICheckable;
            if (insideBtn != null)
            {
                (insideBtn as Button).Commanding += OnBorderSelect;
            }//if

            // hInsideBtn
            hInsideBtn = this.Find("IDC_BorderHInsideButton", true) as ICheckable;
            if (hInsideBtn != null)
            {
                Hnc.Office.Dlg.Binder.BindCheck(hInsideBtn, base.Set, 77, false);
                (hInsideBtn as Button).Commanding += OnBorderSelect;
            }//if

            // vInsideBtn
            vInsideBtn = this.Find("IDC_BorderVInsideButton", true) as ICheckable;
            if (vInsideBtn != null)
            {
                Hnc.Office.Dlg.Binder.BindCheck(vInsideBtn, base.Set, 78, false);
                (vInsideBtn as Button).Commanding += OnBorderSelect;
            }//if

            // TopBtn
            topBtn = this.Find("IDC_BorderTopButton", true) as ICheckable;
            if (topBtn != null)
            {
                Hnc.Office.Dlg.Binder.BindCheck(topBtn, base.Set, 79, false);
                (topBtn as Button).Commanding += OnBorderSelect;
            }//if

            // LeftBtn
            leftBtn = this.Find("IDC_BorderLeftButton", true) as ICheckable;
            if (leftBtn != null)
            {
                Hnc.Office.Dlg.Binder.BindCheck(leftBtn, base.Set, 80, false);
                (leftBtn as Button).Commanding += OnBorderSelect;
            }//if

            // BottomBtn
            bottomBtn = this.Find("IDC_BorderBottomButton", true) as ICheckable;
            if (bottomBtn != null)
            {
                Hnc.Office.Dlg.Binder.BindCheck(bottomBtn, base.Set, 81, false);
                (bottomBtn as Button).Commanding += OnBorderSelect;
            }//if

            // RightBtn
            rightBtn = this.Find("IDC_BorderRightButton", true) as ICheckable;
            if (rightBtn != null)
            {
                Hnc.Office.Dlg.Binder.BindCheck(rightBtn, base.Set, 82, false);
                (rightBtn as Button).Commanding += OnBorderSelect;
            }//if

            // diagDownBtn
            diagDownBtn = this.Find("IDC_BorderDiagDownButton", true) as ICheckable;
            if (diagDownBtn != null)
            {
                Hnc.Office.Dlg.Binder.BindCheck(diagDownBtn, base.Set, 83, false);
                (diagDownBtn as Button).Commanding += OnBorderSelect;
            }//if

            // diagUpBtn
            diagUpBtn = this.Find("IDC_BorderDiagUpButton", true) as ICheckable;
            if (diagUpBtn != null)
            {
                Hnc.Office.Dlg.Binder.BindCheck(diagUpBtn, base.Set, 84, false);
                (diagUpBtn as Button).Commanding += OnBorderSelect;
            }//if
        }//BindingBorderTab
        #endregion
    }//class
}//namespace
