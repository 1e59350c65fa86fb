/*
 * Runs the data-sort dialog. It reads a sort area and options from a shared parameter set, lets
 * the user build a list of up to 64 sort levels, and writes the chosen levels and area back on OK.
 * OnInitDialog finds the controls, then InitData loads the set, builds the list view and fills it
 * from stored conditions. Each list row pairs a grid (level label plus key combo) with an order
 * combo. Direction and header changes rebuild the key combos and push a new selection to the
 * document through DocProxy. OnOK turns each row into a signed 1-based key, checks for blank and
 * repeated keys, stores the results, and may show a text/number warning before closing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Data;
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.Native;
using HncParameterSetModule;

namespace Hcl.Dialog
{

	/// <summary>
	/// Sort dialog over a parameter set. The fields read in InitData and written in OnOK hold the
	/// sort area, and the list view's data table holds one row per sort level.
	/// </summary>
	public class DataSortDlg : HclParameterSetDlg
	{
		/// <summary>
		/// Layout comes from hcell_data_sort_dlg.xml, and InitControls looks up controls by the IDs
		/// that layout declares.
		/// </summary>
		public DataSortDlg(Engine engine) : base(engine, "hcell_data_sort_dlg.xml") {}

		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;
			// UnregisterEvent has to run before the control fields are nulled, because it detaches
			// handlers through those same fields.
			if (disposing) {
				UnregisterEvent();

				bSortByRows = null;
				bUseHeader = null;
				bCaseSensitive = null;
				sortStandardListView = null;
				addButton = null;
				deleteButton = null;
			}
			base.Dispose(disposing);
			disposed = true;
		}
		private void UnregisterEvent()
		{
			GetUserDefineOrderString.Dispose();

			// Every field is null-checked because the fields stay null until InitControls fills
			// them with as-casts.
			if (bSortByRows != null)
				bSortByRows.Commanding -= OnSelSortDirection_Commanding;
			if (bUseHeader != null)
				bUseHeader.Commanding  -= OnSelHeaderRow_Commanding;
			if (addButton != null)
				addButton.Commanding   -= addButton_Commanding;
			if (deleteButton != null)
				deleteButton.Commanding-= deleteButton_Commanding;

			if (sortStandardListView != null && sortStandardListView.dataTable != null)
				sortStandardListView.dataTable.RowDeleted -= dataTable_RowDeleted;
		}

		/// <summary>
		/// InitControls must come first: InitData reads and writes the controls it finds.
		/// </summary>
		protected override void OnInitDialog() 
		{
			base.OnInitDialog();
			InitControls();
			InitData();
		}
		private void InitControls()
		{
			// SelectedIndex 0 on this selector means each level picks a column and the header is
			// taken from rows; 1 means each level picks a row and the header is taken from
			// columns.
			this.bSortByRows     = this.Find("IDC_SortByCol", true) as ISelectEditable;
			this.bUseHeader      = this.Find("IDC_UseHeader", true) as Check;
			this.bCaseSensitive  = this.Find("IDC_CaseSensitive", true) as Check;
			this.sortStandardListView=this.Find("IDC_SortStandard", true) as ListView;
			this.addButton       = this.Find("IDC_Add", true) as Button;
			this.deleteButton    = this.Find("IDC_Delete", true) as Button;

			// bCaseSensitive gets no handler; OnOK reads it only when saving.
			this.bSortByRows.Commanding += OnSelSortDirection_Commanding;
			this.bUseHeader.Commanding  += OnSelHeaderRow_Commanding;
			this.addButton.Commanding   += addButton_Commanding;
			this.deleteButton.Commanding+= deleteButton_Commanding;
		}

		private void InitData()
		{
			// Paired with ToggleSelectionData(false) in OnOK and OnCancel.
			DocProxy.ToggleSelectionData(true);

			// 透過 Set.GetInt函式讀取記錄區塊資細
			// 讀取使用者選取範圍的行列值
			m_SortRow1		= Set.GetInt((int)ParameterId.IDC_Data_SortArea1);	// Dlg中最小Row
			m_SortRow2		= Set.GetInt((int)ParameterId.IDC_Data_SortArea2);	// Dlg中最大Row
			m_SortCol1		= Set.GetInt((int)ParameterId.IDC_Data_SortArea3);	// Dlg中最小Col
			m_SortCol2		= Set.GetInt((int)ParameterId.IDC_Data_SortArea4);	// Dlg中最大Col

			// 讀取排序方向
			bSortByRows.SelectedIndex	= Set.GetInt((int)ParameterId.IDC_Data_SortDirection);

			// 讀取輸出選項
			bCaseSensitive.IsChecked = (Set.GetInt((int)ParameterId.IDC_Data_CaseSensitive) == 1);

			// 讀取標題列 Merged Cells
			if (Set.ItemExist((int)ParameterId.IDC_Sort_IsHeaderRowMerged))
				bIsHeaderRowMerged = (Set.GetInt((int)ParameterId.IDC_Sort_IsHeaderRowMerged) == 1);

			// 是否選取了整個工作表 判斷是否需排序工作表
			int nFullLineSelectRow = Set.GetUInt((int)ParameterId.IDC_Data_IsFullLineSelectRow);
			int nFullLineSelectCol = Set.GetUInt((int)ParameterId.IDC_Data_IsFullLineSelectCol);
			// A whole-row or whole-column selection forces column keys, locks the direction and
			// header controls, and takes the header state straight from HasTitle.
			if ((nFullLineSelectRow == 1) || (nFullLineSelectCol == 1)) {
				bSortByRows.SelectedIndex = 0;
				((Radio)this.Find("IDC_SortByRow", true)).IsEnabled =false; // 如果是整行或整列 只能排序當欄或是列
				bUseHeader.IsEnabled = false;
				if (Set.GetInt((int)ParameterId.IDC_Data_HasTitle) != 0)
					bUseHeader.IsChecked = true;
				else
					bUseHeader.IsChecked = false;
				// With bSheetSort false, OnChangeHeader no longer re-enables the header box, and
				// CreateRowColItem still shows header text while the box is disabled.
				bSheetSort = false;
			}
			else {
				// 設定是否可使用第一欄／列為標題
				if (bSortByRows.SelectedIndex == 0) {
					// The header is offered only if rows remain after skipping the offset; for
					// example, rows 3..3 with offset 1 give 4 <= 3, so the box is disabled and
					// unchecked.
					bUseHeader.IsEnabled = ((m_SortRow1 + Set.GetInt((int)ParameterId.IDC_Data_RowOffset) <= m_SortRow2));
					bUseHeader.IsChecked = (bUseHeader.IsEnabled && (Set.GetInt((int)ParameterId.IDC_Data_HasTitle) != 0));
				}
				else {
					bUseHeader.IsEnabled = ((m_SortCol1 + Set.GetInt((int)ParameterId.IDC_Data_ColOffset) <= m_SortCol2));
					// In row-key mode the same test uses the column offset, and the checked state
					// comes from FirstRowIsData instead of HasTitle.
					bUseHeader.IsChecked = (bUseHeader.IsEnabled && (Set.GetInt((int)ParameterId.IDC_Data_FirstRowIsData) != 0));
				}
			}

			// 初始化listview標題列
			CreateListViewHeader();
			// Runs after CreateListViewHeader, which sets the header columns and creates the data
			// table.
			ListViewHeaderMarginChange();

			// 初始化listview清單
			CreateSortCondition();

			// 如果整行整列都相等 cell選取範圍是只有一格 下拉選單選取第一項
			if ((m_SortRow1 == m_SortRow2) || (m_SortCol1 == m_SortCol2)) {
				// For a one-row or one-column area, the first level's key combo is preselected.
				// This relies on CreateSortCondition having added at least one row.
				object[] objectS = sortStandardListView.dataTable.Rows[0].ItemArray;
				Grid grid = objectS[0] as Grid;
				Combo combo = grid.Children[1] as Combo;
				combo.SelectedIndex = 0;
			}
		}
		private void ListViewHeaderMarginChange()
		{
			// Pulls each column header that GetColumnHeader returns for indexes from the column
			// count down to 1 left by leftMargin; null results are skipped.
			int nColCount = sortStandardListView.dataTable.Columns.Count;
			for (int i = nColCount; i > 0; i--) {
				System.Windows.Controls.GridViewColumnHeader gvch = sortStandardListView.GetColumnHeader(i);

				if (gvch != null) {
					gvch.Margin = new Thickness(leftMargin, 0, 0, 0);
				}
			}
		}
				

		#region 清單設定
		/// <summary>
		/// Builds a one-row, two-column grid with the label at child 0 and a single-item combo at
		/// child 1.
		/// </summary>
		private Grid SetRowColItem(string labelString, string strCol)
		{
			Label label1 = new Label(base.Engine);
			label1.Caption = labelString;

			Combo combo1 = new Combo(base.Engine, null);
			combo1.Width = 120;
			combo1.SelectedIndex = -1;
			combo1.ContainerType = ContainerType.DropDown;

			Grid pGrid = new Grid(base.Engine);
			pGrid.ItemMargin = new Thickness(2,2,4,2);
			pGrid.AddCol(-1, false, 0);
			pGrid.AddCol(-1, false, 0);
			pGrid.AddRow(-2, false, 0);
			pGrid.Add(label1, 0, 0, 1, 1, 0);
			pGrid.Add(combo1, 0, 1, 1, 1, 0);

			combo1.AddItem(new Data(strCol, null, null));

			return pGrid;
		}
		/// <summary>
		/// Builds the key cell of a level: a label and a combo listing each column (or row) of the
		/// area as one item, in order. Later code finds them as grid.Children[0] and
		/// grid.Children[1]. Returns null, and the caller adds no row, when both caption arrays
		/// exist and are empty.
		/// </summary>
		private Grid CreateRowColItem(int nRow1, int nCol1, int nRow2, int nCol2, int nIndex, string labelString)
		{
			HncParameterArray pRowArr = null;
			HncParameterArray pColArr = null;
			if (Set.ItemExist((int)ParameterId.IDC_Sort_RowText))
				pRowArr = Set.GetItemArray((int)ParameterId.IDC_Sort_RowText);
			if (Set.ItemExist((int)ParameterId.IDC_Sort_ColText))
				pColArr = Set.GetItemArray((int)ParameterId.IDC_Sort_ColText);
			if (pRowArr != null && pRowArr.GetCount() <= 0 && pColArr != null && pColArr.GetCount() <= 0)
				return null;

			Label label1 = new Label(base.Engine);
			label1.Caption = labelString;

			Combo combo1 = new Combo(base.Engine, null);
			combo1.Width = 120;
			// nIndex is an offset into the area. For example, with columns 3..5, nIndex 1 selects
			// column 4, and -1 leaves no key chosen.
			combo1.SelectedIndex = nIndex;
			combo1.ContainerType = ContainerType.DropDown;

			Grid pGrid = new Grid(base.Engine);
			pGrid.ItemMargin = new Thickness(2,2,4,2);
			pGrid.AddCol(-1, false, 0);
			pGrid.AddCol(-1, false, 0);
			pGrid.AddRow(-2, false, 0);
			pGrid.Add(label1, 0, 0, 1, 1, 0);
			pGrid.Add(combo1, 0, 1, 1, 1, 0);

			// index是由dat裏讀進來的 所以index=0是代表第b行 index+1才是Excel中的index
			string myItem;
			// 輔助說明
			if (bSortByRows.SelectedIndex == 0) {

				string strTemp ="";
				// Header captions are used when the box is checked and either enabled or in
				// whole-line mode, where InitData disables it.
				if (bUseHeader.IsChecked == true && (bUseHeader.IsEnabled == true || !bSheetSort))
				{
					for (long n=nCol1; n <= nCol2; ++n)
					{
						strTemp ="";	// 切換n時歸零
						// 抓標題字串 自動設定搜尋範圍
						string ss = pColArr.GetString((int)(n - nCol1));
						string s = "(" + HclDlgApp.StringManager.GetString("IDS_Col", false) + " " + ss + ")";

						// 把標題與markString合併出現在下拉式選單中
						// 若有用標題列 則加上和Excel一樣的輔助說明
						if (false == bIsHeaderRowMerged)
						{
							// The first row's cell text becomes the item caption, with line breaks
							// flattened. When headers are merged, the "(Col x)" caption is kept
							// instead.
							strTemp = GetFormattedText((int)nRow1, (int)n, true);
							strTemp = strTemp.Replace("\n", " ");
						}

						// 未使用標題列或該欄只有單一標題列格式時 strTemp==""，須顯示原本的"聯集文字"
						myItem = ((strTemp == string.Empty) ? s : strTemp);
						combo1.AddItem(new Data(myItem, null, null));
					}
				}
				else
				{
					for (long n=nCol1; n <= nCol2; ++n)
					{
						string s = HclDlgApp.StringManager.GetString("IDS_Col", false) + " " + pColArr.GetString((int)(n - nCol1));
						combo1.AddItem(new Data(s, null, null));
					}
				}
			}
			else {
				// Row-key mode lists each row of the area, joining the row word and RowText entry
				// without a space.
				string myStrOrg = HclDlgApp.StringManager.GetString("IDS_Row", false);
				for (long n=nRow1; n<= nRow2; ++n)
				{
					// 抓標題字串 自動設定搜尋範圍
					string ss = pRowArr.GetString((int)(n - nRow1));
					string s = myStrOrg + ss;
					combo1.AddItem(new Data(s, null, null));
				}
			}

			return pGrid;
		}
		#endregion

		#region 數字文字並存的檢查邏輯
		/// <summary>
		/// Checks the saved sort keys for any cell whose text can convert to a number. It reads
		/// back the area, direction and QuickSortCells, so it is only meaningful after OnOK has
		/// written them.
		/// </summary>
		private bool IsExistTextNumber()
		{
			// 整行是不需檢查
			if (Set.GetUInt((int)ParameterId.IDC_Data_IsFullLineSelectRow) != 0)
				return false;

			int nMinRow		= Set.GetInt((int)ParameterId.IDC_Data_SortArea1);
			int nMinCol		= Set.GetInt((int)ParameterId.IDC_Data_SortArea3);
			int nMaxRow		= Set.GetInt((int)ParameterId.IDC_Data_SortArea2);
			int nMaxCol		= Set.GetInt((int)ParameterId.IDC_Data_SortArea4);
			// A nonzero direction means row keys, matching SelectedIndex 1 of the direction
			// selector.
			bool bSortByRow	= (Set.GetInt((int)ParameterId.IDC_Data_SortDirection) != 0);
			HncParameterArray pArr = Set.GetItemArray((int)ParameterId.IDC_Data_QuickSortCells);
			int nCount = pArr.GetCount();
			int[] pLevel = new int[nCount];
			for (int i = 0; i < nCount; ++i) {
				pLevel[i] = pArr.GetInt(i);
			}

			// 檢查是否有數字文字並存
			int nIndex = 0;
			int nRow = 0, nCol = 0, nLevel = 0;
			bool bExistAligningNum = false;
			while (nIndex < nCount && !bExistAligningNum) {
				// Keys are signed 1-based offsets, so the sign is dropped. A 0 ends the scan
				// early.
				nLevel = Math.Abs(pLevel[nIndex]);
				if (nLevel == 0)
					break;
				if (bSortByRow == false) {
					for (nRow = nMinRow; nRow <= nMaxRow && !bExistAligningNum; ++nRow) {
						// Example: area starting at column 3 with key -2 checks column 4 in every
						// area row, stopping at the first convertible cell.
						int tmp = (nMinCol + nLevel - 1);
						if (DocProxy.CanValueTextToNumber(nRow, tmp))
							bExistAligningNum = true;
					} // for
				}
				else {
					for (nCol = nMinCol; nCol <= nMaxCol && !bExistAligningNum; ++nCol) {
						int tmp = (nMinRow + nLevel - 1);
						if (DocProxy.CanValueTextToNumber(tmp, nCol))
							bExistAligningNum = true;
					}
				}
				nIndex++;
			} // for

			return bExistAligningNum;

		}
		#endregion

		/// <summary>
		/// Thin pass-throughs to DocProxy so the rest of the dialog calls document operations by
		/// short names.
		/// </summary>
		private void SetSelection(int nR1, int nC1, int nR2, int nC2, int nActiveR1, int nActiveC1)
		{
			DocProxy.SetSelection(nR1, nC1, nR2, nC2, nActiveR1, nActiveC1);
		}
		private void CheckSelection(bool bUpdateAllViews)
		{
			DocProxy.CheckSelection(bUpdateAllViews);
		}
		private string GetFormattedText(int nRow, int nCol, bool bCalcIfFormula)
		{
			return DocProxy.GetFormattedText(nRow, nCol, bCalcIfFormula);
		}

		/// <summary>
		/// Refills every key combo in place from the current direction and header state, using the
		/// same caption rules as CreateRowColItem. The header test here omits the bSheetSort
		/// clause.
		/// </summary>
		private void InitRowColCombo(bool bSelected)
		{
			#region InitRowColCombo
			int nRow = sortStandardListView.RowCount;			// get # of cells
			for (int i = 0; i < nRow; ++i)			// foreach 
			{
				// get combo
				object[] objectS = sortStandardListView.dataTable.Rows[i].ItemArray;
				Grid grid = objectS[0] as Grid;
				Combo combo = grid.Children[1] as Combo;

				// store selected index
				int nSelectedIndex = combo.SelectedIndex;

				// remove items
				combo.RemoveAll();

				HncParameterArray pRowArr = null;
				HncParameterArray pColArr = null;
				if (Set.ItemExist((int)ParameterId.IDC_Sort_RowText))
					pRowArr = Set.GetItemArray((int)ParameterId.IDC_Sort_RowText);
				if (Set.ItemExist((int)ParameterId.IDC_Sort_ColText))
					pColArr = Set.GetItemArray((int)ParameterId.IDC_Sort_ColText);
				// With both caption arrays empty, the method returns after RemoveAll. That leaves
				// this combo empty and the remaining rows untouched.
				if (pRowArr != null && pRowArr.GetCount() <= 0 && pColArr != null && pColArr.GetCount() <= 0)
					return;

				// 輔助說明
				if (bSortByRows.SelectedIndex == 0) {
					string strTemp = "";
					string myStrOrg = HclDlgApp.StringManager.GetString("IDS_Col", false);
					if (bUseHeader.IsChecked == true && bUseHeader.IsEnabled == true)
					{ 
						for (long n=m_SortCol1; n <= m_SortCol2; ++n)
						{
							// 抓標題字串 自動設定搜尋範圍
							string ss = pColArr.GetString((int)(n - m_SortCol1));
							string s = "(" + myStrOrg + " " + ss + ")";		// 若該欄只有1標題列則須顯示原本的"聯集文字"

							// 把標題與markString合併出現在下拉式選單中
							// 若有用標題列 則加上和Excel一樣的輔助說明
							if (false == bIsHeaderRowMerged)
							{
								strTemp = GetFormattedText((int)m_SortRow1, (int)n, true);
								strTemp = strTemp.Replace("\n", " ");
							}

							// 未使用標題列或該欄只有單一標題列格式時 strTemp==""，須顯示原本的"聯集文字"
							string myItem = (strTemp == string.Empty)?s:strTemp;
							combo.AddItem(new Data(myItem, null, null));
						}
					}
					else
					{
						for (long n=m_SortCol1; n <= m_SortCol2; ++n)
						{
							string s = myStrOrg + " " + pColArr.GetString((int)(n - m_SortCol1));
							combo.AddItem(new Data(s, null, null));
						}
					}
				}
				else {
					// 輔助說明
					string strTemp = "";
					string myStrOrg = HclDlgApp.StringManager.GetString("IDS_Row", false);
					if (bUseHeader.IsChecked == true && bUseHeader.IsEnabled == true)
					{
						for (long n=m_SortRow1; n <= m_SortRow2; ++n)
						{
							// 抓標題字串 自動設定搜尋範圍
							string ss = pRowArr.GetString((int)(n - m_SortRow1));
							string s = "(" + myStrOrg + " " + ss + ")";		// 若該欄只有1標題列則須顯示原本的"聯集文字"

							// 把標題與markString合併出現在下拉式選單中
							if (false == bIsHeaderRowMerged)
							{
								// Row-key headers come from the area's first column of each row.
								strTemp = GetFormattedText((int)n, (int)m_SortCol1, true);
								strTemp = strTemp.Replace("\n", " ");
							}

							// 未使用標題列或該欄只有單一標題列格式時 strTemp==""，須顯示原本的"聯集文字"
							string myItem = (strTemp == string.Empty)?s:strTemp;
							combo.AddItem(new Data(myItem, null, null));
						}
					}
					else
					{
						for (long n=m_SortRow1; n <= m_SortRow2; ++n)
						{
							string s = myStrOrg + " " + pRowArr.GetString((int)(n - m_SortRow1));
							combo.AddItem(new Data(s, null, null));
						}
					}
				}

				// restore selected index
				if (bSelected)
					combo.SelectedIndex = nSelectedIndex;
			} // end for
			#endregion
		}
		/// <summary>
		/// Recomputes the document selection for the current direction and header state and pushes
		/// it, with the stored active cell, to the document.
		/// </summary>
		private void OnChangeHeader()
		{
			int nActiveR1 = Set.GetInt((int)ParameterId.IDC_Sort_SetActiveCell1);
			int nActiveC1 = Set.GetInt((int)ParameterId.IDC_Sort_SetActiveCell2);

			// 把一整行/整列改為只選單一行/列
			_range range = new _range();
			if (0 == bSortByRows.SelectedIndex) {
				if (bSheetSort)
					bUseHeader.IsEnabled = true;
				// 使用該欄為標題
				if (bUseHeader.IsChecked == true) {
					// Example: rows 2..10 with RowOffset 1 and the header checked select rows
					// 3..10, so the header row is left out.
					range.Set((int)(m_SortRow1+Set.GetInt((int)ParameterId.IDC_Data_RowOffset)), (int)m_SortCol1,
							 (int)m_SortRow2, (int)m_SortCol2);
				}
				else {
					range.Set((int)m_SortRow1, (int)m_SortCol1,
							 (int)m_SortRow2, (int)m_SortCol2);
				}
			}
			else {
				// Row-key mode always disables the header box here, whatever InitData decided.
				bUseHeader.IsEnabled = false;
				range.Set((int)m_SortRow1, (int)m_SortCol1,
							 (int)m_SortRow2, (int)m_SortCol2);
			}
			SetSelection(range.nRow1, range.nCol1, range.nRow2, range.nCol2, nActiveR1, nActiveC1);
			CheckSelection(true);
		}
		/// <summary>
		/// Rebuilds the levels saved in the set. The seven arrays are read in parallel by index,
		/// with the count taken from the rows array. With no saved levels, it adds one blank level.
		/// </summary>
		private void CreateSortCondition()
		{
			HncParameterArray pRows	 = Set.GetItemArray((int)ParameterId.IDC_Sort_QuickSortCell_Rows);			// array of rows
			HncParameterArray pRows2 = Set.GetItemArray((int)ParameterId.IDC_Sort_QuickSortCell_Rows2);			// array of rows 2
			HncParameterArray pCols	 = Set.GetItemArray((int)ParameterId.IDC_Sort_QuickSortCell_Cols);			// array of cols
			HncParameterArray pCols2 = Set.GetItemArray((int)ParameterId.IDC_Sort_QuickSortCell_Cols2);			// array of cols 2
			HncParameterArray pDirs	 = Set.GetItemArray((int)ParameterId.IDC_Sort_QuickSortCell_Directions);	// sorting directions
			HncParameterArray pList	 = Set.GetItemArray((int)ParameterId.IDC_Sort_QuickSortCell_List);			// srot list
			HncParameterArray pUserString = Set.GetItemArray((int)ParameterId.IDC_Sort_QuickSortCell_UserDefine);			// 自訂排序清單 string
			int nCount = pRows.GetCount();
			if (nCount > 0) {
				// Called before the rows are built, so the header box state it sets is what
				// CreateRowColItem reads for captions.
				OnChangeHeader();
				for (int i = 0, N = nCount; i < N; ++i) {
					SortCondition pSortCondition = new SortCondition(pRows.GetInt(i), pCols.GetInt(i), pRows2.GetInt(i), pCols2.GetInt(i), 
																	 pDirs.GetInt(i), pList.GetInt(i), pUserString.GetString(i));
					SortConditions.Add(pSortCondition);
				}

				for (int i = SortConditions.Count, j = 0; j < i; ++j) {
					int nIndex = -1;

					SortCondition pSortCondition = SortConditions[j];
					if (0 == bSortByRows.SelectedIndex)
						nIndex = (int)(pSortCondition.m_nCol1 - m_SortCol1);
					else
						nIndex = (int)(pSortCondition.m_nRow1 - m_SortRow1);

					insertSortCondtion((int)m_SortRow1, (int)m_SortCol1, (int)m_SortRow2, (int)m_SortCol2, pSortCondition.m_nDes, nIndex, pSortCondition.m_strCustomList);
				}
			} // if
			else {
				AddSortCondition();
			}
		}
		/// <summary>
		/// Adds one level with a preselected key, order and custom list. Apart from these preset
		/// values and OnChangeHeader being left out, it mirrors AddSortCondition.
		/// </summary>
		private void insertSortCondtion(int nRow1, int nCol1, int nRow2, int nCol2, int nDes, int nIndex, string strCustomList)
		{
			string str = Engine.StringManager.GetString("IDS_BaseUnit", false);
			if (str == null) str = "";
			StringBuilder label = new StringBuilder();
			label.Append(str);
			label.Append(" ");
			// This count-based label is temporary; UpdateStandardString relabels every row as a
			// level number just below.
			label.Append((sortStandardListView.RowCount+1).ToString());
			Grid pGrid = CreateRowColItem(nRow1, nCol1, nRow2, nCol2, nIndex, label.ToString());
			if (pGrid == null)
				return;
			pGrid.Margin = new Thickness(leftMargin, 0, 0, 0);

			Combo combo1 = new Combo(Engine, null);
			combo1.Commanding += sortCombo_Commanding;
			combo1.Width = 120;
			combo1.Margin = new Thickness(leftMargin, 2, 0, 2);
			combo1.ContainerType = ContainerType.DropDown;

			// The new combo has no items, so FillSortCombo's early-return test never touches
			// strCustomList even when it is null.
			FillSortCombo(combo1, nDes, strCustomList);

			// With more than one row, the new level goes just after the selected one; otherwise it
			// is appended. Either way it becomes the selection.
			if (sortStandardListView.RowCount > 1 && sortStandardListView.SelectedIndex != sortStandardListView.RowCount) {
				object[] rowData = new object[]{pGrid, combo1};
				sortStandardListView.InsertRow(rowData, sortStandardListView.SelectedIndex + 1);
				sortStandardListView.SelectedIndex = sortStandardListView.SelectedIndex + 1;
			}
			else {
				sortStandardListView.AddRow(new object[]{pGrid, combo1});
				sortStandardListView.SelectedIndex = sortStandardListView.RowCount-1;
			}
			UpdateStandardString();

			// 啟用 sort condition 'delete' button
			if (0 < sortStandardListView.RowCount)
				deleteButton.IsEnabled = true;

			// disable add button
			if (sortStandardListView.RowCount >= 64)
				addButton.IsEnabled = false;
		}
		/// <summary>
		/// Appends a blank level from the Add button or an empty saved set. Its key is unselected
		/// and its order is ascending.
		/// </summary>
		private void AddSortCondition()
		{
			string str = Engine.StringManager.GetString("IDS_BaseUnit", false);
			if (str == null) str = "";
			StringBuilder label = new StringBuilder();
			label.Append(str);
			label.Append(" ");
			label.Append((sortStandardListView.RowCount+1).ToString());

			// Index -1 leaves the key unchosen, so OnOK rejects the level unless the user picks
			// one.
			Grid pGrid = CreateRowColItem((int)m_SortRow1, (int)m_SortCol1, (int)m_SortRow2, (int)m_SortCol2, -1, label.ToString());
			if (pGrid == null)
				return;
			pGrid.Margin = new Thickness(leftMargin, 0, 0, 0);

			Combo combo1 = new Combo(Engine, null);
			combo1.Commanding += sortCombo_Commanding;
			combo1.Width = 120;
			combo1.Margin = new Thickness(leftMargin, 2, 0, 2);
			combo1.ContainerType = ContainerType.DropDown;

			FillSortCombo(combo1, 0, null);

			OnChangeHeader();

			if (sortStandardListView.RowCount > 1 && sortStandardListView.SelectedIndex != sortStandardListView.RowCount) {
				object[] rowData = new object[]{pGrid, combo1};
				sortStandardListView.InsertRow(rowData, sortStandardListView.SelectedIndex + 1);
				sortStandardListView.SelectedIndex = sortStandardListView.SelectedIndex + 1;
			}
			else {
				sortStandardListView.AddRow(new object[]{pGrid, combo1});
				sortStandardListView.SelectedIndex = sortStandardListView.RowCount-1;
			}
			UpdateStandardString();

			// 啟用 sort condition 'delete' button
			if (0 < sortStandardListView.RowCount)
				deleteButton.IsEnabled = true;

			// disable add button
			if (sortStandardListView.RowCount >= 64)
				addButton.IsEnabled = false;
		}

		/// <summary>
		/// The last order item opens a custom list. If the owner's event returns a non-empty
		/// comma-separated list, the combo is rebuilt with that list; otherwise the selection falls
		/// back to ascending.
		/// </summary>
		private void sortCombo_Commanding(object sender, EventArgs e)
		{
			Combo combo = sender as Combo;
			if (combo == null)
				return;

			if (combo.ItemsCount - 1 == combo.SelectedIndex) {
				string strUserDefineString = GetUserDefineOrderString();
				if (strUserDefineString != null && 0 < strUserDefineString.Length) {
					// nDes 0 selects item 2, the list in the order given.
					FillSortCombo(combo, 0, strUserDefineString);
				}
				else {
					combo.SelectedIndex = 0;
				}
			}
		}
		/// <summary>
		/// Removes the selected level and keeps a selection. Renumbering happens through the data
		/// table's RowDeleted handler.
		/// </summary>
		private void DelSortCondition()
		{
			if (sortStandardListView.dataTable != null && sortStandardListView.SelectedIndex >= 0) {
				int nCurrentIndex = sortStandardListView.SelectedIndex;
				sortStandardListView.RemoveRow(nCurrentIndex);

				// Removing the last row selects the new last row; otherwise the row that moved up
				// into the same index is selected.
				if (nCurrentIndex == sortStandardListView.RowCount)
					sortStandardListView.SelectedIndex = nCurrentIndex - 1;
				else
					sortStandardListView.SelectedIndex = nCurrentIndex;
			}

			// disable delete button
			if (sortStandardListView.RowCount == 0)
				deleteButton.IsEnabled = false;

			// reable add button
			if (sortStandardListView.RowCount < 64)
				addButton.IsEnabled = true;
		}

		private void addButton_Commanding(object sender, EventArgs e)
		{
			AddSortCondition();
		}
		private void deleteButton_Commanding(object sender, EventArgs e)
		{
			DelSortCondition();
		}

		// 設定listview表頭
		private void CreateListViewHeader()
		{
			// Sets the column headers for the current direction and creates the row table. It runs
			// at init and on every direction change.
			if (sortStandardListView.Header != null)
				sortStandardListView.Header.Clear();

			// 設定表頭標題
			ObservableCollection<ListViewHeaderData> ohds = new ObservableCollection<ListViewHeaderData>();

			if (bSortByRows.SelectedIndex == 0) {
				string str1 = Engine.StringManager.GetString("IDS_Col", false);
				if (str1 == null) str1 = "";
				ohds.Add(new ListViewHeaderData(str1, "RowCol", ListViewItemStyle.String, rowColHeaderWidth, TextAlignment.Left));
			}
			else if (bSortByRows.SelectedIndex == 1) {
				string str2 = Engine.StringManager.GetString("IDS_Row", false);
				if (str2 == null) str2 = "";
				ohds.Add(new ListViewHeaderData(str2, "RowCol", ListViewItemStyle.String, rowColHeaderWidth, TextAlignment.Left));
			}
			string str3 = Engine.StringManager.GetString("IDS_SortOrder", false);
			if (str3 == null) str3 = "";
			ohds.Add(new ListViewHeaderData(str3, "Sort", ListViewItemStyle.String, sortHeaderWidth, TextAlignment.Left));

			sortStandardListView.Header = ohds;
			
			sortStandardListView.GripperVisibility = false;

			// create table
			if (sortStandardListView.RowCount == 0) {
				// The table is created only while the list is empty, so a direction change keeps
				// the existing levels and their controls.
				sortStandardListView.dataTable = new DataTable();
				sortStandardListView.dataTable.RowDeleted += dataTable_RowDeleted;
				// Column 0 holds the key grid and column 1 the order combo; every ItemArray read
				// in this class relies on this order.
				sortStandardListView.dataTable.Columns.Add(new DataColumn("RowCol", typeof(Hnc.Controls.Views.View)));
				sortStandardListView.dataTable.Columns.Add(new DataColumn("Sort", typeof(Hnc.Controls.Widgets.Widget)));
			}
		}
		/// <summary>
		/// Renames each row's label to "level N" by position. For example, deleting level 2 of 3
		/// turns the old level 3 into level 2.
		/// </summary>
		private void UpdateStandardString()
		{
			// 更新listview內容
			for (int i = 0; i < sortStandardListView.RowCount; i++) {
				object[] objectS = sortStandardListView.dataTable.Rows[i].ItemArray;

				// 排序第幾層
				string str = Engine.StringManager.GetString("IDS_Level", false);
				if (str == null) str = "";
				StringBuilder label = new StringBuilder();
				label.Append(str);
				label.Append(" ");
				label.Append((i+1).ToString());

				Grid grid = objectS[0] as Grid;
				Label label1 = grid.Children[0] as Label;
				label1.Caption = label.ToString();
			}
		}
		private void dataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			// refigure
			UpdateStandardString();
		}

		/// <summary>
		/// Rederives the header box from the stored flags for the current direction, then rebuilds
		/// key combos without restoring their selection.
		/// </summary>
		private void ChangeSortDirection()
		{
			if (bSortByRows.SelectedIndex == 0)
				bUseHeader.IsChecked = (bUseHeader.IsEnabled && (Set.GetInt((int)ParameterId.IDC_Data_HasTitle) != 0));
			else
				bUseHeader.IsChecked = (bUseHeader.IsEnabled && (Set.GetInt((int)ParameterId.IDC_Data_FirstRowIsData) != 0));

			UpdateSortStand(false);
		}
		
		private void UpdateSortStand(bool bSelected)
		{
			if (sortStandardListView.dataTable != null && sortStandardListView.RowCount > 0)
				InitRowColCombo(bSelected);
		}

		/// <summary>
		/// The header is rebuilt first for the new direction, then the selection and header state
		/// are updated, and then the combos are refilled to list columns or rows.
		/// </summary>
		private void OnSelSortDirection_Commanding(object sender, EventArgs e)
		{
			this.CreateListViewHeader();
			OnChangeHeader();
			UpdateSortStand(false);
		}
		/// <summary>
		/// Combos are refilled, keeping selections, before OnChangeHeader updates the header box
		/// and selection.
		/// </summary>
		private void OnSelHeaderRow_Commanding(object sender, EventArgs e)
		{
			UpdateSortStand(true);
			OnChangeHeader();
		}

		#region FillSortCombo
		/// <summary>
		/// Order combo layout: 0 ascending, 1 descending, and, if a list is given, 2 the list, 3
		/// the list reversed, with the custom-list entry last.
		/// </summary>
		private void FillSortCombo(Combo combo, int nDes, string userDefineString)
		{
			// When the combo already has items, the caller must pass a non-null list; an empty one
			// leaves the combo unchanged.
			if (combo.ItemsCount > 0 && 0 == userDefineString.Length)
				return;

			combo.RemoveAll();

			string str1 = Engine.StringManager.GetString("IDS_AscendingSort", false);
			if (str1 == null) str1 = "";
			combo.AddItem(new Data(str1, null, null));
			string str2 = Engine.StringManager.GetString("IDS_DescendingSort", false);
			if (str2 == null) str2 = "";
			combo.AddItem(new Data(str2, null, null));

			if (null != userDefineString && string.Empty != userDefineString) {
				string strRevText = null;
				// strRevText starts null, and string concatenation treats null as empty.
				if (GetRevUserDefineString(userDefineString, ref strRevText)) {
					userDefineString = userDefineString.Replace(",", ", ");
					combo.AddItem(new Data(userDefineString, null, null));
					combo.AddItem(new Data(strRevText, null, null));
				}

				string str3 = Engine.StringManager.GetString("IDS_SortCustomList", false);
				if (str3 == null) str3 = "";
				combo.AddItem(new Data(str3, null, null));
				// Example: list "x,y,z" gives Asc, Desc, "x, y, z", "z, y, x", custom list; nDes 1
				// selects item 3, the reversed list.
				combo.SelectedIndex = 2 + nDes;
			}
			else {
				string str3 = Engine.StringManager.GetString("IDS_SortCustomList", false);
				if (str3 == null) str3 = "";
				combo.AddItem(new Data(str3, null, null));
				combo.SelectedIndex = nDes;
			}
			return;
		}
		/// <summary>
		/// Reverses a comma-separated list, skipping blank entries and joining with ", ".
		/// </summary>
		private bool GetRevUserDefineString(string strUserDefine, ref string strRevText)
		{
			string[] strings = strUserDefine.Split(',');
			int nLen = strings.Length;
			// Split always returns at least one element, so this method returns true for any
			// non-null input.
			if (0 == nLen) return false;
			for (int i = nLen - 1; i >= 0; i--) {
				if (false == string.IsNullOrWhiteSpace(strings[i])) {
					// Example: "a,b,c" builds "c, b, a".
					strRevText += strings[i];
					if (i != 0)
						strRevText += ", ";
				}
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Validates and saves all levels, then the area and options, then runs the text/number
		/// check and closes.
		/// </summary>
		protected override void OnOK()
		{
			// 取排序清單
			int nCount = sortStandardListView.RowCount;
			HncParameterArray pParam = new HncParameterArray(0);
			HncParameterArray pParam2 = new HncParameterArray(0);		// 自訂排序清單
			int[] pArr = new int[nCount];					// 由user指定的排序清單

			// get storage of sorting direction
			bool bIsSame = false;						// 是否有重複指定相同的排序方向
			for (int i = 0; i < nCount; ++i) {
				// get combo
				object[] objectS = sortStandardListView.dataTable.Rows[i].ItemArray;
				// The key combo's index is read through the grid's implementation object; child 1
				// is the combo CreateRowColItem placed there.
				GridImpl gridImpl = (objectS[0] as Grid).Impl as GridImpl;
				ComboImpl comboImpl1 = gridImpl.Children[1] as ComboImpl;		// 選哪第幾欄
				Combo comBoIdx2 = objectS[1] as Hnc.Controls.Widgets.Combo;
				// An unselected key (-1) becomes 0, which the else branch below rejects.
				int nD = comboImpl1.SelectedIndex+1;							// 選哪第幾欄DAT檔Index從0開始
				int nSort = comBoIdx2.SelectedIndex;							// 升序or降序
				if (0 != nD) {							// nD要是0不然presenter在下一層會判斷錯誤 當作是沒有選到
					// pArr starts as zeros and nD is nonzero here, so only keys stored by earlier
					// rows can match.
					foreach (int temp in pArr) {
						if (nD == temp) {
							this.Engine.Framework.WarningMessageUsingKey("IDS_SameSortOrder", "", 0, null, 0, "");
							bIsSame = true;
							break;
						}
					}

					if (bIsSame)
						break;
					pArr[i] = nD;
				}
				else {
					// A level with no key chosen stops the save with a warning.
					this.Engine.Framework.WarningMessageUsingKey("IDS_SortConditionListError", "", 0, null, 0, "");
					bIsSame = true;
					break;
				}

				// 自訂排序清單是取第三項的string來用
				// 把排序方向改成 +：升序 0：自訂排序清單 ；-：降序 0：無自訂排序清單
				if (nSort < 4) {
					// Odd order indexes (descending, reversed list) negate the key. For example,
					// key item 2 with descending gives -3.
					nD = nD * ((nSort % 2 == 0) ? (1) : (-1));
					// nSort == 1 or nSort >= 4：無自訂排序清單
					string strCustomList = "";
					// Indexes 2 and 3 store the list from item 2 with ", " turned back into ",";
					// ascending and descending store an empty string.
					if (nSort > 1) {
						strCustomList = comBoIdx2.GetItemAt(2).Caption;
						strCustomList = strCustomList.Replace(", ", ",");
					}
					pParam2.SetString(pParam2.GetCount(), strCustomList);
				}
				// Keys are stored in row order, so the first row is the primary sort level.
				pParam.SetInt(pParam.GetCount(), 5, nD);
			} // for

			// On a warning the arrays are disposed and base.OnOK is skipped, so nothing from this
			// pass is written.
			if (bIsSame) {
				pParam.Dispose();
				pParam2.Dispose();
				pParam = null;
				pParam2 = null;
				return;
			}

			// These writes must precede IsExistTextNumber, which reads QuickSortCells back.
			Set.SetItemArray((int)ParameterId.IDC_Data_QuickSortCells, pParam);									// 設定排序清單欄位資訊
			Set.SetItemArray((int)ParameterId.IDC_Sort_AlginingUserStringList, pParam2);
			
			// 使用該欄為標題
			if (bUseHeader.IsChecked == true) {
				// A checked header shrinks the saved area by the offset. For example, rows 2..10
				// with offset 1 save as 3..10, or as 2..11 when IsReferStdRight is 1.
				if (bSortByRows.SelectedIndex == 0) {
					// 判斷是否為"由下而上"
					if (Set.GetInt((int)ParameterId.IDC_Data_IsReferStdRight) == 1)
						m_SortRow2 += Set.GetInt((int)ParameterId.IDC_Data_RowOffset);
					else
						m_SortRow1 += Set.GetInt((int)ParameterId.IDC_Data_RowOffset);
				}
				else
					m_SortCol1 += Set.GetInt((int)ParameterId.IDC_Data_ColOffset);
			}

			// 透過 Set.SetInt函式記錄區塊資細
			// 記錄使用者選取範圍的行列值
			Set.SetInt((int)ParameterId.IDC_Data_SortArea1, 4, (int)m_SortRow1);
			Set.SetInt((int)ParameterId.IDC_Data_SortArea2, 4, (int)m_SortRow2);
			Set.SetInt((int)ParameterId.IDC_Data_SortArea3, 4, (int)m_SortCol1);
			Set.SetInt((int)ParameterId.IDC_Data_SortArea4, 4, (int)m_SortCol2);

			// 記錄排序方向
			Set.SetInt((int)ParameterId.IDC_Data_SortDirection, 4, bSortByRows.SelectedIndex);

			// 記錄標題
			Set.SetInt((int)ParameterId.IDC_Data_HasTitle, 4, (bUseHeader.IsChecked == true)?1:0);

			// 記錄該欄為標題
			Set.SetInt(useHeaderItemId, 4, (bUseHeader.IsChecked == true)?1:0);

			// 記錄輸出選項
			Set.SetInt((int)ParameterId.IDC_Data_CaseSensitive, 4, (bCaseSensitive.IsChecked == true)?1:0);

			// Runs after the area and keys are written so the check excludes the header; the
			// warning dialog shares this dialog's Set.
			if (this.IsExistTextNumber()) {
				DataSortWarningDlg dlgWarning = new DataSortWarningDlg(Engine, Marker, Set);
				dlgWarning.ShowDialog();
				dlgWarning.Set = null;
				dlgWarning.Dispose();
				dlgWarning = null;
			}

			// 交管狀態
			DocProxy.ToggleSelectionData(false);

			base.OnOK();
		}
		protected override void OnCancel()
		{
			// Releases the selection-data mode entered in InitData, as OnOK does.
			DocProxy.ToggleSelectionData(false);
			base.OnCancel();
		}

		#region Data Member
		public enum SetId
		{
			Main
		}
		/// <summary>
		/// Item ids of the sort set, clear of the two it writes by number (16409, 16417).
		/// </summary>
		public enum ParameterId
		{
			/// <summary>
			/// Values count up from 16385. The explicit 16410 below leaves 16409 unassigned, the
			/// number useHeaderItemId writes.
			/// </summary>
			IDC_Data_SortArea1 = 16385,
			IDC_Data_SortArea2,
			IDC_Data_SortArea3,
			IDC_Data_SortArea4,
			IDC_Data_SortDirection,
			IDC_Data_CaseSensitive,
			IDC_Data_HasTitle,
			IDC_Data_RowOffset,
			IDC_Data_ColOffset,
			IDC_Data_FirstRowIsData,
			IDC_Data_IsFullLineSelectRow,
			IDC_Data_IsFullLineSelectCol,
			IDC_Data_IsReferStdRight,
			IDC_Data_QuickSortCells,
			IDC_Sort_RowText,
			IDC_Sort_ColText,
			IDC_Sort_IsHeaderRowMerged,
			IDC_Sort_SetActiveCell1,
			IDC_Sort_SetActiveCell2,
			IDC_Sort_QuickSortCell_Rows,
			IDC_Sort_QuickSortCell_Rows2,
			IDC_Sort_QuickSortCell_Cols,
			IDC_Sort_QuickSortCell_Cols2,
			IDC_Sort_QuickSortCell_Directions,
			IDC_Sort_QuickSortCell_List = 16410,
			IDC_Sort_QuickSortCell_UserDefine,
			IDC_Sort_AlginingUserStringList,
		}
		private new const int CB_ERR = -1;
		private const int maxRows = 64;
		private const int rowColHeaderWidth = 190;
		private const int sortHeaderWidth = 150;
		private const int leftMargin = -6;
		/// <summary>
		/// Written in OnOK alongside HasTitle with the same checked flag.
		/// </summary>
		private const int useHeaderItemId = 16409;
		/// <summary>
		/// Cleared in InitData for whole-row or whole-column selections.
		/// </summary>
		private bool bSheetSort = true;
		ISelectEditable			bSortByRows;
		Check					bUseHeader;
		Check					bCaseSensitive;
		ListView				sortStandardListView;
		Button					addButton;
		Button					deleteButton;
		/// <summary>
		/// When true, key captions never use header cell text.
		/// </summary>
		bool					bIsHeaderRowMerged = false;
		/// <summary>
		/// Filled once from the saved arrays in CreateSortCondition.
		/// </summary>
		List<SortCondition>		SortConditions = new List<SortCondition>();

		long			m_SortRow1;		// 使用者選取的範圍 記在Data重開啟 在OK時會將range記錄在Data
		long			m_SortRow2;
		long			m_SortCol1;
		long			m_SortCol2;

		/// <summary>
		/// Plain holder for a cell rectangle; Set assigns all four bounds at once.
		/// </summary>
		public struct _range
		{
			public int nRow1;
			public int nCol1;
			public int nRow2;
			public int nCol2;
			public void Set(int r1, int c1, int r2, int c2)
			{
				nRow1 = r1;
				nCol1 = c1;
				nRow2 = r2;
				nCol2 = c2;
			}
		}

		/// <summary>
		/// Raised when the custom-list order item is chosen; the owner returns a comma-separated
		/// list, or an empty string to cancel.
		/// </summary>
		public event Func<string> GetUserDefineOrderString;

		/// <summary>
		/// Makes a second Dispose call return at once.
		/// </summary>
		private bool disposed;
		#endregion
	}
}
