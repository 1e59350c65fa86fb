/*
 * Runs the pivot table options dialog, binding each option control to its item in the parameter
 * Set during OnInitDialog. Two checkboxes, show-empty-cell and display-error-string, enable or
 * disable their text edits both at init and on every click. The page layout combo and the drill
 * indicator and no-header checkboxes are not bound: OnInitDialog loads them from Set by hand, and
 * OnOK writes them back. OnOK also keeps the dialog open while the pivot name is empty.
 */
using System;
using System.Text;

namespace Hcl.Dialog
{
	using Hnc.Controls;
	using Hnc.Controls.Views;
	using Hnc.Controls.Widgets;

	using Hnc.Office.Dlg;

	/// <summary>
	/// PivotTable Option Dialog
	/// </summary>
	internal class PivotTableOptionDlg : HclParameterSetDlg
	{
		#region ItemId
		/// <summary>
		/// Values are both Set item ids and, through their enum names, the control names passed to
		/// Find.
		/// </summary>
		public enum ItemId
		{
			None = -1,
			IDC_PivotName = 0,
			IDC_Row_Total = 1,
			IDC_Col_Total = 2,
			IDC_Show_Empty_Cell = 3,
			IDC_Empty_Cell = 4,
			IDC_MergeLabels = 5,
			IDC_Indent = 6,
			IDC_AcrossPageLay = 7,
			IDC_WrapPage = 8,
			IDC_DisplayErrorString = 9,
			IDC_ErrorString = 10,
			IDC_AutoFormat = 11,
			IDC_PreserveFormatting = 12,
			IDC_HideDrillIndicators = 13,
			IDC_NoHeaders = 14,
			IDC_SaveData = 15,
			IDC_RefreshOnLoad = 16,
		}
		#endregion

		#region SetId
		public enum SetId
		{
			Main = 0,
		}
		#endregion

		private const int ParamTypeInt = 5;
		private const int ParamTypeUInt = 9;

		private ITextEditable emptyCell		= null;
		private ITextEditable pivotName		= null;
		private ITextEditable errorString	= null;

		private ICheckable showEmptyCell	= null;
		private ICheckable displayErrorString = null;

		private Combo acrossPageLay			= null;

		private ICheckable hideDrillIndicators = null;
		private ICheckable noHeaders		   = null;

		private bool disposed				= false;

		public PivotTableOptionDlg(Engine engine)
			: base(engine, "hcell_pivot_table_setting_dlg.xml")
		{
		}

		/// <summary>
		/// Guarded so it runs once. Handlers are unhooked before the checkbox fields are cleared,
		/// since UnregisterEvent skips null fields.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				UnregisterEvent();

				emptyCell		= null;
				pivotName		= null;
				showEmptyCell	= null;
				acrossPageLay	= null;

				displayErrorString	= null;
				errorString			= null;
			}

