/*
 * Edits a list widget's properties: two range references bound to Set items 16546 and 16545 and a
 * selection-mode choice bound to item 16549. OnOK checks each filled reference through the host's
 * IsValidRanges handler and keeps the dialog open with an invalid-reference message at the first
 * failure.
 */
using System;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Excel.Model.Ranges.Utils;
using Hnc.Excel;

namespace Hcl.Dialog
{
	public class WidgetListPropertyDlg : HclRangePickableDlg
	{
		public event Func<string, bool> IsValidRanges = null;
		private Hcl.Widgets.PickRangePanel editSelRange;
		private Hcl.Widgets.PickRangePanel inputSelRange;
		private bool disposed;

		public enum SetId
		{
			Main = 0,
		}

		public enum ItemId
		{
			None = -1,
		}

		public WidgetListPropertyDlg(Hnc.Controls.Engine engine)
			: base(engine, "hcell_widget_properties_list.xml")
		{

		}

		public WidgetListPropertyDlg(Hnc.Controls.Engine engine, HclAppModule.HclMarker marker)
			: this(engine)
		{
			Marker = marker;
		}

		/// <summary>
		/// Repeated calls return at once through the disposed flag; the references are released
		/// only on explicit disposal.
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

			ISelectEditable selectEditable = this.Find("IDC_Radio_Selecte_one", true) as ISelectEditable;	//选择设置
			Hnc.Office.Dlg.Binder.BindSelect(selectEditable, this.Set, 16549,
				9);
		}
	
		protected override void OnOK()
		{
			// Empty boxes skip validation, so a reference can be cleared; the host must attach
			// IsValidRanges before OK whenever a box holds text.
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
			
			base.OnOK();
		}
	}
}
