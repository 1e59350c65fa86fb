/*
 * Shows the rows of a sheet range as records: one label and edit pair per column, with Prev, Next
 * and a scroll bar to move between rows, and buttons to add, delete, restore and filter them. The
 * dialog never touches the sheet itself. It writes the range bounds, the position and the edit
 * texts into the shared parameter set `Set`, then raises a host event and reads the host's answer
 * back from the same set. Because of this, every host call relies on the fields being written into
 * `Set` just before it. An enabled Restore button works as the "unsaved edits" marker. `isModeNew`
 * and `isCondition` decide whether the edits hold an existing record, a new record or filter
 * criteria.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using HncOfficeModule;
using Hcl.Common;
using System.Windows.Input;
using Hnc.Controls.OfficeAdapter.HHcl;
using System.Windows.Interop;

namespace Hcl.Dialog
{
	#region Public Class - DataRecordDlg
	/// <summary>
	/// Dialog which shows the rows of a list range as records to browse, edit, add, delete and filter.
	/// </summary>
	public class DataRecordDlg : HclParameterSetDlg
	{
		#region Constructor, Destructor

		/// <summary>
		/// Create a new instance of the <see cref="DataRecordDlg" />.
		/// </summary>
		/// <param name="engine">The <see cref="Engine"/> that owns the new Dialog, this must be non-NULL.</param>
		public DataRecordDlg(Engine engine) :
			base(engine, "hcell_data_record_dlg.xml")
		{
		}

		/// <summary>
		/// Preperation for terminating by destructor
		/// </summary>
		/// <param name="disposing">Specifies whether it is terminated or not.</param>
		protected override void Dispose(bool disposing)
		{
			// Later calls return here. After the first call the two lists are already null, so
			// clearing them again would fail.
			if (disposed == true)
			{
				return;
			}


			if (disposing)
			{
				// Managed 상태의 리소스를 해제합니다.
				UnregisterEvent();

				recordLinear = null;
				recordPage = null;
				newButton = null;
				deleteButton = null;
				restoreButton = null;
				nextButton = null;
				prevButton = null;
				conditionButton = null;
				vscroll = null;

				rowData.Clear();
				rowData = null;

				conditionData.Clear();
				conditionData = null;
			}

			base.Dispose(disposing);
			disposed = true;
		}

		/// <summary>
		/// Called from Dispose only when disposing is true.
		/// </summary>
		private void UnregisterEvent()
		{
			GetSheetName.Dispose();
			GetActiveSheet.Dispose();
			GetEnableSheetProtection.Dispose();
			
			OnDataRecordManager.Dispose();
			RecordManagerUpdate.Dispose();
			RecordManagerAdd.Dispose();
			RecordManagerDelete.Dispose();
		}
		#endregion

		#region Public Event

		/// <summary>
		/// GetActiveSheet's result is passed to GetSheetName to build the caption.
		/// GetEnableSheetProtection decides whether New and Delete are kept disabled.
		/// </summary>
		public event Func<Int32, String> GetSheetName;
		public event Func<Int32> GetActiveSheet;
		public event Func<Boolean> GetEnableSheetProtection;

		/// <summary>
		/// OnDataRecordManager receives the set and a Flag value. After the GetRowData call the
		/// dialog reads ID_RecordArray, and a false result for CheckNewRecord blocks an add.
		/// RecordManagerDelete's true result is what makes the dialog shrink its record count.
		/// </summary>
		public event Func<HncParameterSet, Int32, Boolean> OnDataRecordManager;
		public event Action<HncParameterSet> RecordManagerUpdate;
		public event Action<HncParameterSet> RecordManagerAdd;
		public event Func<HncParameterSet,Boolean> RecordManagerDelete;

		#endregion

		#region Public Method

		/// <summary>
		/// Performs processing which is called once to initialize dialog.
		/// This function is normally called once to initialize a dialog before
		/// it is displayed.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			recordLinear = Find("IDC_List", true) as Linear;
			Assert(recordLinear != null);

			newButton = Find("IDC_New", true) as Button;
			Assert(newButton != null);
			deleteButton = Find("IDC_Delete", true) as Button;
			Assert(deleteButton != null);
			restoreButton = Find("IDC_Restore", true) as Button;
			Assert(restoreButton != null);
			nextButton = Find("IDC_Next", true) as Button;
			Assert(nextButton != null);
			prevButton = Find("IDC_Prev", true) as Button;
			Assert(prevButton != null);
			conditionButton = Find("IDC_Condition", true) as Button;
			Assert(conditionButton != null);

			recordPage = Find("IDC_RecordPageNum", true) as Label;
			Assert(recordPage != null);

			vscroll = Find("IDC_ScrollBar", true) as ScrollBar;
			Assert(vscroll != null);

			if (newButton != null)
			{
				newButton.Commanding += new EventHandler(this.SelectNewRecord);
			}

			if (deleteButton != null)
			{
				deleteButton.Commanding += new EventHandler(this.SelectDeleteRecord);
			}

			if (restoreButton != null)
			{
				restoreButton.Commanding += new EventHandler(this.SelectRestore);
			}

			if (nextButton != null)
			{
				nextButton.Commanding += new EventHandler(this.SelectNextRecord);
			}

			if (prevButton != null)
			{
				prevButton.Commanding += new EventHandler(this.SelectPrevRecord);
			}

			if (conditionButton != null)
			{
				conditionButton.Commanding += new EventHandler(this.SelectCondition);
			}

			this.Caption = GetSheetName(GetActiveSheet());

			// These must be read before InitRecrodData, because every GetRowData call writes these
			// fields back into the set.
			startRow = Set.GetInt((Int32)ItemId.ID_StartRow);
			startCol = Set.GetInt((Int32)ItemId.ID_StartCol);
			endRow = Set.GetInt((Int32)ItemId.ID_EndRow);
			endCol = Set.GetInt((Int32)ItemId.ID_EndCol);

			curPos = Set.GetInt((int)ItemId.ID_CurrentPosition);

			// The scroll bar has one more position than there are records. For example, startRow 3
			// and endRow 8 give positions 1 to 6, and position 6 is the new-record slot.
			vscroll.Minimum = 1;
			vscroll.Maximum = endRow - startRow + 1;
			vscroll.SmallChange = 1;
			vscroll.Vert = true;
			vscroll.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(vscroll_ValueChanged);
			vscroll.MouseWheel += new System.Windows.Input.MouseWheelEventHandler(vcscroll_MouseWheel);

			// This is the record count, not counting row 0. With the example above it is 5.
			recordPageNum = Set.GetInt((int)ItemId.ID_EndRow) - Set.GetInt((int)ItemId.ID_StartRow);
			isProtection = GetEnableSheetProtection();
			
			// The edit rows must exist before SetUpdateContorl runs. That method then leaves
			// Restore disabled after the edits were filled.
			InitRecrodData();

			SetUpdateContorl();
		}

		/// <summary>
		/// With no records, the dialog opens directly on a blank new record.
		/// </summary>
		protected override void OnInitFocus()
		{
			if (recordPageNum <= 0)
			{
				InsertNewRecord();
			}
		}

		/// <summary>
		/// Positions below endRow - startRow + 1 show that record. The last position starts a new
		/// record. Events are ignored while the bar is disabled, which is the case in condition
		/// mode.
		/// </summary>
		public void vscroll_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
		{
			ScrollBarImpl scr = sender as ScrollBarImpl;
			if (null != scr)
			{
				if (false == scr.IsEnabled)
				{
					return;
				}

				if (scr.Value < (endRow - startRow + 1))
				{
					SetSelectRecordData((int)scr.Value);
				}
				else
				{
					NewRecord();
				}
			}
		}

		/// <summary>
		/// A positive delta (wheel up) moves back one record. The value change itself is handled by
		/// vscroll_ValueChanged.
		/// </summary>
		public void vcscroll_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
		{
			ScrollBarImpl scr = sender as ScrollBarImpl;
			if (null != scr)
			{
				if (false == scr.IsEnabled)
				{
					return;
				}

				if (0 < e.Delta)
				{
					scr.Value -= 1;
				}
				else
				{
					scr.Value += 1;
				}
			}
		}

		private void SelectNewRecord(object sender, EventArgs e)
		{
			NewRecord();
		}

		private void SelectDeleteRecord(object sender, EventArgs e)
		{
			DeleteRecord();
		}

		/// <summary>
		/// In condition mode, ToConditionRecord stores the typed criteria and leaves the mode, so
		/// the search below applies them. Otherwise an enabled Restore means unsaved edits, and
		/// these are written back before moving.
		/// </summary>
		private void SelectPrevRecord(object sender, EventArgs e)
		{
			if (true == isCondition)
			{
				ToConditionRecord();
			}
			else if (restoreButton != null && true == restoreButton.IsEnabled)
			{
				UpdateRowData();
			}

			int pos = curPos;
			bool isFind = false;
			// Searches backwards from the current row and stops at row 1. If nothing matches,
			// curPos and the displayed row stay unchanged, and rowData is read again from curPos.
			while (false == isFind && pos >= 2)
			{
				pos--;
				GetRowData(pos, rowData);

				// Entries are indexed like the row values. An entry of 1 makes CheckItem compare
				// that column as numbers.
				HncParameterArray conditionState = Set.GetItemArray((int)ItemId.ID_RecordInfo);
				// Without criteria the adjacent row is accepted at once.
				if (0 == conditionData.Count())
				{
					isFind = true;
					break;
				}

				// Criteria are matched to row values by index. Every column must pass, and the
				// first failing column ends the check for that row.
				for (int i = 0; i < rowData.Count(); i++)
				{
					int condition = conditionState.GetInt(i);
					bool isNumeric = (condition == 1);
					isFind = CheckItem(rowData[i], conditionData[i], isNumeric);
					if (false == isFind)
					{
						break;
					}
				}
			}

			if (isFind)
			{
				curPos = pos;
				SetRecordData(rowData);
				SetUpdateContorl();
			}
			else
			{
				// The search left rowData holding the last row tried. It is reloaded so that
				// Restore and later reads see the row on screen.
				GetRowData(curPos, rowData);
			}
		}

		/// <summary>
		/// Works like SelectPrevRecord, searching forward. It stops at recordPageNum and so never
		/// lands on the new-record slot. For example, with 5 records and curPos 5 the loop does not
		/// run and nothing moves.
		/// </summary>
		private void SelectNextRecord(object sender, EventArgs e)
		{
			if (true == isCondition)
			{
				ToConditionRecord();
			}
			else if (restoreButton != null && true == restoreButton.IsEnabled)
			{
				UpdateRowData();
			}

			bool isFind = false;
			int pos = curPos;
			while (false == isFind && pos <= recordPageNum - 1)
			{
				pos++;
				GetRowData(pos, rowData);

				HncParameterArray conditionState = Set.GetItemArray((int)ItemId.ID_RecordInfo);
				if (0 == conditionData.Count())
				{
					isFind = true;
					break;
				}

				for (int i = 0; i < rowData.Count(); i++)
				{
					int condition = conditionState.GetInt(i);
					bool isNumeric = (condition == 1);
					isFind = CheckItem(rowData[i], conditionData[i], isNumeric);
					if (false == isFind)
					{
						break;
					}
				}
			}

			if (isFind)
			{
				curPos = pos;
				SetRecordData(rowData);
				SetUpdateContorl();
			}
			else
			{
				GetRowData(curPos, rowData);
			}
		}

		private void SelectCondition(object sender, EventArgs e)
		{
			ToConditionRecord();
		}

		private void SelectRestore(object sender, EventArgs e)
		{
			Restore();
		}

		/// <summary>
		/// Writes the range and the requested row into the set, asks the host for that row, and
		/// copies ID_RecordArray into the given list. The list is cleared first, so it holds only
		/// this row.
		/// </summary>
		private void GetRowData(int rowNum, List<string> rowData)
		{
			Set.SetInt((int)ItemId.ID_StartRow, 5, startRow);
			Set.SetInt((int)ItemId.ID_StartCol, 5, startCol);
			Set.SetInt((int)ItemId.ID_EndRow, 5, endRow);
			Set.SetInt((int)ItemId.ID_EndCol, 5, endCol);
			Set.SetInt((int)ItemId.ID_CurrentPosition, 5, rowNum);

			OnDataRecordManager(Set, (int)Flag.GetRowData);

			HncParameterArray row = Set.GetItemArray((int)ItemId.ID_RecordArray);
			rowData.Clear();
			for (int i = 0; i < row.GetCount(); i++)
			{
				rowData.Add(row.GetString(i));
			}
		}

		/// <summary>
		/// Builds one horizontal row per value. Other methods find each Edit as child 1 of its row,
		/// so the label must stay child 0.
		/// </summary>
		private void MakeCtrl(List<string> rowData)
		{
			for (int i = 0; i < rowData.Count(); i++)
			{
				Linear linear = new Linear(Engine);
				linear.Vert = false;
				linear.Width = -2;
				// The value itself becomes the caption. InitRecrodData passes row 0 here.
				Label title = new Label(Engine, rowData[i]);
				title.DefaultWidth = 100;
				title.Width = -2;
				title.Multiline = false;
				linear.Add(title);

				Edit edit = new Edit(Engine);
				edit.Width = 100;
				// Any text change enables Restore, which marks the record as modified.
				edit.TextChanged += ChangeEditCtrl;
				linear.Add(edit);

				recordLinear.Add(linear);
			}
		}

		/// <summary>
		/// Row 0 only supplies the captions. A record is shown only when the host gave a position
		/// above 0.
		/// </summary>
		private void InitRecrodData()
		{
			GetRowData(0, rowData);
			MakeCtrl(rowData);

			if(curPos > 0)
			{
				GetRowData(curPos, rowData);
				SetRecordData(rowData);
			}
		}

		/// <summary>
		/// Any edits to an existing record are saved first. Then the edit texts are checked by the
		/// host, and on refusal nothing else happens.
		/// </summary>
		private void NewRecord()
		{
			UpdateRowData();

			if (false == IsValidNewRecord())
			{
				return;
			}

			// While on the new-record slot with typed text, that record is added before a fresh
			// blank one is started. The range and count grow by one, and the scroll bar keeps its
			// extra slot.
			if (isModeNew && restoreButton != null && restoreButton.IsEnabled)
			{
				RecordManagerAdd(Set);
				endRow++;
				recordPageNum++;
				vscroll.Maximum = recordPageNum + 1;
				SetUpdateContorl();
			}

			// Moves the bar to the new-record slot before clearing the edits.
			vscroll.Value = vscroll.Maximum;
			InsertNewRecord();
		}

		/// <summary>
		/// In condition mode, Delete only clears the criteria edits.
		/// </summary>
		private void DeleteRecord()
		{
			if (isCondition)
			{
				ResetEditCtrl();
				return;
			}

			// Nothing is deleted unless the user answers Yes.
			if (MessageBoxResultYes != Engine.Framework.WarningMessageUsingKey("IDS_DeleteRecordMsg", "", MessageBoxYesNo, null, 0, ""))
			{
				return;
			}

			Set.SetInt((int)ItemId.ID_StartRow, 5, startRow);
			Set.SetInt((int)ItemId.ID_StartCol, 5, startCol);
			Set.SetInt((int)ItemId.ID_EndRow, 5, endRow);
			Set.SetInt((int)ItemId.ID_EndCol, 5, endCol);
			Set.SetInt((int)ItemId.ID_CurrentPosition, 5, curPos);

			// The counters change only when the host reports success.
			if (RecordManagerDelete(Set))
			{
				endRow--;
				recordPageNum = recordPageNum - 1;
				vscroll.Maximum = recordPageNum + 1;
				// The view moves back one record, but never below 1. For example, deleting record
				// 3 of 5 leaves 4 records and shows record 2.
				curPos = curPos <= 1 ? 1 : curPos - 1;

				if (recordPageNum > 0)
				{
					SetSelectRecordData(curPos);
					return;
				}

				// When the last record is gone, the dialog switches to a blank new record.
				ResetEditCtrl();
				NewRecord();
			}
		}

		/// <summary>
		/// Toggles filter mode. On entering, the scroll bar is disabled and the saved criteria are
		/// shown for editing. On leaving, the edit texts become the criteria and the current row is
		/// shown again.
		/// </summary>
		private void ToConditionRecord()
		{
			if (!isCondition)
			{
				isCondition = true;
				vscroll.IsEnabled = false;
				GetCondition();
			}
			else
			{
				isCondition = false;
				vscroll.IsEnabled = true;
				SetCondition();
				GetRowData(curPos, rowData);
				SetRecordData(rowData);
			}

			SetUpdateContorl();
		}

		/// <summary>
		/// Undoes typing. In condition mode it shows the saved criteria again, on an existing
		/// record it shows the last row read, and on a new record it clears the edits.
		/// </summary>
		private void Restore()
		{
			if (isCondition)
			{
				GetCondition();
			}
			else if (!isModeNew)
			{
				SetRecordData(rowData);
			}
			else
			{
				ResetEditCtrl();
			}

			// Restore is disabled after the texts are rewritten, so this state wins over the
			// enabled state set by ChangeEditCtrl.
			if (restoreButton != null)
			{
				restoreButton.IsEnabled = false;
			}
		}

		/// <summary>
		/// Fills ID_RecordArray with one string per edit row, then asks the host whether the range
		/// may take the record. The same set content is what RecordManagerAdd later receives.
		/// </summary>
		private bool IsValidNewRecord()
		{
			Set.SetInt((int)ItemId.ID_StartRow, 5, startRow);
			Set.SetInt((int)ItemId.ID_StartCol, 5, startCol);
			Set.SetInt((int)ItemId.ID_EndRow, 5, endRow);
			Set.SetInt((int)ItemId.ID_EndCol, 5, endCol);

			HncParameterArray row = Set.GetItemArray((int)ItemId.ID_RecordArray);
			row.SetCount(recordLinear.Count);
			for (int i = 0; i < recordLinear.Count; i++)
			{
				Edit editor = (recordLinear.GetAt(i) as Linear)
								.GetAt(1) as Edit;
				row.SetString(i, editor.Text);
			}

			if (false == OnDataRecordManager(Set, (int)Flag.CheckNewRecord))
			{
				string tex = Engine.StringManager.GetString("IDS_Cannot_List_Expand");
				Engine.Framework.WarningMessage(tex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Stores one criterion per edit row, empty strings included. An empty criterion later
		/// matches anything.
		/// </summary>
		private void SetCondition()
		{
			conditionData.Clear();
			for (int i = 0; i < recordLinear.Count; i++)
			{
				Edit editor = (recordLinear.GetAt(i) as Linear)
								.GetAt(1) as Edit;

				conditionData.Add(editor.Text);
			}
		}

		/// <summary>
		/// Saved criteria are shown only if there is one per edit row. Otherwise the edits are
		/// cleared.
		/// </summary>
		private void GetCondition()
		{
			if (recordLinear.Count == conditionData.Count() && conditionData.Count() > 0)
			{
				for (int i = 0; i < recordLinear.Count; i++)
				{
					Linear linear = recordLinear.GetAt(i) as Linear;
					Edit edit = linear.GetAt(1) as Edit;
					edit.Text = conditionData[i];
				}
			}
			else
			{
				ResetEditCtrl();
			}
		}

		private void ResetEditCtrl()
		{
			for (int i = 0; i < recordLinear.Count; i++)
			{
				Edit editor = (recordLinear.GetAt(i) as Linear)
								.GetAt(1) as Edit;
				editor.Text = String.Empty;
			}
		}

		private void ChangeEditCtrl(object sender, RoutedEventArgs e)
		{
			if (restoreButton != null)
			{
				restoreButton.IsEnabled = true;
			}
		}

		/// <summary>
		/// Enters new-record mode with blank edits. The position becomes one past the last record,
		/// and Delete is disabled.
		/// </summary>
		private void InsertNewRecord()
		{
			isModeNew = true;

			ResetEditCtrl();
			bool isfound = true;
			int index = 0;

			if (recordPageNum > 0)
			{
				// Focuses the first enabled edit, testing indexes below recordPageNum. With no
				// records, nothing is focused.
				while (isfound)
				{
					if (index < recordPageNum)
					{
						Edit editor = (recordLinear.GetAt(index) as Linear)
											.GetAt(1) as Edit;
						if (true == editor.IsEnabled)
						{
							editor.Focus();
							isfound = false;
						}
						if (index >= recordPageNum)
						{
							isfound = false;
						}
					}
					else
					{
						isfound = false;
					}
					index++;
				}
			}

			curPos = recordPageNum + 1;

			if (recordPage != null)
			{
				recordPage.Caption = Engine.StringManager.GetString("IDS_NewRecord");
			}
			if (deleteButton != null)
			{
				deleteButton.IsEnabled = false;
			}
		}

		/// <summary>
		/// Loads the row, makes it current and shows it. Restore then ends up disabled.
		/// </summary>
		private void SetSelectRecordData(int index)
		{
			GetRowData(index, rowData);
			curPos = index;
			SetRecordData(rowData);
			SetUpdateContorl();
		}

		/// <summary>
		/// Protection keeps New and Delete disabled. Restore always ends disabled here. In
		/// condition mode the caption and the condition button's tooltip switch, and New is
		/// disabled.
		/// </summary>
		private void SetUpdateContorl()
		{
			if (isProtection == true)
			{
				if (newButton != null)
				{
					newButton.IsEnabled = false;
				}

				if (deleteButton != null)
				{
					deleteButton.IsEnabled = false;
				}
			}

			if (restoreButton != null)
			{
				restoreButton.IsEnabled = false;
			}

			if (true == isCondition)
			{
				if (recordPage != null)
				{
					recordPage.Caption = Engine.StringManager.GetString("IDS_Condition");
					conditionButton.ToolTip = Engine.StringManager.GetString("IDS_STR_RECORD_MANAGER");
				}
				if (newButton != null)
				{
					newButton.IsEnabled = false;
				}
			}
			else if (!isProtection)
			{
				if (newButton != null)
				{
					newButton.IsEnabled = true;
					conditionButton.ToolTip = Engine.StringManager.GetString("IDS_Condition");
				}
			}
		}

		/// <summary>
		/// Tests one cell value against one criterion. An empty criterion passes. Otherwise the
		/// leading operator chooses the comparison, and text without an operator is a wildcard
		/// match.
		/// </summary>
		private bool CheckItem(string src, string condition, bool isNumeric)
		{
			string word = string.Empty;
			bool result = false;
			List<string> tokens = new List<string>();

			if (condition == string.Empty)
			{
				return true;
			}

			switch (ParseCriteriaSign(condition, out word))
			{
				#region Equal
				// For a numeric column, both sides must parse as double. For example, a criterion
				// of "=10" matches "10.0" but not "abc".
				case (int)Operator.Equal:
					if (isNumeric)
					{
						double source_n, word_n;
						if (double.TryParse(src, out source_n) && double.TryParse(word, out word_n) && source_n == word_n)
						{
							result = true;
						}
						else
						{
							result = false;
						}
					}
					else
					{
						// For text columns, a numeric word gives no match with "=". Any other word
						// is wildcard-matched.
						double tmp;
						if (!double.TryParse(word, out tmp))
						{
							TokeningCondition(word, tokens);
							result = ParseCondition(src, tokens);
						}
					}
					break;
				#endregion
				#region Great
				case (int)Operator.Greater:
					if (isNumeric)
					{
						double source_n, word_n;
						if (double.TryParse(src, out source_n) && double.TryParse(word, out word_n) && source_n > word_n)
						{
							result = true;
						}
						else
						{
							result = false;
						}
					}
					else
					{
						double tmp;
						// Text columns are compared as strings only when the word parses as a
						// number. Otherwise the result stays false, and the same holds for the
						// cases below.
						if (double.TryParse(word, out tmp))
						{
							int resultSign = src.CompareTo(word);
							result = resultSign == (int)CmpSign.Greater;
						}
					}
					break;
				#endregion
				#region GreaterEqual
				case (int)Operator.GreaterEqual:
					if (isNumeric)
					{
						double source_n, word_n;
						if (double.TryParse(src, out source_n) && double.TryParse(word, out word_n) && source_n >= word_n)
						{
							result = true;
						}
						else
						{
							result = false;
						}
					}
					else
					{
						double tmp;
						if (double.TryParse(word, out tmp))
						{
							int resultSign = src.CompareTo(word);
							result = (resultSign == (int)CmpSign.Greater ||
									resultSign == (int)CmpSign.Equal);
						}
					}
					break;
				#endregion
				#region Less
				case (int)Operator.Less:
					if (isNumeric)
					{
						double source_n, word_n;
						if (double.TryParse(src, out source_n) && double.TryParse(word, out word_n) && source_n < word_n)
						{
							result = true;
						}
						else
						{
							result = false;
						}
					}
					else
					{
						double tmp;
						if (double.TryParse(word, out tmp))
						{
							int resultSign = src.CompareTo(word);
							result = resultSign == (int)CmpSign.Less;
						}
					}
					break;
				#endregion
				#region LessEqual
				case (int)Operator.LessEqual:
					if (isNumeric)
					{
						double source_n, word_n;
						if (double.TryParse(src, out source_n) && double.TryParse(word, out word_n) && source_n <= word_n)
						{
							result = true;
						}
						else
						{
							result = false;
						}
					}
					else
					{
						double tmp;
						if (double.TryParse(word, out tmp))
						{
							int resultSign = src.CompareTo(word);
							result = (resultSign == (int)CmpSign.Less ||
										resultSign == (int)CmpSign.Equal);
						}
					}
					break;
				#endregion
				#region NotEqual
				case (int)Operator.NotEqual:
					if (isNumeric)
					{
						double source_n, word_n;
						if (double.TryParse(src, out source_n) && double.TryParse(word, out word_n) && source_n != word_n)
						{
							result = true;
						}
						else
						{
							result = false;
						}
					}
					else
					{
						double tmp;
						if (double.TryParse(word, out tmp))
						{
							int resultSign = src.CompareTo(word);
							result = (resultSign != (int)CmpSign.Equal);
						}
					}
					break;
				#endregion
				#region Nothing
				// With no operator, the whole criterion is a wildcard pattern.
				case (int)Operator.Nothing:
					//Lexical
					TokeningCondition(word, tokens);
					//Parse
					result = ParseCondition(src, tokens);
					break;
				#endregion
				default:
					break;
			}

			tokens.Clear();
			tokens = null;

			return result;
		}

		/// <summary>
		/// Returns the operator as an int and puts the text after it in word. Each sign is looked
		/// for anywhere in the criterion, and the last match in array order wins. For example,
		/// "&gt;=5" contains "=", "&gt;" and "&gt;=", so the result is GreaterEqual; "&lt;&gt;5"
		/// ends as NotEqual.
		/// </summary>
		private int ParseCriteriaSign(string condition, out string word)
		{
			Operator oper = Operator.Nothing;
			for (int i = (int)Operator.Equal; i < (int)Operator.Nothing; i++)
			{
				if (condition.IndexOf(operatorSign[i]) != -1)
				{
					oper = (Operator)i;
				}
			}

			if (oper == Operator.Nothing)
			{
				word = condition;
			}
			else
			{
				// One-character operators drop one character and the others drop two, so the sign
				// is expected at the front. For example, ">=5" gives the word "5".
				switch (oper)
				{
					case Operator.Equal:
					case Operator.Greater:
					case Operator.Less:
						word = condition.Substring(1);
						break;
					default:
						word = condition.Substring(2);
						break;
				}
			}

			return (int)oper;
		}

		/// <summary>
		/// Splits a pattern into literal pieces and single wildcard tokens. For example, "ab*c?"
		/// becomes "ab", "*", "c", "?".
		/// </summary>
		private void TokeningCondition(string word, List<string> tokens)
		{
			int pos = 0;
			string info;

			// tokenSign holds the wildcards "?" and "*", and IndexOfAny looks for either one. A word
			// without them becomes one literal token.
			if (word.IndexOfAny(tokenSign.ToCharArray()) == -1)
			{
				tokens.Add(word);
				return;
			}

			// The loop ends when no wildcard is left; the rest of the word is the last token.
			while ((pos = word.IndexOfAny(tokenSign.ToCharArray())) != -1)
			{
				if (pos == 0)
				{
					// At position 0 the wildcard itself is split off, so every pass consumes text.
					pos++;
				}
				info = word.Substring(0, pos);
				tokens.Add(info);
				word = word.Substring(pos);
			}

			if (word.Length > 0)
			{
				tokens.Add(word);
			}
		}

		/// <summary>
		/// Walks the tokens left to right, consuming the source as they match. A literal must sit
		/// at the front, unless a "*" came before it, in which case its first occurrence is used.
		/// </summary>
		private bool ParseCondition(string src, List<string> tokens)
		{
			bool IsFind = false;
			string tempToken = string.Empty;
			int pos = 0;

			for (int i = 0; i < tokens.Count(); i++)
			{
				tempToken = tokens[i];

				// "?" skips exactly one character of the source; an empty source does not match.
				if (tempToken.CompareTo("?") == 0)
				{
					if (src.Length == 0)
					{
						return false;
					}
					src = src.Substring(1);
				}
				else if (tempToken.CompareTo("*") == 0)
				{
					IsFind = true;
				}
				else
				{
					// A token that is absent after "*" fails the match like one not at the front.
					pos = src.IndexOf(tempToken);
					if (IsFind && pos != -1)
					{
						src = src.Substring((tempToken.Length) + pos);
						IsFind = false;
					}
					else if (pos == 0)
					{
						src = src.Substring(tempToken.Length);
					}
					else
					{
						return false;
					}
				}
			}

			// Source text left over after the last token does not fail the match. For example, the
			// tokens "ab", "*", "c", "?" match "abxxcd", and "ab" alone matches "abc".
			return true;
		}

		/// <summary>
		/// Shows a row in the edits and leaves new-record mode. If the editable flags do not number
		/// one per value, nothing changes.
		/// </summary>
		private void SetRecordData(List<string> rowData)
		{
			HncParameterArray editableArr = Set.GetItemArray((int)ItemId.ID_RecordArrayEditable);
			if (editableArr.GetCount() != rowData.Count())
			{
				return;
			}

			for (int i = 0; i < rowData.Count(); i++)
			{
				Linear linear = recordLinear.GetAt(i) as Linear;
				if (linear != null)
				{
					Edit editor = linear.GetAt(1) as Edit;
					if (editor != null)
					{
						editor.Text = rowData[i];
						// A flag of 0 disables that edit. This method only ever disables edits and
						// never re-enables them.
						if (editableArr.GetUInt(i) == 0)
						{
							editor.IsEnabled = false;
						}
					}
				}
			}

			isModeNew = false;
			if (recordPage != null)
			{
				// For example, "2/5" for the second of five records.
				recordPage.Caption = curPos.ToString() + '/' + recordPageNum;
			}

			if (isProtection == true)
			{
				if (deleteButton != null)
				{
					deleteButton.IsEnabled = false;
				}
			}
			else
			{
				if (deleteButton != null)
				{
					deleteButton.IsEnabled = true;
				}
			}

			// Keeps the scroll bar in step with the record shown.
			vscroll.Value = curPos;
		}

		/// <summary>
		/// Sends edited texts back only for an existing record with unsaved edits outside condition
		/// mode. Otherwise it does nothing.
		/// </summary>
		private void UpdateRowData()
		{
			if(restoreButton == null)
			{
				return;
			}

			if (restoreButton.IsEnabled && !isModeNew && !isCondition)
			{
				string info = string.Empty;
				Set.SetInt((int)ItemId.ID_StartRow, 5, startRow);
				Set.SetInt((int)ItemId.ID_StartCol, 5, startCol);
				Set.SetInt((int)ItemId.ID_EndRow, 5, endRow);
				Set.SetInt((int)ItemId.ID_EndCol, 5, endCol);
				Set.SetInt((int)ItemId.ID_CurrentPosition, 5, curPos);

				HncParameterArray row = Set.GetItemArray((int)ItemId.ID_RecordArray);
				row.SetCount(recordLinear.Count);
				for (int i = 0; i < recordLinear.Count; i++)
				{
					Edit editor = (recordLinear.GetAt(i) as Linear)
									.GetAt(1) as Edit;
					info = editor.Text;
					row.SetString(i, info);
				}

				RecordManagerUpdate(Set);
			}
		}

		protected override void OnOK()
		{
			// Pending edits are saved before the dialog closes with OK; a new record typed is added
			// as New would add it.
			UpdateRowData();
			if (isModeNew && !isCondition && restoreButton != null && restoreButton.IsEnabled)
			{
				// If the host refuses the record, the dialog stays open.
				if (false == IsValidNewRecord())
				{
					return;
				}
				RecordManagerAdd(Set);
			}
			base.OnOK();
		}

		#endregion

		#region Private Data, Method
		private bool disposed = false;

		/// <summary>
		/// Copies of the range bounds. They are written back into `Set` before host calls. endRow
		/// moves by one with each add or delete.
		/// </summary>
		int startRow;
		int startCol;
		int endRow;
		int endCol;

		/// <summary>
		/// One-based record index. recordPageNum + 1 stands for the new-record slot.
		/// </summary>
		int curPos = 1;

		/// <summary>
		/// Number of records: endRow - startRow.
		/// </summary>
		int recordPageNum;
		bool isCondition;
		bool isProtection;
		bool isModeNew;

		/// <summary>
		/// The row last read from the host. This one list is reused by every read.
		/// </summary>
		List<string> rowData = new List<string>();
		/// <summary>
		/// Filter criteria, indexed like the edit rows. When empty, no filtering is done.
		/// </summary>
		List<string> conditionData = new List<string>();

		Linear recordLinear;
		Label recordPage;
		Button newButton;
		Button deleteButton;
		Button restoreButton;
		Button nextButton;
		Button prevButton;
		Button conditionButton;
		ScrollBar vscroll;

		private const int MessageBoxYesNo = 4;
		private const int MessageBoxResultYes = 6;

		/// <summary>
		/// Indexes must match the Operator values, since ParseCriteriaSign maps array positions to
		/// operators.
		/// </summary>
		private static string[] operatorSign = new string[] { "=", ">", ">=", "<", "<=", "<>" };
		private static string tokenSign = "?*";
		#endregion

		#region Public Types

		/// <summary>
		/// Types of DataRecordDlg Id.
		/// </summary>
		public enum SetId
		{
			/// <summary>
			///  Main parameter set
			/// </summary>
			Main = 0,
		}

		/// <summary>
		/// Id defienition
		/// </summary>
		public enum ItemId
		{
			/// <summary>Id of start row position</summary>
			ID_StartRow = 0,
			/// <summary>Id of start column position</summary>
			ID_StartCol = 1,
			/// <summary>Id of end row position</summary>
			ID_EndRow = 2,
			/// <summary>Id of end column position</summary>
			ID_EndCol = 3,
			/// <summary>Id of the inputted data list</summary>
			ID_RecordArray = 4,
			/// <summary>Id of the current position</summary>
			ID_CurrentPosition = 5,
			/// <summary>Id of editable information data</summary>
			ID_RecordArrayEditable = 6,
			/// <summary>Id of condition information step</summary>
			ID_RecordInfo = 7,
		}

		/// <summary>
		/// Passed to the host as an int, so the order fixes the values. This class uses only
		/// GetRowData and CheckNewRecord.
		/// </summary>
		private enum Flag
		{
			InitDialog = 0,
			DelRecord,
			GetRowData,
			CheckNewRecord,
			NewRecord,
			UpdateRowData,
		}

		/// <summary>
		/// Order matches operatorSign. Nothing must stay last, because it is both the loop bound
		/// and the "no sign found" result.
		/// </summary>
		private enum Operator
		{
			Equal = 0,
			Greater,
			GreaterEqual,
			Less,
			LessEqual,
			NotEqual,
			Nothing
		};
		#endregion
	}
	#endregion
}