			base.Dispose(disposing);
			disposed = true;
		}

		private void UnregisterEvent()
		{
			if (showEmptyCell != null)
			{
				showEmptyCell.Commanding -= OnCheckShowEmptyCell;
			}

			if (displayErrorString != null)
			{
				displayErrorString.Commanding -= OnCheckDisplayErrorString;
			}
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			// 피벗테이블 이름
			pivotName = this.Find(Convert.ToString(ItemId.IDC_PivotName), true) as ITextEditable;

			if (pivotName != null)
			{
				Binder.BindEdit(pivotName, this.Set, (int)ItemId.IDC_PivotName, false);
			}

			// 같은 항목의 바깥쪽 행 및 열 레이블 병합
			ICheckable mergeLabels	= this.Find(Convert.ToString(ItemId.IDC_MergeLabels), true) as ICheckable;
			if (mergeLabels != null)
			{
				Binder.BindCheck(mergeLabels, this.Set, (int)ItemId.IDC_MergeLabels, false);
			}

			// 들여쓰기
			Spin indent	= this.Find(Convert.ToString(ItemId.IDC_Indent), true) as Spin;
			if (indent != null)
			{
				// Indent here, and wrap page below, are bound as integer number edits.
				Binder.BindNumberEdit(indent, this.Set, (int)ItemId.IDC_Indent, ParamTypeInt);
			}

			acrossPageLay	= this.Find(Convert.ToString(ItemId.IDC_AcrossPageLay), true) as Combo;
			if (acrossPageLay != null)
			{
				// The entries are added in this order, so index 0 means row first and index 1
				// column first. The stored unsigned value is used directly as that index.
				acrossPageLay.AddItem(new Data(base.Engine.StringManager.GetString("IDS_RowFirst"), null, null));
				acrossPageLay.AddItem(new Data(base.Engine.StringManager.GetString("IDS_ColFirst"), null, null));

				acrossPageLay.SelectedIndex = (int)this.Set.GetUInt((int)ItemId.IDC_AcrossPageLay);
			}

			Spin wrapPage	= this.Find(Convert.ToString(ItemId.IDC_WrapPage), true) as Spin;
			if (wrapPage != null)
			{
				Binder.BindNumberEdit(wrapPage, this.Set, (int)ItemId.IDC_WrapPage, ParamTypeInt);
			}

			// Total
			ICheckable RowTotal = this.Find(Convert.ToString(ItemId.IDC_Row_Total), true) as ICheckable;
			if (RowTotal != null)
			{
				Binder.BindCheck(RowTotal, this.Set, (int)ItemId.IDC_Row_Total, false);
			}

			ICheckable ColTotal = Find(Convert.ToString(ItemId.IDC_Col_Total), true) as ICheckable;
			if (ColTotal != null)
			{
				Binder.BindCheck(ColTotal, this.Set, (int)ItemId.IDC_Col_Total, false);
			}

			showEmptyCell	= Find(Convert.ToString(ItemId.IDC_Show_Empty_Cell), true) as ICheckable;
			if (showEmptyCell != null)
			{
				Binder.BindCheck(showEmptyCell, this.Set, (int)ItemId.IDC_Show_Empty_Cell, false);
				showEmptyCell.Commanding += OnCheckShowEmptyCell;
			}

			emptyCell = this.Find(Convert.ToString(ItemId.IDC_Empty_Cell), true) as ITextEditable;
			if (emptyCell != null)
			{
				Binder.BindEdit(emptyCell, this.Set, (int)ItemId.IDC_Empty_Cell, false);

				// The initial enabled state follows the bound checkbox; a missing checkbox leaves
				// the edit disabled.
				if (showEmptyCell != null && showEmptyCell.IsChecked == true)
				{
					emptyCell.IsEnabled = true;
				}
				else
					emptyCell.IsEnabled = false;
			}

			// 오류 표시 문자
			displayErrorString = Find(Convert.ToString(ItemId.IDC_DisplayErrorString), true) as ICheckable;
			if (displayErrorString != null)
			{
				Binder.BindCheck(displayErrorString, this.Set, (int)ItemId.IDC_DisplayErrorString, false);
				displayErrorString.Commanding += OnCheckDisplayErrorString;
			}

			errorString = Find(Convert.ToString(ItemId.IDC_ErrorString), true) as ITextEditable;
			if (errorString != null)
			{
				Binder.BindEdit(errorString, this.Set, (int)ItemId.IDC_ErrorString, false);
				
				// Same rule as the empty-cell edit: the error text edit is enabled only when its
				// checkbox is checked.
				if (displayErrorString != null && displayErrorString.IsChecked == true)
				{
					errorString.IsEnabled = true;
				}
				else
					errorString.IsEnabled = false;
			}

			// 레이아웃
			ICheckable autoFormat = Find(Convert.ToString(ItemId.IDC_AutoFormat), true) as ICheckable;
			if (autoFormat != null)
			{
				Binder.BindCheck(autoFormat, this.Set, (int)ItemId.IDC_AutoFormat, false);
			}

			ICheckable preserveFormatting = Find(Convert.ToString(ItemId.IDC_PreserveFormatting), true) as ICheckable;
			if (preserveFormatting != null)
			{
				Binder.BindCheck(preserveFormatting, this.Set, (int)ItemId.IDC_PreserveFormatting, false);
			}

			hideDrillIndicators = Find(Convert.ToString(ItemId.IDC_HideDrillIndicators), true) as ICheckable;
			if (hideDrillIndicators != null)
			{
				// The stored value is inverted: 0 in Set shows as checked, and any other value as
				// unchecked. For example, a stored 1 leaves the box clear; OnOK applies the
				// reverse mapping.
				hideDrillIndicators.IsChecked = false;
				if (this.Set.GetUInt((int)ItemId.IDC_HideDrillIndicators) == 0)
				{
					hideDrillIndicators.IsChecked = true;
				}
			}


			noHeaders = Find(Convert.ToString(ItemId.IDC_NoHeaders), true) as ICheckable;
			if (noHeaders != null)
			{
				noHeaders.IsChecked = false;
				if (this.Set.GetUInt((int)ItemId.IDC_NoHeaders) == 0)
				{
					noHeaders.IsChecked = true;
				}
			}

			// 데이터
			ICheckable saveData = Find(Convert.ToString(ItemId.IDC_SaveData), true) as ICheckable;
			if (saveData != null)
			{
				Binder.BindCheck(saveData, this.Set, (int)ItemId.IDC_SaveData, false);
			}

			ICheckable refreshOnLoad = Find(Convert.ToString(ItemId.IDC_RefreshOnLoad), true) as ICheckable;
			if (refreshOnLoad != null)
			{
				Binder.BindCheck(refreshOnLoad, this.Set, (int)ItemId.IDC_RefreshOnLoad, false);
			}
		}

		/// <summary>
		/// Click handler that enables the empty-cell text edit exactly when the sender checkbox is
		/// checked; a null IsChecked counts as unchecked.
		/// </summary>
		protected void OnCheckShowEmptyCell(object sender, EventArgs e)
		{
			if (this.emptyCell != null)
			{
				bool isCheck = ((ICheckable)sender).IsChecked == true;
				if (isCheck)
				{
					this.emptyCell.IsEnabled = true;
				}
				else
				{
					this.emptyCell.IsEnabled = false;
				}
			}
		}

		/// <summary>
		/// Mirrors OnCheckShowEmptyCell for the error text edit, returning early once it has been
		/// enabled.
		/// </summary>
		private void OnCheckDisplayErrorString(object sender, EventArgs e)
		{
			if (this.errorString != null)
			{
				bool isCheck = ((ICheckable)sender).IsChecked == true;
				if (isCheck)
				{
					this.errorString.IsEnabled = true;
					return;
				}

				this.errorString.IsEnabled = false;
			}
		}

		protected override void OnOK()
		{
			// The combo index and the two inverted checkbox values are written before the name
			// check, so they are already in Set even when an empty name keeps the dialog open.
			// Checked is stored as 0 and unchecked as 1.
			this.Set.SetUInt((int)ItemId.IDC_AcrossPageLay, ParamTypeUInt, acrossPageLay.SelectedIndex);

			this.Set.SetUInt((int)ItemId.IDC_HideDrillIndicators, ParamTypeUInt,
				this.hideDrillIndicators.IsChecked == true ? 0 : 1);
			
			this.Set.SetUInt((int)ItemId.IDC_NoHeaders, ParamTypeUInt,
				this.noHeaders.IsChecked == true ? 0 : 1);

			// An empty name shows IDS_INVALID_PIVOT_NAME and returns without calling base.OnOK; a
			// missing name control skips the check.
			if (this.pivotName != null && string.IsNullOrEmpty(pivotName.Text))
			{
				this.Engine.Framework.InfoMessageUsingKey("IDS_INVALID_PIVOT_NAME");
				return;
			}

			base.OnOK();
		}
	}
}
