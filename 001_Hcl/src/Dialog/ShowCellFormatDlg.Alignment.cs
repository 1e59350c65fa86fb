/*
 * Builds and runs the Alignment tab of the cell format dialog. InitAlignmentTabCtrl reads the
 * parameter set `Set` to fill the alignment combos and to load the margin, indentation, line
 * spacing, paragraph spacing, font shrink and text rotation controls. When a member is missing,
 * the control is marked don't-care. The change handlers record each edit by OR-ing a bit into
 * `Alignment().Mask` and setting `Alignment().Changed`. Indentation and line spacing keep one
 * stored value per type in `Alignment()`, tracked by `LastIndentationIndex` and `LastLspIndex`, so
 * switching type saves the old value and shows the new one. EnableParagraphBasic recomputes units,
 * ranges and enable states, and initialization ends by calling it in mode 0.
 */
using System;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;

using Hcl.Define;
using Hcl.Helper;
using Hcl.Actor.CellFormat;
using Hcl.Form;
using Hcl.Logger;

namespace Hcl.Dialog
{
	public partial class ShowCellFormatDlg : HclParameterSetDlg
	{
		/// <summary>
		/// Does nothing unless the "IDC_CellFormat_Align" tab item is found. Inside, the combos are
		/// cleared and refilled before any values are loaded, and the final EnableParagraphBasic(0)
		/// call sets enable states from those loaded values.
		/// </summary>
		void InitAlignmentTabCtrl()
		{
			var ti = dialogTab.Find("IDC_CellFormat_Align", true) as TabItem;
			if( ti != null )
			{
				ti.Visibility = Visibility.Visible;

				// When several objects or cells are selected, Alignment() is told to ignore don't-care
				// state, since the dialog cannot show one value for all of them.
				Alignment().IgnoreDonCare = (Set.GetInt( Define.HclParamSetMember.IsMultipleObject) != 0) 
										|| (Set.GetInt(Define.HclParamSetMember.IsMultipleCell) != 0);

				// The mask is copied only when the set carries one; otherwise `Alignment()` keeps
				// its current mask, and later handlers OR bits into it.
				if(Set.ItemExist(Define.HclParamSetMember.Mask)) {
					Alignment().Mask = Set.GetInt(Define.HclParamSetMember.Mask);
				}

				// For a math object, the vertical alignment combo is disabled. The rotation,
				// vertical text and all three read-order options are disabled too, but only when
				// all three of those controls exist.
				if(Set.GetInt(Define.HclParamSetMember.IsMathObject) != 0) {
					if(v_AlignmentCombo != null) (v_AlignmentCombo as Combo).IsEnabled = false;
					if(textRotationSpin != null && verticalTextCheck != null && readOrderRadio != null) {
						(textRotationSpin as Spin).IsEnabled = false;
						(verticalTextCheck as Check).IsEnabled = false;
						(readOrderRadio as Radio).SetEnable(0, false);
						(readOrderRadio as Radio).SetEnable(1, false);
						(readOrderRadio as Radio).SetEnable(2, false);
					}
				}

				(h_AlignmentCombo as Combo).RemoveAll();
				(v_AlignmentCombo as Combo).RemoveAll();

				// For a selected object, the lists depend on SelectedObjectType. Any type other
				// than 1, 8 or 16 leaves both combos empty. In every object case, several
				// paragraph groups are hidden afterwards.
				if(Alignment().IsObjectSelected(-1, false)) {
					Label l = null;
					DataSource ds;
					switch(Set.GetInt(Define.HclParamSetMember.SelectedObjectType))
					{
						case 1:
							ds = HclDlgApp.DataSourceManager.GetAt("IDD_OBJ_H_Alignment");
							// Only each entry's caption is copied into a new Data; the other two
							// fields are null.
							foreach(Data d in ds) (h_AlignmentCombo as Combo).AddItem(new Data(d.Caption, null, null));

							ds = HclDlgApp.DataSourceManager.GetAt("IDD_OBJ_V_Alignment2");
							foreach(Data d in ds) (v_AlignmentCombo as Combo).AddItem(new Data(d.Caption, null, null));
							break;

						// For types 8 and 16 the two combos trade roles: the horizontal combo's
						// label shows the "IDS_Vertical" string and gets the vertical list, and
						// the vertical combo gets the horizontal list.
						case 8:
						case 16:
							l = this.Find("IDC_H_AlignmentLabel", true) as Label;
							l.Caption = HclDlgApp.StringManager.GetString("IDS_Vertical", false);

							ds = HclDlgApp.DataSourceManager.GetAt("IDD_OBJ_V_Alignment");
							foreach(Data d in ds) (h_AlignmentCombo as Combo).AddItem(new Data(d.Caption, null, null));	

							l = this.Find("IDC_V_AlignmentLabel", true) as Label;
							l.Caption = HclDlgApp.StringManager.GetString("IDS_Horizontal", false);

							ds = HclDlgApp.DataSourceManager.GetAt("IDD_OBJ_H_Alignment2");
							foreach(Data d in ds)(v_AlignmentCombo as Combo).AddItem(new Data(d.Caption, null, null));
							break;
					}
				
					this.DisableControlSelectedObject();
				}
				else {
					// A cell selection, rather than an object, uses the plain horizontal and
					// vertical lists.
					DataSource ds = HclDlgApp.DataSourceManager.GetAt("IDD_H_Alignment");
					foreach(Data d in ds) (h_AlignmentCombo as Combo).AddItem(new Data(d.Caption, null, null));

					ds = HclDlgApp.DataSourceManager.GetAt("IDD_V_Alignment");
					foreach(Data d in ds) (v_AlignmentCombo as Combo).AddItem(new Data(d.Caption, null, null));
				}

				{
					{
						// Skipped for FindReplaceDXFSetupDlg. Merge is disabled for multiple
						// objects, complex equations or objects in a multi-equation. It is also
						// disabled when b1 holds (vertical alignment 0 and no inner tables) and b2
						// holds (ShowTextBlock missing or 0). Because && binds tighter than ||,
						// `b1 && b2 != false` acts as `b1 && b2`.
						if(!(this is FindReplaceDXFSetupDlg)) {
							bool b1 = (Set.GetInt(Define.HclParamSetMember.VerAlign) == 0)
										&& (Set.GetInt(Define.HclParamSetMember.IsTreeCellHaveInnerTables) == 0);
							bool b2 = !Set.ItemExist(Define.HclParamSetMember.ShowTextBlock)
										|| (Set.GetInt(Define.HclParamSetMember.ShowTextBlock) == 0);

							if(Set.GetInt(Define.HclParamSetMember.IsMultipleObject) != 0
								|| Set.GetInt(Define.HclParamSetMember.IsCellHaveComplexEquation) != 0
								|| Set.GetInt(Define.HclParamSetMember.IsObjectExistInMultiEquation) != 0 || b1 && b2 != false
							) {
								if(mergeCellCheck != null) (mergeCellCheck as Check).IsEnabled = false;
							}
						}

						// Math objects and math text also lose word wrap, fit-in-cell and merge;
						// EnableParagraphBasic checks the same flags again for fit-in-cell.
						if(Set.GetInt(Define.HclParamSetMember.IsMathObject) != 0
							|| Set.GetInt(Define.HclParamSetMember.IsMathText) != 0) {
							if(wordWrapCheck != null) (wordWrapCheck as Check).IsEnabled = false;
							if(fitInfoCellCheck != null) (fitInfoCellCheck as Check).IsEnabled = false;
							if(mergeCellCheck != null) (mergeCellCheck as Check).IsEnabled = false;
						}

						// 개체 좌우여백
						if(leftMarginSpin != null) {
							// Pattern shared with the right margin and paragraph spacing below: a
							// present member clears don't-care and loads the value through
							// HCLURC_VALUE, and an absent one sets don't-care so no value is
							// shown.
							if(Set.ItemExist(Define.HclParamSetMember.LeftMargin)) {
								if((leftMarginSpin as Spin).IsDontCare) (leftMarginSpin as Spin).IsDontCare = false;
								leftMarginSpin.Value = HclDef.HCLURC_VALUE(Set.GetInt(Define.HclParamSetMember.LeftMargin));
							}
							else {
								(leftMarginSpin as Spin).IsDontCare = true;
							}
						}

						if(rightMarginSpin != null) {
							if(Set.ItemExist(Define.HclParamSetMember.RightMargin)) {
								if((rightMarginSpin as Spin).IsDontCare) (rightMarginSpin as Spin).IsDontCare = false;
								rightMarginSpin.Value = HclDef.HCLURC_VALUE(Set.GetInt(Define.HclParamSetMember.RightMargin));
							}
							else {
								(rightMarginSpin as Spin).IsDontCare = true;
							}
						}

						// Paragraph Basic
						if(indentationSpin != null) {
							// Type 0 disables the spin and shows 0. Other types store the raw
							// value in `Alignment()` under that type and show it converted,
							// negated for type 2: a converted 5 shows as -5. A missing
							// IndentationValue shows 0 but leaves don't-care unchanged.
							if(Set.ItemExist(Define.HclParamSetMember.IndentationValue)) {
								int indentationType = Set.GetInt(Define.HclParamSetMember.IndentationType);
								if(indentationType == 0) indentationSpin.IsEnabled = false;
								Alignment().LastIndentationIndex = indentationType;
								if((indentationSpin as Spin).IsDontCare) (indentationSpin as Spin).IsDontCare = false;

								if(indentationType != 0) {
									var val = Set.GetInt(Define.HclParamSetMember.IndentationValue);
									Alignment().SetIndentationValue(val, indentationType);

									val = HclDef.HCLURC_VALUE(val);
									if(indentationType == 2) {
										val = val*-1;
									}
									indentationSpin.Value = val;
								}
								else {
									indentationSpin.Value = 0;
								}
							}
							else {
								indentationSpin.Value = 0;
							}
						}

						if(lineSpacingSpin != null) {
							// The type becomes LastLspIndex so that a later combo change knows
							// which slot to save into. Type 0 uses a decimal-milli unit with range
							// 0–500 and no HCLURC_VALUE conversion. Other types use points, capped
							// at BlockHeight with ratio 1000, and are converted.
							if(Set.ItemExist(Define.HclParamSetMember.LspValueType)) {
								var lspValType = Set.GetUInt(Define.HclParamSetMember.LspValueType);
								Alignment().LastLspIndex = lspValType;
								if(Set.ItemExist(Define.HclParamSetMember.LspValue)) {
									if((lineSpacingSpin as Spin).IsDontCare) (lineSpacingSpin as Spin).IsDontCare = false;

									if(lspValType == 0) {
										(lineSpacingSpin as Spin).Unit = Hnc.Controls.Native.UnitType.UNIT_DECIMAL_MILLI;
										(lineSpacingSpin as Spin).Min = 0; (lineSpacingSpin as Spin).Max = 500;

										Alignment().SetLspValue(Set.GetInt(Define.HclParamSetMember.LspValue), lspValType);
										lineSpacingSpin.Value = Alignment().GetLspValue(lspValType);
									}
									else {
										(lineSpacingSpin as Spin).Unit = Hnc.Controls.Native.UnitType.UNIT_POINT;
										(lineSpacingSpin as Spin).Min = 0; (lineSpacingSpin as Spin).Max = Alignment().BlockHeight;
										(lineSpacingSpin as Spin).Ratio = 1000;

										Alignment().SetLspValue(Set.GetInt(Define.HclParamSetMember.LspValue), lspValType);
										lineSpacingSpin.Value = HclDef.HCLURC_VALUE(Alignment().GetLspValue(lspValType));
									}
								}
								else {
									// When the type is known but LspValue is missing, the spin
									// still shows the value stored for that type, yet is marked
									// don't-care.
									lineSpacingSpin.Value = HclDef.HCLURC_VALUE(Alignment().GetLspValue(lspValType));
									(lineSpacingSpin as Spin).IsDontCare = true;
								}
							}
							else {
								// Without a type, the spin falls back to the type 0 value and is
								// marked don't-care.
								lineSpacingSpin.Value = Alignment().GetLspValue(0);
								(lineSpacingSpin as Spin).IsDontCare = true;
							}
						}

						// Para Spacing
						if(paraTopSpin != null) {
							if(Set.ItemExist(Define.HclParamSetMember.ParaTop)) {
								if((paraTopSpin as Spin).IsDontCare) (paraTopSpin as Spin).IsDontCare = false;
								paraTopSpin.Value = HclDef.HCLURC_VALUE(Set.GetInt(Define.HclParamSetMember.ParaTop));
							}
							else {
								(paraTopSpin as Spin).IsDontCare = true;
							}
						}

						if(paraBottomSpin != null) {
							if(Set.ItemExist(Define.HclParamSetMember.ParaBottom)) {
								if((paraBottomSpin as Spin).IsDontCare) (paraBottomSpin as Spin).IsDontCare = false;
								paraBottomSpin.Value = HclDef.HCLURC_VALUE(Set.GetInt(Define.HclParamSetMember.ParaBottom));
							}
							else {
								(paraBottomSpin as Spin).IsDontCare = true;
							}
						}

						// Minimize Font Size
						if(minSpacingSpin != null) {
							if(Set.ItemExist(Define.HclParamSetMember.MinimizeFontSize)) {
								if((minSpacingSpin as Spin).IsDontCare) (minSpacingSpin as Spin).IsDontCare = false;
								// The spin shows 100 minus the stored value, so a stored 20 shows
								// as 80; a missing member shows 100 as don't-care.
								minSpacingSpin.Value = 100 - Set.GetUInt(Define.HclParamSetMember.MinimizeFontSize);
							}
							else {
								minSpacingSpin.Value = 100;
								(minSpacingSpin as Spin).IsDontCare = true;
							}
						}

						// Text Rotation
						if(textRotationSpin != null && verticalTextCheck != null && readOrderRadio != null) {
							// A direction value of 255 is shown as vertical text: rotation 0,
							// vertical box checked and all read-order options disabled.
							if(Set.GetInt(Define.HclParamSetMember.HycTxtDir) == 255) {
								textRotationSpin.Value = 0;
								verticalTextCheck.IsChecked = true;

								(readOrderRadio as Radio).SetEnable(0, false);
								(readOrderRadio as Radio).SetEnable(1, false);
								(readOrderRadio as Radio).SetEnable(2, false);
							}
						}

						EnableParagraphBasic(0);
					}
				}
			}
		}
		/// <summary>
		/// Word wrap changes which fit and margin controls are enabled, hence mode 3.
		/// </summary>
		private void OnWordWrap(object sender, EventArgs e)
		{
			EnableParagraphBasic(3);
			Alignment().Changed = true;
		}
		private void OnChanged(object sender, EventArgs e)
		{
			Alignment().Changed = true;
		}
		/// <summary>
		/// Each of these handlers marks the dialog changed and ORs in the Mask bit for the field
		/// edited, with constants used as named. OnChanged sets only Changed.
		/// </summary>
		private void OnChangeCondense(object sender, EventArgs e)
		{
			Alignment().Mask |= HCSM_TEXTCOLOR;
			Alignment().Changed = true;
		}
		private void OnChangeParaBottomSpacing(object sender, EventArgs e)
		{
			Alignment().Mask |= HCSM_SUPERSCRIPT;
			Alignment().Changed = true;
		}

