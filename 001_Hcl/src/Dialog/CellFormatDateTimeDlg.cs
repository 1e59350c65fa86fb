/*
 * Runs a dialog that manages the date and time number formats offered to the user. A type list
 * switches between date and time. A "current" list shows the formats in use, and an "all" list
 * shows every preset, each drawn by formatting a fixed sample value. OnInitFocus loads the presets
 * and the in-use lists, then the two Reset methods rebuild both list controls, and they are called
 * again whenever the type changes. The check dictionaries record which presets are already in use,
 * so those rows are greyed and cannot be inserted twice. Insert and delete edit the in-use list
 * and the dictionaries together, and OnOK saves only the kinds that were changed.
 */
namespace Hcl.Dialog
{
	using System.Collections.Generic;
	using System.Windows.Media;
	using HclEngineWrapper;
	using Hnc.Controls.Widgets;

	public class CellFormatDateTimeDlg : HclParameterSetDlg
	{
		#region 对话框资源id
		public enum ItemId
		{
			None = -1,

			/// <summary>
			/// Key into the parameter set that gives the type shown first: a DATE or TIME index.
			/// </summary>
			IDC_DateTimeType = 98, //日期和时间 List
		}

		public enum SetId
		{
			Main,
		}
		#endregion

		// 定义日期和时间种类
		private const int DATE = 0;
		/// <summary>
		/// These values match the order in which OnInitFocus adds the two type items, Date first
		/// and Time second. That lets the type list's SelectedIndex be stored directly in
		/// FormatType.
		/// </summary>
		private const int TIME = 1;

		private List typeListCtrl = null;
		private List curFormatListCtrl = null;
		private List allFormatListCtrl = null;
		private Button insertFormatBtn = null;
		private Button deleteFormatBtn = null;

		/// <summary>
		/// Full preset format strings. Index i here is row i of allFormatListCtrl for the type
		/// being shown.
		/// </summary>
		private List<string> dateList = null;
		private List<string> timeList = null;
		/// <summary>
		/// Format strings in use. Index i here is row i of curFormatListCtrl while that type is
		/// shown, and insert and delete keep the two in step.
		/// </summary>
		private List<string> curDateFormatList = null;
		private List<string> curTimeFormatList = null;
		/// <summary>
		/// Maps an in-use format string to its index in dateList or timeList. Its keys block
		/// re-insertion, and its values are the rows drawn in grey.
		/// </summary>
		private Dictionary<string, int> checkDateItems = null;
		private Dictionary<string, int> checkTimeItems = null;

		/// <summary>
		/// Stays -1 until OnInitFocus reads the parameter set. A value other than DATE or TIME
		/// leaves both lists empty.
		/// </summary>
		private int FormatType = -1;

		/// <summary>
		/// Set by insert and delete and read by OnOK, so an untouched kind is never saved.
		/// </summary>
		private bool modifyDate = false;
		private bool modifyTime = false;

		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="engine">Hcl 引擎</param>
		public CellFormatDateTimeDlg(Hnc.Controls.Engine engine)
            : base(engine, "hcell_cell_format_date_time_dlg.xml")
		{

		}

