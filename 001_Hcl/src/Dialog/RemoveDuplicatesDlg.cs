using System;
using System.Collections.Generic;
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Text;

namespace Hcl.Dialog
{
	/// <summary>
	/// RemoveDuplicatesDlg (hcell_remove_duplicates_dlg.xml)
	/// </summary>
	public class RemoveDuplicatesDlg : HclParameterSetDlg
	{		
		#region Fields
		/// <summary>
		/// 체크 가능한 컬럼 목록 위젯.
		/// </summary>
		private List checkableColumnsWidget;

		/// <summary>
		/// 전체 선택 버튼 위젯.
		/// </summary>
		private Button selectAllWidget;

		/// <summary>
		/// 전체 선택 취소 버튼 위젯.
		/// </summary>
		private Button deSelectAllWidget;

		/// <summary>
		/// 머리글 사용 옵션 위젯.
		/// </summary>
		private Check useHeaderWidget;

		private bool disposed;

		/// <summary>
		/// 선택 범위와 함께 시트 인덱스를 설정하는 이벤트
		/// </summary>
		public event Action<int, int, int, int> SetSelection;

		/// <summary>
		/// 선택 범위를 갱신하는 이벤트.
		/// </summary>
		public event Action<int, int, int, int> InvalidateRange;
		#endregion

		#region Constructors, Destructors, Statics
		/// <summary>
		/// RemoveDuplicatesDlg를 초기화합니다.
		/// </summary>
		/// <param name="engine">엔진.</param>
		public RemoveDuplicatesDlg(Engine engine)
			: base(engine, "hcell_remove_duplicates_dlg.xml")
		{
		}

		/// <summary>
		/// 리소스를 정리합니다. <c>false</c>가 넘어온 경우 소멸자 코드로 진입합니다.
		/// </summary>
		/// <param name="disposing">부울.</param>
		protected override void Dispose(bool disposing)
		{
			// Dispose may run more than once; the flag turns later calls into no-ops.
			if (disposed)
				return;
			if (disposing)
			{
				UnregisterEvent();

				checkableColumnsWidget = null;
				selectAllWidget = null;
				deSelectAllWidget = null;
				useHeaderWidget = null;
			}
			base.Dispose(disposing);
			disposed = true;
		}

		#endregion

		private void UnregisterEvent()
		{
			SetSelection.Dispose();
			InvalidateRange.Dispose();
		}

		#region Functions
		/// <summary>
		/// 대화상자가 초기화될 때 호출됩니다.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();
								
			// Main Controls.
			checkableColumnsWidget = this.Find("IDC_List_CheckableColumns") as List;
			// A single fixed column holds one checkable caption per sheet column in the range.
			if (checkableColumnsWidget != null)
			{
				checkableColumnsWidget.ColCount = 1;
				checkableColumnsWidget.IsFixColCount = true;
				checkableColumnsWidget.Style = ListItemStyle.CanCheckMask | ListItemStyle.SelectColMask;

				checkableColumnsWidget.Commanding += RemoveDuplicatesDlg_CheckableColumnsWidget_Commanding;
			}
			
			selectAllWidget = this.Find("IDC_Button_SelectAll") as Button;
			if (selectAllWidget != null)
			{
				selectAllWidget.Commanding += RemoveDuplicatesDlg_SelectAllWidget_Commanding;
			}

			deSelectAllWidget = this.Find("IDC_Button_DeSelectAll") as Button;
			if (deSelectAllWidget != null)
			{
				deSelectAllWidget.Commanding += RemoveDuplicatesDlg_DeSelectAllWidget_Commanding;
			}
	
			useHeaderWidget = this.Find("IDC_Check_UseHeader") as Check;
			if (useHeaderWidget != null)
			{
				Binder.BindCheck(useHeaderWidget, this.Set, (int)ItemId.IDC_Check_UseHeader, false);
				useHeaderWidget.Commanding += RemoveDuplicatesDlg_UseHeaderWidget_Commanding;
			}

			// Init.
			InitChekableColumnsWidget(true);			
		}
		
