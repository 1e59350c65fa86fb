/*
 * Runs a modeless find-and-replace dialog for a spreadsheet. It binds the dialog's widgets to the
 * settings Set, which is keyed by ItemId. It keeps recent find and replace strings and the two
 * expander states through the recent manager, and it raises events that an owning actor handles to
 * do the searching. The find and replace button handlers copy the combo text into Set before
 * raising their event. Find All also pulls the results back through GetResultCount,
 * GetResultSubCount and GetResultListItem to fill the list view, and GoToListItem moves to the
 * chosen rows. ResetReplaceMode switches the layout between find and replace mode, and the
 * Commanding handlers keep the option checkboxes consistent with each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows;
using Hcl;
using Hcl.Dialog;
using Hcl.Widgets;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Check = Hnc.Controls.Widgets.Check;
using Image = Hnc.Controls.Image;
using Spin = Hnc.Controls.Widgets.Spin;
using AttrType = Hnc.Controls.AttrType;

namespace IxlaDor.Dlg.Dialog
{
	/// <summary>
	/// The ItemId names serve as widget ids through ToString and as uint keys into Set through a
	/// cast, so reordering the enum changes every numeric key that is read and written.
	/// </summary>
	public class FindDlg_HCell : HclRangePickableDlg
	{
		/// <summary>
		/// None is -1, so the first real id, IDC_FindString, has key 0 and each later member adds
		/// one.
		/// </summary>
		public enum ItemId
		{
			None = -1,
			IDC_FindString,
			IDC_ReplaceString,
			IDC_FindFormat,
			IDC_ReplaceFormat,
			IDC_Range,
			IDC_Order,
			IDC_Target,
			IDC_MatchCase,
			IDC_MatchAllCell,
			IDC_IgnoreSpacing,
			IDC_AdvancedExpander,
			IDC_WholeWordsOnly,
			IDC_MatchCharacterWidth,
			IDC_UseConditionalExpression,
			IDC_ParticlesAutoproofing,
			IDC_FindresultExpander,
			IDC_FindMultipleWords,
			IDC_WildeCards,
			IDC_FindChineseUsingKorean,
			IDC_FindKoreanAlphabetUnit,
			IDC_ReplaceMode
		}

		public enum SetId
		{
			Main
		}

		/// <summary>
		/// Positions in the two-character option string shared by LoadFindOption and
		/// SaveFindOption: AdvancedExpander is index 0 and FindresultExpander is index 1.
		/// </summary>
		private enum FindOption
		{
			AdvancedExpander,
			FindresultExpander
		}

		#region Fields

		/// <summary>
		/// The character-width check. Checking any of the four checks below forces it on, and
		/// unchecking it clears all four.
		/// </summary>
		private ICheckable mathchCharacter;
		/// <summary>
		/// findMultiple, wildeCard, findHanja and findJaso form the predefined-expression group,
		/// and all four share OnCheckPreDefineExpGroup.
		/// </summary>
		private ICheckable findMultiple;
		private ICheckable wildeCard;
		private ICheckable findHanja;
		private ICheckable findJaso;
		private Button findButton;
		private Button findAllButton;
		private Button replaceButton;
		private Button replaceAllButton;
		private Button replaceModeButton;
		private ListView findListView;
		private Combo findStringCombo;
		private Combo replaceStringCombo;
		private Button cellFormatButtonFind;
		private Button cellFormatButtonReplace;
		private Button pickFormatButtonFind;
		private Button pickFormatButtonReplace;
		private Button removeFormatButtonFind;
		private Button removeFormatButtonReplace;
		private Expander advancedExpander;
		private Expander findresultExpander;
		/// <summary>
		/// Created in code in OnInitDialog rather than found in the layout; the pick-format buttons
		/// open it.
		/// </summary>
		private PickRangePanel pickPanel;
		/// <summary>
		/// Lets Dispose return at once on a second call.
		/// </summary>
		private bool disposed;

		#endregion

		#region Event

		public IActor EventHandlerOwner { get; set; }

		public event RoutedEventHandler ExecuteFind; // 찾기 실행버튼 클릭시 호출된다.

		public event RoutedEventHandler ExecuteFindAll; // 모두찾기 실행버튼 클릭시 호출된다.

		public event RoutedEventHandler ExecuteReplace; // 바꾸기 실행버튼 클릭시 호출된다.
		public event RoutedEventHandler ExecuteReplaceAll; // 모두바꾸기 실행버튼 클릭시 호출된다.
		/// <summary>
		/// Called directly without a null check, so a handler must be attached before Find All is
		/// used; it returns the number of result rows.
		/// </summary>
		public event Func<int> GetResultCount;
		public event Func<int> GetResultSubCount; // 리스트의 열의 갯수

		public event Func<int, int, string[]> GetResultListItem; // 리스트뷰의 아이템을 요청하면 액터가 결과셋을 리턴한다. 첫번째 인자는 리스트상의 아이템 인덱스, 두번째 인자는 열의 갯수

		/// <summary>
		/// The list holds row indexes in the result list view, not positions in the owner's result
		/// set.
		/// </summary>
		public event Func<List<int>, bool>
			GoToListItem; // 리스트상의 아이템으로 이동을 요청한다. 인자는 선택한 리스트상의 인덱스셋

		/// <summary>
		/// Queried on every activation outside pick mode. A false result forces the dialog back to
		/// find mode and disables the replace-mode button.
		/// </summary>
		public event Func<bool> IsReplaceEnable; // 바꾸기, 모두바꾸기 가능여부를 요청한다.

		/// <summary>
		/// Raised at the start of each Find All, so the owner can drop the previous result set
		/// before ExecuteFindAll builds a new one.
		/// </summary>
		public event Action SetResultRelease; // 리스트 결과셋 배열을 해제한다.

		#endregion

		#region Constructor

		/// <summary>
		/// Loads the layout from the named XML file and marks the dialog modeless.
		/// </summary>
		public FindDlg_HCell(Engine engine)
			: base(engine, "hcell_find_replace_dlg.xml")
		{
			UseModaless = true;
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Detaches every handler before disposing the widgets, so no handler runs against a
		/// disposed widget. The list view and the combos are emptied before disposal. base.Dispose
		/// runs on both paths, and the disposed flag is set only after it returns.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;
			if (disposing)
			{
				UnregisterEvent();

				EventHandlerOwner = null;

				if (mathchCharacter != null)
					mathchCharacter = null;

				if (findMultiple != null)
					findMultiple = null;

				if (wildeCard != null)
					wildeCard = null;

				if (findHanja != null)
					findHanja = null;

				if (findJaso != null)
					findJaso = null;

				if (findButton != null)
				{
					findButton.Dispose();
					findButton = null;
				}
				if (findAllButton != null)
				{
					findAllButton.Dispose();
					findAllButton = null;
				}
				if (replaceButton != null)
				{
					replaceButton.Dispose();
					replaceButton = null;
				}
				if (replaceAllButton != null)
				{
					replaceAllButton.Dispose();
					replaceAllButton = null;
				}
				if (replaceModeButton != null)
				{
					replaceModeButton.Dispose();
					replaceModeButton = null;
				}
				if (findListView != null)
				{
					findListView.Clear();
					findListView.Dispose();
					findListView = null;
				}
				if (findStringCombo != null)
				{
					findStringCombo.RemoveAll();
					findStringCombo.Dispose();
					findStringCombo = null;
				}
				if (replaceStringCombo != null)
				{
					replaceStringCombo.RemoveAll();
					replaceStringCombo.Dispose();
					replaceStringCombo = null;
				}
			}

			base.Dispose(disposing);

			disposed = true;
		}

		/// <summary>
		/// Reverses each subscription made in OnInitDialog. Each field is null-checked because a
		/// widget missing from the layout is never stored or subscribed.
		/// </summary>
		protected void UnregisterEvent()
		{
			if (mathchCharacter != null)
				mathchCharacter.Commanding -= OnCheckCharacterWidth;

			// OnInitDialog keeps no field for this check, so it is looked up again by id here.
			var useConditionalExpression = Find(ItemId.IDC_UseConditionalExpression.ToString(), true) as ICheckable;
			if (useConditionalExpression != null)
				useConditionalExpression.Commanding -= useCondExp_Commanding;

			if (findMultiple != null)
				findMultiple.Commanding -= OnCheckPreDefineExpGroup;

			if (wildeCard != null)
				wildeCard.Commanding -= OnCheckPreDefineExpGroup;

			if (findHanja != null)
				findHanja.Commanding -= OnCheckPreDefineExpGroup;

			if (findJaso != null)
				findJaso.Commanding -= OnCheckPreDefineExpGroup;

			if (findButton != null)
				findButton.Commanding -= Find_Commanding;
			if (findAllButton != null)
				findAllButton.Commanding -= FindAll_Commanding;
			if (replaceButton != null)
				replaceButton.Commanding -= Replace_Commanding;
			if (replaceAllButton != null)
				replaceAllButton.Commanding -= ReplaceAll_Commanding;
			if (replaceModeButton != null)
				replaceModeButton.Commanding -= ReplaceMode_Commanding;
			if (findListView != null)
				findListView.Commanding -= findListView_Commanding;

			if (advancedExpander != null)
				advancedExpander.BindCommanding -= AdvancedExpander_BindCommanding;

			if (findresultExpander != null)
				findresultExpander.BindCommanding -= FindresultExpander_BindCommanding;

			if (cellFormatButtonFind != null)
				cellFormatButtonFind.Commanding -= CellFormatButton_Commanding;
			if (cellFormatButtonReplace != null)
				cellFormatButtonReplace.Commanding -= CellFormatButton_Commanding;

			if (pickFormatButtonFind != null)
				pickFormatButtonFind.Commanding -= PickFormatButton_Commanding;
			if (pickFormatButtonReplace != null)
				pickFormatButtonReplace.Commanding -= PickFormatButton_Commanding;

			if (removeFormatButtonFind != null)
				removeFormatButtonFind.Commanding -= RemoveFormatButton_Commanding;
			if (removeFormatButtonReplace != null)
				removeFormatButtonReplace.Commanding -= RemoveFormatButton_Commanding;

			if (pickPanel != null)
				pickPanel.PickRangeUpdate -= PickRangeUpdated;

			ExecuteFind.Dispose();
			ExecuteFindAll.Dispose();
			ExecuteReplace.Dispose();
			ExecuteReplaceAll.Dispose();
			GetResultCount.Dispose();
			GetResultSubCount.Dispose();
			GetResultListItem.Dispose();
			GoToListItem.Dispose();
			IsReplaceEnable.Dispose();
			SetResultRelease.Dispose();
		}

		#endregion

		#region Private Member Functions

		/// <summary>
		/// Asks DocProxy for a bitmap handle of the current find format (true) or replace format
		/// (false). A non-zero handle is wrapped into an Image and then deleted with DeleteObject.
		/// A zero handle leaves the preview as it was.
		/// </summary>
		private void UpdateDFXPreview(bool bFind)
		{
			Label dxfPreview = bFind ? Find("IDC_FormatPreviewFind", true) as Label : Find("IDC_FormatPreviewReplace", true) as Label;
			IntPtr imageHandle = DocProxy.GetFindReplaceDXFPreviewImage(bFind);
			if(imageHandle != IntPtr.Zero)
			{
				dxfPreview.Image = Image.CreateFromHBitmap(Engine, imageHandle);
				NativeMethods.DeleteObject(imageHandle);
			}
		}

		/// <summary>
		/// Records which side, find or replace, the pick panel is choosing a format for.
		/// PickFormatButton_Commanding writes it and PickRangeUpdated reads it.
		/// </summary>
		private bool isFindDxfPicking=true;
		/// <summary>
		/// One handler serves both cell-format buttons. A sender with the find button's Id goes to
		/// the find side, and any other sender goes to the replace side. The actor runs first and
		/// the preview is refreshed afterwards, so the preview shows the format the actor left
		/// behind.
		/// </summary>
		private void CellFormatButton_Commanding(object sender, EventArgs e)
		{
			var button = sender as Button;
			if(button.Id == "IDC_CellFormatFind")
			{
				Engine.ActorManager.Run("FNRFindDXFSetupDlg");
				this.UpdateDFXPreview(true);
			}
			else
			{
				Engine.ActorManager.Run("FNRReplaceDXFSetupDlg");
				this.UpdateDFXPreview(false);
			}
		}

		/// <summary>
		/// The side must be recorded before OnPick opens the panel, because PickRangeUpdated reads
		/// isFindDxfPicking later when the range comes back.
		/// </summary>
		private void PickFormatButton_Commanding(object sender, EventArgs e)
		{
			var button = sender as Button;
			if(button.Id == "IDC_PickFormatFind")
				isFindDxfPicking = true;
			else
				isFindDxfPicking = false;
			OnPick(pickPanel);
			Height = 100;
			pickPanel.GetPickRangeEdit().Focus();
		}

		/// <summary>
		/// Same split as the cell-format handler: the removal actor runs for the chosen side, then
		/// that side's preview is redrawn.
		/// </summary>
		private void RemoveFormatButton_Commanding(object sender, EventArgs e)
		{
			var button = sender as Button;
			if(button.Id == "IDC_RemoveFormatFind")
			{
				Engine.ActorManager.Run("FNRFindDXFRemove");
				this.UpdateDFXPreview(true);
			}
			else
			{
				Engine.ActorManager.Run("FNRReplaceDXFRemove");
				this.UpdateDFXPreview(false);
			}
		}

		/// <summary>
		/// base.OnInitDialog runs first so that Find can locate the layout's widgets. Each widget
		/// is then bound or subscribed only if it was found.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			// Must run before the expanders are read below; otherwise they would open with the
			// default Set values instead of the saved states.
			LoadFindOption();

			findStringCombo = Find(ItemId.IDC_FindString.ToString(), true) as Combo;
			if (findStringCombo != null)
			{
				// Drops any leftover items before refilling from the recent list. If the list has
				// entries, selecting index 0 makes the combo show the first one.
				if (0 < findStringCombo.ItemsCount)
					findStringCombo.RemoveAll();

				var findStrList = (Engine.RecentManager as OfficeRecentManager).GetFindStringList(Engine.PathManager.AppName);
				if (findStrList != null && 0 < findStrList.Count)
				{
					foreach (var strValue in findStrList)
						findStringCombo.AddItem(new Hnc.Controls.Widgets.Data(strValue, null, null));
					findStringCombo.SelectedIndex = 0;
				}
			}

			replaceStringCombo = Find(ItemId.IDC_ReplaceString.ToString(), true) as Combo;
			if (replaceStringCombo != null)
			{
				if (0 < replaceStringCombo.ItemsCount)
					replaceStringCombo.RemoveAll();

				var replaceStrList = (Engine.RecentManager as OfficeRecentManager).GetReplaceStringList(Engine.PathManager.AppName);
				if (replaceStrList != null && 0 < replaceStrList.Count)
				{
					foreach (var strValue in replaceStrList)
						replaceStringCombo.AddItem(new Hnc.Controls.Widgets.Data(strValue, null, null));
					replaceStringCombo.SelectedIndex = 0;
				}
			}

			var range = Find(ItemId.IDC_Range.ToString(), true) as ISelectEditable;
			if (range != null)
			{
				// Binds the selection to Set under the ItemId key, then forces the first option
				// each time the dialog initialises.
				range.BindSelect(Set, (uint)ItemId.IDC_Range, 6);
				range.SelectedIndex = 0;
			}

			var order = Find(ItemId.IDC_Order.ToString(), true) as ISelectEditable;
			if (order != null)
			{
				order.BindSelect(Set, (uint)ItemId.IDC_Order, 6);
				order.SelectedIndex = 0;
			}
			
			var target = Find(ItemId.IDC_Target.ToString(), true) as ISelectEditable;
			if (target != null)
			{
				target.BindSelect(Set, (uint)ItemId.IDC_Target, 6);
				target.SelectedIndex = 0;
			}
			
			var matchCase = Find(ItemId.IDC_MatchCase.ToString(), true) as ICheckable;
			if (matchCase != null)
				matchCase.BindCheck(Set, (uint)ItemId.IDC_MatchCase, false);
			var matchAllCell = Find(ItemId.IDC_MatchAllCell.ToString(), true) as ICheckable;
			if (matchAllCell != null)
				matchAllCell.BindCheck(Set, (uint)ItemId.IDC_MatchAllCell, false);
			var ignoreSpacing = Find(ItemId.IDC_IgnoreSpacing.ToString(), true) as ICheckable;
			if (ignoreSpacing != null)
				ignoreSpacing.BindCheck(Set, (uint)ItemId.IDC_IgnoreSpacing, false);

			advancedExpander = Find("IDC_AdvancedExpander", true) as Expander;
			if (advancedExpander != null)
			{
				// A Set value of 1 means expanded, and any other value means collapsed.
				advancedExpander.IsExpand = Set.GetUInt((uint)ItemId.IDC_AdvancedExpander) ==
					1;
				// From here on, toggling the expander writes its state back to Set so that
				// SaveFindOption can persist it.
				advancedExpander.BindCommanding += AdvancedExpander_BindCommanding;
			}

			findresultExpander = Find("IDC_FindresultExpander", true) as Expander;
			if (findresultExpander != null)
			{
				findresultExpander.IsExpand = Set.GetUInt((uint)ItemId.IDC_FindresultExpander) == 1;
				findresultExpander.BindCommanding += FindresultExpander_BindCommanding;
			}

			cellFormatButtonFind = Find("IDC_CellFormatFind", true) as Button;
			if (cellFormatButtonFind != null)
				cellFormatButtonFind.Commanding += CellFormatButton_Commanding;

			cellFormatButtonReplace = Find("IDC_CellFormatReplace", true) as Button;
			if (cellFormatButtonReplace != null)
				cellFormatButtonReplace.Commanding += CellFormatButton_Commanding;

			pickFormatButtonFind = Find("IDC_PickFormatFind", true) as Button;
			if (pickFormatButtonFind != null)
				pickFormatButtonFind.Commanding += PickFormatButton_Commanding;
			pickFormatButtonReplace = Find("IDC_PickFormatReplace", true) as Button;
			if (pickFormatButtonReplace != null)
				pickFormatButtonReplace.Commanding += PickFormatButton_Commanding;

			removeFormatButtonFind = Find("IDC_RemoveFormatFind", true) as Button;
			if (removeFormatButtonFind != null)
				removeFormatButtonFind.Commanding += RemoveFormatButton_Commanding;
			removeFormatButtonReplace = Find("IDC_RemoveFormatReplace", true) as Button;
			if (removeFormatButtonReplace != null)
				removeFormatButtonReplace.Commanding += RemoveFormatButton_Commanding;

			var wholeWordsOnly = Find(ItemId.IDC_WholeWordsOnly.ToString(), true) as ICheckable;
			if (wholeWordsOnly != null)
				wholeWordsOnly.BindCheck(Set, (uint)ItemId.IDC_WholeWordsOnly, false);
			mathchCharacter = Find(ItemId.IDC_MatchCharacterWidth.ToString(), true) as ICheckable;
			if (mathchCharacter != null)
			{
				// Bound like the other checks, plus a Commanding handler that enforces its links
				// with the expression options.
				mathchCharacter.BindCheck(Set, (uint)ItemId.IDC_MatchCharacterWidth, false);
				mathchCharacter.Commanding += OnCheckCharacterWidth;
			}
			var useConditionalExpression = Find(ItemId.IDC_UseConditionalExpression.ToString(), true) as ICheckable;
			if (useConditionalExpression != null)
			{
				useConditionalExpression.BindCheck(Set, (uint)ItemId.IDC_UseConditionalExpression, false);
				useConditionalExpression.Commanding += useCondExp_Commanding;
			}

			// All four group checks get the same binding pattern and the same handler.
			findMultiple = Find(ItemId.IDC_FindMultipleWords.ToString(), true) as ICheckable;
			if (findMultiple != null)
			{
				findMultiple.BindCheck(Set, (uint)ItemId.IDC_FindMultipleWords, false);
				findMultiple.Commanding += OnCheckPreDefineExpGroup;
			}

			wildeCard = Find(ItemId.IDC_WildeCards.ToString(), true) as ICheckable;
			if (wildeCard != null)
			{
				wildeCard.BindCheck(Set, (uint)ItemId.IDC_WildeCards, false);
				wildeCard.Commanding += OnCheckPreDefineExpGroup;
			}

			findHanja = Find(ItemId.IDC_FindChineseUsingKorean.ToString(), true) as ICheckable;
			if (findHanja != null)
			{
				findHanja.BindCheck(Set, (uint)ItemId.IDC_FindChineseUsingKorean, false);
				findHanja.Commanding += OnCheckPreDefineExpGroup;
			}

			findJaso = Find(ItemId.IDC_FindKoreanAlphabetUnit.ToString(), true) as ICheckable;
			if (findJaso != null)
			{
				findJaso.BindCheck(Set, (uint)ItemId.IDC_FindKoreanAlphabetUnit, false);
				findJaso.Commanding += OnCheckPreDefineExpGroup;
			}
			
			findButton = Find("IDC_Find", true) as Button;
			if (findButton != null)
				findButton.Commanding += Find_Commanding;
			findAllButton = Find("IDC_FindAll", true) as Button;
			if (findAllButton != null)
				findAllButton.Commanding += FindAll_Commanding;
			replaceButton = Find("IDC_Replace", true) as Button;
			if (replaceButton != null)
				replaceButton.Commanding += Replace_Commanding;
			replaceAllButton = Find("IDC_ReplaceAll", true) as Button;
			if (replaceAllButton != null)
				replaceAllButton.Commanding += ReplaceAll_Commanding;
			replaceModeButton = Find(ItemId.IDC_ReplaceMode.ToString(), true) as Button;
			if (replaceModeButton != null)
				replaceModeButton.Commanding += ReplaceMode_Commanding;

			findListView = Find("IDC_AllFindResult", true) as ListView;
			if (findListView != null)
			{
				findListView.Commanding += findListView_Commanding;
				// Extended selection lets several rows be selected at once;
				// findListView_Commanding then narrows that selection.
				findListView.SelectionMode = ListSelectionMode.Extended;
			}

			// The panel's native part is created and PickRangeUpdated is hooked before the panel
			// is given this dialog as its PanelDialog.
			pickPanel = new PickRangePanel(Engine);
			pickPanel.GetNativeImpl();
			pickPanel.PickRangeUpdate += PickRangeUpdated;
			pickPanel.PanelDialog = this;

			// Applies the layout for the stored mode, then fills both format previews from the
			// document.
			ResetReplaceMode();
			UpdateDFXPreview(true);
			UpdateDFXPreview(false);


		}

		/// <summary>
		/// Runs after a range is picked: DocProxy stores the format for the recorded side, then
		/// that side's preview is redrawn.
		/// </summary>
		private void PickRangeUpdated(object sender, RoutedEventArgs e)
		{
			DocProxy.SetFindReplaceDXF(isFindDxfPicking);
			UpdateDFXPreview(isFindDxfPicking);	
		}

		/// <summary>
		/// Does nothing while a range is being picked. Otherwise, when replacing is not allowed and
		/// the dialog is in replace mode, the mode in Set is reset to 0, the find layout is applied
		/// and focus is reset before the mode button is disabled.
		/// </summary>
		protected override void OnActivated()
		{
			if (IsPickRangeMode)
				return;

			if (IsReplaceEnable.Invoke())
			{
				replaceModeButton.IsEnabled = true;
			}
			else
			{
				if (Set.GetUInt((uint)ItemId.IDC_ReplaceMode) == 1)
				{
					Set.SetUInt((uint)ItemId.IDC_ReplaceMode, 6, 0);
					ResetReplaceMode();
					SetDefaultFocus();
				}
				replaceModeButton.IsEnabled = false;
			}

			base.OnActivated();
		}

		/// <summary>
		/// Saves the expander states before the base class finishes closing.
		/// </summary>
		protected override void OnClosed()
		{
			SaveFindOption();
			base.OnClosed();
		}

		/// <summary>
		/// The steps run in order: store the find text, release the old results, raise
		/// ExecuteFindAll so the owner builds new ones, then read them back into the list view.
		/// </summary>
		private void FindAll_Commanding(object sender, EventArgs e)
		{
			if (findStringCombo != null)
			{
				Set.SetString((uint)ItemId.IDC_FindString, findStringCombo.Text);
				if (!string.IsNullOrEmpty(findStringCombo.Text))
					(Engine.RecentManager as OfficeRecentManager).AddFindString(Engine.PathManager.AppName,
					                                                            findStringCombo.Text);
			}

			SetResultRelease.Invoke();

			OnExecuteFindAll();

			// Clears the view before the new rows are assigned.
			findListView.Clear();

			// Example: a row count of 3 and a column count of 2 lead to the calls (0,2), (1,2) and
			// (2,2), and entries 0 and 1 of each returned array fill a row. A null item is
			// skipped, so the table can end up with fewer rows than rowCount.
			int rowCount = GetResultCount.Invoke();
			int columnCount = GetResultSubCount.Invoke();
			// DataTable.Copy keeps the column schema. Rows are added to the copy, and the whole
			// table is assigned once at the end.
			var tempDataTable = findListView.dataTable.Copy();
			for (var i = 0; i < rowCount; i++)
			{
				var _item = GetResultListItem.Invoke(i, columnCount);
				if (_item != null)
				{
					var dataRow = tempDataTable.NewRow();
					for (var j = 0; j < columnCount; j++)
						dataRow[j] = _item[j];
					tempDataTable.Rows.Add(dataRow);
				}
			}

			findListView.dataTable = tempDataTable;

			// When the owner reports any results, the first row is selected, the owner is told to
			// go to it, and the results expander is opened if it is closed.
			if (rowCount > 0)
			{
				findListView.SelectedIndex = 0;
				GoToListItem.Invoke(new List<int> { 0 });

				if (!findresultExpander.IsExpand)
					findresultExpander.IsExpand = true;
			}
		}

		/// <summary>
		/// With no subscriber this does nothing. The sender is this dialog and the event args are
		/// null.
		/// </summary>
		private void OnExecuteFindAll()
		{
			if (ExecuteFindAll != null)
				ExecuteFindAll(this, null);
		}

		/// <summary>
		/// Returns at once unless both combos exist. Both strings are stored in Set, and non-empty
		/// ones are added to the recent lists.
		/// </summary>
		private void ReplaceAll_Commanding(object sender, EventArgs e)
		{
			if (findStringCombo == null
				|| replaceStringCombo == null)
				return;

			if (!string.IsNullOrEmpty(findStringCombo.Text))
				(Engine.RecentManager as OfficeRecentManager).AddFindString(Engine.PathManager.AppName,
				                                                            findStringCombo.Text);
			Set.SetString((uint)ItemId.IDC_FindString, findStringCombo.Text);

			if (!string.IsNullOrEmpty(replaceStringCombo.Text))
				(Engine.RecentManager as OfficeRecentManager).
					AddReplaceString(Engine.PathManager.AppName, replaceStringCombo.Text);

			Set.SetString((uint)ItemId.IDC_ReplaceString, replaceStringCombo.Text);

			// Replace All ends the document's edit mode before raising its event; single Replace
			// does not.
			DocProxy.EndEditMode(true);

			OnExecuteReplaceAll();
		}

		private void OnExecuteReplaceAll()
		{
			if (ExecuteReplaceAll != null)
				ExecuteReplaceAll(this, null);
		}

		/// <summary>
		/// Same steps as Replace All, except that it does not end edit mode.
		/// </summary>
		private void Replace_Commanding(object sender, EventArgs e)
		{
			if (findStringCombo == null
				|| replaceStringCombo == null)
				return;

			if (!string.IsNullOrEmpty(findStringCombo.Text))
				(Engine.RecentManager as OfficeRecentManager).AddFindString(Engine.PathManager.AppName,
				                                                            findStringCombo.Text);
			Set.SetString((uint)ItemId.IDC_FindString, findStringCombo.Text);

			if (!string.IsNullOrEmpty(replaceStringCombo.Text))
				(Engine.RecentManager as OfficeRecentManager).
					AddReplaceString(Engine.PathManager.AppName, replaceStringCombo.Text);
			Set.SetString((uint)ItemId.IDC_ReplaceString, replaceStringCombo.Text);

			OnExecuteReplace();
		}

		private void OnExecuteReplace()
		{
			if (ExecuteReplace != null)
				ExecuteReplace(this, null);
		}

		/// <summary>
		/// Empty text is still written to Set, but only non-empty text is added to the recent find
		/// list.
		/// </summary>
		private void Find_Commanding(object sender, EventArgs e)
		{
			if (findStringCombo != null)
			{
				Set.SetString((uint)ItemId.IDC_FindString, findStringCombo.Text);
				if (!string.IsNullOrEmpty(findStringCombo.Text))
					(Engine.RecentManager as OfficeRecentManager).AddFindString(Engine.PathManager.AppName,
					                                                            findStringCombo.Text);
			}

			OnExecuteFind();
		}

		private void OnExecuteFind()
		{
			if (ExecuteFind != null)
				ExecuteFind(this, null);
		}

		/// <summary>
		/// Reads the Set values as they stand after the click. If either the alphabet-unit option
		/// or the conditional-expression option is on, character width is forced on. Turning on the
		/// conditional expression also clears the predefined group. Example: checking conditional
		/// expression while wildcards is on leaves character width checked and wildcards unchecked.
		/// </summary>
		private void useCondExp_Commanding(object sender, EventArgs e)
		{
			bool findKoreanUnit = Set.GetUInt((uint)ItemId.IDC_FindKoreanAlphabetUnit) == 1;
			bool useCondExp = Set.GetUInt((uint)ItemId.IDC_UseConditionalExpression) == 1;

			if (findKoreanUnit || useCondExp)
			{
				var mCharWidth = Find("IDC_MatchCharacterWidth", true) as Check;
				mCharWidth.IsChecked = true;
			}

			if (useCondExp)
			{
				UncheckPreDefineExpGroup();
			}
		}

		/// <summary>
		/// Unchecking character width clears the predefined group, and an indeterminate (null)
		/// state skips that step. Whatever the new state, the conditional-expression check is
		/// unchecked when Set shows it on.
		/// </summary>
		private void OnCheckCharacterWidth(object sender, EventArgs e)
		{
			if (sender is Check)
			{
				var checkBox = (sender as Check);
				if (checkBox.IsChecked != null)
				{
					if (!checkBox.IsChecked.Value)
						UncheckPreDefineExpGroup();
				}

				int useCondExp = Set.GetUInt((uint)ItemId.IDC_UseConditionalExpression);
				if (useCondExp == 1)
				{
					var useCondtionExp = Find("IDC_UseConditionalExpression", true) as Check;
					useCondtionExp.IsChecked = false;
				}
			}
		}

		/// <summary>
		/// Acts only when a group check becomes checked: character width is forced on and
		/// conditional expression is turned off. Together with useCondExp_Commanding, this keeps
		/// the group and the conditional expression from being on at the same time.
		/// </summary>
		private void OnCheckPreDefineExpGroup(object sender, EventArgs e)
		{
			if (sender is Check)
			{
				var widget = sender as Check;
				if (widget.IsChecked != null)
				{
					if (widget.IsChecked.Value)
					{
						CheckCharcterWidth();
						UnCheckUseCondExp();
					}
				}
			}
		}

		private void CheckCharcterWidth()
		{
			mathchCharacter.IsChecked = true;
		}

		/// <summary>
		/// Looked up by id because no field holds this check.
		/// </summary>
		private void UnCheckUseCondExp()
		{
			var useConditionalExpression = Find(ItemId.IDC_UseConditionalExpression.ToString(), true) as ICheckable;
			if (useConditionalExpression != null)
				useConditionalExpression.IsChecked = false;
		}

		/// <summary>
		/// Uses all four group fields without null checks, so all four widgets must have been found
		/// in OnInitDialog.
		/// </summary>
		private void UncheckPreDefineExpGroup()
		{
			findMultiple.IsChecked = false;
			wildeCard.IsChecked = false;
			findHanja.IsChecked = false;
			findJaso.IsChecked = false;
		}

		/// <summary>
		/// Stores replace mode (1) and re-lays out the dialog. Only OnActivated switches back to
		/// find mode.
		/// </summary>
		private void ReplaceMode_Commanding(object sender, EventArgs e)
		{
			Set.SetUInt((uint)ItemId.IDC_ReplaceMode, 6, 1);
			ResetReplaceMode();
		}

		/// <summary>
		/// Keeps only the selected rows whose column-1 text equals that of the current row.
		/// Example: rows 0, 1 and 2 are selected with texts "A", "B" and "A", and the current row
		/// is 0, so the selection becomes [0, 2], which is also passed to GoToListItem.
		/// </summary>
		private void findListView_Commanding(object sender, EventArgs e)
		{
			if (findListView.RowCount > 0)
			{
				var selectedItem = findListView.GetItem((sender as ListView).SelectedIndex, 1, false) as string;
				var selectedItems = findListView.SelectedIndexes as List<int>;

				var newSelectedIndexes = new List<int>();
				for (var i = 0; i < selectedItems.Count; i++)
				{
					var existString = findListView.GetItem(selectedItems[i], 1, false) as string;
					if (existString.Equals(selectedItem))
						newSelectedIndexes.Add(selectedItems[i]);
				}

				findListView.SelectedIndexes = newSelectedIndexes;
				GoToListItem.Invoke(newSelectedIndexes);
			}
		}

		/// <summary>
		/// Mirrors the expander state into Set as 1 or 0 for SaveFindOption.
		/// </summary>
		private void AdvancedExpander_BindCommanding(object sender, EventArgs e)
		{
			if (advancedExpander.IsExpand)
				Set.SetUInt((uint)ItemId.IDC_AdvancedExpander, 6, 1);
			else
				Set.SetUInt((uint)ItemId.IDC_AdvancedExpander, 6, 0);
		}

		private void FindresultExpander_BindCommanding(object sender, EventArgs e)
		{
			if (findresultExpander.IsExpand)
				Set.SetUInt((uint)ItemId.IDC_FindresultExpander, 6, 1);
			else
				Set.SetUInt((uint)ItemId.IDC_FindresultExpander, 6, 0);
		}

		/// <summary>
		/// The caption changes only if the string resource is non-empty. Replace widgets are shown,
		/// the mode button is collapsed, the conditional-expression check is collapsed and the
		/// alphabet-unit check is disabled.
		/// </summary>
		public void DoReplaceMode()
		{
			if (!string.IsNullOrEmpty(Engine.StringManager.GetString("IDS_FindReplaceDlg")))
				Caption = Engine.StringManager.GetString("IDS_FindReplaceDlg");

			replaceButton.Visibility = AttrType.Visibility.Visible;
			replaceAllButton.Visibility = AttrType.Visibility.Visible;
			replaceModeButton.Visibility = AttrType.Visibility.Collapsed;

			if (Find("IDC_ReplaceStringLabel", true) is Widget)
				(Find("IDC_ReplaceStringLabel", true) as Widget).Visibility = AttrType.Visibility.Visible;
			if (Find(ItemId.IDC_ReplaceString.ToString(), true) is Widget)
			{
				(Find(ItemId.IDC_ReplaceString.ToString(), true) as Widget).Visibility = AttrType.Visibility.Visible;
				(Find(ItemId.IDC_ReplaceString.ToString(), true) as Widget).Focus();
			}

			// The replace-side format widgets become Visible only if they are not Collapsed, so
			// widgets collapsed by CollapseTFOMenus stay collapsed while Hidden ones reappear.
			if (Find("IDC_ReplaceDxfLabel", true) is Label
				&& (Find("IDC_ReplaceDxfLabel", true) as Label).Visibility != AttrType.Visibility.Collapsed)
				(Find("IDC_ReplaceDxfLabel", true) as Label).Visibility = AttrType.Visibility.Visible;

			if (Find("IDC_FormatPreviewReplaceBorder", true) is Widget
				&& (Find("IDC_FormatPreviewReplaceBorder", true) as Widget).Visibility != AttrType.Visibility.Collapsed)
				(Find("IDC_FormatPreviewReplaceBorder", true) as Widget).Visibility = AttrType.Visibility.Visible;

			if (Find("IDC_CellFormatReplace", true) is Widget
				&& (Find("IDC_CellFormatReplace", true) as Widget).Visibility != AttrType.Visibility.Collapsed)
				(Find("IDC_CellFormatReplace", true) as Widget).Visibility = AttrType.Visibility.Visible;

			if (Find(ItemId.IDC_ParticlesAutoproofing.ToString(), true) is Widget)
				(Find(ItemId.IDC_ParticlesAutoproofing.ToString(), true) as Widget).Visibility = AttrType.Visibility.Visible;
			if (Find(ItemId.IDC_UseConditionalExpression.ToString(), true) is Widget)
				(Find(ItemId.IDC_UseConditionalExpression.ToString(), true) as Widget).Visibility = AttrType.Visibility.Collapsed;

			if (Find(ItemId.IDC_FindKoreanAlphabetUnit.ToString(), true) is Widget)
				(Find(ItemId.IDC_FindKoreanAlphabetUnit.ToString(), true) as Widget).IsEnabled = false;
			if (Find(ItemId.IDC_ParticlesAutoproofing.ToString(), true) is Widget)
				(Find(ItemId.IDC_ParticlesAutoproofing.ToString(), true) as Widget).IsEnabled = true;

			Help = "/edit/replace_with.htm";
			Impl.UpdateLayout();
		}

		/// <summary>
		/// Hides the replace-side format widgets only when they are Visible. A Collapsed widget
		/// stays collapsed, and Hidden keeps its space in the layout. The replace buttons are
		/// collapsed and the mode button is shown.
		/// </summary>
		public void DoFindMode()
		{
			if (!string.IsNullOrEmpty(Engine.StringManager.GetString("IDS_FindDlg")))
				Caption = Engine.StringManager.GetString("IDS_FindDlg");

			if (Find("IDC_ReplaceDxfLabel", true) is Label
				&& (Find("IDC_ReplaceDxfLabel", true) as Label).Visibility == AttrType.Visibility.Visible)
				(Find("IDC_ReplaceDxfLabel", true) as Label).Visibility = AttrType.Visibility.Hidden;

			if (Find("IDC_FormatPreviewReplaceBorder", true) is Widget
				&& (Find("IDC_FormatPreviewReplaceBorder", true) as Widget).Visibility == AttrType.Visibility.Visible)
				(Find("IDC_FormatPreviewReplaceBorder", true) as Widget).Visibility = AttrType.Visibility.Hidden;

			if (Find("IDC_CellFormatReplace", true) is Widget
				&& (Find("IDC_CellFormatReplace", true) as Widget).Visibility == AttrType.Visibility.Visible)
				(Find("IDC_CellFormatReplace", true) as Widget).Visibility = AttrType.Visibility.Hidden;

			replaceModeButton.Visibility = AttrType.Visibility.Visible;
			replaceButton.Visibility = AttrType.Visibility.Collapsed;
			replaceAllButton.Visibility = AttrType.Visibility.Collapsed;

			if (Find("IDC_ReplaceStringLabel", true) is Widget)
				(Find("IDC_ReplaceStringLabel", true) as Widget).Visibility = AttrType.Visibility.Hidden;
			if (Find(ItemId.IDC_ReplaceString.ToString(), true) is Widget)
				(Find(ItemId.IDC_ReplaceString.ToString(), true) as Widget).Visibility = AttrType.Visibility.Hidden;

			Help = "/edit/find/find.htm";
			Impl.UpdateLayout();
		}

		/// <summary>
		/// Returns before the dialog is initialised. A stored mode of 1 selects replace mode, and
		/// any other value selects find mode.
		/// </summary>
		public void ResetReplaceMode()
		{
			if (!IsInit)
				return;

			if (Set.GetUInt((uint)ItemId.IDC_ReplaceMode) == 1)
				DoReplaceMode();
			else
				DoFindMode();

			// Runs after the mode layout, so its Collapsed settings win over the visibility just
			// applied.
			CollapseTFOMenus();
		}

		/// <summary>
		/// When the framework reports this option, it collapses the format labels, buttons and
		/// previews on both sides. Because the mode methods leave Collapsed widgets alone, they
		/// stay hidden across later mode switches.
		/// </summary>
		private void CollapseTFOMenus()
		{
			if (Engine.Framework.IsOption("TFOffice"))
			{
				if (Find("IDC_FindDxfLabel", true) is Label)
					(Find("IDC_FindDxfLabel", true) as Label).Visibility = AttrType.Visibility.Collapsed;

				if (Find("IDC_ReplaceDxfLabel", true) is Label)
					(Find("IDC_ReplaceDxfLabel", true) as Label).Visibility = AttrType.Visibility.Collapsed;

				if (Find("IDC_CellFormatFind", true) is Widget)
					(Find("IDC_CellFormatFind", true) as Widget).Visibility = AttrType.Visibility.Collapsed;

				if (Find("IDC_FormatPreviewFindBorder", true) is Widget)
					(Find("IDC_FormatPreviewFindBorder", true) as Widget).Visibility = AttrType.Visibility.Collapsed;

				if (Find("IDC_FormatPreviewReplaceBorder", true) is Widget)
					(Find("IDC_FormatPreviewReplaceBorder", true) as Widget).Visibility = AttrType.Visibility.Collapsed;

				if (Find("IDC_CellFormatReplace", true) is Widget)
					(Find("IDC_CellFormatReplace", true) as Widget).Visibility = AttrType.Visibility.Collapsed;
			}
		}
		/// <summary>
		/// The stored string must be exactly two characters; otherwise Set is left unchanged. The
		/// character '1' maps to 1 and any other character maps to 0. Example: "10" opens the
		/// advanced expander and keeps the results expander closed.
		/// </summary>
		private void LoadFindOption()
		{
			var findOption = (Engine.RecentManager as OfficeRecentManager).GetFindOption(Engine.PathManager.AppName);
			if(findOption==null || findOption.Length!=2)
				return;

			Set.SetUInt((uint)ItemId.IDC_AdvancedExpander, 6, findOption[(int)FindOption.AdvancedExpander]=='1'?1u:0u);
			Set.SetUInt((uint)ItemId.IDC_FindresultExpander, 6, findOption[(int)FindOption.FindresultExpander]=='1'?1u:0u);
		}

		private void SaveFindOption()
		{
			var sb = new StringBuilder();
			// Pads to two characters so that both indexed writes below have a slot.
			sb.Append('0', 2);

			// Stores the first digit of each Set value. Example: advanced expander 1 and results
			// expander 0 give "10", which LoadFindOption reads back.
			sb[(int)FindOption.AdvancedExpander] = Set.GetUInt((uint)ItemId.IDC_AdvancedExpander).ToString()[0];
			sb[(int)FindOption.FindresultExpander] = Set.GetUInt((uint)ItemId.IDC_FindresultExpander).ToString()[0];

			(Engine.RecentManager as OfficeRecentManager).SetFindOption(Engine.PathManager.AppName, sb.ToString());
		}
		#endregion
	}
}
