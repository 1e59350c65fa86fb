/*
 * Shows the property dialog for a select widget. It binds a range picker, a text edit capped at
 * 255 characters and a radio selection to parameter-set items. On OK it rejects a non-empty range
 * that the IsValidRanges handler refuses, keeping the dialog open; otherwise it defers to the base
 * dialog. Dispose releases the handler and the range panel reference.
 */
using System;
using Hcl.Widgets;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using Hnc.Office.Dlg;
using HclAppModule;

namespace Hcl.Dialog
{
	public class WidgetSelectPropertyDlg : HclRangePickableDlg
	{
		#region Enum

		public enum SetId { Main = 0, }
		public enum ItemId
		{
			None = -1,
		}

		#endregion

		#region Constructor/Destructor

		public WidgetSelectPropertyDlg(Engine engine) : base(engine, "hcell_widget_properties_select.xml")
		{
		}

		public WidgetSelectPropertyDlg(Engine engine, HclMarker marker) : this(engine)
		{
			this.Marker = marker;
		}

		protected override void Dispose(bool disposing)
		{
			// Makes repeated Dispose calls no-ops; the flag is set after base cleanup.
			if (this.disposed) return;

			if (disposing)
			{
				 this.UnregisterEvent();

				 this.selRange = null;
				 this.IsValidRanges = null;
			}

			base.Dispose(disposing);

			this.disposed = true;
		}

		#endregion

		#region Event Unregister

		private void UnregisterEvent()
		{
			this.IsValidRanges.Dispose();;
		}
		#endregion
		
		#region Method

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			///*********************************************************************/
			/// HclRangePickableDlg 설정
			///********************************************************************/
			this.selRange = (PickRangePanel)this.Find("IDC_Edit_Sel_Range", true);
			if (this.selRange != null)
			{
				this.selRange.SetOption(this, 0);
				Binder.BindEdit(this.Find("IDC_Edit_Sel_Range", true) as ITextEditable, this.Set, 16546, false);
			}

			///*********************************************************************/
			/// IDC_Edit_Text
			///********************************************************************/
			Edit text = this.Find("IDC_Edit_Text", true) as Edit;
			if (text != null)
			{
				// The length limit is set before binding, so the bound text can never exceed 255
				// characters.
				text.MaxLength = 255;
				Binder.BindEdit(text, this.Set, 16544, false);
			}
			
			///*********************************************************************/
			/// IDC_Radio_Not_Select
			///********************************************************************/
			ISelectEditable rNotSelect = this.Find("IDC_Radio_Not_Select", true) as ISelectEditable;
			// There is no null check here, unlike the other controls; the value 9 is passed to the
			// binder as it stands.
			Binder.BindSelect(rNotSelect, this.Set, 16548, 9);
		}

		protected override void OnOK()
		{
			///*********************************************************************/
			/// HclRangePickableDlg OnOK
			///********************************************************************/
			if (!string.IsNullOrEmpty(this.selRange.Text) && this.IsValidRanges(this.selRange.Text) == false)
			{
				this.Engine.Framework.ErrorMessageUsingKey("IDS_INVALID_REF");
				return;
			}

			base.OnOK();
		}

		#endregion				

		#region ---- Fields

		private PickRangePanel selRange;

		public event Func<string, bool> IsValidRanges;
		private bool disposed;
		#endregion
	}
}
