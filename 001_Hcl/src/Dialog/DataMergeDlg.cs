/*
 * A data-consolidation dialog: the user builds a list of reference ranges, picks a function and
 * three options, and the choices are kept in the parameter set. OnInitDialog copies the function
 * index, three flags and the reference array from the set into the widgets and wires the Add and
 * Delete buttons. A successful add appends the reference, then _UpdateList saves everything to the
 * set, calls the document proxy's consolidation twice and reloads the list from the set. OK first
 * adds any pending text; OK and Cancel both save the widget state and close through base.OnOK,
 * differing in the value written to item 16390.
 */
using System;
using System.Collections.Generic;

using Hnc.Controls.Widgets;
using Hnc.Controls;
using HncParameterSetModule;

using Hcl;
using Hcl.Widgets;

namespace Hcl.Dialog
{
	public class DataMergeDlg : HclRangePickableDlg
	{
		// Enum
		public enum ErrorCode
		{
			/// <summary>
			/// Result codes of _AddRef; AddRef turns the two error values into messages.
			/// </summary>
			None				= 0,
			ErrorInvalidRef		= 1,
			ErrorDuplicateRef	= 2,
		}

		public enum SetId
		{
			Main
		};

		// Memeber
		private List         list;
		private PickRangePanel  refPanel;
		private ISelectEditable  functionCombo;
                private ICheckable      firstRowCheck;
                private ICheckable      leftColCheck;
                private ICheckable      dataLinkCheck;
                private bool            disposed;

                #region Constructor
                // Constructor
		public DataMergeDlg(Hnc.Controls.Engine engine) : base(engine, "hcell_data_merge_dlg.xml") {}
		#endregion
		
		#region overriden
		protected override void Dispose(bool disposing)
		{
                    // Guards against a second call. The fields are only set to null; the widgets
                    // are not disposed and the event handlers are not detached here.
                    if (disposed) { return; }

                    if (disposing)
                    {
                        list = null;
                        refPanel = null;
                        functionCombo = null;
                        firstRowCheck = null;
                        leftColCheck = null;
                        dataLinkCheck = null;
                    }
 
                    base.Dispose(disposing);

                    disposed = true;
		}
		#endregion
		
		#region Save & Restore
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			// set list
			list = Find("IDC_RefArray", true) as List;
			if (null != list)
                        {
                            list.Commanding += (sender, e) => list_Commanding(sender, e);
                        }

			// set ref
			refPanel = Find("IDC_Reference", true) as PickRangePanel;
			if (null != refPanel)
			{
				// The reference panel uses the WholeArea picking option.
				refPanel.SetOption(this, PickRangePanel.PickingRangeOption.WholeArea);
			}

			// set function
			functionCombo = Find("IDC_Function", true) as ISelectEditable;
			if (null != functionCombo)
			{
				// Item 16385 holds the function combo's index as an unsigned value; SaveStatus
				// writes it back.
				functionCombo.SelectedIndex = (int)(Set.GetUInt(16385));
			}

			// firstRowCheck
			firstRowCheck = Find("IDC_FirstRow", true) as ICheckable;
			if (null != firstRowCheck)
			{
                                // A nonzero stored value means checked.
                                firstRowCheck.IsChecked = (Set.GetUInt(16387)  != 0);
			}
			
			// leftColCheck
			leftColCheck = Find("IDC_LeftCol", true) as ICheckable;
			if (null != leftColCheck)
			{
                            leftColCheck.IsChecked = (Set.GetUInt(16388)  != 0);
			}
			
			// dataLinkCheck
			dataLinkCheck = Find("IDC_DataLink", true) as ICheckable;
			if (null != dataLinkCheck)
			{
                            dataLinkCheck.IsChecked = (Set.GetUInt(16389) != 0);
			}

			// Set references
			SetRefList();

			// Register button events
			((Find("IDC_Add", true) as Button) as MenuItemBase).Commanding += AddRef;
			((Find("IDC_Delete", true) as Button) as MenuItemBase).Commanding += DeleteRef;
		}

		/// <summary>
		/// The result of _AddRef is ignored, so empty or duplicate text in the panel does not block
		/// OK. Item 16390 is written after _AddRef and SaveStatus because _UpdateList sets it to 0.
		/// </summary>
		protected override void OnOK()
		{
                    // edit 에 입력한 것을 자동으로 list 에 입력해준다.
                    _AddRef();

                    SaveStatus();

                    // Set in OK
                    Set.SetUInt(16390, 9, 1);

                    base.OnOK();
		}

		/// <summary>
		/// Cancel also saves state and closes through base.OnOK. It differs from OK in writing 0 to
		/// item 16390 and in not adding the pending text.
		/// </summary>
		protected override void OnCancel()
		{
                    SaveStatus();

                    // Set in Cancel
                    Set.SetUInt(16390, 9, 0);

                    base.OnOK();
		}

