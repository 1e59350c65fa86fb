/*
 * Drives the alignment tab of a cell format dialog. It finds each control on a supplied Tab by its
 * resource name, binds most of them to numbered items of a shared HncParameterSet, and fills them
 * from that set when constructed. The control handlers record edits by raising Changed, setting
 * bits in Mask, or writing a modified-flag item into the set. EnableParagraphBasic recomputes
 * which controls are enabled after each relevant edit, and per-choice caches let line spacing and
 * indentation values come back when the user switches back to a choice. The owner calls
 * OnApplyAlignment to write spin values, the English unit choice and Mask back into the set, and
 * Dispose to detach handlers and dispose both the set and the tab.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Foundation.Interface;
using Hnc.Office.Dlg;
using Hcl.Define;
using Hcl.Widgets;
using HncParameterSetModule;
using AttrType = Hnc.Controls.AttrType;

namespace Hcl.Dialog
{
	/// <summary>
	/// Holds no controls of its own: every control field below is looked up on ParentTab and stays
	/// null when the tab lacks that control or it has another type, so much of the code tests for
	/// null before use.
	/// </summary>
	class CellFormatDlg_Alignment
	{
		private ISelectEditable h_AlignmentCombo = null;
		private ISelectEditable v_AlignmentCombo = null;
		private ICheckable wordWrapCheck = null;
		private ICheckable fitInfoCellCheck = null;
		private ICheckable mergeCellCheck = null;
		private INumberEditable leftMarginSpin = null;
		private INumberEditable rightMarginSpin = null;
		private ISelectEditable indentationRadio = null;
		private INumberEditable indentationSpin = null;
		private ISelectEditable lineSpacingCombo = null;
		private INumberEditable lineSpacingSpin = null;
		private INumberEditable paraTopSpin = null;
		private INumberEditable paraBottomSpin = null;
		private ISelectEditable korUnitCombo = null;
		private ISelectEditable engUnitCombo = null;
		private INumberEditable minSpacingSpin = null;
		private ISelectEditable readOrderRadio = null;
		/// <summary>
		/// Typed as Spin rather than an interface because its TextChanged event is subscribed as
		/// well as Commanding.
		/// </summary>
		private Spin textRotationSpin = null;
		private TextRotationCtrl textRotationCtrl = null;
		/// <summary>
		/// Upper bound of the left and right margin spins: 500 points converted by
		/// POINT_TO_HCLUNIT.
		/// </summary>
		private int ColWidth = HclUnitConvDef.POINT_TO_HCLUNIT(500);
		/// <summary>
		/// Upper bound of the indentation, paragraph spacing and length-based line spacing spins,
		/// using the same 500-point conversion.
		/// </summary>
		private int BlockHeight = HclUnitConvDef.POINT_TO_HCLUNIT(500);
		/// <summary>
		/// True from a left button press on textRotationCtrl until the next button release or mouse
		/// leave; mouse moves change the rotation only while it is set.
		/// </summary>
		private bool bClicked = false;
		private ICheckable verticalTextCheck = null;
		/// <summary>
		/// Stored in item 36 in place of an angle when vertical text is chosen; the spin and dial
		/// then show 0.
		/// </summary>
		private const int VERTICAL_TEXT = 255;
		private HncParameterSetModule.HncParameterSet AlignmentSet = null;
		private Tab ParentTab = null;
		/// <summary>
		/// AlignMask bits for the fields the user touched, seeded from item 18 when present and
		/// written back to item 18 by OnApplyAlignment.
		/// </summary>
		private int Mask = 0;
		/// <summary>
		/// When true, InitAlignmentTabCtrl skips the item test that can disable the merge check.
		/// </summary>
		private bool IsFindReplaceDXFSetupDlg = false;
    private int LastLspIndex = 0; // 이전 줄간격 콤보의 인덱스를 저장하는 변수
    private int LastIndentationIndex = 1; // 마지막 인덴테이션 혹은 행 내어쓰기
    /// <summary>
    /// One cached value per indentation radio choice, indexed by SelectedIndex; slots 1 and 2 hold
    /// HCLURC-wrapped lengths and slot 0 starts at 0.
    /// </summary>
    private int[] IndentationValue = null;
		/// <summary>
		/// One cached value per line spacing combo choice: slot 0 is a plain percentage and slots 1
		/// and 2 are HCLURC-wrapped lengths.
		/// </summary>
		private int[] LspValue = null;

		/// <summary>
		/// Set to true by most handlers and never cleared in this class, so resetting it is left to
		/// the owner.
		/// </summary>
		public bool Changed { get; set; }
		/// <summary>
		/// Computed once, at the end of InitAlignmentTabCtrl, from items 2, 3 and 4.
		/// </summary>
		public bool IgnoreDonCare { get; set; }
		
		/// <summary>
		/// Keeps the tab and set it is given, seeds the per-choice caches, then binds and fills the
		/// controls. This instance later disposes both the set and the tab in Dispose.
		/// </summary>
		public CellFormatDlg_Alignment(ref Tab tab, ref HncParameterSetModule.HncParameterSet Set, bool value)
		{
			AlignmentSet = Set;
			ParentTab = tab;
			IsFindReplaceDXFSetupDlg = value;

			// Defaults for choices the set does not supply: no indentation in slot 0, and 10
			// points wrapped with type 0 in slots 1 and 2.
			IndentationValue = new int[3];
			IndentationValue[0] = 0;
      IndentationValue[1] = HclDef.HCLURC_MAKE(0, HclUnitConvDef.POINT_TO_HCLUNIT(10));
      IndentationValue[2] = HclDef.HCLURC_MAKE(0, HclUnitConvDef.POINT_TO_HCLUNIT(10));

			// Line spacing defaults: 160 for the percentage choice, and 16 and 6 points wrapped
			// with type 0 for the two length choices.
			LspValue = new int[3];
			LspValue[0] = 160;
			LspValue[1] = HclDef.HCLURC_MAKE(0, HclUnitConvDef.POINT_TO_HCLUNIT(16));
			LspValue[2] = HclDef.HCLURC_MAKE(0, HclUnitConvDef.POINT_TO_HCLUNIT(6));

			// Binding runs first because InitAlignmentTabCtrl reads the control fields that
			// BindingAlignmentTab assigns.
			InitControls();
		}

		/// <summary>
		/// Detaches each handler attached in BindingAlignmentTab, nulls the control fields, then
		/// disposes the parameter set and the parent tab that the constructor received; other
		/// methods would meet null fields after this.
		/// </summary>
		public void Dispose()
		{
		    if (null != h_AlignmentCombo)
			{
				// Removing with a new delegate works because delegates for the same target and
				// method compare equal.
				h_AlignmentCombo.Commanding -= new EventHandler(OnHoriAlignCombo);
				h_AlignmentCombo = null;
			}

		    if (null != v_AlignmentCombo)
			{
				v_AlignmentCombo.Commanding -= new EventHandler(OnVerticalCombo);
				v_AlignmentCombo = null;
			}

		    if (null != wordWrapCheck)
			{
				wordWrapCheck.Commanding -= new EventHandler(OnWordWrap);
				wordWrapCheck = null;
			}

		    if (null != fitInfoCellCheck)
			{
				fitInfoCellCheck.Commanding -= new EventHandler(OnFitIntoCellCheck);
				fitInfoCellCheck = null;
			}

		    if (null != mergeCellCheck)
			{
				mergeCellCheck.Commanding -= new EventHandler(OnMergeCheck);
				mergeCellCheck = null;
			}

		    if (null != leftMarginSpin)
			{
				leftMarginSpin.Commanding -= new EventHandler(OnChangeLeftMargin);
				leftMarginSpin = null;
			}

      if (null != rightMarginSpin)
			{
				rightMarginSpin.Commanding -= new EventHandler(OnChangeRightMargin);
				rightMarginSpin = null;
			}

      if (null != indentationRadio)
			{
				indentationRadio.Commanding -= new EventHandler(OnChangeIndentationRadio);
				indentationRadio = null;
			}

      if (null != indentationSpin)
			{
				indentationSpin.Commanding -= new EventHandler(OnChangeIndedtationSpin);
				indentationSpin = null;
			}

      if (null != lineSpacingCombo)
			{
				lineSpacingCombo.Commanding -= new EventHandler(OnLineSpacingCombo);
				lineSpacingCombo = null;
			}

		    if (null != lineSpacingSpin)
			{
				lineSpacingSpin.Commanding -= new EventHandler(OnChangeLineSpacing);
				lineSpacingSpin = null;
			}

		    if (null != paraTopSpin)
			{
				paraTopSpin.Commanding -= new EventHandler(OnChangeParaTopSpacing);
				paraTopSpin = null;
			}

		    if (null != paraBottomSpin)
			{
				paraBottomSpin.Commanding -= new EventHandler(OnChangeParaBottomSpacing);
				paraBottomSpin = null;
			}

		    if (null != korUnitCombo)
			{
				korUnitCombo.Commanding -= new EventHandler(OnKorUnitCombo);
				korUnitCombo = null;
			}

		    if (null != engUnitCombo)
			{
				engUnitCombo.Commanding -= new EventHandler(OnEnuUnitCombo);
				engUnitCombo = null;
			}

		    if (null != minSpacingSpin)
			{
				minSpacingSpin.Commanding -= new EventHandler(OnChangeCondense);
				minSpacingSpin = null;
			}

		    if (null != readOrderRadio)
			{
				readOrderRadio.Commanding -= new EventHandler(OnChangeTextDirection);
				readOrderRadio = null;
			}

		    if (null != textRotationSpin)
			{
				textRotationSpin.Commanding -= new EventHandler(OnChangeTextRotation);
				textRotationSpin = null;
			}

		    if (null != verticalTextCheck)
			{
				verticalTextCheck.Commanding -= new EventHandler(OnChangeVerticalText);
				verticalTextCheck = null;
			}

		    if (null != textRotationCtrl)
			{
				textRotationCtrl.MouseLeftButtonDown -= new System.Windows.Input.MouseButtonEventHandler(OnTextRotationMouseLeftButtonClicked);
				textRotationCtrl.MouseMove -= new System.Windows.Input.MouseEventHandler(OnTextRotationMouseMove);
				textRotationCtrl.MouseLeave -= new System.Windows.Input.MouseEventHandler(OnTextRotationMouseLeave);
				// The button-up event was attached with OnTextRotationMouseLeave, so it is
				// detached with that same handler.
				textRotationCtrl.MouseLeftButtonUp -= new System.Windows.Input.MouseButtonEventHandler(OnTextRotationMouseLeave);
				textRotationCtrl = null;
			}

			// Disposed here even though it came from the caller, so the caller must not use the
			// set after Dispose.
			if (null != AlignmentSet)
			{
				AlignmentSet.Dispose();
				AlignmentSet = null;
			}

		    if (null != ParentTab)
			{
				ParentTab.Dispose();
				ParentTab = null;
			}
		}

		/// <summary>
		/// Order matters: controls must be found and bound before their values and enabled states
		/// are set.
		/// </summary>
		private void InitControls()
		{
			BindingAlignmentTab();
			InitAlignmentTabCtrl();
		}

		private void BindingAlignmentTab()
		{
			// Each control is found with a deep search by resource name; a failed cast leaves the
			// field null, and that control is then neither bound nor handled.
			h_AlignmentCombo = ParentTab.Find("IDC_H_AlignmentCombo", true) as ISelectEditable;
			if (null != h_AlignmentCombo)
			{
				// The first number passed to Binder is the set item that InitAlignmentTabCtrl and
				// OnApplyAlignment also read or write for this control.
				Binder.BindSelect(h_AlignmentCombo, AlignmentSet, 19, 4);
				h_AlignmentCombo.Commanding += new EventHandler(OnHoriAlignCombo);
			}

			v_AlignmentCombo = ParentTab.Find("IDC_V_AlignmentCombo", true) as ISelectEditable;
			if (null != v_AlignmentCombo)
			{
				Binder.BindSelect(v_AlignmentCombo, AlignmentSet, 20, 4);
				v_AlignmentCombo.Commanding += new EventHandler(OnVerticalCombo);
			}

			wordWrapCheck = ParentTab.Find("IDC_WordWrapCheck", true) as ICheckable;
			if (null != wordWrapCheck)
			{
				Binder.BindCheck(wordWrapCheck, AlignmentSet, 21, true);
				wordWrapCheck.Commanding += new EventHandler(OnWordWrap);
			}

			fitInfoCellCheck = ParentTab.Find("IDC_FitIntoCellCheck", true) as ICheckable;
			if (null != fitInfoCellCheck)
			{
				Binder.BindCheck(fitInfoCellCheck, AlignmentSet, 22, true);
				fitInfoCellCheck.Commanding += new EventHandler(OnFitIntoCellCheck);
			}

			mergeCellCheck = ParentTab.Find("IDC_MergeCellCheck", true) as ICheckable;
			if (null != mergeCellCheck)
			{
				Binder.BindCheck(mergeCellCheck, AlignmentSet, 23, true);
				mergeCellCheck.Commanding += new EventHandler(OnMergeCheck);
			}

			leftMarginSpin = ParentTab.Find("IDC_LeftMarginSpin", true) as INumberEditable;
			if (null != leftMarginSpin)
			{
				Binder.BindNumberEdit(leftMarginSpin, AlignmentSet, 24, 4);

				((Spin)leftMarginSpin).Min = 0;
				((Spin)leftMarginSpin).Max = ColWidth;
				((Spin)leftMarginSpin).Unit = UnitType.Fraction100mmHunits;
				// The margin spin ranges from 0 to ColWidth; the Spin casts throw if the control
				// found is another INumberEditable type.
				leftMarginSpin.Commanding += new EventHandler(OnChangeLeftMargin);
			}

			rightMarginSpin = ParentTab.Find("IDC_RightMarginSpin", true) as INumberEditable;
			if (null != rightMarginSpin)
			{
				Binder.BindNumberEdit(rightMarginSpin, AlignmentSet, 25, 4);

				((Spin)rightMarginSpin).Min = 0;
				((Spin)rightMarginSpin).Max = ColWidth;
				((Spin)rightMarginSpin).Unit = UnitType.Fraction100mmHunits;
				rightMarginSpin.Commanding += new EventHandler(OnChangeRightMargin);
			}

			indentationRadio = ParentTab.Find("IDC_IndentationRadio", true) as ISelectEditable;
			if (null != indentationRadio)
			{
				Binder.BindSelect(indentationRadio, AlignmentSet, 26, 5);
				indentationRadio.Commanding += new EventHandler(OnChangeIndentationRadio);
			}

			indentationSpin = ParentTab.Find("IDC_IndentationSpin", true) as INumberEditable;
			if (null != indentationSpin)
			{
				// Indentation is entered as a positive length from 0 to BlockHeight; the sign for
				// choice 2 is applied only when loading and saving.
				Binder.BindNumberEdit(indentationSpin, AlignmentSet, 27, 4);

				((Spin)indentationSpin).Min = 0;
				((Spin)indentationSpin).Max = BlockHeight;
				((Spin)indentationSpin).Unit = UnitType.Fraction100mmHunits;
				indentationSpin.Commanding += new EventHandler(OnChangeIndedtationSpin);
			}

			lineSpacingCombo = ParentTab.Find("IDC_LineSpacingCombo", true) as ISelectEditable;
			if (null != lineSpacingCombo)
			{
				Binder.BindSelect(lineSpacingCombo, AlignmentSet, 28, 5);
				lineSpacingCombo.Commanding += new EventHandler(OnLineSpacingCombo);
			}

			lineSpacingSpin = ParentTab.Find("IDC_LineSpacingSpin", true) as INumberEditable;
			if (null != lineSpacingSpin)
			{
				// Only the unit is set here; range, ratio and precision depend on the line spacing
				// choice and are set in InitAlignmentTabCtrl and EnableParagraphBasic.
				Binder.BindNumberEdit(lineSpacingSpin, AlignmentSet, 29, 4);

				((Spin)lineSpacingSpin).Unit = UnitType.Fraction100mmHunits;
				lineSpacingSpin.Commanding += new EventHandler(OnChangeLineSpacing);
			}

			paraTopSpin = ParentTab.Find("IDC_ParaTopSpin", true) as INumberEditable;
			if (null != paraTopSpin)
			{
				Binder.BindNumberEdit(paraTopSpin, AlignmentSet, 30, 4);

				((Spin)paraTopSpin).Min = 0;
				((Spin)paraTopSpin).Max = BlockHeight;
				((Spin)paraTopSpin).Unit = UnitType.Fraction100mmHunits;
				paraTopSpin.Commanding += new EventHandler(OnChangeParaTopSpacing);
			}

			paraBottomSpin = ParentTab.Find("IDC_ParaBottomSpin", true) as INumberEditable;
			if (null != paraBottomSpin)
			{
				Binder.BindNumberEdit(paraBottomSpin, AlignmentSet, 31, 4);

				((Spin)paraBottomSpin).Min = 0;
				((Spin)paraBottomSpin).Max = BlockHeight;
				((Spin)paraBottomSpin).Unit = UnitType.Fraction100mmHunits;
				paraBottomSpin.Commanding += new EventHandler(OnChangeParaBottomSpacing);
			}

			korUnitCombo = ParentTab.Find("IDC_KorUnitCombo", true) as ISelectEditable;
			if (null != korUnitCombo)
			{
				Binder.BindSelect(korUnitCombo, AlignmentSet, 32, 6);
				korUnitCombo.Commanding += new EventHandler(OnKorUnitCombo);
			}

			engUnitCombo = ParentTab.Find("IDC_EngUnitCombo", true) as ISelectEditable;
			if (null != engUnitCombo)
			{
				Binder.BindSelect(engUnitCombo, AlignmentSet, 33, 6);
				engUnitCombo.Commanding += new EventHandler(OnEnuUnitCombo);
			}

			minSpacingSpin = ParentTab.Find("IDC_MinSpacingSpin", true) as INumberEditable;
			if (null != minSpacingSpin)
			{
				// No range is set here; the spin shows 100 minus the stored item, as
				// InitAlignmentTabCtrl and OnApplyAlignment do the conversion.
				Binder.BindNumberEdit(minSpacingSpin, AlignmentSet, 34, 6);
				minSpacingSpin.Commanding += new EventHandler(OnChangeCondense);
			}

			readOrderRadio = ParentTab.Find("IDC_ReadOrderRadio", true) as ISelectEditable;
			if (null != readOrderRadio)
			{
				Binder.BindSelect(readOrderRadio, AlignmentSet, 35, 6);
				readOrderRadio.Commanding += new EventHandler(OnChangeTextDirection);
			}

			textRotationSpin = ParentTab.Find("IDC_TextRotationSpin", true) as Spin;
			if (null != textRotationSpin)
			{
				Binder.BindNumberEdit(textRotationSpin, AlignmentSet, 36, 6);
				textRotationSpin.Commanding += new EventHandler(OnChangeTextRotation);
				// Both Commanding and TextChanged go to OnChangeTextRotation, so a typed angle
				// also turns the dial.
				textRotationSpin.TextChanged += new System.Windows.Controls.TextChangedEventHandler(OnChangeTextRotation);
			}

			verticalTextCheck = ParentTab.Find("IDC_VerticalTextCheck", true) as ICheckable;
			if (null != verticalTextCheck)
			{
				// Not bound to the set: its state comes from item 36 holding VERTICAL_TEXT, and
				// OnApplyAlignment writes that value back when it is checked.
				verticalTextCheck.Commanding += new EventHandler(OnChangeVerticalText);
			}

			textRotationCtrl = ParentTab.Find("IDC_TextRotation", true) as TextRotationCtrl;
			if (null != textRotationCtrl)
			{
				textRotationCtrl.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(OnTextRotationMouseLeftButtonClicked);
				textRotationCtrl.MouseMove += new System.Windows.Input.MouseEventHandler(OnTextRotationMouseMove);
				textRotationCtrl.MouseLeave += new System.Windows.Input.MouseEventHandler(OnTextRotationMouseLeave);
				// A left button release is handled like leaving the control: both end the drag by
				// clearing bClicked.
				textRotationCtrl.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(OnTextRotationMouseLeave);
			}
		}

		/// <summary>
		/// Loads the set into the controls and applies the enabling rules that depend on set items,
		/// then runs every EnableParagraphBasic section.
		/// </summary>
		private void InitAlignmentTabCtrl()
		{
			// Mask starts from the stored bits, so bits already in the set survive the write in
			// OnApplyAlignment.
			if (AlignmentSet.ItemExist(18))
			{
				Mask = Convert.ToInt32(AlignmentSet.GetInt(18));
			}

			// A nonzero item 0 disables the vertical alignment combo, the rotation spin, the
			// vertical check and all three reading order choices.
			if (0 != AlignmentSet.GetInt(0))
			{
				if (null != v_AlignmentCombo)
				{
					v_AlignmentCombo.IsEnabled = false;
				}

		        if (null != textRotationSpin && null != verticalTextCheck && null != readOrderRadio)
				{
					textRotationSpin.IsEnabled = false;
					verticalTextCheck.IsEnabled = false;
					(readOrderRadio as Radio).SetEnable(0, false);
					(readOrderRadio as Radio).SetEnable(1, false);
					(readOrderRadio as Radio).SetEnable(2, false);
				}
			}

      (h_AlignmentCombo as Combo).Clear();
      (v_AlignmentCombo as Combo).Clear();
			// Both alignment combos are refilled with captions whose lists depend on whether an
			// object is selected and, if so, on the type in item 16.
			if (HclDlgApp.CurrentMarker.GetDocProxy().IsObjectSelected((int)ObjectType.OBJ_ANY, false))
			{
				int nType = AlignmentSet.GetInt(16);
				// Type 1 keeps the horizontal and vertical roles and uses object-specific caption
				// lists.
				if (1 == nType)
				{
					foreach (Hnc.Controls.Widgets.Data d in HclDlgApp.DataSourceManager.GetAt("IDD_OBJ_H_Alignment"))
					{
            (h_AlignmentCombo as Combo).Add(new Hnc.Controls.Widgets.Data(d.Caption));
					}

					foreach (Hnc.Controls.Widgets.Data d in HclDlgApp.DataSourceManager.GetAt("IDD_OBJ_V_Alignment2"))
					{
            (v_AlignmentCombo as Combo).Add(new Hnc.Controls.Widgets.Data(d.Caption));
					}
				}
        else if ((int)ObjType.OBJECT_EQUATION == nType || (int)ObjType.OBJECT_SHAPE == nType)
				{
					(ParentTab.Find("IDC_H_AlignmentLabel", true) as Label).Caption = HclDlgApp.StringManager.GetString("IDS_Vertical", false);
					// For equations and shapes the combos swap roles: the horizontal combo gets
					// the vertical label and list, and the vertical combo gets the horizontal
					// ones.
					foreach (Hnc.Controls.Widgets.Data d in HclDlgApp.DataSourceManager.GetAt("IDD_OBJ_V_Alignment"))
					{
            (h_AlignmentCombo as Combo).Add(new Hnc.Controls.Widgets.Data(d.Caption));
					}

					(ParentTab.Find("IDC_V_AlignmentLabel", true) as Label).Caption = HclDlgApp.StringManager.GetString("IDS_Horizontal", false);
					foreach (Hnc.Controls.Widgets.Data d in HclDlgApp.DataSourceManager.GetAt("IDD_OBJ_H_Alignment2"))
					{
            (v_AlignmentCombo as Combo).Add(new Hnc.Controls.Widgets.Data(d.Caption));
					}
				}

				// Runs for any selected object, including types that match none of the branches
				// above and so leave both combos empty.
				DisableControlSelectedObject();
			}
			else
			{
				foreach (Hnc.Controls.Widgets.Data d in HclDlgApp.DataSourceManager.GetAt("IDD_H_Alignment"))
				{
          (h_AlignmentCombo as Combo).Add(new Hnc.Controls.Widgets.Data(d.Caption));
				}

				foreach (Hnc.Controls.Widgets.Data d in HclDlgApp.DataSourceManager.GetAt("IDD_V_Alignment"))
				{
          (v_AlignmentCombo as Combo).Add(new Hnc.Controls.Widgets.Data(d.Caption));
				}
			}

			// Outside the find/replace setup dialog, merge is disabled when item 2, 6 or 5 is
			// nonzero, or when items 7 and 8 are both zero and item 23 is missing or zero; for
			// example, items 7 and 8 at 0 with no item 23 make b1 and b2 true and disable it.
			if (!IsFindReplaceDXFSetupDlg)
			{
				bool b1 = (0 == AlignmentSet.GetInt(7)) && (0 == AlignmentSet.GetInt(8));
				bool b2 = !AlignmentSet.ItemExist(23) || 0 == AlignmentSet.GetInt(23);
				if (0 != AlignmentSet.GetInt(2) || 0 != AlignmentSet.GetInt(6) ||
				    0 != AlignmentSet.GetInt(5) || b1 & b2)
				{
					if (null != mergeCellCheck)
					{
						mergeCellCheck.IsEnabled = false;
					}
				}
			}

			// A nonzero item 0 or item 1 disables wrap, fit and merge whatever the earlier test
			// decided.
			if (0 != AlignmentSet.GetInt(0) || 0 != AlignmentSet.GetInt(1))
			{
				if (null != wordWrapCheck)
				{
					wordWrapCheck.IsEnabled = false;
				}

				if (null != fitInfoCellCheck)
				{
					fitInfoCellCheck.IsEnabled = false;
				}

				if (null != mergeCellCheck)
				{
					mergeCellCheck.IsEnabled = false;
				}
			}

			// Each spin follows the same pattern: a missing item marks it don't-care, and a
			// present item clears don't-care and shows the value unwrapped by HCLURC_VALUE.
			if (null != leftMarginSpin)
			{
				if (AlignmentSet.ItemExist(24))
				{
					if (((Spin)leftMarginSpin).IsDontCare)
					{
						((Spin)leftMarginSpin).IsDontCare = false;
					}
					((Spin)leftMarginSpin).Value = HclDef.HCLURC_VALUE(AlignmentSet.GetInt(24));
				}
				else
				{
					((Spin)leftMarginSpin).IsDontCare = true;
				}
			}

			if (null != rightMarginSpin)
			{
				if (AlignmentSet.ItemExist(25))
				{
					if (((Spin)rightMarginSpin).IsDontCare)
					{
						((Spin)rightMarginSpin).IsDontCare = false;
					}
					((Spin)rightMarginSpin).Value = HclDef.HCLURC_VALUE(AlignmentSet.GetInt(25));
				}
				else
				{
					((Spin)rightMarginSpin).IsDontCare = true;
				}
			}

			// Item 26 is the radio choice and item 27 the length. Choice 0 disables the spin and
			// shows 0, and a missing item 27 also shows 0.
			if (null != indentationSpin)
			{
				if (AlignmentSet.ItemExist(27))
				{
					int nIndentation = AlignmentSet.GetInt(26);
					if (0 == nIndentation)
					{
						((Spin)indentationSpin).IsEnabled = false;
					}

					// Remembered so that the first radio change saves the spin value into the
					// right cache slot.
					LastIndentationIndex = nIndentation;
					if (((Spin)indentationSpin).IsDontCare)
					{
						((Spin)indentationSpin).IsDontCare = false;
					}

					if (0 != nIndentation)
					{
						int nIndentationVal = AlignmentSet.GetInt(27);
						// The wrapped value is cached as read, and only the displayed copy is
						// unwrapped and negated for choice 2; for example, an unwrapped -300 shows
						// as 300.
						IndentationValue[nIndentation] = nIndentationVal;
						nIndentationVal = HclDef.HCLURC_VALUE(nIndentationVal);
						if (2 == nIndentation)
						{
							nIndentationVal = nIndentationVal * (-1);
						}

						((Spin)indentationSpin).Value = nIndentationVal;
					}
					else
					{
						((Spin)indentationSpin).Value = 0;
					}
				}
				else
				{
					((Spin)indentationSpin).Value = 0;
				}
			}

			if (null != lineSpacingSpin)
			{
				if (AlignmentSet.ItemExist(28))
				{
					// Item 28 is both the combo choice and the LspValue slot for the spacing value
					// in item 29.
					int nLTIndex = AlignmentSet.GetUInt(28);
					LastLspIndex = nLTIndex;
					if (AlignmentSet.ItemExist(29))
					{
						if (((Spin)lineSpacingSpin).IsDontCare)
						{
							((Spin)lineSpacingSpin).IsDontCare = false;
						}

						// Choice 0 shows a raw percentage from 0 to 500. The other choices show an
						// unwrapped length from 0 to BlockHeight with a ratio of 1000.
						if (0 == nLTIndex)
						{
							((Spin)lineSpacingSpin).Unit = UnitType.Percent;
							((Spin)lineSpacingSpin).Min = 0;
							((Spin)lineSpacingSpin).Max = 500;
							LspValue[nLTIndex] = AlignmentSet.GetInt(29);
							lineSpacingSpin.Value = LspValue[nLTIndex];
						}
						else
						{
							((Spin)lineSpacingSpin).Unit = UnitType.Fraction100mmHunits;
							((Spin)lineSpacingSpin).Min = 0;
							((Spin)lineSpacingSpin).Max = BlockHeight;
							((Spin)lineSpacingSpin).Ratio = 1000;
							LspValue[nLTIndex] = AlignmentSet.GetInt(29);
							((Spin)lineSpacingSpin).Value = HclDef.HCLURC_VALUE(LspValue[nLTIndex]);
						}
					}
					else
					{
						((Spin)lineSpacingSpin).Value = HclDef.HCLURC_VALUE(LspValue[nLTIndex]);
						((Spin)lineSpacingSpin).IsDontCare = true;
					}
				}
				else
				{
					((Spin)lineSpacingSpin).Value = LspValue[0];
					((Spin)lineSpacingSpin).IsDontCare = true;
				}
			}

			if (null != paraTopSpin)
			{
				if (AlignmentSet.ItemExist(30))
				{
					if (((Spin)paraTopSpin).IsDontCare)
					{
						((Spin)paraTopSpin).IsDontCare = false;
					}
					((Spin)paraTopSpin).Value = HclDef.HCLURC_VALUE(AlignmentSet.GetInt(30));
				}
				else
				{
					((Spin)paraTopSpin).IsDontCare = true;
				}
			}

			if (null != paraBottomSpin)
			{
				if (AlignmentSet.ItemExist(31))
				{
					if (((Spin)paraBottomSpin).IsDontCare)
					{
						((Spin)paraBottomSpin).IsDontCare = false;
					}
					((Spin)paraBottomSpin).Value = HclDef.HCLURC_VALUE(AlignmentSet.GetInt(31));
				}
				else
				{
					((Spin)paraBottomSpin).IsDontCare = true;
				}
			}
     
			// The item is the complement of what the spin shows: a stored 20 appears as 80, and a
			// missing item shows 100 as don't-care.
			if (null != minSpacingSpin)
			{
				if (AlignmentSet.ItemExist(34))
				{
					if (((Spin)minSpacingSpin).IsDontCare)
					{
						((Spin)minSpacingSpin).IsDontCare = false;
					}
					((Spin)minSpacingSpin).Value = 100 - AlignmentSet.GetUInt(34);
				}
				else
				{
					((Spin)minSpacingSpin).Value = 100;
					((Spin)minSpacingSpin).IsDontCare = true;
				}
			}

		    // VERTICAL_TEXT in item 36 checks the vertical box, zeroes the spin and dial, and
		    // disables all three reading order choices. Any other value is passed to the dial as
		    // degrees, and a missing item marks the dial don't-care at 0.
		    if (null != textRotationSpin && null != verticalTextCheck && null != readOrderRadio)
			{
				if (AlignmentSet.ItemExist(36))
				{
                    if (AlignmentSet.GetInt(36) == VERTICAL_TEXT)
					{
						textRotationSpin.Value = 0;
						verticalTextCheck.IsChecked = true;
						(readOrderRadio as Radio).SetEnable(0, false);
						(readOrderRadio as Radio).SetEnable(1, false);
						(readOrderRadio as Radio).SetEnable(2, false);
						textRotationCtrl.SetDegree(0);
					}
					else
					{
						textRotationCtrl.SetDegree(AlignmentSet.GetInt(36));
					}
				}
				else
				{
					textRotationCtrl.isDontCare = true;
					textRotationCtrl.SetDegree(0);
				}
			}

	        // Computed after every control has been loaded.
	        IgnoreDonCare = 0 != AlignmentSet.GetInt(2) || 0 != AlignmentSet.GetInt(3) || 0 != AlignmentSet.GetInt(4);
			// Mode 0 runs all sections of EnableParagraphBasic, so the first enabled states match
			// the loaded values.
			EnableParagraphBasic(0);
		}

		#region ctrl event callback func
		/// <summary>
		/// Wrapping affects fit and the margins, so mode 3 is rerun, and the WORD_WRAP_MODIFIED
		/// item is set to 1.
		/// </summary>
		private void OnWordWrap(object sender, EventArgs e)
		{
			EnableParagraphBasic(3);
			Changed = true;

			AlignmentSet.SetInt((int)AlignParameterSet.WORD_WRAP_MODIFIED, 5, 1);
		}

		/// <summary>
		/// The merge, fit and vertical handlers only set their modified item to 1 and raise
		/// Changed.
		/// </summary>
		private void OnMergeCheck(object sender, EventArgs e)
		{
			AlignmentSet.SetInt((int)AlignParameterSet.MERGE_CELL_MODIFIED, 5, 1);
			OnChanged(sender, e);
		}

		private void OnFitIntoCellCheck(object sender, EventArgs e)
		{
			AlignmentSet.SetInt((int)AlignParameterSet.FIT_INFO_CELL_MODIFIED, 5, 1);
			OnChanged(sender, e);
		}

		private void OnChanged(object sender, EventArgs e)
		{
			Changed = true;
		}

		/// <summary>
		/// This handler and the similar ones below only record which field was edited by setting
		/// its AlignMask bit; the value itself is read from the spin in OnApplyAlignment.
		/// </summary>
		private void OnChangeCondense(object sender, EventArgs e)
		{
			Mask |= (int)AlignMask.ALIGNMASK_MINSPACE;
			Changed = true;
		}

		private void OnChangeParaBottomSpacing(object sender, EventArgs e)
		{
			Mask |= (int)AlignMask.ALIGNMASK_PARABOTTOM;
			Changed = true;
		}

		private void OnChangeParaTopSpacing(object sender, EventArgs e)
		{
			Mask |= (int)AlignMask.ALIGNMASK_PARATOP;
			Changed = true;
		}

		private void OnChangeLineSpacing(object sender, EventArgs e)
		{
			Mask |= (int)AlignMask.ALIGNMASK_LINESPACE;
			Changed = true;
		}

		private void OnChangeRightMargin(object sender, EventArgs e)
		{
			Mask |= (int)AlignMask.ALIGNMASK_RIGHTMARGIN;
			Changed = true;
		}

		private void OnChangeLeftMargin(object sender, EventArgs e)
		{
			Mask |= (int)AlignMask.ALIGNMASK_LEFTMARGIN;
			Changed = true;
		}

		private void OnChangeIndedtationSpin(object sender, EventArgs e)
		{
			Mask |= (int)AlignMask.ALIGNMASK_INDENTATION;
			Changed = true;
		}

		/// <summary>
		/// Before the switch, the spin value is wrapped and saved into the previous choice's slot,
		/// and EnableParagraphBasic(2) then loads the new choice's slot. For example, leaving
		/// choice 1 at 250 stores HCLURC_MAKE(0, 250) in slot 1. A don't-care spin saves nothing.
		/// </summary>
		private void OnChangeIndentationRadio(object sender, EventArgs e)
		{
			Mask |= (int)AlignMask.ALIGNMASK_INDENTATION;
			int nIndex =((ISelectEditable)sender).SelectedIndex;
			// The range test keeps the index inside the three cache slots.
			if (LastIndentationIndex >= 0 && LastIndentationIndex <= 2)
			{
				if (null != indentationSpin && !((Spin)indentationSpin).IsDontCare)
				{
                    IndentationValue[LastIndentationIndex] = HclDef.HCLURC_MAKE(0, (int)((Spin)indentationSpin).Value);
				}

				LastIndentationIndex = nIndex;
			}

			EnableParagraphBasic(2);
			Changed = true;
		}

		/// <summary>
		/// Saves the spin value into the previous choice's slot, as a raw percentage for slot 0 or
		/// wrapped for slots 1 and 2, then EnableParagraphBasic(1) shows the new choice's slot. For
		/// example, switching from percent at 160 to choice 1 stores 160 in slot 0 and shows the
		/// unwrapped LspValue[1].
		/// </summary>
		private void OnLineSpacingCombo(object sender, EventArgs e)
		{
			Mask |= (int)AlignMask.ALIGNMASK_LINESPACE;

		    int nIndex = ((Combo)sender).SelectedIndex;
			if (LastLspIndex >= 0 && LastLspIndex <= 2)
			{
				if (null != lineSpacingSpin && !((Spin)lineSpacingSpin).IsDontCare)
				{
					if (0 == LastLspIndex)
					{
						LspValue[LastLspIndex] = (int)((Spin)lineSpacingSpin).Value;
					}
					else
					{
						LspValue[LastLspIndex] = HclDef.HCLURC_MAKE(0, (int)((Spin)lineSpacingSpin).Value);
					}
				}

				LastLspIndex = nIndex;
			}

			EnableParagraphBasic(1);
			Changed = true;
		}

		private void OnKorUnitCombo(object sender, EventArgs e)
		{
			Mask |= (int)AlignMask.ALIGNMASK_KORUNIT;
			Changed = true;
		}

		private void OnEnuUnitCombo(object sender, EventArgs e)
		{
			Mask |= (int)AlignMask.ALIGNMASK_ENGUNIT;
			Changed = true;
		}

		/// <summary>
		/// Does nothing unless both unit combos exist. The zero-based index is shifted by one to
		/// compare with TextAlignmentH values: left, center and right reset both unit combos to
		/// their first entry, while distribute and the two left-right choices pick the second
		/// Korean unit entry. Other values, such as fill, leave the unit combos as they are.
		/// </summary>
		private void OnHoriAlignCombo(object sender, EventArgs e)
		{
			if (null != korUnitCombo && null != engUnitCombo)
			{
				switch (((Combo)sender).SelectedIndex + 1)
				{
					case (int)TextAlignmentH.HORALIGN_LEFT:
					case (int)TextAlignmentH.HORALIGN_CENTER:
					case (int)TextAlignmentH.HORALIGN_RIGHT:
						(korUnitCombo as Combo).SelectedIndex = 0;
						(engUnitCombo as Combo).SelectedIndex = 0;
						Mask |= (int)AlignMask.ALIGNMASK_KORUNIT | (int)AlignMask.ALIGNMASK_ENGUNIT;
						break;
					case (int)TextAlignmentH.HORALIGN_DISTRIBUTE:
					case (int)TextAlignmentH.LEFT_RIGHT_ALIGN_INDENT:
					case (int)TextAlignmentH.LEFT_RIGHT_ALIGN_BLANK:
						(korUnitCombo as Combo).SelectedIndex = 1;
						(engUnitCombo as Combo).SelectedIndex = 0;
						Mask |= (int)AlignMask.ALIGNMASK_KORUNIT | (int)AlignMask.ALIGNMASK_ENGUNIT;
						break;
				}

				// The horizontal bit and flag are set for every choice, and mode 3 re-evaluates
				// fit and margin enabling for the new alignment.
				Mask |= (int)AlignMask.ALIGNMASK_HORIZON;
				EnableParagraphBasic(3);
				Changed = true;
		
				AlignmentSet.SetInt((int)AlignParameterSet.HALIGN_MODIFIED, 5, 1);
			}
		}

		private void OnVerticalCombo(object sender, EventArgs e)
		{
			AlignmentSet.SetInt((int)AlignParameterSet.VALIGN_MODIFIED, 5, 1);
			OnChanged(sender, e);
		}

		private void OnChangeTextDirection(object sender, EventArgs e)
		{
			AlignmentSet.SetInt((int)AlignParameterSet.TEXT_DIRECTION_MODIFIED, 5, 1);
			Changed = true;
		}
		/// <summary>
		/// Attached only to the rotation spin, so the sender's CurValue is used to turn the dial
		/// after vertical text is cancelled.
		/// </summary>
		private void OnChangeTextRotation(object sender, EventArgs e)
		{
			OnChangeTextRotation();
			textRotationCtrl.SetDegree((int)((Spin)sender).CurValue);
		}

		/// <summary>
		/// Any rotation edit cancels vertical text: it re-enables the three reading order choices,
		/// unchecks the vertical box and sets the orientation flag item. It does nothing if either
		/// control is missing.
		/// </summary>
		private void OnChangeTextRotation()
		{
		    if (null != readOrderRadio && null != verticalTextCheck)
			{
				(readOrderRadio as Radio).SetEnable(0, true);
				(readOrderRadio as Radio).SetEnable(1, true);
				(readOrderRadio as Radio).SetEnable(2, true);
				verticalTextCheck.IsChecked = false;
				Changed = true;
				AlignmentSet.SetInt((int)AlignParameterSet.TEXT_ORIENTATION_MODIFIED, 5, 1);
			}
		}

		/// <summary>
		/// Checking or unchecking resets rotation to 0 in the spin, the dial and item 36, then
		/// enables the reading order choices only while the box is unchecked. The checked state is
		/// captured first and reapplied after the spin change, so an uncheck made by
		/// OnChangeTextRotation, if the spin change reaches it, does not stick.
		/// </summary>
		private void OnChangeVerticalText(object sender, EventArgs e)
		{
            if (null != readOrderRadio && null != textRotationSpin)
			{
				bool bVertical = ((Check)sender).IsChecked == true;
				textRotationSpin.Value = 0;
				((Check)sender).IsChecked = bVertical;
				(readOrderRadio as Radio).SetEnable(0, !(((Check)sender).IsChecked == true));
				(readOrderRadio as Radio).SetEnable(1, !(((Check)sender).IsChecked == true));
				(readOrderRadio as Radio).SetEnable(2, !(((Check)sender).IsChecked == true));
				AlignmentSet.SetInt(36, 5, 0);
				textRotationCtrl.SetDegree(0);
				Changed = true;
				AlignmentSet.SetInt((int)AlignParameterSet.TEXT_ORIENTATION_MODIFIED, 5, 1);
			}
		}

		private void OnTextRotationMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			bClicked = false;
		}

		/// <summary>
		/// While dragging, copies the dial's Degree into the spin and item 36 and cancels vertical
		/// text.
		/// </summary>
		private void OnTextRotationMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
		{
			if (bClicked)
			{
				textRotationSpin.Value = (sender as TextRotationCtrl).Degree;
				OnChangeTextRotation();
				AlignmentSet.SetUInt(36, 6, (int)textRotationSpin.Value);
			}
		}

		/// <summary>
		/// A press starts the drag and applies the angle under the pointer at once, so a click
		/// without moving still sets the rotation.
		/// </summary>
		private void OnTextRotationMouseLeftButtonClicked(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			bClicked = true;
			textRotationSpin.Value = (sender as TextRotationCtrl).Degree;
			OnChangeTextRotation();
			AlignmentSet.SetUInt(36, 6, (int)textRotationSpin.Value);
		}
		#endregion ctrl event callback func

		/// <summary>
		/// Hides six group boxes by resource name, skipping any that are missing.
		/// </summary>
		private void DisableControlSelectedObject()
		{
			GroupBox grpBox = ParentTab.Find("IDC_Margins", true) as GroupBox;
			if (null != grpBox)
			{
				grpBox.Visibility = AttrType.Visibility.Hidden;
			}

			grpBox = ParentTab.Find("IDC_FirstLine", true) as GroupBox;
			if (null != grpBox)
			{
				grpBox.Visibility = AttrType.Visibility.Hidden;
			}

			grpBox = ParentTab.Find("IDC_Spacing", true) as GroupBox;
			if (null != grpBox)
			{
				grpBox.Visibility = AttrType.Visibility.Hidden;
			}

			grpBox = ParentTab.Find("IDC_LineSplit", true) as GroupBox;
			if (null != grpBox)
			{
				grpBox.Visibility = AttrType.Visibility.Hidden;
			}

			grpBox = ParentTab.Find("IDC_TextDirection", true) as GroupBox;
			if (null != grpBox)
			{
				grpBox.Visibility = AttrType.Visibility.Hidden;
			}

			grpBox = ParentTab.Find("IDC_TextOrientation", true) as GroupBox;
			if (null != grpBox)
			{
				grpBox.Visibility = AttrType.Visibility.Hidden;
			}
		}

		/// <summary>
		/// mode picks the sections that run: 0 runs all three, 1 only line spacing, 2 only
		/// indentation, and 3 only wrap, fit and margins. Each section reads the current control
		/// state, so repeated calls are harmless.
		/// </summary>
		private void EnableParagraphBasic(int mode)
		{
            int nLineSpacingIndex = -1;
            if (null != lineSpacingCombo && null != lineSpacingSpin)
			{
				if (0 == mode || 1 == mode)
				{
					bool bEnable = true;
					nLineSpacingIndex = (lineSpacingCombo as Combo).SelectedIndex;
					// Choice 0 uses percent with no decimals, and choices 1 and 2 use lengths with
					// one and two decimals. With no selection the spin is disabled. A don't-care
					// spin keeps its blank display instead of taking the cached value.
					if (0 == nLineSpacingIndex)
					{
						((Spin)lineSpacingSpin).Unit = UnitType.Percent;
						((Spin)lineSpacingSpin).Min = 0;
						((Spin)lineSpacingSpin).Max = 500;
						((Spin)lineSpacingSpin).Precision = 0;
						if (!((Spin)lineSpacingSpin).IsDontCare)
						{
							((Spin)lineSpacingSpin).Value = LspValue[0];
						}
					}
					else if (1 == nLineSpacingIndex || 2 == nLineSpacingIndex)
					{
						((Spin)lineSpacingSpin).Unit = UnitType.Fraction100mmHunits;
						((Spin)lineSpacingSpin).Min = 0;
						((Spin)lineSpacingSpin).Max = BlockHeight;
						((Spin)lineSpacingSpin).Ratio = 1000;
						((Spin)lineSpacingSpin).Precision = 1 == nLineSpacingIndex ? 1 : 2; 
						if (!((Spin)lineSpacingSpin).IsDontCare)
						{
							((Spin)lineSpacingSpin).Value = HclDef.HCLURC_VALUE(LspValue[nLineSpacingIndex]);
						}
					}
					else if (-1 == nLineSpacingIndex)
					{
						bEnable = false;
					}

					lineSpacingSpin.IsEnabled = bEnable;
					// Focus moves to the spin whenever it is enabled; only mode 1, a change of the
					// combo, clears don't-care.
					if (bEnable)
					{
						(lineSpacingSpin as Spin).Focus();
						if (1 == mode)
						{
							(lineSpacingSpin as Spin).IsDontCare = false;
						}
					}
				}
			}

		    int nIndentationIndex = -1;
			// Choices 1 and 2 enable the spin and show the absolute value of the cached length, so
			// a cached -300 shows 300. Choice 0 or no selection disables the spin without changing
			// its value. The range is reset only when HCLURC_TYPE of the cached value is nonzero.
			if (0 == mode || 2 == mode)
			{
				bool bEnable = false;
                if (null != indentationRadio && null != indentationSpin)
				{
                    int indentationval;
					nIndentationIndex = ((ISelectable)indentationRadio).SelectedIndex;
					if (1 == nIndentationIndex || 2 == nIndentationIndex)
					{
						if (0 != HclDef.HCLURC_TYPE(IndentationValue[nIndentationIndex]))
						{
							((Spin)indentationSpin).Min = 0;
                            ((Spin)indentationSpin).Max = BlockHeight;
						}

						bEnable = true;
						indentationval = HclDef.HCLURC_VALUE(IndentationValue[nIndentationIndex]);
						if (indentationval < 0)
						{
							indentationval = indentationval * (-1);
						}

						((Spin)indentationSpin).Value = indentationval;						
					}

					indentationSpin.IsEnabled = bEnable;
				}
			}
						
			if (0 == mode || 3 == mode)
			{
				// Stays -1 when the horizontal combo is missing.
				int hAlignment = -1;
				if (null != h_AlignmentCombo)
				{
					hAlignment = (h_AlignmentCombo as Combo).SelectedIndex + 1;
				}

				if (null != wordWrapCheck)
				{
					if (null != fitInfoCellCheck)
					{
						// Fit into cell is disabled by wrapping, or by fill, distribute or either
						// left-right alignment, and also when item 0 or item 1 is nonzero;
						// otherwise it is enabled.
						if (wordWrapCheck.IsChecked == true
								|| hAlignment == (int)TextAlignmentH.HORALIGN_FILL
								|| hAlignment == (int)TextAlignmentH.HORALIGN_DISTRIBUTE
								|| hAlignment == (int)TextAlignmentH.LEFT_RIGHT_ALIGN_INDENT
								|| hAlignment == (int)TextAlignmentH.LEFT_RIGHT_ALIGN_BLANK)
						{
							fitInfoCellCheck.IsEnabled = false;
						}
						else if (0 != AlignmentSet.GetInt(0) || 0 != AlignmentSet.GetInt(1))
						{
							fitInfoCellCheck.IsEnabled = false;
						}
						else
						{
							fitInfoCellCheck.IsEnabled = true;
						}
					}

					if (null != leftMarginSpin)
					{
						// The left margin is usable with wrapping or left-type alignments and the
						// right margin with wrapping or right-type ones; the two left-right
						// choices enable both.
						if (wordWrapCheck.IsChecked == true
								|| hAlignment == (int)TextAlignmentH.HORALIGN_LEFT
								|| hAlignment == (int)TextAlignmentH.LEFT_RIGHT_ALIGN_INDENT
								|| hAlignment == (int)TextAlignmentH.LEFT_RIGHT_ALIGN_BLANK)
						{
							leftMarginSpin.IsEnabled = true;
						}
						else
						{
							leftMarginSpin.IsEnabled = false;
						}
					}

					if (null != rightMarginSpin)
					{
						if (wordWrapCheck.IsChecked == true
								|| hAlignment == (int)TextAlignmentH.HORALIGN_RIGHT
								|| hAlignment == (int)TextAlignmentH.LEFT_RIGHT_ALIGN_INDENT
								|| hAlignment == (int)TextAlignmentH.LEFT_RIGHT_ALIGN_BLANK)
						{
							rightMarginSpin.IsEnabled = true;
						}
						else
						{
							rightMarginSpin.IsEnabled = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes each spin back to its item only when it is not don't-care, so mixed values the
		/// user left alone stay untouched; lengths are wrapped with HCLURC_MAKE and type 0. The
		/// indentation radio, the line spacing combo and spin, both paragraph spins, the min
		/// spacing spin and the English unit combo are used without null checks, so they must
		/// exist.
		/// </summary>
		public void OnApplyAlignment()
		{
			int nValToSet;
			if (null != leftMarginSpin && !((Spin)leftMarginSpin).IsDontCare)
			{
				nValToSet = (int)((Spin)leftMarginSpin).Value;
				// A nonzero value in a disabled margin spin is stored as 0 and its mask bit set;
				// for example, a left margin of 200 with centered alignment and no wrapping is
				// written as HCLURC_MAKE(0, 0).
				if (!((Spin)leftMarginSpin).IsEnabled && 0 != nValToSet)
				{
					nValToSet = 0;
					Mask |= (int)AlignMask.ALIGNMASK_LEFTMARGIN;
				}

				nValToSet = HclDef.HCLURC_MAKE(0, nValToSet);
				AlignmentSet.SetInt(24, (int)AlignmentType.INTEGER, nValToSet);
			}

			if (null != rightMarginSpin && !((Spin)rightMarginSpin).IsDontCare)
			{
				nValToSet = (int)((Spin)rightMarginSpin).Value;
				if (!((Spin)rightMarginSpin).IsEnabled && 0 != nValToSet)
				{
					nValToSet = 0;
					Mask |= (int)AlignMask.ALIGNMASK_RIGHTMARGIN;
				}

				nValToSet = HclDef.HCLURC_MAKE(0, nValToSet);
				AlignmentSet.SetInt(25, (int)AlignmentType.INTEGER, nValToSet);
			}

			// Choice 2 is stored negated, the reverse of the load, so a spin showing 300 is
			// written as HCLURC_MAKE(0, -300). Choice 0 writes a zero length, and no selection
			// leaves item 27 alone.
			int nIndentationIndex = ((ISelectable)indentationRadio).SelectedIndex;
			if (-1 != nIndentationIndex)
			{
				if (1 == nIndentationIndex || 2 == nIndentationIndex)
				{
					nValToSet = (int)((Spin)indentationSpin).Value;
					if (2 == nIndentationIndex)
					{
						nValToSet = nValToSet * (-1);
					}

					nValToSet = HclDef.HCLURC_MAKE(0, nValToSet);
					AlignmentSet.SetInt(27, (int)AlignmentType.INTEGER, nValToSet);
				}
				else
				{
					nValToSet = HclDef.HCLURC_MAKE(0, 0);
					AlignmentSet.SetInt(27, (int)AlignmentType.INTEGER, nValToSet);
				}				
			}

			// Percent mode stores the raw spin value and the length modes a wrapped one; the line
			// type bit is set whenever a choice is selected, even when the value is don't-care.
			int nLineSpacingIndex = (lineSpacingCombo as Combo).SelectedIndex;
			if (-1 != nLineSpacingIndex)
			{
				if (!((Spin)lineSpacingSpin).IsDontCare)
				{
					nValToSet = (int)((Spin)lineSpacingSpin).Value;
					if (0 == nLineSpacingIndex)
					{
						AlignmentSet.SetInt(29, (int)AlignmentType.INTEGER, nValToSet);
					}
					else
					{
						nValToSet = HclDef.HCLURC_MAKE(0, nValToSet);
						AlignmentSet.SetInt(29, (int)AlignmentType.INTEGER, nValToSet);
					}

					Mask |= (int)AlignMask.ALIGNMASK_LINESPACE;
				}

                Mask |= (int)AlignMask.ALIGNMASK_LINETYPE;
			}

			if (!((Spin)paraTopSpin).IsDontCare)
			{
				nValToSet = (int)((Spin)paraTopSpin).Value;
				nValToSet = HclDef.HCLURC_MAKE(0, nValToSet);
				AlignmentSet.SetInt(30, (int)AlignmentType.INTEGER, nValToSet);
			}

			if (!((Spin)paraBottomSpin).IsDontCare)
			{
				nValToSet = (int)((Spin)paraBottomSpin).Value;
				nValToSet = HclDef.HCLURC_MAKE(0, nValToSet);
				AlignmentSet.SetInt(31, (int)AlignmentType.INTEGER, nValToSet);
			}

			// Stored as 100 minus the spin value, the reverse of the load, so a spin at 80 writes
			// 20.
			if (!((Spin)minSpacingSpin).IsDontCare)
			{
				nValToSet = (int)((Spin)minSpacingSpin).Value;
				AlignmentSet.SetInt(34, (int)AlignmentType.UNSIGNED_INTEGER, 100 - nValToSet);
				Mask |= (int)AlignMask.ALIGNMASK_MINSPACE;
			}

			// Index 0 is stored as 0 and index 1 as 2, and any other index is stored unchanged;
			// with no selection item 33 is removed instead.
			nValToSet = (engUnitCombo as Combo).SelectedIndex;
			if (-1 != nValToSet)
			{
				switch (nValToSet)
				{
					case 0:
						nValToSet = 0;
						break;
					case 1:
						nValToSet = 2;
						break;
				}

				AlignmentSet.SetUInt(33, (int)AlignmentType.UNSIGNED_INTEGER, nValToSet);
			}
			else
			{
				AlignmentSet.RemoveItem(33);
			}

			// Only the checked state is written here; when unchecked, item 36 keeps what the
			// rotation handlers last stored.
			if (null != verticalTextCheck)
			{
				if (verticalTextCheck.IsChecked == true)
				{
					AlignmentSet.SetInt(36, 5, VERTICAL_TEXT);
				}
			}

			// Written last so that the bits set in the steps above are included.
			AlignmentSet.SetInt(18, (int)AlignmentType.UNSIGNED_CHAR, Mask);
		}
	}
}