		/// <summary>
		/// 기본 크기 측정이 완료되면 호출됩니다.
		/// </summary>
		protected override void OnDefaultMeasured()
		{
			base.OnDefaultMeasured();
			
			// If only one of the two buttons was found, the code below still reads the other one.
			if (selectAllWidget == null && deSelectAllWidget == null)
				return;

			// Both buttons take the wider measured width, so they line up, for example 70 and 90
			// both become 90.
			if (0 < selectAllWidget.ActualWidth || 0 < deSelectAllWidget.ActualWidth)
			{
				double maxWidth = Math.Max(selectAllWidget.ActualWidth, deSelectAllWidget.ActualWidth);
				selectAllWidget.Width = maxWidth;
				deSelectAllWidget.Width = maxWidth;
			}
		}
		
		/// <summary>
		/// checkableColumnsWidget 커맨드(체크 변경 이벤트) 수신시 처리합니다.
		/// </summary>
		/// <param name="sender">이벤트 발신자(List).</param>
		/// <param name="e">이벤트 인자.</param>
		private void RemoveDuplicatesDlg_CheckableColumnsWidget_Commanding(object sender, EventArgs e)
		{
			// 체크 상태 변경.
			CheckableData data = checkableColumnsWidget.SelectedItem as CheckableData;
			// A click toggles the clicked item's check and then clears the selection, so clicking
			// the same row again is seen as a new command.
			if (data != null)
			{
				data.IsChecked = !data.IsChecked;
			}

			// 또한 선택 상태 해제.
			checkableColumnsWidget.SelectedIndex = -1;
		}

		/// <summary>
		/// 체크 가능한 컬럼 목록 위젯을 초기화합니다.
		/// </summary>
		/// <param name="check">최초. 체크 또는 체크 해제 여부.</param>
		private void InitChekableColumnsWidget(bool check)
		{
			HncParameterSetModule.HncParameterSet paramSet = Set;

			// 컬럼 항목.
			HncParameterSetModule.HncParameterArray columnHeaders = paramSet.GetItemArray((int)(useHeaderWidget.IsChecked.GetValueOrDefault() && useHeaderWidget.IsChecked.HasValue ? ItemId.ID_ColumnHeaders : ItemId.ID_Columns));
			// With no column array the list stays empty, and UpdateCheckableColumns then returns
			// early.
			if (columnHeaders == null) return;
			
			DataSource ds = new DataSource(this.Engine);

			for (int i = 0; i < columnHeaders.GetCount(); i++)
			{
				CheckableData data = new CheckableData(columnHeaders.GetString(i), null, null);
				data.IsChecked = check;

				ds.Add(data);
			}

			checkableColumnsWidget.ItemsSource = ds;
		}

		/// <summary>
		/// 체크 가능한 컬럼 목록 위젯을 갱신합니다.
		/// </summary>
		/// <param name="isResetAllCheck">버튼 클릭 전체 초기화 여부.</param>
		/// <param name="check"><paramref name="isResetAllCheck"/>수행시 체크 또는 체크 해제 여부.</param>
		private void UpdateCheckableColumns(bool isResetAllCheck, bool check)
		{
			// With no items there is nothing to update or reselect.
			if (checkableColumnsWidget.ItemsCount == 0)
			{
				return;
			}
			
			// Init.
			HncParameterSetModule.HncParameterSet paramSet = Set;
			int startRow = paramSet.GetInt((int)ItemId.ID_StartRow);
            int startCol = paramSet.GetInt((int)ItemId.ID_StartColumn);
			int endRow = paramSet.GetInt((int)ItemId.ID_EndRow);
            int endCol = paramSet.GetInt((int)ItemId.ID_EndColumn);

			// Update.
			bool useHeader = useHeaderWidget.IsChecked.GetValueOrDefault() && useHeaderWidget.IsChecked.HasValue;
			HncParameterSetModule.HncParameterArray columnHeaders = paramSet.GetItemArray((int)(useHeader ? ItemId.ID_ColumnHeaders : ItemId.ID_Columns));
			// With headers on, the highlighted selection starts one row lower so the header row is
			// not treated as data; the whole range is still repainted.
			SetSelection(startRow + (useHeader ? 1 : 0), startCol, endRow, endCol);
			InvalidateRange(startRow, startCol, endRow, endCol);

			// Clearing all checks is done in one step by resetting the checked indexes rather than
			// by walking the items.
			if (isResetAllCheck && !check)
			{
				checkableColumnsWidget.CheckedItemIndexes = null;
				return;
			}

			// The loop assumes the header array and the list hold the same number of items in the
			// same order.
			for (int i = 0; i < columnHeaders.GetCount(); i++)
			{
				CheckableData data = checkableColumnsWidget.GetItemAt(i) as CheckableData;

				if (isResetAllCheck)
				{
					data.IsChecked = check;
				}
				else
				{
					// An empty header gets a parenthesised caption so the row is not left blank in
					// the list.
					if (columnHeaders.GetString(i) == "")
					{
						// 전체 선택되지 않아 문자열이 바뀌는 경우.
						data.Caption = "(" + data + ")";
					}
					else
					{
						// 혹여나 전체 선택되어 문자열이 바뀐채 빈 문자열이 아닌 경우.
						data.Caption = columnHeaders.GetString(i);
					}
				}
			}
		}