		/// <summary>
		/// Acts only in single-selection mode with an item selected: the selected reference is
		/// copied into the panel and all of it is selected.
		/// </summary>
		void list_Commanding(object sender, EventArgs e)
		{
                    // only if this == single select 
                    if (list.SelectionMode != ListSelectionMode.Single ||
                        list.SelectedIndex == -1) return;

                    var caption = list.GetItemAt(list.SelectedIndex).ToString();
                    if (string.IsNullOrEmpty(caption)) return;

                    refPanel.SetText(caption);
                    refPanel.SelectAll();
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// List 에 영역을 추가함 (중복 불가)
		/// </summary>
		void AddRef(object sender, EventArgs e)
		{
                    // On failure a message is shown and the list is left unchanged; success needs
                    // no message.
                    var result = _AddRef();
                    switch (result)
                    {
                        case ErrorCode.None:
                            break;
                        case ErrorCode.ErrorInvalidRef:
                            Engine.Framework.InfoMessageUsingKey("IDS_ErrorInvalidReference");
                            return;
                        case ErrorCode.ErrorDuplicateRef:
                            Engine.Framework.InfoMessageUsingKey("IDS_ErrorDuplicateReference");
                            return;
                        default:
                            break;
                    }

		}

		/// <summary>
		/// Returns ErrorInvalidRef only for null or empty text, since the text is not parsed here.
		/// The panel text is selected before the duplicate check, so it stays selected even when
		/// rejected. Captions are compared with string.Equals, which is exact and case-sensitive,
		/// so "A1" and "a1" are both accepted.
		/// </summary>
		private ErrorCode _AddRef()
		{
                    string text = refPanel.Text;
                    
                    // Invalid ref?
                    if (string.IsNullOrEmpty(text))
	                return ErrorCode.ErrorInvalidRef;

                    refPanel.SelectAll();

                    for (int i = 0; i < list.ItemsCount; i++)
        		{
                            if (text.Equals(list.GetItemAt(i).Caption))
                            {
				// Duplicated Ref
				return ErrorCode.ErrorDuplicateRef;
                            }
			}

			// After the append, _UpdateList rebuilds the list from the set, so the final list is
			// whatever item 16386 holds after the consolidation calls.
			list.AddItem(new Data(text, null, null));
			_UpdateList();
			return ErrorCode.None;
		}

		/// <summary>
		/// List 에서 선택된 항목을 삭제함
		/// </summary>
		void DeleteRef(object sender, EventArgs e)
		{
                    // Without a selection nothing happens; after removal the panel is cleared and
                    // focused. The set changes only when SaveStatus runs later.
                    if (list.SelectedIndex == -1)
                        return;

                    list.RemoveItemAt(list.SelectedIndex);
                    refPanel.SetText("");
                    refPanel.SetFocus();
		}
		#endregion

		/// <summary>
		/// Set 에 있는 Reference 집합과 일치하는 Array 세팅
		/// </summary>
		private void SetRefList()
		{
                    // Leaves the list untouched when the set has no array; otherwise it clears the
                    // list and adds each string in array order.
                    var array = Set.GetItemArray(16386);
                    if (array == null)
                        return;

                    list.RemoveAll();
                    int count = array.GetCount();
                    for (int i = 0; i < count; i++)
                    {
			list.AddItem(new Data(array.GetString(i), null, null));
                    }
		}

		/// <summary>
		/// 사용자가 설정한 값을 Set 에 저장
		/// </summary>
		private void SaveStatus()
		{
                    // Reference
                    HncParameterArray array = new HncParameterArray(0);
                    // The array is built from the list captions in display order and replaces item
                    // 16386 as a whole; with an empty list, no strings are written to it.
                    for (int i = 0; i < list.ItemsCount; i++)
                    {
			array.SetString(i, list.GetItemAt(i).Caption);
                    }
                    Set.SetItemArray(16386, array);
                    

                    // Check set
                    Set.SetUInt(16387, 9,
                                ((firstRowCheck.IsChecked == true) ? 1 : 0));
                    // As with the first-row flag, each flag stores 1 only when IsChecked is true;
                    // false or null stores 0.
                    Set.SetUInt(16388, 9,
                                ((leftColCheck.IsChecked == true) ? 1 : 0));

                    Set.SetUInt(16389, 9,
                                ((dataLinkCheck.IsChecked == true) ? 1 : 0));

                    //통합 방법 설정값 저장
                    Set.SetUInt(16385, 9, (int)functionCombo.SelectedIndex);
		}

		/// <summary>
		/// Ref 목록이 변경되었음을 알림
		/// </summary>
		void _UpdateList()
		{
                    // Saves the current state with 16390 set to 0, runs the proxy's consolidation
                    // with false and then true, and reloads the list from item 16386 so the
                    // display matches the set after those calls.
                    SaveStatus();

                    Set.SetUInt(16390, 9, 0);
                    DocProxy.OnDataConsolidation(Set, false);
                    DocProxy.OnDataConsolidation(Set, true);
                    SetRefList();
		}
	}
}
