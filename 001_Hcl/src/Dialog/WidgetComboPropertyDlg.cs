/*
 * Edits a combo widget's properties: two range references and a line count, each kept in the
 * dialog's Set under a fixed item key. OnInitDialog binds the range boxes to items 16546 and 16545
 * and loads the count from item 16547; OnOK checks both references through the host's
 * IsValidRanges handler and writes the count back before closing.
 */
using System;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Excel.Model.Ranges.Utils;
using Hcl.Widgets;
using Hnc.Excel;

namespace Hcl.Dialog
{
	public class WidgetComboPropertyDlg : HclRangePickableDlg
	{
		public event Func<string, bool> IsValidRanges = null;
		private Hcl.Widgets.PickRangePanel editSelRange;
		private Hcl.Widgets.PickRangePanel inputSelRange;
		private Hnc.Controls.Widgets.Edit rowLines;
		private bool disposed;

		public enum SetId
		{
			Main = 0,
		}

		public enum ItemId
		{
			None = -1,
		}

		public WidgetComboPropertyDlg(Hnc.Controls.Engine engine)
			: base(engine, "hcell_widget_properties_combo.xml")
		{

		}

		public WidgetComboPropertyDlg(Hnc.Controls.Engine engine, HclAppModule.HclMarker marker)
			: this(engine)
		{
			Marker = marker;
		}

		/// <summary>
		/// The disposed flag makes repeated calls return at once; the field references and the
		/// handler are released only on explicit disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.disposed)
				return;
			if (disposing)
			{
				UnregisterEvent();

				editSelRange = null;
				inputSelRange = null;
				rowLines = null;
				IsValidRanges = null;
			}

			base.Dispose(disposing);

			this.disposed = true;
		}

		private void UnregisterEvent()
		{
			IsValidRanges.Dispose();
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			// A direct cast is used, so a control of another type throws here, while a missing
			// control gives null and is skipped.
			editSelRange = (Hcl.Widgets.PickRangePanel)this.Find("IDC_Edit_Sel_Range", true);
			if (editSelRange != null)
			{
				editSelRange.SetOption(this, 0);

				Hnc.Office.Dlg.Binder.BindEdit(this.Find("IDC_Edit_Sel_Range", true) as ITextEditable, this.Set,
					16546, false);
			}

			inputSelRange = (Hcl.Widgets.PickRangePanel)this.Find("IDC_Input_Sel_Range", true);
			if (inputSelRange != null)
			{
				inputSelRange.SetOption(this, 0);

				Hnc.Office.Dlg.Binder.BindEdit(this.Find("IDC_Input_Sel_Range", true) as ITextEditable, this.Set,
					16545, false);
			}

			rowLines = this.Find("IDC_Combo_Items", true) as Edit;
			if (rowLines != null)
			{
				// Caps the line count at five digits so the number read in OnOK stays within int range
				// for digit-only input.
				rowLines.MaxLength = 5;
				// The count box stays empty when the Set has no item 16547, and OnOK then stores
				// 0.
				if (Set.ItemExist(16547))
				{
					rowLines.Text = Set.GetInt(16547).ToString();
				}
			}
		}

		protected override void OnOK()
		{
			// Empty range boxes pass without calling IsValidRanges; only filled ones must be
			// accepted.
			if (!string.IsNullOrEmpty(editSelRange.Text) && !IsValidRanges(editSelRange.Text))
			{
				Engine.Framework.ErrorMessageUsingKey("IDS_INVALID_REF");
				return;
			}

			if (!string.IsNullOrEmpty(inputSelRange.Text) && !IsValidRanges(inputSelRange.Text))
			{
				Engine.Framework.ErrorMessageUsingKey("IDS_INVALID_REF");
				return;
			}

			// An empty line count is stored as 0; non-numeric text is refused.
			int lines = 0;
			if (!string.IsNullOrEmpty(rowLines.Text) && !int.TryParse(rowLines.Text, out lines))
			{
				Engine.Framework.ErrorMessageUsingKey("IDS_ErrorInputNumber");
				return;
			}
			Set.SetInt(16547, 4, lines);

			base.OnOK();
		}
	}
}