		/// <summary>
		/// 전체 선택 버튼 클릭.
		/// </summary>
		private void RemoveDuplicatesDlg_SelectAllWidget_Commanding(object sender, EventArgs e)
		{
			UpdateCheckableColumns(true, true);
		}

		/// <summary>
		/// 전체 선택 취소 버튼 클릭.
		/// </summary>
		private void RemoveDuplicatesDlg_DeSelectAllWidget_Commanding(object sender, EventArgs e)
		{
			UpdateCheckableColumns(true, false);
		}

		/// <summary>
		/// 머리글 사용 클릭.
		/// </summary>
		private void RemoveDuplicatesDlg_UseHeaderWidget_Commanding(object sender, EventArgs e)
		{
			UpdateCheckableColumns(false, false);
		}
		

		protected override void OnOK()
		{            
			// Only the checked items are copied into the output array, in list order. Item i of
			// the list maps to the column index at position i.
			if (Set.ItemExist((int)ItemId.ID_SelectedColumnIndexes))
			{
				// Init.
				HncParameterSetModule.HncParameterArray columnIndexes = Set.GetItemArray((int)ItemId.ID_ColumnIndexes);
				HncParameterSetModule.HncParameterArray checkedColumnIndexes = Set.GetItemArray((int)ItemId.ID_SelectedColumnIndexes);

				// Array. for CHECKED pair.
				int checkedCheckableColCount = 0;
				for (int i = 0; i < checkableColumnsWidget.ItemsCount; i++)
				{
					CheckableData data = checkableColumnsWidget.GetItemAt(i) as CheckableData;
					if (data != null && data.IsChecked)
					{
						// The write index counts only checked items, so the output array is packed
						// with no gaps, for example checks on items 0 and 2 give two entries.
						checkedColumnIndexes.SetInt(checkedCheckableColCount, 5, columnIndexes.GetInt(i));
						checkedCheckableColCount++;
					}
				}
			}

			base.OnOK();
		}

		#endregion

		#region Type

		/// <summary>
		/// RemoveDuplicatesDlg (hcell_remove_duplicates_dlg.xml) 아이템 ID.
		/// </summary>
		public enum ItemId
		{
			/// <summary>
			/// 없음.
			/// </summary>
			None = -1,

			/// <summary>
			/// 첫 번째 행을 리스트 머리글로 사용 옵션.
			/// </summary>
			IDC_Check_UseHeader = 0,

			/// <summary>
			/// 컬럼 머리글 아이템.
			/// </summary>
			ID_ColumnHeaders = 1,

			/// <summary>
			/// 컬럼 아이템.
			/// </summary>
			ID_Columns = 2,

			/// <summary>
			/// 컬럼 인덱스들 아이템.
			/// </summary>
			ID_ColumnIndexes = 3,

			/// <summary>
			/// 시작 행 아이템.
			/// </summary>
			ID_StartRow = 4,

			/// <summary>
			/// 끝 행 아이템.
			/// </summary>
			ID_EndRow = 5,

			/// <summary>
			/// 시작 컬럼 아이템.
			/// </summary>
			ID_StartColumn = 6,

			/// <summary>
			/// 끝 컬럼 아이템.
			/// </summary>
			ID_EndColumn = 7,

			/// <summary>
			/// 선택된 컬럼 인덱스들 아이템
			/// </summary>
			ID_SelectedColumnIndexes = 8,

		}

		/// <summary>
		/// RemoveDuplicatesDlg (hcell_remove_duplicates_dlg.xml) 아이템 셋 ID.
		/// </summary>
		public enum SetId
		{
			/// <summary>
			/// 메인 아이템 셋.
			/// </summary>
			Main = 0,

		}

		#endregion
	}
}
