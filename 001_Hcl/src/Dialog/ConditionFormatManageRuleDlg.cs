/*
 * Shows the conditional-formatting rules for one scope chosen in a combo, lets the user add,
 * delete and edit them, and sends each edit to a ConditionalFormatManagerProxy that keeps the
 * changes until OK applies them or Cancel discards them. The scope entries come from the
 * GetFormatRange event, and each entry's integer tag is used as the sheet index. Each rule is one
 * ConditionItem, which fills one row of a four-column DataTable bound to the list view. The items
 * list and the table rows are kept in the same order, so one list-view index addresses both. Only
 * the first seven rows get real controls when rules load, and scrolling builds the rest. Edits set
 * NeedConfirmed, and CheckCurrentList must push every pending rule before the scope changes, a
 * rule is added, or OK succeeds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Hnc.Controls.Native;
using HclAppModule;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using System.Linq;
using HncParameterSetModule;
using Hnc.Controls.Factory;
using System.Data;
using Hcl.Widgets;
using System.Collections.Generic;
using System.Windows.Threading;
using MessageBox = Hnc.Controls.MessageBox;
using Image = Hnc.Controls.Image;
using Button = Hnc.Controls.Widgets.Button;
using Label = Hnc.Controls.Widgets.Label;
using ListView = Hnc.Controls.Widgets.ListView;
using Grid = Hnc.Controls.Panels.Grid;
using AttrType = Hnc.Controls.AttrType;

namespace Hcl.Dialog
{
	/// <summary>
	/// A rule is identified by its integer priority, which is the key passed to every manager call.
	/// A newly added rule keeps the default priority 0 until it is pushed, and then the list is
	/// reloaded.
	/// </summary>
	internal class ConditionFormatManageRuleDlg : HclRangePickableDlg
	{
		/// <summary>
		/// Used as the top component of the Thickness given to the condition label and the format
		/// button.
		/// </summary>
		private const int rightMargin = 5;
		
		/// <summary>
		/// Number of rows whose controls are built in one batch, both when rules are loaded and on
		/// each downward scroll.
		/// </summary>
		private const int countListDrawItem = 7;

		private Combo formatRangeCombo;
		
		private ListView listView;
		
		private DataTable dataTable;
		
		private Button addNewConBtn;
		
		private Button delConBtn;
		
		private List<ConditionItem> items;

		/// <summary>
		/// Combo selection that was last accepted. It is restored when pending edits cannot be
		/// pushed, so the combo cannot move away from a rule that has unsaved edits.
		/// </summary>
		private int beforeComboIndex;
		
		/// <summary>
		/// Combo selection whose rules are currently loaded. A non-forced reload compares against
		/// it and returns early when the selection has not changed.
		/// </summary>
		private int formatRangeComboIndex;

		/// <summary>
		/// Sheet whose rules are listed. It is taken from the selected combo entry's tag, and falls
		/// back to the active sheet when no entry is selected.
		/// </summary>
		private int sheetSelectedIndex;
			
		/// <summary>
		/// Holds the deferred push that OnValueChanged queues on the dispatcher.
		/// </summary>
		private Action action;

		private HclAppModule.ConditionalFormatManagerProxy manager;

		private bool disposed;

		/// <summary>
		/// Values start at 1 so that the integers returned by manager.GetCFType can be cast
		/// straight to this enum.
		/// </summary>
		private enum FormatType
		{
			CFT_CELL_VALUE_IS = 1,
			CFT_FORMULA_IS,
			CFT_GRADIENT,
			CFT_DATABAR,
			CFT_FILTER,
			CFT_MULTISTATE
		}

		/// <summary>
		/// The condition combo index is the operator value minus one. For example, CFO_BETWEEN (1)
		/// maps to 0 and CFO_EQUAL (3) maps to 2. Indices 0 and 1 are the two-value operators.
		/// </summary>
		private enum FormatOperator
		{
			CFO_NO_COMPARISON = 0,
			CFO_BETWEEN,
			CFO_NOT_BETWEEN,
			CFO_EQUAL,
			CFO_NOT_EQUAL,
			CFO_GREATER,
			CFO_LESS,
			CFO_EQUAL_GREATER,
			CFO_EQUAL_LESS,
			CFO_DIRECT
		}

		/// <summary>
		/// A handler must be attached before the dialog initializes, because OnInitDialog invokes
		/// this event directly. Each tuple gives a combo caption (Item1) and a sheet index used as
		/// the tag (Item2).
		/// </summary>
		public event Func<List<Tuple<string, int>>> GetFormatRange;

		public ConditionFormatManageRuleDlg(Engine engine)
			: base(engine, "hcell_condition_format_manage_rule_dlg.xml")
		{
            
		}

		/// <summary>
		/// Event handlers are detached before the controls they belong to are disposed. Each item's
		/// callbacks are also removed, so a disposed item holds no reference back to this dialog.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.disposed)
				return;
			if (disposing)
			{
                this.UnregisterEvent();
                if(manager != null)
                {
                    manager.Dispose();
                    manager = null;
                }
                if (action != null)
                    action = null;
				if (formatRangeCombo != null)
				{
                    formatRangeCombo.RemoveAll();
					formatRangeCombo.Dispose();
					formatRangeCombo = null;
				}
				if (dataTable != null)
				{
					dataTable.Clear();
					dataTable.Dispose();
					dataTable = null;
				}
				if (listView != null)
				{
					listView.Clear();
					listView.Dispose();
					listView = null;
				}
				if (addNewConBtn != null)
				{
					addNewConBtn.Dispose();
					addNewConBtn = null;
				}
				if (delConBtn != null)
				{
					delConBtn.Dispose();
					delConBtn = null;
				}
				if (items != null)
				{
					foreach (var item in items)
                    {
                        item.ValueChanged -= this.OnValueChanged;
						item.ApplyRangeChanged -= this.OnApplyRangeChanged;
                        item.ModifyFormat -= this.OnModifyFormat;
                    }
					items.Clear();
					items = null;
				}
				GetFormatRange.Dispose();
			}
			base.Dispose(disposing);
			this.disposed = true;
		}

		/// <summary>
		/// Detaches exactly the handlers that OnInitDialog attached. Each control is null-checked,
		/// so this also runs if initialization stopped partway.
		/// </summary>
		private void UnregisterEvent()
		{
            if (formatRangeCombo != null)
            {
                formatRangeCombo.Commanding -= this.OnChangeFormatRangeSheet;
            }
			if (addNewConBtn != null)
			{
				addNewConBtn.Commanding -= this.OnAddNewCondition;
			}
			if (delConBtn != null)
			{
				delConBtn.Commanding -= this.OnDeleteCondition;
			}
			if (listView != null)
			{
				listView.SelectionChanged -= this.OnListViewSelectionChanged;
				listView.ScrollChanged -= this.OnListViewScrollChanged;
			}
		}

		/// <summary>
		/// Rules are not loaded here. OnInitFocus loads them with a forced refresh after this
		/// method has created the combo entries, the table columns and the manager.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();
			formatRangeCombo = this.Find("IDC_CF_FormatRangeSheet") as Combo;
			formatRangeCombo.Commanding += this.OnChangeFormatRangeSheet;
            var range = GetFormatRange();
            foreach (var tuple in range)
            {
                Data formatData = new Data(null, null);
                formatData.Caption = tuple.Item1;
                formatData.Tag = tuple.Item2;
                formatRangeCombo.AddItem(formatData);
            }
			formatRangeCombo.SelectedIndex = 0;
			listView = this.Find("IDC_CF_ListView") as ListView;
			addNewConBtn = this.Find("IDC_CF_NewRuleButton") as Button;
			addNewConBtn.Commanding += this.OnAddNewCondition;
			delConBtn = this.Find("IDC_CF_DeleteRuleButton") as Button;
			delConBtn.Commanding += this.OnDeleteCondition;
			items = new List<ConditionItem>();
			dataTable = new System.Data.DataTable();
			// The four columns hold UI elements, not data. ConditionItem writes the native
			// controls or placeholder labels into them in this column order.
			dataTable.Columns.Add(new System.Data.DataColumn("condition", typeof(FrameworkElement)));
			dataTable.Columns.Add(new System.Data.DataColumn("applyRange", typeof(FrameworkElement)));
			dataTable.Columns.Add(new System.Data.DataColumn("format", typeof(FrameworkElement)));
			dataTable.Columns.Add(new System.Data.DataColumn("formatModify", typeof(FrameworkElement)));
			manager = new HclAppModule.ConditionalFormatManagerProxy(this.DocProxy);
			listView.dataTable = dataTable;
			listView.GripperVisibility = false;
			listView.SelectionChanged += this.OnListViewSelectionChanged;
			listView.ScrollChanged += this.OnListViewScrollChanged;
			this.CheckEnableButtons();
		}

		/// <summary>
		/// The forced refresh loads the rules for combo entry 0 even though its index equals the
		/// default formatRangeComboIndex of 0. A forced refresh also skips manager.ChangeSheet.
		/// </summary>
		protected override void OnInitFocus()
		{
			base.OnInitFocus();
			this.OnChangeFormatRangeSheet(true);
		}

		/// <summary>
		/// Upward scrolls build nothing, because rows above the offset were built on the way down.
		/// The offset is cast to an int and used as the first item index. For example, an offset of
		/// 12.0 builds items 12 to 18 if they are still placeholders.
		/// </summary>
		private void OnListViewScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			if (e.VerticalChange >= 0.0)
			{
				this.DrawConditionItem((int)e.VerticalOffset, countListDrawItem);
			}
		}

		private void OnListViewSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			this.CheckEnableButtons();
		}

		/// <summary>
		/// Passing false means the rules reload only when the selection actually differs from the
		/// one already loaded.
		/// </summary>
		private void OnChangeFormatRangeSheet(object sender, EventArgs e)
		{
			this.OnChangeFormatRangeSheet(false);	
		}

        private void OnAddNewCondition(object sender, EventArgs e)
        {
            this.AddConditionItem();
        }

		/// <summary>
		/// The row and the item are removed at the same index, which keeps the table and the items
		/// list aligned. The rule is also deleted in the manager by its priority. The selection
		/// moves to the previous row, so deleting row 3 selects row 2, while deleting row 0 keeps
		/// row 0 selected. If pending edits then fail to push, the method returns early, because
		/// CheckCurrentList has already selected the failing row and updated the buttons.
		/// </summary>
		private void OnDeleteCondition(object sender, EventArgs e)
		{
			int selectedIndex = this.listView.SelectedIndex;
			if (this.listView != null && selectedIndex >= 0)
			{
				this.dataTable.Rows.RemoveAt(selectedIndex);
				ConditionItem item = this.items.ElementAt(selectedIndex);
				int priority = item.Priority;
				this.manager.DeleteCondition(priority);
                item.ValueChanged -= this.OnValueChanged;
                item.ApplyRangeChanged -= this.OnApplyRangeChanged;
                item.ModifyFormat -= this.OnModifyFormat;
				this.items.RemoveAt(selectedIndex);
				if (selectedIndex != 0)
				{
					this.listView.SelectedIndex = selectedIndex - 1;
				}
				else
				{
					this.listView.SelectedIndex = 0;
				}
                if (!this.CheckCurrentList())
                    return;
			}
			this.CheckEnableButtons();
		}

		/// <summary>
		/// Reloads the list for the selected scope. Pending edits are pushed first, and on failure
		/// the combo reverts to beforeComboIndex. After that, all rows and items are discarded and
		/// rebuilt from the priorities that the manager returns. For example, with 10 rules, items
		/// 0 to 6 get controls filled from the manager, and items 7 to 9 keep placeholder labels
		/// until DrawConditionItem reaches them.
		/// </summary>
		private void OnChangeFormatRangeSheet(bool forceRefresh)
        {
            if (!CheckCurrentList())
            {
                formatRangeCombo.SelectedIndex = beforeComboIndex;
                return;
            }
            beforeComboIndex = formatRangeCombo.SelectedIndex;
            if (!forceRefresh && formatRangeComboIndex == formatRangeCombo.SelectedIndex)
                return;
            formatRangeComboIndex = formatRangeCombo.SelectedIndex;
            dataTable.Clear();
            foreach (var item in items)
			{
                item.ValueChanged -= this.OnValueChanged;
                item.ApplyRangeChanged -= this.OnApplyRangeChanged;
                item.ModifyFormat -= this.OnModifyFormat;
			}
			items.Clear();
			sheetSelectedIndex = DocProxy.GetActiveSheet();
			var data = formatRangeCombo.GetSelectedItem();
			if (data != null)
				sheetSelectedIndex = (int)data.Tag;
			// A forced refresh keeps the manager on its current sheet. Only a user-driven scope
			// change switches it.
			if (!forceRefresh)
				manager.ChangeSheet(sheetSelectedIndex);
			var indexs = new List<int>();
			// The first boolean is true only for the first combo entry. It tells the manager which
			// kind of listing to return in indexs.
			if (manager.GetConditionFormats(formatRangeComboIndex == 0, indexs))
			{
			    int position = 0;
			    foreach (var priority in indexs)
			    {
			    	bool isFirstDraw = position++ < countListDrawItem;
			    	var dataRow = dataTable.NewRow();
			    	var item = new ConditionItem(this, ref dataTable, ref dataRow, isFirstDraw);
			    	dataTable.Rows.Add(dataRow);
			        item.ValueChanged += this.OnValueChanged;
					item.ApplyRangeChanged += this.OnApplyRangeChanged;
                    item.ModifyFormat += this.OnModifyFormat;
			    	item.Priority = priority;
			    	// Inserting at items.Count appends, so item positions match the row positions
			    	// added just above.
			    	items.Insert(items.Count, item);
			    	if (isFirstDraw)
			    	{
			    		this.InitConditionCtrolItem(item.Priority);
			    	}
			    }
			}
			listView.SelectedIndex = 0;
            CheckEnableButtons();
		}

		/// <summary>
		/// Builds controls for up to count items, starting at index start. Items that already have
		/// controls are skipped, and the loop stops at the end of the list. For example, with start
		/// 5, count 7 and 9 items, only indices 5 to 8 are visited. Each built row replaces its
		/// placeholder cells in the DataTable and is then filled from the manager.
		/// </summary>
		private void DrawConditionItem(int start, int count)
		{
            if (count <= 0)
                return;
            int startIndex = start;
            if (items.Count() <= startIndex)
                return;
            var currentItem = items.ElementAt(startIndex);
            while (currentItem != null && startIndex < start + count)
            {
                if (currentItem.IsCtrlCreated == false)
                {
                    var dataRow = dataTable.Rows[startIndex];
			        currentItem.CreateConditionCtrlItem(this, ref dataRow);
                    InitConditionCtrolItem(currentItem.Priority);
                }
                if (++startIndex >= items.Count())
                    currentItem = null;
                else
                    currentItem = items.ElementAt(startIndex);
            }            
		}

		/// <summary>
		/// Copies one rule's stored state from the manager into its controls. This covers the apply
		/// range, the condition caption (for gradient, data-bar and multistate rules only), the
		/// preview bitmap, and the value or formula editors chosen by rule type.
		/// </summary>
		private void InitConditionCtrolItem(int priority)
        {
            ConditionItem item = FindConditionItem(priority);
            if (item == null)
                return;
			string applyRange = "";
			bool bRet = manager.GetRange(priority, ref applyRange);
            if (bRet)
			    item.ApplyConRange = applyRange;
			string conditionText = manager.GetConditionText(priority);
			FormatType cfType = (FormatType)manager.GetCFType(priority);
			if (cfType == FormatType.CFT_GRADIENT || cfType == FormatType.CFT_DATABAR || cfType == FormatType.CFT_MULTISTATE)
			    item.conditionLabelCaption = conditionText;
			IntPtr bitmap = manager.MakeFormatPreviewImage(priority, null);
			if (bitmap != IntPtr.Zero)
			{
			    item.formatLabel.Image = Image.CreateFromHBitmap(HclDlgApp.ControlEngine, bitmap);
			    // The native bitmap is deleted once the image has been created from it, so the
			    // handle does not outlive this call.
			    NativeMethods.DeleteObject(bitmap);
			}
			switch (cfType)
			{
			    case FormatType.CFT_CELL_VALUE_IS :
			    {
			    	item.valFormulaComboIndex = 0;
			    	FormatOperator cfOperator = (FormatOperator)manager.getCFOperator(priority);
			    	// Operators with no combo entry give index -1. Because -1 is less than 2, such
			    	// rules take the two-value branch below and read both the first and the second
			    	// value.
			    	if (cfOperator == FormatOperator.CFO_NO_COMPARISON || cfOperator == FormatOperator.CFO_DIRECT)
			    	    item.conditionComboIndex = -1;
			    	else
			    	    item.conditionComboIndex = (int)cfOperator - 1;
			    	if (item.conditionComboIndex < 2)
			    	{
			    	    item.FirstConRange = manager.GetFirstValue(priority);
			    	    item.SecConRange = manager.GetSecondValue(priority);
			    	}
			    	else
			    	    item.OneConRange = manager.GetFirstValue(priority);
			    } break;
			    case FormatType.CFT_FORMULA_IS :
                case FormatType.CFT_FILTER :
			    {
			        item.valFormulaComboIndex = 1;
			        item.formulaRange.Text = manager.GetFirstValue(priority);
			    } break;
			    // Any other type, such as gradient, data bar or multistate, gets index -1, which
			    // hides the editors and the format button and shows only the condition label.
			    default:
			    {
			    	item.valFormulaComboIndex = -1;
			    } break;
			}
		}

		/// <summary>
		/// Runs when the apply-range box loses focus, and is ignored when no row is selected. A
		/// valid range is stored in the manager at once. An invalid one is replaced by the range
		/// that the manager still holds, so the box never keeps text that the manager rejected.
		/// </summary>
		private void OnApplyRangeChanged(int priority)
		{
			if (listView.SelectedIndex < 0)
				return;
			ConditionItem item = FindConditionItem(priority);
			if (item != null)
			{
				string value = item.applyRange.Text;
				if (manager.CheckRange(value))
				{
                    manager.SetRangeInfo(item.Priority, value);
                }
				else
				{
					string oldRange = "";
					bool bRet = manager.GetRange(item.Priority, ref oldRange);
					if (bRet)
						item.applyRange.Text = oldRange;
				}
			}
		}

		/// <summary>
		/// Pending edits are pushed first. The combo is then switched to the first entry and
		/// reloaded, so the new rule is always added under that scope. The new item is placed at
		/// index 0 in both the table and the list, keeps priority 0, and is marked pending so that
		/// it must be pushed before the user leaves it. Its apply range starts as the manager's
		/// active range.
		/// </summary>
		private void AddConditionItem()
		{
            if (!CheckCurrentList())
                return;
            if (formatRangeCombo.SelectedIndex != 0)
            {
                formatRangeCombo.SelectedIndex = 0;
                this.OnChangeFormatRangeSheet(true);
            }
            var dataRow = dataTable.NewRow();
            var item = new ConditionItem(this, ref dataTable, ref dataRow, true);
            dataTable.Rows.InsertAt(dataRow, 0);
            item.ValueChanged += this.OnValueChanged;
            item.ApplyRangeChanged += this.OnApplyRangeChanged;
            item.ModifyFormat += this.OnModifyFormat;
            item.NeedConfirmed = true;
            items.Insert(0, item);
			string currentRange = "";
			manager.GetActiveCFRangeToString(ref currentRange);
			item.applyRange.Text = currentRange;
			listView.SelectedIndex = 0;            
            item.valFormulaComboIndex = 0;
            // The item's priority is 0 here, which ReDrawCurFormat turns into -1 for the preview.
            this.ReDrawCurFormat(item.Priority, null);
            CheckEnableButtons();
		}

        /// <summary>
        /// Callback for an item's format button. When the item has no stored format yet, the set is
        /// first filled from the manager's stored format for that priority. The returned set
        /// becomes the item's SetDXF, even when the format dialog is cancelled, and is later passed
        /// to ApplyNewCondition.
        /// </summary>
        private HncParameterSet OnModifyFormat(int priority, HncParameterSet set)
        {
            if (set == null)
            {
                set = new HncParameterSet(1098);
                this.manager.GetDXF(priority, ref set);
            }
            if (this.ModifyDXFCellFormatDlg(ref set))
                this.ReDrawCurFormat(priority, set);
            return set;
        }

        /// <summary>
        /// Opens the cell-format dialog through a command actor. The result is true only when Init,
        /// GetDefault and a non-zero Modify all succeed, and in that case the set holds the user's
        /// changes. The actor is disposed whatever the outcome.
        /// </summary>
        private bool ModifyDXFCellFormatDlg(ref HncParameterSet set)
        {
            bool ret = false;
            HclCommand cmd = HclDlgApp.CommandManager.GetCommand(53943) as HclCommand;
			var dlgActor = this.Engine.ActorManager.Create(cmd, this.Marker) as Hcl.Actor.HclDlgActor;
			if (dlgActor.Init(cmd))
			{
				ret = dlgActor.GetDefault(set);
                if (ret)
					ret = (dlgActor.Modify(set) != 0);
			}
			dlgActor.Dispose();
            dlgActor = null;
			return ret;            
        }

        /// <summary>
        /// Priority 0 (a new, unpushed rule) is passed to the manager as -1. The item is marked
        /// pending only when a preview bitmap was produced.
        /// </summary>
        private void ReDrawCurFormat(int priority, HncParameterSet set)
        {
            ConditionItem item = FindConditionItem(priority);
            if (item == null)
                return;
			IntPtr bitmap = manager.MakeFormatPreviewImage((priority == 0 ? -1 : priority), set);
			if (bitmap != IntPtr.Zero)
			{
			    item.formatLabel.Image = Image.CreateFromHBitmap(this.Engine, bitmap);
                item.NeedConfirmed = true;
			    NativeMethods.DeleteObject(bitmap);
			}
        }

		/// <summary>
		/// When checkEmpty is true, meaning a value box is empty or the condition operator changed,
		/// the item is only marked pending, and CheckCurrentList pushes it later. Otherwise a
		/// silent push is queued at Background priority, so it runs after the current focus change
		/// has finished. If a new rule (priority 0) is pushed successfully, the list reloads so
		/// that it shows the manager's priorities.
		/// </summary>
		private void OnValueChanged(int priority, bool checkEmpty)
		{
			if (checkEmpty)
			{
				ConditionItem item = FindConditionItem(priority);
				if (item != null)
				    item.NeedConfirmed = true;
				return;
			}
			action = () =>
				{
					if (this.PushCondition(priority, true) && priority == 0)
						this.OnChangeFormatRangeSheet(true);
				};

			this.GetNativeImpl().Dispatcher.BeginInvoke(DispatcherPriority.Background, action);
		}

		/// <summary>
		/// Returns the first item with the given priority in list order, or null. Items with
		/// priority 0 are new rules.
		/// </summary>
		private ConditionItem FindConditionItem(int priority)
		{
			foreach (var item in items)
            {
                if (item.Priority == priority)
                {
                    return item;
                }
            }
			return null;
		}

		/// <summary>
		/// Pushes every pending item in list order. When a new rule (priority 0) is pushed, the
		/// list is reloaded and the loop stops, because the reload has just cleared the list being
		/// iterated. On the first failed push, that row is selected and false is returned, which
		/// blocks the caller's action.
		/// </summary>
		private bool CheckCurrentList()
		{
			foreach (var item in items)
			{
			    if (item.NeedConfirmed)
			    {
			    	if (PushCondition(item.Priority) == true)
			    	{
			    		if (item.Priority == 0)
			    		{
			    			OnChangeFormatRangeSheet(true);
			    			break;
			    		}
			    		else
			    			continue;
			    	}
			    	listView.SelectedIndex = items.IndexOf(item);
			        this.CheckEnableButtons();
			    	return false;
			    }
			}
			return true;
		}

		/// <summary>
		/// Validates the item and sends its condition to the manager. It returns true only when
		/// ApplyNewCondition succeeds, and it returns false when the list is gone or no item has
		/// this priority. With silence set, an invalid range fails without a message box. Every
		/// failure after the item is found leaves NeedConfirmed true, so the rule is retried later.
		/// </summary>
		private bool PushCondition(int priority, bool silence = false)
		{
		    if (items == null)
		    	return false;
			int currentActiveSheet = DocProxy.GetActiveSheet();
			ConditionItem item = this.FindConditionItem(priority);
			if (item != null)
			{
				bool needSetCondition = true;
				// Gradient, data-bar and multistate rules have no editable condition, so only
				// their range and format are applied.
				if (manager.GetCFType(priority) == (int)FormatType.CFT_GRADIENT ||
				    manager.GetCFType(priority) == (int)FormatType.CFT_DATABAR || 
				    manager.GetCFType(priority) == (int)FormatType.CFT_MULTISTATE)
				    needSetCondition = false;
				var range = item.applyRange.Text;
				if (!manager.CheckRange(range))
				{
					if (!silence)
					{
						var message = this.Engine.StringManager.GetString("IDS_CF_INVALIDRANGE", false);
						MessageBox.Show(this.Engine, message);
					}
					return false;
				}
				if (needSetCondition)
				{
					switch (item.valFormulaComboIndex)
					{
						case 0 :
							// Condition indices below 2 are the between and not-between operators
							// and take two values. For example, index 3 (not-equal) takes only the
							// single value box.
							if (item.conditionComboIndex < 2)
							{
								var range1 = item.FirstConRange;
								var range2 = item.SecConRange;
								if (!manager.NewConditionWithCellValueBetween(priority, item.conditionComboIndex, range1, range2))
								{
									item.NeedConfirmed = true;
									return false;
								}
							}
							else
							{
								var range1 = item.OneConRange;
								if (!manager.NewConditionWithCellValueOne(priority, item.conditionComboIndex, range1))
								{
									item.NeedConfirmed = true;
									return false;
								}
							}
							break;
						case 1 :
							{
							    var formula = item.formulaRange.Text;
							    if (!manager.NewConditionWithFormula(priority, formula))
							    {
							    	item.NeedConfirmed = true;
							    	return false;
							    }
							} break;
			            default: break;
					}
				}
				// The item's format set is null unless the format button was used.
				var ret = manager.ApplyNewCondition(range, item.SetDXF);
            	if (ret)
            	{
            	    item.NeedConfirmed = false;
					return true;
            	}
				item.NeedConfirmed = true;
			}
		    return false;
		}

        /// <summary>
        /// Delete is enabled only while a row is selected. SelectedIndex is -1 when nothing is
        /// selected.
        /// </summary>
        private void CheckEnableButtons()
        {
            this.delConBtn.IsEnabled = this.listView.SelectedIndex > -1;
        }

		/// <summary>
		/// The dialog closes only after every pending rule has been pushed. A failure keeps it open
		/// with the failing row selected.
		/// </summary>
		protected override void OnOK()
		{
            if (!CheckCurrentList())
                return;
            manager.Apply();
			base.OnOK();
		}

		/// <summary>
		/// In range-pick mode, the manager's edits are left untouched when Cancel is pressed.
		/// </summary>
		protected override void OnCancel()
		{
            if (!this.IsPickRangeMode)
            {
                manager.Cancel();
            }
			base.OnCancel();
		}

		/// <summary>
		/// Holds the controls and state of one rule row and reports user edits to the dialog
		/// through three callbacks keyed by Priority. Controls exist only after
		/// CreateConditionCtrlItem has run, either in the constructor or later from
		/// DrawConditionItem.
		/// </summary>
		private class ConditionItem : IDisposable
		{
			private HclRangePickableDlg ParentDlg;
		
			public Combo valFormulaCombo;
		
			public Combo conditionCombo;
		
			public PickRangePanel firstRange;
		
			public PickRangePanel secondRange;
		
			public PickRangePanel oneRange;
		
			public PickRangePanel formulaRange;
		
			public PickRangePanel applyRange;
		
			public Grid cellValueGrid;
		
			public Grid cellTwoValueGrid;
		
			public Grid verticalRangeGrid;
		
			public Label conditionLabel;
		
			public Label formatLabel;
		
			private Label andLabel;
		
			public Button formatBtn;
		
			/// <summary>
			/// Receives the priority, and true when a value is still incomplete or the rule only
			/// needs to be marked pending.
			/// </summary>
			public Action<int, bool> ValueChanged;
		
            public Action<int> ApplyRangeChanged;

		    /// <summary>
		    /// Receives the priority and the current format set, and returns the set to store in
		    /// SetDXF.
		    /// </summary>
		    public Func<int, HncParameterSet, HncParameterSet> ModifyFormat;

			public int Priority;
		
			/// <summary>
			/// Null until the format button has been used.
			/// </summary>
			public HncParameterSet SetDXF;

			private bool disposed;
			
			/// <summary>
			/// These text properties read and write the controls directly, so they need the
			/// controls to exist.
			/// </summary>
			public string FirstConRange
			{
				get { return firstRange.Text; }
				set { firstRange.Text = value; }
			}

			public string SecConRange
			{
				get { return secondRange.Text; }
				set { secondRange.Text = value; }
			}

			public string OneConRange
			{
				get { return oneRange.Text; }
				set { oneRange.Text = value; }
			}

			public string ApplyConRange
			{
				get { return applyRange.Text; }
				set { applyRange.Text = value; }
			}

			/// <summary>
			/// True while the row's edits have not yet been accepted by the manager.
			/// </summary>
			public bool NeedConfirmed { get; set; }
            
            /// <summary>
            /// False for placeholder rows. DrawConditionItem builds controls only for items where
            /// this is false.
            /// </summary>
            public bool IsCtrlCreated { get; set; }

            /// <summary>
            /// Setting the index also updates the layout here directly, so a programmatic change
            /// shows the same editors as a user's selection. Index 0 means a cell-value rule, 1 a
            /// formula rule, and -1 a rule with no editable condition.
            /// </summary>
            public int valFormulaComboIndex
			{
				get { return valFormulaCombo.SelectedIndex; }
				set
				{
					valFormulaCombo.SelectedIndex = value;
					this.OnChangeValFormatCombo(valFormulaCombo);
				}
			}

			/// <summary>
			/// Unlike a user's change through the combo, setting the index here updates the layout
			/// without raising ValueChanged.
			/// </summary>
			public int conditionComboIndex
			{
				get { return conditionCombo.SelectedIndex; }
				set
				{
					conditionCombo.SelectedIndex = value;
					this.OnChangeConditionCombo(value, false);
				}
			}

			public string conditionLabelCaption
			{
				get { return conditionLabel.Caption; }
				set
				{
					conditionLabel.Caption = value;
				}
			}
			
			/// <summary>
			/// When IsNew is false, each of the four cells gets an "ing ..." label as a placeholder until
			/// CreateConditionCtrlItem replaces the whole row.
			/// </summary>
			public ConditionItem(HclRangePickableDlg parent, ref System.Data.DataTable dataTable, ref System.Data.DataRow row, bool IsNew)
			{
                IsCtrlCreated = false;
				ParentDlg = parent;
				if (IsNew)
				{
					this.CreateConditionCtrlItem(parent, ref row);
				}
				else
				{
                    var cells = new object[4];
                    for (int i = 0; i < cells.Length; i++)
                    {
                        Label ingLabel = new Label(parent.Engine);
                        ingLabel.Caption = "ing ...";
                        cells[i] = ingLabel.GetNativeImpl();
                    }
                    row.ItemArray = cells;
				}
            }

            public void Dispose()
            {
                this.Dispose(true);
            }

            /// <summary>
            /// Detaches the handlers first, then disposes each control and clears its field.
            /// </summary>
            protected void Dispose(bool disposing)
            {
                if (this.disposed)
                    return;
                if (disposing)
                {
                    this.UnregisterEvent();
                    if (ParentDlg != null)
                        ParentDlg = null;
                    if (valFormulaCombo != null)
                    {
                        valFormulaCombo.RemoveAll();
                        valFormulaCombo.Dispose();
                        valFormulaCombo = null;
                    }
                    if (conditionCombo != null)
                    {
                        conditionCombo.RemoveAll();
                        conditionCombo.Dispose();
                        conditionCombo = null;
                    }
                    if (firstRange != null)
                    {
                        firstRange.Dispose();
                        firstRange = null;
                    }
                    if (secondRange != null)
                    {
                        secondRange.Dispose();
                        secondRange = null;
                    }
                    if (oneRange != null)
                    {
                        oneRange.Dispose();
                        oneRange = null;
                    }
                    if (formulaRange != null)
                    {
                        formulaRange.Dispose();
                        formulaRange = null;
                    }
                    if (applyRange != null)
                    {
                        applyRange.Dispose();
                        applyRange = null;
                    }
                    if (conditionLabel != null)
                    {
                        conditionLabel.Dispose();
                        conditionLabel = null;
                    }
                    if (formatLabel != null)
                    {
                        formatLabel.Dispose();
                        formatLabel = null;
                    }
                    if (andLabel != null)
                    {
                        andLabel.Dispose();
                        andLabel = null;
                    }
                    if (formatBtn != null)
                    {
                        formatBtn.Dispose();
                        formatBtn = null;
                    }
                    if (cellValueGrid != null)
                    {
                        cellValueGrid.Clear();
                        cellValueGrid.Dispose();
                        cellValueGrid = null;
                    }
                    if (cellTwoValueGrid != null)
                    {
                        cellTwoValueGrid.Clear();
                        cellTwoValueGrid.Dispose();
                        cellTwoValueGrid = null;
                    }
                    if (verticalRangeGrid != null)
                    {
                        verticalRangeGrid.Clear();
                        verticalRangeGrid.Dispose();
                        verticalRangeGrid = null;
                    }
                    this.FirstConRange = null;
                    this.SecConRange = null;
                    this.OneConRange = null;
                    this.ApplyConRange = null;
                    this.conditionLabelCaption = null;
                }
                disposed = true;
            }

			/// <summary>
			/// Detaches exactly the handlers that CreateConditionCtrlItem attached, and skips
			/// controls that were never built.
			/// </summary>
			protected void UnregisterEvent()
			{
				if (valFormulaCombo != null)
				{
					valFormulaCombo.Commanding -= this.OnChangeValFormatCombo;
				}
				if (conditionCombo != null)
				{
					conditionCombo.Commanding -= this.OnChangeConditionCombo;
				}
				if (formatBtn != null)
				{
					formatBtn.Commanding -= this.OnModifyFormat;
				}
				if (firstRange != null)
				{
					firstRange.LostFocus -= this.OnValueChanged;
				}
				if (secondRange != null)
				{
					secondRange.LostFocus -= this.OnValueChanged;
				}
				if (oneRange != null)
				{
					oneRange.LostFocus -= this.OnValueChanged;
				}
				if (formulaRange != null)
				{
					formulaRange.LostFocus -= this.OnValueChanged;
				}
				if (applyRange != null)
				{
					applyRange.LostFocus -= this.OnPickRangeEditChange;
				}
			}

			/// <summary>
			/// Builds the row's controls. The condition cell has the mode combo, the condition
			/// combo and a stacked area; that area holds the value grid (first box, "and" label,
			/// second box above a single box) over the formula box, with the condition label
			/// beneath. Visibility toggles then choose which of these editors are shown. The four
			/// native elements replace the row's cells.
			/// </summary>
			public void CreateConditionCtrlItem(HclRangePickableDlg parent, ref System.Data.DataRow row)
			{
                valFormulaCombo = new Combo(parent.Engine, null);
                conditionCombo = new Combo(parent.Engine, null);
                formatBtn = new Button(parent.Engine);
				valFormulaCombo.ContainerType = ContainerType.Edit;
				conditionCombo.ContainerType = ContainerType.Edit;
				valFormulaCombo.Commanding += this.OnChangeValFormatCombo;
				conditionCombo.Commanding += this.OnChangeConditionCombo;
				formatBtn.Commanding += this.OnModifyFormat;
				conditionLabel = new Label(parent.Engine);
				andLabel = new Label(parent.Engine);
				firstRange = new PickRangePanel(parent.Engine);
				formulaRange = new PickRangePanel(parent.Engine);
				secondRange = new PickRangePanel(parent.Engine);
				oneRange = new PickRangePanel(parent.Engine);
				applyRange = new PickRangePanel(parent.Engine);
				firstRange.ContainerType = ContainerType.Edit;
				formulaRange.ContainerType = ContainerType.Edit;
				secondRange.ContainerType = ContainerType.Edit;
				oneRange.ContainerType = ContainerType.Edit;
				applyRange.ContainerType = ContainerType.Edit;
				firstRange.EditWidth = firstRange.ActualWidth;
				secondRange.EditWidth = secondRange.ActualWidth;
				oneRange.EditWidth = oneRange.ActualWidth;
                formulaRange.EditWidth = formulaRange.ActualWidth;
				firstRange.SetOption(parent, 3);
				secondRange.SetOption(parent, 3);
				oneRange.SetOption(parent, 3);
				formulaRange.SetOption(parent, 3);
				applyRange.SetOption(parent, 9);
				// Losing focus in any value box lets OnValueChanged decide between marking the
				// rule pending and pushing it.
				firstRange.LostFocus += this.OnValueChanged;
				secondRange.LostFocus += this.OnValueChanged;
				oneRange.LostFocus += this.OnValueChanged;
				formulaRange.LostFocus += this.OnValueChanged;
				applyRange.LostFocus += this.OnPickRangeEditChange;
				Linear conditionGrid = new Linear(parent.Engine);
				conditionGrid.Vert = false;
				Grid ruleGrid = new Grid(parent.Engine);
				valFormulaCombo.ItemsSource = HclDlgApp.DataSourceManager.GetAt("IDD_CF_ValFormula");
				valFormulaCombo.SelectedIndex = 0;
				valFormulaCombo.Height = -2;
				conditionCombo.ItemsSource = HclDlgApp.DataSourceManager.GetAt("IDD_CF_Condition");
				conditionCombo.SelectedIndex = 0;
				conditionCombo.Height = -2;
				firstRange.PanelDialog = parent;
				secondRange.PanelDialog = parent;
				oneRange.PanelDialog = parent;
				formulaRange.PanelDialog = parent;
				andLabel.Caption = HclDlgApp.StringManager.GetString("IDS_And", false);
				cellValueGrid = new Grid(parent.Engine);
				cellTwoValueGrid = new Grid(parent.Engine);
				cellValueGrid.Width = -2;
				cellValueGrid.Height = -2;
				cellTwoValueGrid.Width = -2;
				cellTwoValueGrid.Height = -2;
				formulaRange.Width = -2;
				formulaRange.Height = -2;
				conditionLabel.Margin = new Thickness(0, rightMargin, 0, 0);
				conditionLabel.Width = -2;
				conditionLabel.Height = -2;
				conditionLabel.TextAlign = TextAlignment.Center;
				Linear borderRuleMarginGrid = new Linear(parent.Engine);
				borderRuleMarginGrid.Width = -2;
				borderRuleMarginGrid.Height = -2;
				borderRuleMarginGrid.Add(conditionLabel);
				cellValueGrid.InsertCol(0, -2);
				cellValueGrid.InsertRow(0, -2);
				cellValueGrid.InsertRow(1, -2);
				cellTwoValueGrid.InsertCol(0, -1);
				cellTwoValueGrid.InsertCol(1, -1);
				cellTwoValueGrid.InsertCol(2, -1);
				cellTwoValueGrid.InsertRow(0, -2);
				firstRange.Width = -2;
				firstRange.EditWidth = -2;
				firstRange.Height = -2;
				secondRange.Width = -2;
				secondRange.EditWidth = -2;
				secondRange.Height = -2;
				andLabel.VertAlign = Hnc.Controls.AttrType.VertAlign.Center;
				oneRange.Width = -2;
				oneRange.Height = -2;
				cellTwoValueGrid.Add(firstRange, 0, 0);
				cellTwoValueGrid.Add(andLabel, 0, 1);
				cellTwoValueGrid.Add(secondRange, 0, 2);
				cellValueGrid.Add(cellTwoValueGrid, 0, 0);
				cellValueGrid.Add(oneRange, 1, 0);
				ruleGrid.Width = -2;
				ruleGrid.Height = -2;
				verticalRangeGrid = new Grid(parent.Engine);
				verticalRangeGrid.Width = -2;
				verticalRangeGrid.Height = -2;
				verticalRangeGrid.InsertCol(0, -2);
				verticalRangeGrid.InsertRow(0, -2);
				verticalRangeGrid.InsertRow(1, -2);
				verticalRangeGrid.Add(cellValueGrid, 0, 0);
				verticalRangeGrid.Add(formulaRange, 1, 0);
				ruleGrid.InsertCol(0, -1);
				ruleGrid.InsertCol(1, -1);
				ruleGrid.InsertCol(2, -2);
				ruleGrid.InsertRow(0, -2);
				ruleGrid.InsertRow(1, -2);
				ruleGrid.Add(valFormulaCombo, 0, 0, 1, 1, 0);
				ruleGrid.Add(conditionCombo, 0, 1, 1, 1, 0);
				ruleGrid.Add(verticalRangeGrid, 0, 2, 1, 1, 0);
				ruleGrid.Add(borderRuleMarginGrid, 1, 2);
				conditionGrid.Add(ruleGrid);
				conditionGrid.Width = -2;
				conditionGrid.Height = -2;
				Linear rangeGrid = new Linear(parent.Engine);
				applyRange.PanelDialog = parent;
				applyRange.Width = -2;
				rangeGrid.Add(applyRange);
				rangeGrid.Width = -2;
				formatLabel = new Label(parent.Engine);
				formatLabel.Image = null;
                formatBtn.Caption = HclDlgApp.StringManager.GetString("IDS_Format", false);
				formatBtn.Margin = new Thickness(0, rightMargin , 0, 0);
				formatBtn.HorizAlign = Hnc.Controls.AttrType.HorizAlign.Center;
				formatBtn.ContainerType = ContainerType.Edit;
				formatBtn.BorderVisibility = new bool?(true);
				// The order matches the DataTable columns: condition, applyRange, format,
				// formatModify.
				row.ItemArray = new object[]{conditionGrid.GetNativeImpl(), rangeGrid.GetNativeImpl(), formatLabel.GetNativeImpl(), formatBtn.GetNativeImpl()};
                IsCtrlCreated = true;
			}

			/// <summary>
			/// Reports apply-range edits separately, because the dialog validates them against the
			/// manager without rebuilding the condition.
			/// </summary>
			private void OnPickRangeEditChange(object sender, RoutedEventArgs e)
			{
				if (ApplyRangeChanged != null)
				    ApplyRangeChanged(this.Priority);
			}

            /// <summary>
            /// A rule counts as incomplete when any box that its current mode needs is empty. For
            /// example, between with only the first box filled reports true. Any mode other than 0,
            /// including -1, is checked against the formula box.
            /// </summary>
            private void OnValueChanged(object sender, RoutedEventArgs e)
            {
                bool isEmpty = false;
				if (valFormulaCombo.SelectedIndex == 0)
				{
					if (conditionCombo.SelectedIndex < 2)
					{
						if (string.IsNullOrEmpty(firstRange.Text) || string.IsNullOrEmpty(secondRange.Text))
						{
							isEmpty = true;
						}
					}
					else
					{
						if (string.IsNullOrEmpty(oneRange.Text))
						{
							isEmpty = true;
						}
					}
				}
				else
				{
					if (string.IsNullOrEmpty(formulaRange.Text))
					{
						isEmpty = true;
					}
				}
				if (ValueChanged != null)
					ValueChanged(this.Priority, isEmpty);
			}

			private void OnChangeValFormatCombo(object sender, EventArgs e)
			{
				OnChangeValFormatCombo (sender);
			}

			/// <summary>
			/// Mode 0 shows the condition combo and the value grid, and forces the one-box or
			/// two-box layout. Mode 1 shows only the formula box. Mode -1 hides every editor and
			/// the format button and shows the condition label.
			/// </summary>
			private void OnChangeValFormatCombo(object sender)
			{
				if ((sender as Combo).SelectedIndex == 0)
				{
					conditionCombo.Visibility = AttrType.Visibility.Visible;
					cellValueGrid.Visibility = AttrType.Visibility.Visible;
					formulaRange.Visibility = AttrType.Visibility.Collapsed;
					conditionLabel.Visibility = AttrType.Visibility.Collapsed;
					OnChangeConditionCombo(conditionComboIndex, true);
				}
				else if ((sender as Combo).SelectedIndex == 1)
				{
					valFormulaCombo.Visibility = AttrType.Visibility.Visible;
					conditionCombo.Visibility = AttrType.Visibility.Collapsed;
					cellValueGrid.Visibility = AttrType.Visibility.Collapsed;
					formulaRange.Visibility = AttrType.Visibility.Visible;
					conditionLabel.Visibility = AttrType.Visibility.Collapsed;
					formulaRange.EditWidth = -2;
				}
				else if ((sender as Combo).SelectedIndex == -1)
				{
					valFormulaCombo.Visibility = AttrType.Visibility.Collapsed;
					conditionCombo.Visibility = AttrType.Visibility.Collapsed;
					verticalRangeGrid.Visibility = AttrType.Visibility.Collapsed;
					formulaRange.Visibility = AttrType.Visibility.Collapsed;
					conditionLabel.Visibility = AttrType.Visibility.Visible;
					formatBtn.Visibility = AttrType.Visibility.Collapsed;
				}
			}

            /// <summary>
            /// A user change of operator updates the layout and marks the rule pending. It is not
            /// pushed here.
            /// </summary>
            private void OnChangeConditionCombo(object sender, EventArgs e)
			{
				this.OnChangeConditionCombo((sender as Combo).SelectedIndex, false);
                if (ValueChanged != null)
                    ValueChanged(this.Priority, true);
			}

			/// <summary>
			/// Indices 0 and 1 show two value boxes, and any other index shows one. Without force,
			/// the layout is toggled only when it differs from what is already shown.
			/// </summary>
			private void OnChangeConditionCombo(int selectedIndex, bool force)
			{
				if (selectedIndex == 0 || selectedIndex == 1)
				{
					if (force || cellTwoValueGrid.Visibility == AttrType.Visibility.Collapsed)
					{
						cellTwoValueGrid.Visibility = AttrType.Visibility.Visible;
						oneRange.Visibility = AttrType.Visibility.Collapsed;
					}
				}
				else
				{
					if (force || cellTwoValueGrid.Visibility == AttrType.Visibility.Visible)
					{
						cellTwoValueGrid.Visibility = AttrType.Visibility.Collapsed;
						oneRange.Visibility = AttrType.Visibility.Visible;
                        oneRange.EditWidth = -2;
					}
				}
			}
            			
			/// <summary>
			/// The returned set is stored back, so the next edit starts from the user's last
			/// choice.
			/// </summary>
			private void OnModifyFormat(object sender, EventArgs e)
            {
                if (this.ModifyFormat != null)
                    this.SetDXF = this.ModifyFormat(this.Priority, this.SetDXF);
            }
		}
	}
}
