/*
 * Shows the property dialog for a scroll widget, loaded from its XML layout. It binds a position
 * edit and four number controls to items of the dialog's parameter set, and lets the user pick a
 * cell range through the range-pickable base dialog. OnInitDialog must run before OnOK, because
 * OnOK reads selRange, minVal and maxVal, which are only assigned there. OnOK keeps the dialog
 * open in two cases: when the IsValidRanges handler rejects a non-empty range, and when the
 * minimum exceeds the maximum. Dispose drops the control references and the handler.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.Native;
using Hnc.Office.Dlg;
using Hcl.Widgets;

using HclAppModule;
using HncParameterSetModule;

namespace Hcl.Dialog
{
	public class WidgetScrollPropertyDlg : HclRangePickableDlg
	{
///*********************************************************************/
/// WidgetScrollPropertyDlg Class Definition
///********************************************************************/

		#region Enum

		public enum SetId { Main = 0, }
		public enum ItemId
		{
			None = -1,
		}

		#endregion

		#region Constructor/Destructor

		public WidgetScrollPropertyDlg(Engine engine) : base(engine, "hcell_widget_properties_scroll.xml")
		{
		}

		/// <summary>
		/// The marker is assigned only after the layout constructor has finished, so base
		/// construction runs without it.
		/// </summary>
		public WidgetScrollPropertyDlg(Engine engine, HclMarker marker) : this(engine)
		{
			this.Marker = marker;
		}

		protected override void Dispose(bool disposing)
		{
			// Makes a repeated Dispose a no-op. The flag is set only after base cleanup has run.
			if (this.disposed) return;

			if (disposing)
			{
				 this.UnregisterEvent();

				 this.selRange = null;
				 this.minVal = null;
				 this.maxVal = null;

				 this.IsValidRanges = null;
			}

			base.Dispose(disposing);

			this.disposed = true;
		}

		#endregion

		#region Property

		#endregion

		#region Event Unregister

		private void UnregisterEvent()
		{
			this.IsValidRanges.Dispose();
		}
		#endregion
		
		#region Method

		protected override void OnInitDialog()
		{
			///*********************************************************************/
			/// 공통 설정
			///********************************************************************/
			base.OnInitDialog();

			///*********************************************************************/
			/// IDC_Edit_Pos
			///********************************************************************/
			Edit pos = this.Find("IDC_Edit_Pos", true) as Edit;
			if (pos != null)
			{
				// Item number and the trailing flag are passed to the binder unchanged; the
				// position is shown as plain text.
				Binder.BindEdit(pos, this.Set, 16550, false);
			}

			///*********************************************************************/
			/// IDC_Combospin_Min, IDC_Edit_Num_Min, IDC_Spin_Min
			///********************************************************************/
			minVal = this.Find("IDC_Combospin_Min", true) as INumberEditable;
			// Min and max are kept in fields rather than locals because OnOK compares their
			// values.
			if (minVal != null)
			{
				Binder.BindNumberEdit(minVal, this.Set, 16551, 2);
			}
			
			///*********************************************************************/
			/// IDC_Combospin_Max, IDC_Edit_Num_Max, IDC_Spin_Max
			///********************************************************************/
			maxVal = this.Find("IDC_Combospin_Max", true) as INumberEditable;
			if (maxVal != null)
			{
				Binder.BindNumberEdit(maxVal, this.Set, 16552, 2);
			}
			
			///*********************************************************************/
			/// IDC_Combospin_Delta, IDC_Edit_Num_Delta, IDC_Spin_Delta
			///********************************************************************/
			INumberEditable delta = this.Find("IDC_Combospin_Delta", true) as INumberEditable;
			if (delta != null)
			{
				Binder.BindNumberEdit(delta, this.Set, 16553, 2);
			}
			
			///*********************************************************************/
			/// IDC_Combospin_Page, IDC_Edit_Num_Page, IDC_Spin_Page
			///********************************************************************/
			INumberEditable page = this.Find("IDC_Combospin_Page", true) as INumberEditable;
			if (page != null)
			{
				// When item 16555 is present and equals 256, the page control is disabled but
				// still bound below, so it shows its value without being editable.
				if (this.Set.ItemExist(16555)
					&& this.Set.GetInt(16555) == 256)
				{
					page.IsEnabled = false;
				}

				Binder.BindNumberEdit(page, this.Set, 16554, 2);
			}

			///*********************************************************************/
			/// HclRangePickableDlg 설정
			///********************************************************************/
			this.selRange = (PickRangePanel)this.Find("IDC_Edit_Sel_Range", true);
			if (this.selRange != null)
			{
				this.selRange.SetOption(this, 0);
				Binder.BindEdit(this.Find("IDC_Edit_Sel_Range", true) as ITextEditable, this.Set, 16546, false);
			}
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

			// Min이 Max보다 클 경우 에러
			if (this.minVal.Value > this.maxVal.Value)
			{
				this.Engine.Framework.ErrorMessageUsingKey("IDS_INVALID_FORM_SCROLLPOS");
				Spin spin = this.Find("IDC_Combospin_Max", true) as Spin;
				if (spin != null)
				{
					spin.Focus();
				}
				return;
			}

			// Reached only after both checks pass, so the base accepts only validated input.
			base.OnOK();
		}

		#endregion

		#region ---- Fields

		private PickRangePanel selRange;
		private INumberEditable minVal, maxVal;

		/// <summary>
		/// Callers subscribe a predicate that decides whether the typed range text is a valid
		/// reference; OnOK relies on it.
		/// </summary>
		public event Func<string, bool> IsValidRanges;
		private bool disposed;
		#endregion
	}
}