		/// <summary>
		/// 初始化焦点
		/// </summary>
		protected override void OnInitFocus()
		{
			base.OnInitFocus();

			// Read before the type list is filled so that the list's initial selection and both
			// Reset calls use it.
			this.FormatType = this.Set.GetInt((int)ItemId.IDC_DateTimeType);

			this.typeListCtrl = this.Find("IDC_DateTimeList", true) as List;
			if (this.typeListCtrl != null)
			{
				this.typeListCtrl.AddItem(new Hnc.Controls.Widgets.Data(this.Engine.StringManager.GetString("IDS_Date", false), null, null));
				this.typeListCtrl.AddItem(new Hnc.Controls.Widgets.Data(this.Engine.StringManager.GetString("IDS_Time", false), null, null));
				this.typeListCtrl.SelectedIndex = this.FormatType;
				this.typeListCtrl.Commanding += new System.EventHandler(this.OnDateTimeClick);
			}

			this.curFormatListCtrl = this.Find("IDC_CurrentFormatList", true) as List;
			if (this.curFormatListCtrl != null)
			{
				this.curDateFormatList = new List<string>();
				this.curTimeFormatList = new List<string>();

				this.curFormatListCtrl.SelectedIndex = 0;
				this.curFormatListCtrl.Commanding += new System.EventHandler(this.OnSelectCurrentFormatList);
				// Multiple selection lets the insert and delete handlers act on several rows at
				// once.
				this.curFormatListCtrl.SelectionMode = Hnc.Controls.Widgets.ListSelectionMode.Multiple;

				InitCurrentFormatList();
			}

			this.allFormatListCtrl = this.Find("IDC_AllFormatList", true) as List;
			if (this.allFormatListCtrl != null)
			{
				this.dateList = new List<string>();
				this.timeList = new List<string>();

				this.allFormatListCtrl.Commanding += new System.EventHandler(this.OnSelectAllFormatList);
				this.allFormatListCtrl.SelectionMode = Hnc.Controls.Widgets.ListSelectionMode.Multiple;

				InitDateTimeList();
			}

			this.insertFormatBtn = this.Find("IDC_InsertFormatBtn", true) as Button;
			if (this.insertFormatBtn != null)
			{
				this.insertFormatBtn.Commanding += new System.EventHandler(this.OnInsertFormat);
				this.insertFormatBtn.IsEnabled = false;
			}

			this.deleteFormatBtn = this.Find("IDC_DeleteFormatBtn", true) as Button;
			if (this.deleteFormatBtn != null)
			{
				this.deleteFormatBtn.Commanding += new System.EventHandler(this.OnDeleteFormat);
			}

			// Created before the Reset calls, because ResetAllFormatList reads and fills them.
			this.checkDateItems = new Dictionary<string, int>();
			this.checkTimeItems = new Dictionary<string, int>();

			// Both rebuilds depend on FormatType and on the lists loaded above, so they must run
			// after all the Init calls.
			ResetCurrentFormatList();
			ResetAllFormatList();

			EnableDeleteBtnCtrl(this.curFormatListCtrl.SelectedIndex);
		}
		#region 初始化两个 List 控件
		/// <summary>
		/// 初始化所有预设日期列表
		/// </summary>
		private void InitDateTimeList()
		{
			DocProxy.GetAllDateList(this.dateList);
			DocProxy.GetAllTimeList(this.timeList);
		}
		/// <summary>
		/// 初始化当前使用的日期列表
		/// </summary>
		private void InitCurrentFormatList()
		{
			int _localeId = 0;
			// The saved list is kept only when loading succeeds and its stored locale equals the
			// current registry locale. Otherwise the current locale's defaults are loaded instead.
			bool _result = HclDlgApp.RecentManager.LoadDateFormatInfos(this.curDateFormatList, ref _localeId);

			if (_result == false || _localeId != DocProxy.GetRegLocaleID())
			{
				DocProxy.GetCurDateList(this.curDateFormatList);
			}

			// _localeId is reused to receive the locale saved with the time list, and that list is
			// checked against the registry locale in the same way.
			_result = HclDlgApp.RecentManager.LoadTimeFormatInfos(this.curTimeFormatList, ref _localeId);
			if (_result == false || _localeId != DocProxy.GetRegLocaleID())
			{
				DocProxy.GetCurTimeList(this.curTimeFormatList);
			}
		}
		/// <summary>
		/// 重置所有的预设列表
		/// </summary>
		private void ResetAllFormatList()
		{
			this.allFormatListCtrl.RemoveAll();

			List<int> selectedInedxes = new List<int>();

			if (this.FormatType == DATE)
			{
				for (int i = 0; i < this.dateList.Count; i++)
				{
					// Every preset is formatted against the same fixed sample value, so each row
					// shows an example result rather than the pattern text.
					string _tag = DocProxy.GetValueFormatedText(38269.563136574073, this.dateList[i], false);
					this.allFormatListCtrl.AddItem(new Hnc.Controls.Widgets.Data(_tag, null, null));
				}

				// Filled only the first time each type is shown. Insert and delete keep it in step
				// afterwards, so a later type switch reuses it.
				if (this.checkDateItems.Count == 0)
				{
					// The code treats the first entries as locale presets and skips them, so they
					// never grey a preset row. For example, with 3 locale formats and 5 in use,
					// only indices 3 and 4 are matched against the presets.
					int _index = GetLocaleDateFormatCount();
					for (int i = _index; i < this.curDateFormatList.Count; i++)
					{
						for (int j = 0; j < this.dateList.Count; j++)
						{
							if (this.curDateFormatList[i].Equals(this.dateList[j]))
							{
								this.checkDateItems.Add(this.curDateFormatList[i], j);
							}
						}
					}
				}

				if (this.checkDateItems.Count > 0)
				{
					foreach (int _index in this.checkDateItems.Values)
					{
						selectedInedxes.Add(_index);
					}
				}
			}
			else if (this.FormatType == TIME)
			{
				for (int i = 0; i < this.timeList.Count; i++)
				{
					string _tag = "";
					// Patterns containing [h] are formatted against a different, smaller sample
					// value from the one used for the other patterns.
					if (this.timeList[i].Contains("[h]"))
					{
						//时间长度
						_tag = DocProxy.GetValueFormatedText(1.563078704, this.timeList[i], false);
					}
					else
					{
						_tag = DocProxy.GetValueFormatedText(38269.563136574073, this.timeList[i], false);
					}

					this.allFormatListCtrl.AddItem(new Hnc.Controls.Widgets.Data(_tag, null, null));
				}

				if (this.checkTimeItems.Count == 0)
				{
					int _localeTimeFormatCount = GetLocaleTimeFormatCount();
					for (int i = _localeTimeFormatCount; i < this.curTimeFormatList.Count; i++)
					{
						for (int j = 0; j < this.timeList.Count; j++)
						{
							if (this.curTimeFormatList[i].Equals(this.timeList[j]))
							{
								this.checkTimeItems.Add(this.curTimeFormatList[i], j);
							}
						}
					}
				}

				if (this.checkTimeItems.Count > 0)
				{
					foreach (int _index in this.checkTimeItems.Values)
					{
						selectedInedxes.Add(_index);
					}
				}
			}

			// Greys every preset row that is already in use.
			SetSelectedItemsColor(selectedInedxes);
		}
		/// <summary>
		/// 重置当前使用的列表
		/// </summary>
		private void ResetCurrentFormatList()
		{
			this.curFormatListCtrl.RemoveAll();

			List<string> _curFormatList = new List<string>();
			if (this.FormatType == DATE)
			{
				// This is the field list itself, not a copy, so rows are built from the live
				// in-use data.
				_curFormatList = this.curDateFormatList;
			}
			else if (this.FormatType == TIME)
			{
				_curFormatList = this.curTimeFormatList;
			}

			for (int i = 0; i < _curFormatList.Count; i++)
			{
				string _tag = "";
				if (_curFormatList[i].Contains("[h]"))
				{
					//时间长度
					_tag = DocProxy.GetValueFormatedText(1.563078704, _curFormatList[i], false);
				}
				else
				{
					_tag = DocProxy.GetValueFormatedText(38269.563136574073, _curFormatList[i], false);
				}

				this.curFormatListCtrl.AddItem(new Hnc.Controls.Widgets.Data(_tag, null, null));
			}
		}
		#endregion
		/// <summary>
		/// 获取区域中系统预设的日期格式数量
		/// </summary>
		/// <returns></returns>
		private int GetLocaleDateFormatCount()
		{
			int _localeId = DocProxy.GetRegLocaleID();

			return DocProxy.GetLocaleDateFormatCount(_localeId);
		}
		/// <summary>
		/// 获取区域中系统预设的时间格式数量
		/// </summary>
		/// <returns></returns>
		private int GetLocaleTimeFormatCount()
		{
			int _localeId = DocProxy.GetRegLocaleID();

			return DocProxy.GetLocaleTimeFormatCount(_localeId);
		}
		/// <summary>
		/// 设置删除按钮的状态
		/// </summary>
		/// <param name="selectedIndex"></param>
		private void EnableDeleteBtnCtrl(int selectedIndex)
		{
			// Deletion is allowed only past the locale presets. With 3 locale formats, index 2
			// disables the button, index 3 enables it, and -1 disables it.
			if (this.deleteFormatBtn != null && selectedIndex >= 0)
			{
				int _localeFormatCount = 0;
				if (this.FormatType == DATE)
				{
					_localeFormatCount = GetLocaleDateFormatCount();
				}
				else if (this.FormatType == TIME)
				{
					_localeFormatCount = GetLocaleTimeFormatCount();
				}

				if (selectedIndex >= _localeFormatCount)
				{
					this.deleteFormatBtn.IsEnabled = true;
				}
				else
				{
					this.deleteFormatBtn.IsEnabled = false;
				}
			}
			else
			{
				this.deleteFormatBtn.IsEnabled = false;
			}
		}
		/// <summary>
		/// 设置插入按钮的状态
		/// </summary>
		/// <param name="selectedIndex"></param>
		private void EnableInsertBtnCtrl(int selectedIndex)
		{
			// Insert is enabled only when the preset at that index is not already a key in the
			// check dictionary for the current type.
			if (this.insertFormatBtn != null && selectedIndex >= 0)
			{
				if (this.FormatType == DATE)
				{
					string _dateFormatStr = this.dateList[selectedIndex];
					if (this.checkDateItems.Count > 0 && this.checkDateItems.ContainsKey(_dateFormatStr))
					{
						this.insertFormatBtn.IsEnabled = false;
					}
					else
					{
						this.insertFormatBtn.IsEnabled = true;
					}
				}
				else if (this.FormatType == TIME)
				{

					string _timeFormatStr = this.timeList[selectedIndex];
					if (this.checkTimeItems.Count > 0 && this.checkTimeItems.ContainsKey(_timeFormatStr))
					{
						this.insertFormatBtn.IsEnabled = false;
					}
					else
					{
						this.insertFormatBtn.IsEnabled = true;
					}
				}
			}
			else
			{
				this.insertFormatBtn.IsEnabled = false;
			}
		}
		/// <summary>
		/// 选中要改变颜色的项
		/// </summary>
		/// <param name="selectedIndexes"></param>
		private void SetSelectedItemsColor(List<int> selectedIndexes)
		{
			// LightGray marks rows whose format is in use, and OnDeleteFormat sets them back to
			// Black when they are removed.
			for (int i = 0; i < selectedIndexes.Count; i++)
			{
				Hnc.Controls.Widgets.Data _dataItem = this.allFormatListCtrl.GetItemAt(selectedIndexes[i]);
				_dataItem.CaptionColor = Brushes.LightGray;
			}
		}

