using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Text;
using System;
using System.Text;

namespace Hcl.Dialog
{
	/// <summary>
	/// RemoveDlg (hcell_remove_dlg.xml)
	/// </summary>
	public class RemoveDlg : HclParameterSetDlg
	{
		#region Constructor, Dispose
		/// <summary>
		/// RemoveDlg를 초기화합니다.
		/// </summary>
		/// <param name="engine">엔진.</param>
		public RemoveDlg(Engine engine)
			: base(engine, "hcell_remove_dlg.xml")
		{
			// Both flags stay false unless OnInitDialog finds a smart table, and OnInitFocus reads
			// them to pick the initial option.
			isSmartTableSelected = false;
			isOnFirstRowInSmartTable = false;
		}

		/// <summary>
		/// 리소스를 정리합니다. <c>false</c>가 넘어온 경우 소멸자 코드로 진입합니다.
		/// </summary>
		/// <param name="disposing">부울.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;
			if (disposing)
			{
				IsSmartTableSelected.Dispose();
				IsOnFirstRowInSmartTable.Dispose();
			}
			base.Dispose(disposing);
			disposed = true;
		}
		#endregion

		#region Event
		/// <summary>
		/// 스마트 테이블 선택됨을 체크하는 이벤트. true이면 스마트 테이블 , false이면 일반셀.
		/// </summary>
		public event System.Func<bool> IsSmartTableSelected;

		/// <summary>
		/// 선택된게 스마트테이블인 경우 지우려는 범위의 가장 윗줄에 대해 지우려 한다면 true , 아니면 false
		/// </summary>
		public event System.Func<bool> IsOnFirstRowInSmartTable;

		#endregion

		#region Functions
		/// <summary>
		/// 대화상자가 초기화될 때 호출됩니다.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			// Binding
			Binder.BindSelect(this.Find("IDC_DeleteCellsLeft") as Radio, this.Set, (int)ItemId.IDC_DeleteCellsLeft, 4);
			
			if (IsSmartTableSelected != null)
			{
				// The host decides whether the selection is a smart table; with no handler
				// attached the dialog behaves as for plain cells.
				isSmartTableSelected = IsSmartTableSelected();
				
				if (isSmartTableSelected)
				{
					if (IsOnFirstRowInSmartTable != null)
					{
						isOnFirstRowInSmartTable = IsOnFirstRowInSmartTable();
					}

					// In a smart table only the row and column options apply, so the two
					// cell-shift radios are disabled and hidden.
					Radio deleteCellsLeftRadio = this.Find("IDC_DeleteCellsLeft") as Radio;
					if (deleteCellsLeftRadio != null)
					{
						deleteCellsLeftRadio.IsEnabled = false;
						deleteCellsLeftRadio.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					}

					Radio deleteCellsUpRadio = this.Find("IDC_DeleteCellsUp") as Radio;
					if (deleteCellsUpRadio != null)
					{
						deleteCellsUpRadio.IsEnabled = false;
						deleteCellsUpRadio.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;

					}

					Radio deleteCellsEntireRowEntireColRadio = this.Find("IDC_DeleteAllRow") as Radio;
					if (deleteCellsEntireRowEntireColRadio != null)
					{
						// The entire-row and entire-column options are relabelled so they remove
						// table rows and columns rather than sheet rows and columns.
						deleteCellsEntireRowEntireColRadio.Caption = this.Engine.StringManager.GetString("IDC_DeleteTableRow");
						

						// When the range starts on the table's first row, deleting table rows is
						// disabled here, and OnInitFocus preselects the column option instead.
						if (isOnFirstRowInSmartTable)
						{
							deleteCellsEntireRowEntireColRadio.IsEnabled = false;
						}
					}

					Radio deleteCellsEntireColumnRadio = this.Find("IDC_DeleteAllCol") as Radio;
					if (deleteCellsEntireColumnRadio != null)
					{
						deleteCellsEntireColumnRadio.Caption = this.Engine.StringManager.GetString("IDC_DeleteTableCol");
					}
				}
			}
		}

		/// <summary>
		/// 대화상자가 초기화될 때 호출됩니다.
		/// </summary>
		protected override void OnInitFocus()
		{
			base.OnInitFocus();

			// The radio group is bound to a single item, so the default choice is set through the
			// group found by the first radio's name.
			if (isSmartTableSelected)
			{
				ISelectable deleteCellsLeftRadio = this.Find("IDC_DeleteCellsLeft") as ISelectable;
				
				if (isOnFirstRowInSmartTable)
				{
					// Index 3 selects the table-column option, because the table-row option is
					// disabled on the first row.
					deleteCellsLeftRadio.SelectedIndex = 3;
				}
				else
				{
					deleteCellsLeftRadio.SelectedIndex = 2;
				}
                // The choice is written back to the set explicitly so the stored value matches the
                // index chosen here.
                Set.SetInt((int)ItemId.IDC_DeleteCellsLeft, 4, deleteCellsLeftRadio.SelectedIndex);
			}
		}

		#endregion

		#region Type

		/// <summary>
		/// RemoveDlg (hcell_remove_dlg.xml) 아이템 ID.
		/// </summary>
		public enum ItemId
		{
			/// <summary>
			/// 없음.
			/// </summary>
			None = -1,

			/// <summary>
			/// 'Left' 옵션.
			/// </summary>
			IDC_DeleteCellsLeft = 0,
		}

		/// <summary>
		/// RemoveDlg (hcell_remove_dlg.xml) 아이템 셋 ID.
		/// </summary>
		public enum SetId
		{
			/// <summary>
			/// 메인 아이템 셋.
			/// </summary>
			Main = 0,
		}

		#endregion


		# region Variable
			// Variables.
			private bool isSmartTableSelected = false;
			private bool isOnFirstRowInSmartTable = false;
			private bool disposed;
		#endregion
	}
}