		/// <summary>
		/// Literal bits 1, 2, 4 and 8 mark the left margin, right margin, indentation and paragraph
		/// top edits.
		/// </summary>
		private void OnChangeParaTopSpacing(object sender, EventArgs e)
		{
			Alignment().Mask |= 8;
			Alignment().Changed = true;
		}
		private void OnChangeLineSpacing(object sender, EventArgs e)
		{
			Alignment().Mask |= HCSM_SUBSCRIPT;
			Alignment().Changed = true;
		}
		private void OnChangeRightMargin(object sender, EventArgs e)
		{
			Alignment().Mask |= 2;
			Alignment().Changed = true;
		}
		private void OnChangeLeftMargin(object sender, EventArgs e)
		{
			Alignment().Mask |= 1;
			Alignment().Changed = true;
		}
		private void OnChangeIndedtationSpin(object sender, EventArgs e)
		{
			Alignment().Mask |= 4;
			Alignment().Changed = true;
		}
		/// <summary>
		/// Before moving to the new type, the spin's value is saved under the previous type through
		/// HCLURC_MAKE(0, …), so switching back restores it. The save is skipped when the spin is
		/// don't-care. LastIndentationIndex only advances while it is already in 0–2.
		/// </summary>
		private void OnChangeIndentationRadio(object sender, EventArgs e)
		{
			Alignment().Mask |= 4;

			int currentIndex = (sender as ISelectEditable).SelectedIndex;
			if(Alignment().LastIndentationIndex >= 0 && Alignment().LastIndentationIndex <= 2) {
				if(indentationSpin != null && !(indentationSpin as Spin).IsDontCare) {
					Alignment().SetIndentationValue(HclDef.HCLURC_MAKE(0, (int)indentationSpin.Value), Alignment().LastIndentationIndex);
				}
				Alignment().LastIndentationIndex = currentIndex;
			}

			EnableParagraphBasic(2);
			Alignment().Changed = true;
		}
		/// <summary>
		/// Same save-then-switch scheme as indentation. Type 0 is stored raw and types 1–2 go
		/// through HCLURC_MAKE(0, …), matching how InitAlignmentTabCtrl reads them back.
		/// </summary>
		private void OnLineSpacingCombo(object sender, EventArgs e)
		{
			Alignment().Mask |= HCSM_SUBSCRIPT;

			int currentIndex = (sender as Combo).SelectedIndex;
			if(Alignment().LastLspIndex >= 0 && Alignment().LastLspIndex <= 2) {
				if(lineSpacingSpin != null && !(lineSpacingSpin as Spin).IsDontCare) {
					if(Alignment().LastLspIndex == 0) {
						Alignment().SetLspValue((int)lineSpacingSpin.Value, Alignment().LastLspIndex);
					}
					else {
						Alignment().SetLspValue(HclDef.HCLURC_MAKE(0, (int)lineSpacingSpin.Value), Alignment().LastLspIndex);
					}
				}
				Alignment().LastLspIndex = currentIndex;
			}

			EnableParagraphBasic(1);
			Alignment().Changed = true;
		}
		private void OnKorUnitCombo(object sender, EventArgs e)
		{
			Alignment().Mask |= HCSM_HEIGHT;
			Alignment().Changed = true;
		}
		private void OnEnuUnitCombo(object sender, EventArgs e)
		{
			Alignment().Mask |= HCSM_USEKERNING;
			Alignment().Changed = true;
		}
		/// <summary>
		/// Does nothing unless both unit combos exist. idx is SelectedIndex + 1, so the first entry
		/// is 1. Entries 2–4 set both unit combos to 0, and entries 6, 9 and 10 set the Korean
		/// combo to 1; both cases add the two unit bits. HCSM_FONTSPACE is added for every entry.
		/// </summary>
		private void OnHoriAlignCombo(object sender, EventArgs e)
		{
			if(korUnitCombo != null && engUnitCombo != null)
			{
				int idx = (sender as Combo).SelectedIndex + 1;
				switch(idx)
				{
					case 2:
					case 3:
					case 4:
						(korUnitCombo as Combo).SelectedIndex = 0;
						(engUnitCombo as Combo).SelectedIndex = 0;
						Alignment().Mask |= HCSM_HEIGHT | HCSM_USEKERNING;
						break;

					case 6:
					case 9:
					case 10:
						(korUnitCombo as Combo).SelectedIndex = 1;
						(engUnitCombo as Combo).SelectedIndex = 0;
						Alignment().Mask |= HCSM_HEIGHT | HCSM_USEKERNING;
						break;
				}

				Alignment().Mask |= HCSM_FONTSPACE;

				EnableParagraphBasic(3);
				Alignment().Changed = true;
			}
		}
		private void OnChangeTextDirection(object sender, EventArgs e)
		{
			Alignment().Changed = true;
		}
		/// <summary>
		/// Any rotation edit unchecks vertical text and re-enables all three read-order options.
		/// </summary>
		private void OnChangeTextRotation(object sender, EventArgs e)
		{
			if(readOrderRadio != null && verticalTextCheck != null) {
				(readOrderRadio as Radio).SetEnable(0, true);
				(readOrderRadio as Radio).SetEnable(1, true);
				(readOrderRadio as Radio).SetEnable(2, true);
				verticalTextCheck.IsChecked = false;
				Alignment().Changed = true;
			}
		}
		/// <summary>
		/// Read order stays enabled only while vertical text is unchecked, with a null check state
		/// treated as unchecked. Unlike other handlers, this one writes HycTxtDir into `Set`
		/// directly after resetting rotation to 0.
		/// </summary>
		private void OnChangeVerticalText(object sender, EventArgs e)
		{
			if(readOrderRadio != null && textRotationSpin != null) {
				(readOrderRadio as Radio).SetEnable(0, !((sender as Check).IsChecked ?? false));
				(readOrderRadio as Radio).SetEnable(1, !((sender as Check).IsChecked ?? false));
				(readOrderRadio as Radio).SetEnable(2, !((sender as Check).IsChecked ?? false));

				(textRotationSpin as Spin).Value = 0;
				Set.SetInt(Define.HclParamSetMember.HycTxtDir, 5, 0);
				Alignment().Changed = true;
			}
		}
		/// <summary>
		/// Hides six paragraph groups; any group not found is skipped.
		/// </summary>
		private void DisableControlSelectedObject()
		{
			GroupBox g = this.Find("IDC_Margins", true) as GroupBox;
			if(g != null) g.Visibility = Visibility.Collapsed;

			g = this.Find("IDC_FirstLine", true) as GroupBox;
			if(g != null) g.Visibility = Visibility.Collapsed;

			g = this.Find("IDC_Spacing", true) as GroupBox;
			if(g != null) g.Visibility = Visibility.Collapsed;

			g = this.Find("IDC_LineSplit", true) as GroupBox;
			if(g != null) g.Visibility = Visibility.Collapsed;

			g = this.Find("IDC_TextDirection", true) as GroupBox;
			if(g != null) g.Visibility = Visibility.Collapsed;

			g = this.Find("IDC_TextOrientation", true) as GroupBox;
			if(g != null) g.Visibility = Visibility.Collapsed;
		}
		/// <summary>
		/// Mode picks the section to refresh: 0 all, 1 line spacing, 2 indentation, 3
		/// wrap/fit/margins. Mode 1 also clears don't-care on the spacing spin.
		/// </summary>
		private void EnableParagraphBasic(int mode)
		{
			int idxLsp = -1;
			if(lineSpacingCombo != null && lineSpacingSpin != null) {
				if(mode == 0 || mode == 1) {
					bool enable = true;
					idxLsp = (lineSpacingCombo as Combo).SelectedIndex;

					// Index 0 uses decimal-milli 0–500 with no decimals, and indices 1 and 2 use
					// points with 1 or 2 decimals. A don't-care spin keeps its blank value but
					// still gets the new unit and range. Index -1, meaning nothing selected,
					// disables the spin.
					if(idxLsp == 0) {
						(lineSpacingSpin as Spin).Unit = Hnc.Controls.Native.UnitType.UNIT_DECIMAL_MILLI;
						(lineSpacingSpin as Spin).Min = 0; (lineSpacingSpin as Spin).Max = 500;
						(lineSpacingSpin as Spin).Precision = 0;

						if(!(lineSpacingSpin as Spin).IsDontCare) {
							lineSpacingSpin.Value = Alignment().GetLspValue(0);
						}
					}
					else if(idxLsp == 1 || idxLsp == 2) {
						(lineSpacingSpin as Spin).Unit = Hnc.Controls.Native.UnitType.UNIT_POINT;
						(lineSpacingSpin as Spin).Min = 0; (lineSpacingSpin as Spin).Max = Alignment().BlockHeight;
						(lineSpacingSpin as Spin).Ratio = 1000;
						(lineSpacingSpin as Spin).Precision = idxLsp == 1 ? 1 : 2;

						if(idxLsp == -1) {
							enable = false;
						}
						else if(!(lineSpacingSpin as Spin).IsDontCare) {
							lineSpacingSpin.Value = HclDef.HCLURC_VALUE(Alignment().GetLspValue(idxLsp));
						}
					}
					else if(idxLsp == -1) {
						enable = false;
					}

					// An enabled spin also takes focus, in mode 0 as well as mode 1.
					lineSpacingSpin.IsEnabled = enable;
					// Picking a spacing type (mode 1) clears don't-care, so the value shown becomes an
					// explicit choice.
					if(enable) {
						(lineSpacingSpin as Spin).Focus();
						if(mode == 1)
							(lineSpacingSpin as Spin).IsDontCare = false;
					}
				}
			}
			
			// The spin is enabled only for indentation index 1 or 2 and always shows the absolute
			// stored value. So the -5 that initialization shows for type 2 becomes 5 here. The
			// range is set to 0–BlockHeight only when HCLURC_TYPE of the stored value is non-zero.
			if(mode == 0 || mode == 2) {
				bool enable = false;
				if(indentationRadio != null && indentationSpin != null) {
					int idxIndent = indentationRadio.SelectedIndex;
					if(idxIndent == 1 || idxIndent == 2) {
						if(HclDef.HCLURC_TYPE(Alignment().GetIndentationValue(idxIndent)) != 0) {
							(indentationSpin as Spin).Min = 0;
							(indentationSpin as Spin).Max = Alignment().BlockHeight;
						}
						enable = true;

						var val = HclDef.HCLURC_VALUE(Alignment().GetIndentationValue(idxIndent));
						if(val < 0) {
							val *= -1;
						}
						(indentationSpin as Spin).Value = val;
					}
					else if(idxIndent == 2) {
						indentationSpin.Value = 0;
					}

					(indentationSpin as Spin).IsEnabled = enable;
				}
			}
			// idHAlign is SelectedIndex + 1, so an unselected combo gives 0 and a missing one -1.
			// Fit is disabled when wrap is on, for entries 5, 6, 9 and 10, or for math. The left
			// margin is enabled by wrap or entries 2, 9 and 10, and the right margin by wrap or
			// entries 4, 9 and 10. Nothing here runs without the wrap check box.
			if(mode == 0 || mode == 3) {
				int idHAlign = -1;
				if(h_AlignmentCombo != null) {
					idHAlign = (h_AlignmentCombo as Combo).SelectedIndex + 1;
				}

				if(wordWrapCheck != null) {
					if(fitInfoCellCheck != null) {
						if(((wordWrapCheck as Check).IsChecked ?? false)
							|| idHAlign == 5
							|| idHAlign == 6
							|| idHAlign == 9
							|| idHAlign == 10
						) {
							(fitInfoCellCheck as Check).IsEnabled = false;
						}
						else if(Set.GetInt(Define.HclParamSetMember.IsMathObject) != 0
							|| Set.GetInt(Define.HclParamSetMember.IsMathText) != 0
						) {
							(fitInfoCellCheck as Check).IsEnabled = false;
						}
						else {
							(fitInfoCellCheck as Check).IsEnabled = true;
						}
					}

					if(leftMarginSpin != null) {
						if(((wordWrapCheck as Check).IsChecked ?? false)
							|| idHAlign == 2
							|| idHAlign == 9
							|| idHAlign == 10
						) {
							(leftMarginSpin as Spin).IsEnabled = true;
						}
						else {
							(leftMarginSpin as Spin).IsEnabled = false;
						}
					}

					if(rightMarginSpin != null) {
						if(((wordWrapCheck as Check).IsChecked ?? false)
							|| idHAlign == 4
							|| idHAlign == 9
							|| idHAlign == 10
						) {
							(rightMarginSpin as Spin).IsEnabled = true;
						}
						else {
							(rightMarginSpin as Spin).IsEnabled = false;
						}
					}
				}
			}
		}
	}
}