		#region Destroy
		/// <summary>
		/// 释放
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();

			// Must run before the control fields are set to null below, because it reads them to
			// detach the handlers.
			this.UnSubscribeEvents();

			this.typeListCtrl = null;
			this.curFormatListCtrl = null;
			this.allFormatListCtrl = null;
			this.insertFormatBtn = null;
			this.deleteFormatBtn = null;

			if (this.dateList != null)
			{
				this.dateList.Clear();
				this.dateList = null;
			}

			if (this.timeList != null)
			{
				this.timeList.Clear();
				this.timeList = null;
			}

			if (this.curDateFormatList != null)
			{
				this.curDateFormatList.Clear();
				this.curDateFormatList = null;
			}

			if (this.curTimeFormatList != null)
			{
				this.curTimeFormatList.Clear();
				this.curTimeFormatList = null;
			}

			if (this.checkDateItems != null)
			{
				this.checkDateItems.Clear();
				this.checkDateItems = null;
			}

			if (this.checkTimeItems != null)
			{
				this.checkTimeItems.Clear();
				this.checkTimeItems = null;
			}
		}
		/// <summary>
		/// 去掉监听器
		/// </summary>
		private void UnSubscribeEvents()
		{
			if (this.typeListCtrl != null)
			{
				this.typeListCtrl.Commanding -= new System.EventHandler(this.OnDateTimeClick);
				this.curFormatListCtrl.Commanding -= new System.EventHandler(this.OnSelectCurrentFormatList);
				this.allFormatListCtrl.Commanding -= new System.EventHandler(this.OnSelectAllFormatList);
				this.insertFormatBtn.Commanding -= new System.EventHandler(this.OnInsertFormat);
				this.deleteFormatBtn.Commanding -= new System.EventHandler(this.OnDeleteFormat);
			}
		}
		#endregion
		#region 监听回调方法
		/// <summary>
		/// 监听日期和时间类型列表
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnDateTimeClick(object sender, System.EventArgs e)
		{
			// Switching type rebuilds both lists from the stored data for the other kind. The
			// insert button is then disabled and the first in-use row is selected.
			this.FormatType = (sender as List).SelectedIndex;

			ResetCurrentFormatList();
			ResetAllFormatList();

			if (this.insertFormatBtn != null)
			{
				this.insertFormatBtn.IsEnabled = false;
			}

			if (this.curFormatListCtrl != null)
			{
				this.curFormatListCtrl.SelectedIndex = 0;

				EnableDeleteBtnCtrl(0);
			}
		}
		/// <summary>
		/// 监听插入按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnInsertFormat(object sender, System.EventArgs e)
		{
			if (this.allFormatListCtrl != null)
			{
				List<int> _selectedIndexes = this.allFormatListCtrl.SelectedIndexes as List<int>;
				int _addCount = 0;

				if (this.FormatType == DATE)
				{
					for (int i = 0; i < _selectedIndexes.Count; i++)
					{
						int _selectIndex = _selectedIndexes[i];
						string _formatStr = this.dateList[_selectIndex];

						// Presets already in use are skipped, so _addCount counts only the formats
						// that were actually appended.
						if (this.checkDateItems.ContainsKey(_formatStr) == false)
						{
							this.checkDateItems.Add(_formatStr, _selectIndex);
							this.curDateFormatList.Add(_formatStr);
							_addCount++;
						}
					}

					this.modifyDate = true;
				}
				else if (this.FormatType == TIME)
				{
					for (int i = 0; i < _selectedIndexes.Count; i++)
					{
						int _selectIndex = _selectedIndexes[i];
						string _formatStr = this.timeList[_selectIndex];

						if (this.checkTimeItems.ContainsKey(_formatStr) == false)
						{
							this.checkTimeItems.Add(_formatStr, _selectIndex);
							this.curTimeFormatList.Add(_formatStr);
							_addCount++;
						}
					}

					this.modifyTime = true;
				}

				ResetCurrentFormatList();

				//选择列表的中插入的项
				List<int> _curSelectedIndexes = new List<int>();
				// New formats are appended at the end, so the last _addCount rows are selected.
				// With 5 rows and 2 added there are 7 rows, and rows 5 and 6 are selected.
				for (int i = _addCount; i >= 1; i--)
				{
					_curSelectedIndexes.Add(this.curFormatListCtrl.ItemsCount - i);
				}

				this.curFormatListCtrl.SelectedIndexes = _curSelectedIndexes;

				// The highlight moves to the row after the last selected preset. With 10 rows and
				// last index 3 it moves to 4, and with last index 9 it stays on 9.
				int _lastSelectedIndex = _selectedIndexes[_selectedIndexes.Count - 1];
				SetSelectedItemsColor(_selectedIndexes);

				int _allLastSelectedIndex = -1;
				if (_lastSelectedIndex < this.allFormatListCtrl.ItemsCount - 1)
				{
					_allLastSelectedIndex = _lastSelectedIndex + 1;
				}
				else
				{
					_allLastSelectedIndex = _lastSelectedIndex;
				}

				EnableInsertBtnCtrl(_allLastSelectedIndex);
				this.allFormatListCtrl.SelectedIndex = _allLastSelectedIndex;
			}
		}
		/// <summary>
		/// 监听删除列表
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnDeleteFormat(object sender, System.EventArgs e)
		{
			if (this.curFormatListCtrl != null)
			{
				List<int> _selectedIndexes = this.curFormatListCtrl.SelectedIndexes as List<int>;
				List<int> _unHilightIndexes = new List<int>();

				if (this.FormatType == DATE)
				{
					// Walks the selection from its end. When the indexes are ascending, removing
					// the higher rows first keeps the lower indexes valid for the remaining
					// removals.
					for (int i = _selectedIndexes.Count - 1; i >= 0; i--)
					{
						int _idx = _selectedIndexes[i];
						string _formStr = this.curDateFormatList[_idx];

						// Only formats found in the check dictionary are removed, so locale
						// presets at the front of the list stay even if they are selected.
						if (this.checkDateItems.Count > 0 && this.checkDateItems.ContainsKey(_formStr))
						{
							_unHilightIndexes.Add(this.checkDateItems[_formStr]);

							this.checkDateItems.Remove(_formStr);
							this.curDateFormatList.RemoveAt(_idx);
							this.curFormatListCtrl.RemoveItemAt(_idx);
						}
					}

					this.modifyDate = true;
				}
				else if (this.FormatType == TIME)
				{
					for (int i = _selectedIndexes.Count - 1; i >= 0; i--)
					{
						int _idx = _selectedIndexes[i];
						string _formStr = this.curTimeFormatList[_idx];

						if (this.checkTimeItems.Count > 0 && this.checkTimeItems.ContainsKey(_formStr))
						{
							_unHilightIndexes.Add(this.checkTimeItems[_formStr]);

							this.checkTimeItems.Remove(_formStr);
							this.curTimeFormatList.RemoveAt(_idx);
							this.curFormatListCtrl.RemoveItemAt(_idx);
						}
					}

					this.modifyTime = true;
				}

				// Draws the removed formats' preset rows in the normal colour again so they can be
				// inserted once more.
				if (_unHilightIndexes.Count > 0)
				{
					for (int i = 0; i < _unHilightIndexes.Count; i++)
					{
						Hnc.Controls.Widgets.Data _dataItem = this.allFormatListCtrl.GetItemAt(_unHilightIndexes[i]);
						_dataItem.CaptionColor = Brushes.Black;
					}
				}

				int _selectedIdx = -1;
				// Keeps the first selected position if it is still in range, or else steps back
				// one. For example, deleting row 5 of 6 leaves 5 rows, so row 4 is selected.
				if (_selectedIndexes[0] < this.curFormatListCtrl.ItemsCount)
				{
					_selectedIdx = _selectedIndexes[0];
				}
				else
				{
					_selectedIdx = _selectedIndexes[0] - 1;
				}

				EnableDeleteBtnCtrl(_selectedIdx);
				this.curFormatListCtrl.SelectedIndex = _selectedIdx;
			}
		}
		/// <summary>
		/// 监听当前列表选择事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSelectCurrentFormatList(object sender, System.EventArgs e)
		{
			EnableDeleteBtnCtrl((sender as List).SelectedIndex);
			// Selecting in one list clears the other list's selection. Passing -1 on then disables
			// that list's button.
			this.allFormatListCtrl.SelectedIndex = -1;
			EnableInsertBtnCtrl(this.allFormatListCtrl.SelectedIndex);
		}
		/// <summary>
		/// 监听所有预设的列表的选择事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSelectAllFormatList(object sender, System.EventArgs e)
		{
			EnableInsertBtnCtrl((sender as List).SelectedIndex);
			this.curFormatListCtrl.SelectedIndex = -1;
			EnableDeleteBtnCtrl(this.curFormatListCtrl.SelectedIndex);
		}
		/// <summary>
		/// 监听 确认按钮
		/// </summary>
		protected override void OnOK()
		{
			// Each kind is saved together with the current registry locale, which
			// InitCurrentFormatList compares against the next time the dialog loads.
			if (this.modifyDate)
			{
				HclDlgApp.RecentManager.SaveDateFormatInfos(this.curDateFormatList, DocProxy.GetRegLocaleID());
			}
			if (this.modifyTime)
			{
				HclDlgApp.RecentManager.SaveTimeFormatInfos(this.curTimeFormatList, DocProxy.GetRegLocaleID());
			}

			base.OnOK();
		}
		#endregion
	}
}
