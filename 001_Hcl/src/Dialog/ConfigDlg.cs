/*
 * Implements the spreadsheet options dialog. It opens on the tab viewed last, fills each tab's
 * controls from the shared parameter set Set and from Engine properties, and keeps dependent
 * controls enabled or disabled as check boxes and selections change. On OK it writes the values
 * back. Many options are tied to Set through Binder. Recent-file, font, tip, PDF driver, 3D
 * rendering and usability-logging options are copied by hand between the controls and
 * Engine.FrameSite or Engine.Framework in the OnApply_ methods. The custom list tab keeps its own
 * list: a placeholder row, then fixed rows, then user rows. OnApply_Dlg writes that list back.
 * Host actions, such as list import from a cell range, are reached through events the caller
 * attaches.
 */
#region Using Directives

using System;
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hcl.Widgets;
using HncParameterArray = HncParameterSetModule.HncParameterArray;
using AttrType = Hnc.Controls.AttrType;

#endregion Using Directives

namespace Hcl.Dialog
{
	partial class ConfigDlg : HclRangePickableDlg
	{
		#region Member Structure/Enum Declare

		/// <summary>
		/// These two lengths bound a window in initMaxChangeCount. A formatted text longer than 15
		/// but shorter than 21 characters keeps its first 15 characters and is padded with zeros
		/// back to its original length.
		/// </summary>
		const int MIN_EXP_PRECISION = 21;
		const int MIN_CALC_DISPLAY = 15;
		/// <summary>
		/// Default MaxLength of the custom list item editor. OnSelectListUserCategory raises it
		/// above this for a longer stored item, so the item's text is not cut when shown.
		/// </summary>
		const int MAX_LENGTH = 259;

		/// <summary>
		/// Static, so it is shared by every instance. The next dialog opens on whatever tab was
		/// selected last in any earlier one.
		/// </summary>
		private static int startTab;
		/// <summary>
		/// Set at the end of Dispose, so a second Dispose call returns at once.
		/// </summary>
		private bool disposed;

		public enum SetId
		{
			Main,
		};

		/// <summary>
		/// Each value is the integer key passed to Set for one option. Renumbering a member changes
		/// which stored item its control reads and writes. initControl_DisplayTab also finds
		/// controls by id.ToString(), so those member names must match control ids in the layout.
		/// </summary>
		public enum ItemId
		{
			None = -1,
			IDC_SheetCount = 0,
			ID_FontType = 1,
			ID_FontSize = 2,
			IDC_IsShowEditBar = 3,
			IDC_IsShowStatusBar = 4,
			IDC_IsShowCellRow = 5,
			IDC_IsShowCellCol = 6,
			IDC_IsCirCularRow = 7,
			IDC_IsShowFunctionTooltip = 8,
			IDC_Memo = 9,
			IDC_IsHeading = 10,
			IDC_IsZero = 11,
			IDC_IsPageBreak = 12,
			IDC_IsGridLine = 13,
			IDC_IsFormula = 14,
			IDC_IsSheetDirectionChange = 15,
			ID_GridLineColor = 16,
			IDC_IsHorzScroll = 17,
			IDC_IsVertScroll = 18,
			IDC_IsSheetTab = 19,
			IDC_IsChageDisplay = 20,
			IDC_IsRecentFiles = 21,
			IDC_RecentFileListCount = 22,
			IDC_IsRecentTempFiles = 23,
			IDC_ViewAllDocuments = 24,
			IDC_IsInCellEditing = 25,
			IDC_IsAutoPercent = 26,
			IDC_IsMoveRange = 27,
			IDC_IsMoveRangeWarn = 28,
			IDC_IsEnterMoves = 29,
			IDC_EnterMovesDirection = 30,
			IDC_IsAutoComplete = 31,
			IDC_IsEditMergeCellEnter = 32,
			IDC_IsAutoHyperlink = 33,
			IDC_IsChageEdit = 34,
			IDC_IsMakeBackupFile = 35,
			IDC_BackupFileSavePath = 36,
			IDC_IsTempFilesMsg = 37,
			IDC_IsDefaultExcelSave = 38,
			IDC_DefaultExcelSaveType = 39,
			IDC_IsAutoSave = 40,
			IDC_AutoSaveInterval = 41,
			IDC_IsChageFile = 42,
			IDC_IsFontPreView = 43,
			IDC_IsRecentFontView = 44,
			IDC_RecentFontViewCount = 45,
			IDC_FontCategoryView = 46,
			IDC_IsChageFont = 47,
			IDC_AutoRecalc = 48,
			IDC_IsIterCalc = 49,
			IDC_MaxIterCount = 50,
			IDC_MaxChangeCount = 51,
			IDC_IsRecalcNow = 52,
			IDC_IsRecalcAll = 53,
			IDC_IsUseAutoFill = 54,
			IDC_IsUseDate1904 = 55,
			IDC_IsUseAutoExpandFormula = 56,
			IDC_IsExpandFormulaToRight = 57,
			IDC_IsChageCalc = 58,
			IDC_ChkAutoUpdateExternRef = 59,
			ID_CustomItems = 60,
			ID_FixedItemCount = 61,
			ID_RefString = 62,
			IDC_IsChageCustom = 63,
			IDC_IsLivePrivew = 64,
			IDC_IsStartLauncher = 65,
			IDC_IsMalwareBlock = 66,
			IDC_PDFDriver = 67,
			IDC_StartFileFolder = 68,
			IDC_UserName = 69,
			ID_isOverlaySelection = 70,
			IDC_IsUseDate1904Changed = 71,
		};

		/// <summary>
		/// GetPDFDriverNames is invoked during initialization, and GetUserDefineList and
		/// ExecuteRegRollback are invoked from button handlers, all without a null test. Handlers
		/// for them must therefore be attached before the dialog is shown. ExecuteRemoveSearch is
		/// raised only when a handler is attached.
		/// </summary>
		public event RoutedEventHandler ExecuteRemoveSearch;
		public event Func<bool> ExecuteRegRollback;
		public event Func<string[]> GetPDFDriverNames;
		public event Func<bool> IsNormalViewMode;
		/// <summary>
		/// Receives the range text and an array holding the current list captions.
		/// OnImportList_Commanding reads that array's count and strings back after the call, so the
		/// handler leaves its result in the same array.
		/// </summary>
		public event Action<string, HncParameterArray> GetUserDefineList;

		#endregion Member Structure/Enum Declare

		#region Methods

		#region Constructors

		/// <summary>
		/// Passes the layout resource name to the base dialog. Every control later looked up with
		/// Find by id must exist in that layout.
		/// </summary>
		public ConfigDlg(Engine engine)
		: base(engine, "hcell_config_dlg.xml")
		{
		}

		#endregion Constructors

		#region Destructors

		/// <summary>
		/// Handlers are released only on the explicit-dispose path. The base dialog then releases
		/// its own resources, and only after that is the instance marked disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				UnregisterEvent();
			}

			base.Dispose(disposing);
			disposed = true;
		}

		private void UnregisterEvent()
		{
			ExecuteRemoveSearch.Dispose();
			ExecuteRegRollback.Dispose();
			GetPDFDriverNames.Dispose();
			GetUserDefineList.Dispose();

			IsNormalViewMode.Dispose();
		}
		#endregion Destructors

		#region Implemention

		/// <summary>
		/// Runs the base initialization before any Find call. It then restores the last tab and
		/// lets each tab fill and wire its controls.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			Tab tab = Find("IDC_Tab", true) as Tab;
			tab.SelectedIndex = startTab;

			// Subscribes first, then calls the handler directly. The tab shown on opening is thus
			// flagged as visited, just as a later switch would flag it.
			tab.BindCommanding += new System.EventHandler(OnTabChanged_BindCommanding);
			OnTabChanged_BindCommanding(tab, null);

			// Tab initializers run in this order. initControl_CustomTab assigns the list fields
			// that UpdateEnabled and OnApply_Dlg read, so OK depends on it having run.
			initControl_DisplayTab();
			initControl_EditTab();
			initControl_FileTab();
			initControl_FontTab();
			initControl_CalcTab();
			initControl_CustomTab();
			initControl_EtcTab();
		}

		/// <summary>
		/// Writes 1 into the "changed" item of the page just shown. Index 0 is display, 1 edit, 2
		/// file, 3 font, 4 calculation and 5 custom. Any other index writes nothing but still
		/// becomes startTab. Nothing here clears a flag, so a page visited once stays flagged for
		/// the rest of this dialog.
		/// </summary>
		private void OnTabChanged_BindCommanding(object sender, EventArgs e)
		{
			Tab tab = sender as Tab;
			if (tab == null)
				return;

			switch (tab.SelectedIndex)
			{
			case 0:
				Set.SetUInt((int)ItemId.IDC_IsChageDisplay, 6, 1);
				break;
			case 1:
				Set.SetUInt((int)ItemId.IDC_IsChageEdit, 6, 1);
				break;
			case 2:
				Set.SetUInt((int)ItemId.IDC_IsChageFile, 6, 1);
				break;
			case 3:
				Set.SetUInt((int)ItemId.IDC_IsChageFont, 6, 1);
				break;
			case 4:
				Set.SetUInt((int)ItemId.IDC_IsChageCalc, 6, 1);
				break;
			case 5:
				Set.SetUInt((int)ItemId.IDC_IsChageCustom, 6, 1);
				break;
			}

			startTab = tab.SelectedIndex;
		}

		/// <summary>
		/// Each tab's values go to Set, Engine.FrameSite or Engine.Framework first, then the custom
		/// list through OnApply_Dlg. Only then does base.OnOK close the dialog. The two
		/// recalculation buttons also end here, so they apply every tab too.
		/// </summary>
		protected override void OnOK()
		{
			OnApply_DisplayTab();
			OnApply_EditTab();
			OnApply_FileTab();
			OnApply_FontTab();
			OnApply_CalcTab();
            OnApply_EtcTab();

			OnApply_Dlg();

			base.OnOK();
		}

		#region DisplayTab

		/// <summary>
		/// Fills the font, size, unit and grid colour that OnApply_DisplayTab reads back (a value the
		/// lists lack is added to them) and binds the other display options.
		/// </summary>
		private void initControl_DisplayTab()
		{
			// The font list is filled before SelectCaption runs, so the stored name can match an
			// existing item. A stored name not in the list is appended.
			Combo cbFontType = Find("IDC_FontType", true) as Combo;
			foreach (string font in Hnc.Office.Controls.Manager.FontListManager.GetFonts(0))
				cbFontType.AddItem(new Data(font, null, null));
			SelectCaption(cbFontType, Set.GetString((int)ItemId.ID_FontType));

			Combo cbFontSize = Find("IDC_FontSize", true) as Combo;
			// The stored size is turned into text, e.g. 11 becomes "11", and matched against
			// captions. OnApply_DisplayTab parses it back with Convert.ToInt32.
			SelectCaption(cbFontSize, Set.GetInt((int)ItemId.ID_FontSize).ToString());

			Combo cbDefaultUnit = Find("IDC_DefaultUnit", true) as Combo;
			// Selects the item whose item data equals Engine.DefaultUnit cast to long. With no
			// match the combo's existing selection stays. With several matches the last one wins,
			// since the loop does not stop.
			for (int i = 0; i < cbDefaultUnit.ItemsCount; i++)
				if (cbDefaultUnit.GetItemData(i) == (long)Engine.DefaultUnit)
					cbDefaultUnit.SelectedIndex = i;

			ColorButton cbGridLineColor = Find("IDC_GridLineColor", true) as ColorButton;
			// The stored unsigned value becomes a color through HclUtil.IntToColor.
			// OnApply_DisplayTab converts back with HclUtil.ColorToInt.
			cbGridLineColor.ColorInfo = new ColorInfo(Hcl.Define.HclUtil.IntToColor(Set.GetUInt((int)ItemId.ID_GridLineColor)));

			Binder.BindNumberEdit(Find("IDC_SheetCount", true) as INumberEditable, Set, (int)ItemId.IDC_SheetCount, 8);
			Binder.BindSelect(Find("IDC_Memo", true) as ISelectEditable, Set, (int)ItemId.IDC_Memo, 8);
			// Each control is found by the enum member's name. Every ItemId listed here must
			// therefore equal a control id in the layout, or Find returns null.
			foreach (ItemId id in new[] { ItemId.IDC_IsShowEditBar, ItemId.IDC_IsShowStatusBar, ItemId.IDC_IsShowCellRow, ItemId.IDC_IsShowCellCol,
				ItemId.IDC_IsCirCularRow, ItemId.IDC_IsShowFunctionTooltip, ItemId.IDC_IsHeading, ItemId.IDC_IsZero, ItemId.IDC_IsPageBreak,
				ItemId.IDC_IsGridLine, ItemId.IDC_IsFormula, ItemId.IDC_IsSheetDirectionChange, ItemId.IDC_IsHorzScroll, ItemId.IDC_IsVertScroll,
				ItemId.IDC_IsSheetTab })
				Binder.BindCheck(Find(id.ToString(), true) as ICheckable, Set, (int)id, false);
		}

		/// <summary>
		/// Setting Text selects an equal existing item. If none matches, SelectedIndex stays below
		/// 0, and the caption is appended and selected. For example, a stored size of 13 missing
		/// from the list becomes the last item. This guarantees the selection that
		/// OnApply_DisplayTab later reads.
		/// </summary>
		private static void SelectCaption(Combo combo, string caption)
		{
			combo.Text = caption;
			if (combo.SelectedIndex < 0)
			{
				combo.AddItem(new Data(caption, null, null));
				combo.SelectedIndex = combo.ItemsCount - 1;
			}
		}

		/// <summary>
		/// Reads back the selected items rather than typed text. It relies on the valid selections
		/// initControl_DisplayTab set up through SelectCaption.
		/// </summary>
		private void OnApply_DisplayTab()
		{
			Combo cbFontType = Find("IDC_FontType", true) as Combo;
			string strFontType = cbFontType.GetItemAt(cbFontType.SelectedIndex).Caption;
			Set.SetString((int)ItemId.ID_FontType, strFontType);

			Combo cbFontSize = Find("IDC_FontSize", true) as Combo;
			// Convert.ToInt32 throws FormatException when the selected caption is not an integer
			// string. A caption such as "10.5" fails here.
			int nFontSize = Convert.ToInt32(cbFontSize.GetItemAt(cbFontSize.SelectedIndex).Caption);
			Set.SetUInt((int)ItemId.ID_FontSize, 4, nFontSize);

			Combo cbDefaultUnit = Find("IDC_DefaultUnit", true) as Combo;
			// The unit goes straight to Engine.DefaultUnit, not to Set, so it is not part of the
			// parameter set the caller receives.
			Engine.DefaultUnit = (Hnc.Controls.Native.UnitType)cbDefaultUnit.GetItemData(cbDefaultUnit.SelectedIndex);

			ColorButton cbGridLineColor = Find("IDC_GridLineColor", true) as ColorButton;
			// The color is converted back to the same integer form it was read in, then stored
			// under ID_GridLineColor.
			int nGridLineColor = (int)Hcl.Define.HclUtil.ColorToInt(cbGridLineColor.ColorInfo.ArgbValue);
			Set.SetUInt((int)ItemId.ID_GridLineColor, 9, nGridLineColor);
		}

		#endregion DisplayTab

		#region EditTab

		/// <summary>
		/// Binds the edit-tab controls to Set, then overrides the recent-file controls from
		/// Engine.FrameSite. It finally wires the handlers that keep dependent controls enabled.
		/// </summary>
		private void initControl_EditTab()
		{
			ICheckable chkIsRecentFiles = Find("IDC_IsRecentFiles", true) as ICheckable;
			Spin spRecentFileListCount = Find("IDC_RecentFileListCount", true) as Spin;
			ICheckable chkIsRecentTempFiles = Find("IDC_IsRecentTempFiles", true) as ICheckable;
			ICheckable chkViewAllDocuments = Find("IDC_ViewAllDocuments", true) as ICheckable;

			ICheckable chkIsInCellEditing = Find("IDC_IsInCellEditing", true) as ICheckable;
			ICheckable chkIsAutoPercent = Find("IDC_IsAutoPercent", true) as ICheckable;

			ICheckable chkIsMoveRange = Find("IDC_IsMoveRange", true) as ICheckable;
			ICheckable chkIsMoveRangeWarn = Find("IDC_IsMoveRangeWarn", true) as ICheckable;
			ICheckable chkIsEnterMoves = Find("IDC_IsEnterMoves", true) as ICheckable;
			ISelectEditable sltEnterMovesDirection = Find("IDC_EnterMovesDirection", true) as ISelectEditable;

			ICheckable chkIsAutoComplete = Find("IDC_IsAutoComplete", true) as ICheckable;
			ICheckable chkIsEditMergeCellEnter = Find("IDC_IsEditMergeCellEnter", true) as ICheckable;
			ICheckable chkIsAutoHyperlink = Find("IDC_IsAutoHyperlink", true) as ICheckable;


			Binder.BindCheck(chkIsRecentFiles, Set, (int)ItemId.IDC_IsRecentFiles, false);
			Binder.BindNumberEdit(spRecentFileListCount, Set, (int)ItemId.IDC_RecentFileListCount, 8);
			Binder.BindCheck(chkIsRecentTempFiles, Set, (int)ItemId.IDC_IsRecentTempFiles, false);
			Binder.BindCheck(chkViewAllDocuments, Set, (int)ItemId.IDC_ViewAllDocuments, false);

			Binder.BindCheck(chkIsInCellEditing, Set, (int)ItemId.IDC_IsInCellEditing, false);
			Binder.BindCheck(chkIsAutoPercent, Set, (int)ItemId.IDC_IsAutoPercent, false);

			Binder.BindCheck(chkIsMoveRange, Set, (int)ItemId.IDC_IsMoveRange, false);
			Binder.BindCheck(chkIsMoveRangeWarn, Set, (int)ItemId.IDC_IsMoveRangeWarn, false);
			Binder.BindCheck(chkIsEnterMoves, Set, (int)ItemId.IDC_IsEnterMoves, false);
			Binder.BindSelect(sltEnterMovesDirection, Set, (int)ItemId.IDC_EnterMovesDirection, 8);

			Binder.BindCheck(chkIsAutoComplete, Set, (int)ItemId.IDC_IsAutoComplete, false);
			Binder.BindCheck(chkIsEditMergeCellEnter, Set, (int)ItemId.IDC_IsEditMergeCellEnter, false);
			Binder.BindCheck(chkIsAutoHyperlink, Set, (int)ItemId.IDC_IsAutoHyperlink, false);


			// The check reflects FrameSite, not the bound Set item. It is checked only when the
			// list is shown and its maximum is positive. For example, shown with a maximum of 0
			// gives unchecked.
			chkIsRecentFiles.IsChecked = Engine.FrameSite.IsShowRecentFileList  && Engine.FrameSite.MaxRecentFileCount > 0;
			// When the recent-files box is false or indeterminate, the temp-files box copies that
			// state, so it cannot stay checked on its own.
			if (chkIsRecentFiles.IsChecked == false ||  chkIsRecentFiles.IsChecked ==  null)
				chkIsRecentTempFiles.IsChecked = chkIsRecentFiles.IsChecked;

			spRecentFileListCount.IsEnabled = chkIsRecentFiles.IsChecked.GetValueOrDefault() && chkIsRecentFiles.IsChecked != null;
			chkIsRecentTempFiles.IsEnabled = chkIsRecentFiles.IsChecked.GetValueOrDefault() && chkIsRecentFiles.IsChecked != null;

			// The spin restarts from FrameSite's count. A count outside 0 to 10 falls back to 0,
			// e.g. 15 becomes 0.
			spRecentFileListCount.Cur = Engine.FrameSite.MaxRecentFileCount;

			if (spRecentFileListCount.Cur < 0 || spRecentFileListCount.Cur > 10)
				spRecentFileListCount.Cur = 0;

			// These enabled states are then recomputed below from an explicit false test. As a
			// result, an indeterminate recent-files or enter-moves box leaves its dependent
			// control enabled.
			sltEnterMovesDirection.IsEnabled = chkIsEnterMoves.IsChecked.GetValueOrDefault() && chkIsEnterMoves.IsChecked != null;

			// 최근 파일 이력 보이기에 체크 안되어 있을 시 최근 파일 이력 개수 비활성화.
			if (chkIsRecentFiles.IsChecked == false) 
				spRecentFileListCount.IsEnabled = false;
			else
			    spRecentFileListCount.IsEnabled = true;
			
			// 엑셀 스타일로 셀에 이동 체크 안되어 있을 시 이동하기 방향 설정 컨트롤 비활성화.
			if (chkIsEnterMoves.IsChecked == false)
                sltEnterMovesDirection.IsEnabled = false;
			else 
				sltEnterMovesDirection.IsEnabled = true;

			// Handlers keep dependent controls in step after the initial states set above. Each
			// handler looks its controls up again by name.
			chkIsEnterMoves.Commanding += new System.EventHandler(isEnterMoves_Commanding);
			chkIsRecentFiles.Commanding += new System.EventHandler(isRecentFiles_Commanding);

			chkIsMoveRange.Commanding += new System.EventHandler(isMoveRange_Commanding);
		}

		/// <summary>
		/// The warning check is enabled only while the move-range box is checked true; false or
		/// indeterminate disables it. The handler returns quietly if either control is missing.
		/// </summary>
		void isMoveRange_Commanding(object sender, EventArgs e)
		{
			ICheckable chkIsMoveRange = Find("IDC_IsMoveRange", true) as ICheckable;

			if (chkIsMoveRange == null)
				return;

			ICheckable chkIsMoveRangeWarn = Find("IDC_IsMoveRangeWarn", true) as ICheckable;

			if (chkIsMoveRangeWarn == null)
				return;

			if (chkIsMoveRange.IsChecked.GetValueOrDefault() && chkIsMoveRange.IsChecked != null)
				chkIsMoveRangeWarn.IsEnabled = true;
			else
				chkIsMoveRangeWarn.IsEnabled = false;
		}

		/// <summary>
		/// Only an explicit false disables the dependents; an indeterminate state enables them.
		/// Unlike initialization, this handler also toggles ViewAllDocuments.
		/// </summary>
		void isRecentFiles_Commanding(object sender, EventArgs e)
		{
			ICheckable chkIsRecentFiles = Find("IDC_IsRecentFiles", true) as ICheckable;
			if (chkIsRecentFiles == null)
				return;

			Spin spRecentFileListCount = Find("IDC_RecentFileListCount", true) as Spin;
			if (spRecentFileListCount == null)
				return;

			ICheckable chkIsRecentTempFiles = Find("IDC_IsRecentTempFiles", true) as ICheckable;
			if (chkIsRecentTempFiles == null)
				return;

			ICheckable chkViewAllDocuments = Find("IDC_ViewAllDocuments", true) as ICheckable;
			if (chkViewAllDocuments == null)
				return;

			if (chkIsRecentFiles.IsChecked == false)
			{
				chkIsRecentTempFiles.IsEnabled = false;
				spRecentFileListCount.IsEnabled = false;
				chkViewAllDocuments.IsEnabled = false;
			}
			else
			{
				spRecentFileListCount.IsEnabled = true;
				chkIsRecentTempFiles.IsEnabled = true;
				chkViewAllDocuments.IsEnabled = true;
			}
		}

		/// <summary>
		/// Only an explicit false disables the direction selector. Checked and indeterminate both
		/// enable it.
		/// </summary>
		void isEnterMoves_Commanding(object sender, EventArgs e)
		{
			ICheckable chkIsEnterMoves = Find("IDC_IsEnterMoves", true) as ICheckable;
			ISelectEditable sltEnterMovesDirection = Find("IDC_EnterMovesDirection", true) as ISelectEditable;

			if (chkIsEnterMoves.IsChecked == false)
				sltEnterMovesDirection.IsEnabled = false;
			else
				sltEnterMovesDirection.IsEnabled = true;
		}

		/// <summary>
		/// IsShowRecentFileList becomes true for checked or indeterminate. The count comes from the
		/// spin's Value. The temp-file flag is true only when checked true. A missing recent-files
		/// or temp-files control returns early and skips every write after it.
		/// </summary>
		private void OnApply_EditTab()
		{
			ICheckable chkIsRecentFiles = Find("IDC_IsRecentFiles", true) as ICheckable;
			if (chkIsRecentFiles == null)
				return;


			if (chkIsRecentFiles.IsChecked == false)
			{
				Engine.FrameSite.IsShowRecentFileList = false;
			}

			else
			{
				Engine.FrameSite.IsShowRecentFileList = true;
			}

			Spin spRecentFileListCount = Find("IDC_RecentFileListCount", true) as Spin;
			Engine.FrameSite.MaxRecentFileCount = (int)spRecentFileListCount.Value;

			ICheckable chkIsRecentTempFiles = Find("IDC_IsRecentTempFiles", true) as ICheckable;
			if (chkIsRecentTempFiles == null)
				return;

			if (chkIsRecentTempFiles.IsChecked == true)
				Engine.FrameSite.UseTempFileRecentFileList = true;
			else
				Engine.FrameSite.UseTempFileRecentFileList = false;
				
		}
		#endregion EditTab

		#region FileTab

		/// <summary>
		/// Binds the file-tab controls to Set and sets initial enabled states from the three
		/// controlling check boxes. It then wires the handlers that keep those states current.
		/// </summary>
		private void initControl_FileTab()
		{
			ICheckable chkIsMakeBackupFile = Find("IDC_IsMakeBackupFile", true) as ICheckable;
			ITextEditable edBackupFileSavePath = Find("IDC_BackupFileSavePath", true) as ITextEditable;
			Button btSavePathBroser = Find("IDC_SavePathBroser", true) as Button;
			Button btBackupPathDefault = Find("IDC_DefaultBtn", true) as Button;

			ICheckable chkIsTempFilesMsg = Find("IDC_IsTempFilesMsg", true) as ICheckable;

			ICheckable chkIsDefaultExcelSave = Find("IDC_IsDefaultExcelSave", true) as ICheckable;
			ISelectEditable sltDefaultExcelSaveType = Find("IDC_DefaultExcelSaveType", true) as ISelectEditable;

			ICheckable chkIsAutoSave = Find("IDC_IsAutoSave", true) as ICheckable;
			Spin spAutoSaveInterval = Find("IDC_AutoSaveInterval", true) as Spin;

			Binder.BindCheck(chkIsMakeBackupFile, Set, (int)ItemId.IDC_IsMakeBackupFile, false);
			Binder.BindEdit(edBackupFileSavePath, Set, (int)ItemId.IDC_BackupFileSavePath, false);

			Binder.BindCheck(chkIsTempFilesMsg, Set, (int)ItemId.IDC_IsTempFilesMsg, false);

			Binder.BindCheck(chkIsDefaultExcelSave, Set, (int)ItemId.IDC_IsDefaultExcelSave, false);
			Binder.BindSelect(sltDefaultExcelSaveType, Set, (int)ItemId.IDC_DefaultExcelSaveType, 8);

			Binder.BindCheck(chkIsAutoSave, Set, (int)ItemId.IDC_IsAutoSave, false);
			Binder.BindNumberEdit(spAutoSaveInterval, Set, (int)ItemId.IDC_AutoSaveInterval, 8);

			// 문서 복사본 저장 체크 안되어 있을 시 관련 컨트롤 비활성화.
			if (chkIsMakeBackupFile.IsChecked == false)
			{
				edBackupFileSavePath.IsEnabled = false;
				btSavePathBroser.IsEnabled = false;
				btBackupPathDefault.IsEnabled = false;
			}
			else
			{
				edBackupFileSavePath.IsEnabled = true;
				btSavePathBroser.IsEnabled = true;
				btBackupPathDefault.IsEnabled = true;
			}

			// 대화 상자로 묻지 않고 엑셀 형식으로 저장할 형식을 설정해 둔 체크가 안되어 있을 경우 컨트롤 비활성화.
			if (chkIsDefaultExcelSave.IsChecked == false)
				sltDefaultExcelSaveType.IsEnabled = false;
			else
				sltDefaultExcelSaveType.IsEnabled = true;

			// 자동 저장 체크 안되어 있을 경우 관련 컨트롤 비활성화.
			if (chkIsAutoSave.IsChecked == false)
				spAutoSaveInterval.IsEnabled = false;
			else
				spAutoSaveInterval.IsEnabled = true;

			chkIsMakeBackupFile.Commanding += new System.EventHandler(isMakeBackupFile_Commanding);
			btSavePathBroser.Commanding += new System.EventHandler(OnSavePathBroser_Commanding);
			btBackupPathDefault.Commanding += new System.EventHandler(OnBackupPathDefault_Commanding);
			chkIsDefaultExcelSave.Commanding += new System.EventHandler(isDefaultExcelSave_Commanding);
			chkIsAutoSave.Commanding += new System.EventHandler(isAutoSave_Commanding);

			// When the framework option tested here is set, the default save-format check gets
			// Disable visibility. Its binding and handler are already attached by this point.
			if (Engine.Framework.IsOption("TFOffice"))
			{
				(chkIsDefaultExcelSave as Check).Visibility = AttrType.Visibility.Disable;
			}
		}


		/// <summary>
		/// Only clears the backup path text box. Whatever the binding does with the empty text
		/// decides what is stored.
		/// </summary>
		private void OnBackupPathDefault_Commanding(object sender, EventArgs e)
		{
			ITextEditable edBackupFileSavePath = Find("IDC_BackupFileSavePath", true) as ITextEditable;
			edBackupFileSavePath.Text = string.Empty;
		}

		/// <summary>
		/// Shows a folder chooser without a new-folder button. The chosen path is copied into the
		/// backup path box only on OK, and the chooser is disposed either way.
		/// </summary>
		private void OnSavePathBroser_Commanding(object sender, EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog fbd1 = new System.Windows.Forms.FolderBrowserDialog();
			fbd1.ShowNewFolderButton = false;
			
			if (fbd1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				ITextEditable edBackupFileSavePath = Find("IDC_BackupFileSavePath", true) as ITextEditable;
				if (edBackupFileSavePath != null)
				{
					edBackupFileSavePath.Text = fbd1.SelectedPath;
				}
			}
			fbd1.Dispose();
			fbd1 = null;
		}

		/// <summary>
		/// Enables the path box and both path buttons only while the backup check is not explicitly
		/// false, matching the state set at initialization.
		/// </summary>
		private void isMakeBackupFile_Commanding(object sender, EventArgs e)
		{
			ICheckable chkIsMakeBackupFile = Find("IDC_IsMakeBackupFile", true) as ICheckable;
			ITextEditable edBackupFileSavePath = Find("IDC_BackupFileSavePath", true) as ITextEditable;
			Button btSavePathBroser = Find("IDC_SavePathBroser", true) as Button;
			Button btBackupPathDefault = Find("IDC_DefaultBtn", true) as Button;

			if (chkIsMakeBackupFile.IsChecked == false)
			{
				edBackupFileSavePath.IsEnabled = false;
				btSavePathBroser.IsEnabled = false;
				btBackupPathDefault.IsEnabled = false;
			}
			else
			{
				edBackupFileSavePath.IsEnabled = true;
				btSavePathBroser.IsEnabled = true;
				btBackupPathDefault.IsEnabled = true;
			}
		}

		private void isDefaultExcelSave_Commanding(object sender, EventArgs e)
		{
			ICheckable chkIsDefaultExcelSave = Find("IDC_IsDefaultExcelSave", true) as ICheckable;
			ISelectEditable sltDefaultExcelSaveType = Find("IDC_DefaultExcelSaveType", true) as ISelectEditable;

			if (chkIsDefaultExcelSave.IsChecked == false)
				sltDefaultExcelSaveType.IsEnabled = false;
			else
				sltDefaultExcelSaveType.IsEnabled = true;
		}

		private void isAutoSave_Commanding(object sender, EventArgs e)
		{
			ICheckable chkIsAutoSave = Find("IDC_IsAutoSave", true) as ICheckable;
			Spin spAutoSaveInterval = Find("IDC_AutoSaveInterval", true) as Spin;

			if (chkIsAutoSave.IsChecked == false)
				spAutoSaveInterval.IsEnabled = false;
			else
				spAutoSaveInterval.IsEnabled = true;
		}

		private void OnApply_FileTab()
		{
		}

		#endregion FileTab

		#region FontTab

		/// <summary>
		/// Binds the font-tab controls, wires the category and recent-font handlers, and sets the
		/// enabled states of the count spin and category buttons.
		/// </summary>
		private void initControl_FontTab()
		{
			ICheckable chkIsFontPreView = Find("IDC_IsFontPreView", true) as ICheckable;
			ICheckable chkIsRecentFontView = Find("IDC_IsRecentFontView", true) as ICheckable;
			Spin spRecentFontViewCount = Find("IDC_RecentFontViewCount", true) as Spin;
			ISelectEditable sltCategoryFontView = Find("IDC_FontCategoryView", true) as ISelectEditable;

			Button btFontListSetup = Find("IDC_FontListSetup", true) as Button;
			Button btFontListDefault = Find("IDC_FontListDefault", true) as Button;

			Hnc.Controls.Panels.GroupBox gbNotifyFont = Find("IDC_GBox_NotifyFont", true) as Hnc.Controls.Panels.GroupBox;
			Hnc.Controls.Widgets.Check chkNotifyFont = Find("IDC_NotifyFont", true) as Hnc.Controls.Widgets.Check;

			Binder.BindCheck(chkIsFontPreView, Set,(int) ItemId.IDC_IsFontPreView, false);
			Binder.BindCheck(chkIsRecentFontView, Set, (int)ItemId.IDC_IsRecentFontView, false);
			Binder.BindNumberEdit(spRecentFontViewCount, Set, (int)ItemId.IDC_RecentFontViewCount, 8);
			// This assignment runs during initialization, so the bound spin value reaches
			// FrameSite before OK. OnApply_FontTab later writes the count again.
			Engine.FrameSite.MaxRecentFontCount = (int)spRecentFontViewCount.Value;

			Binder.BindSelect(sltCategoryFontView, Set, (int)ItemId.IDC_FontCategoryView, 9);

			chkIsRecentFontView.Commanding += new System.EventHandler(isRecentFontView_Commanding);
			sltCategoryFontView.Commanding += new System.EventHandler(fontCategoryView_Commanding);

			btFontListSetup.Commanding += new System.EventHandler(OnFontListSetup_Commanding);
			btFontListDefault.Commanding += new System.EventHandler(OnFontListDefault_Commanding);

			// When the framework option is set, the notify group and check are given Disable
			// visibility. Otherwise the check is loaded from RecentManager, which OnApply_FontTab
			// writes back to.
			if (Engine.Framework.IsOption("TFOffice"))
			{
				gbNotifyFont.Visibility = AttrType.Visibility.Disable;
				chkNotifyFont.Visibility = AttrType.Visibility.Disable;
			}
			else
			{
				chkNotifyFont.IsChecked = HclDlgApp.ControlEngine.RecentManager.IsNotifyUnLicenseFont;
			}

			// 최근글꼴 보이기에 체크 안되어 있을 경우 최근 글꼴 표시 개수 지정 컨트롤 비활성화.
			if (chkIsRecentFontView.IsChecked == false)
				spRecentFontViewCount.IsEnabled = false;
			else
				spRecentFontViewCount.IsEnabled = true;

			// 글꼴 분리 보기에서 모든 글꼴 보기를 선택했을 경우 글꼴 분리 목록 설정 및 기본 설정 버튼 비활성화
			if (sltCategoryFontView.SelectedIndex == 0)
			{
				btFontListSetup.IsEnabled = false;
				btFontListDefault.IsEnabled = false;
			}
			else
			{
				btFontListSetup.IsEnabled = true;
				btFontListDefault.IsEnabled = true;
			}
		}

		private void fontCategoryView_Commanding(object sender, EventArgs e)
		{
			ISelectEditable sltCategoryFontView = Find("IDC_FontCategoryView", true) as ISelectEditable;

			Button btFontListSetup = Find("IDC_FontListSetup", true) as Button;
			Button btFontListDefault = Find("IDC_FontListDefault", true) as Button;

			// Selection 0 shows all fonts, so there are no category lists to edit and both list
			// buttons are disabled.
			if (sltCategoryFontView.SelectedIndex == 0)
			{
				btFontListSetup.IsEnabled = false;
				btFontListDefault.IsEnabled = false;
			}
			else
			{
				btFontListSetup.IsEnabled = true;
				btFontListDefault.IsEnabled = true;
			}
		}

		private void isRecentFontView_Commanding(object sender, EventArgs e)
		{
			ICheckable chkIsRecentFontView = Find("IDC_IsRecentFontView", true) as ICheckable;
			Spin spRecentFontViewCount = Find("IDC_RecentFontViewCount", true) as Spin;

			if (chkIsRecentFontView.IsChecked == false)
				spRecentFontViewCount.IsEnabled = false;
			else
				spRecentFontViewCount.IsEnabled = true;
		}

		/// <summary>
		/// Opens the font list setup dialog modally and disposes it after it closes.
		/// </summary>
		private void OnFontListSetup_Commanding(object sender, EventArgs e)
		{
			FontListSetupDlg dlg = new FontListSetupDlg(Engine, Marker);
			if (dlg != null)
			{
				dlg.ShowDialog();
				dlg.Dispose();
				dlg = null;
			}
		}

		/// <summary>
		/// Puts the font category lists back to the built-in ones.
		/// </summary>
		private void OnFontListDefault_Commanding(object sender, EventArgs e)
		{
			Hnc.Office.Controls.Manager.FontListManager.Categories = null;
		}

		/// <summary>
		/// IsFontNamePreview is left untouched when the preview box is indeterminate. Category
		/// selection 0 turns the category combo off. The recent-font count is 0 unless the box is
		/// checked true; unchecked with a spin of 5 gives 0. The unlicensed-font notice is true
		/// only when checked.
		/// </summary>
		private void OnApply_FontTab()
		{
			ICheckable chkIsRecentFontView = Find("IDC_IsRecentFontView", true) as ICheckable;
			Spin spRecentFontViewCount = Find("IDC_RecentFontViewCount", true) as Spin;
			ICheckable chkIsFontPreView = Find("IDC_IsFontPreView", true) as ICheckable;
			ISelectEditable sltCategoryFontView = Find("IDC_FontCategoryView", true) as ISelectEditable;
			Hnc.Controls.Widgets.Check chkNotifyFont = Find("IDC_NotifyFont", true) as Hnc.Controls.Widgets.Check;

			if (chkIsFontPreView.IsChecked != null)
				Engine.FrameSite.IsFontNamePreview = (bool)chkIsFontPreView.IsChecked;

			if (sltCategoryFontView.SelectedIndex == 0)
				Engine.FrameSite.IsCategoryFontNameCombo = false;
			else
				Engine.FrameSite.IsCategoryFontNameCombo = true;

			if (chkIsRecentFontView.IsChecked == false || chkIsRecentFontView.IsChecked ==null)
			{
				Engine.FrameSite.MaxRecentFontCount = 0;
			}
			else
			{
				Engine.FrameSite.MaxRecentFontCount = (int)spRecentFontViewCount.Value;
			}
			HclDlgApp.ControlEngine.RecentManager.IsNotifyUnLicenseFont = chkNotifyFont.IsChecked.GetValueOrDefault() == true;
		}

		#endregion FontTab

		#region CalcTab

		/// <summary>
		/// The max-change edit is not bound. It is filled by initMaxChangeCount and stored by
		/// MaxChangeCount_LostFocus. The 1904 snapshot is taken after binding, so it holds the
		/// loaded state.
		/// </summary>
		private void initControl_CalcTab()
		{
			ISelectEditable sltAutoRecalc = Find("IDC_AutoRecalc", true) as ISelectEditable;
			ICheckable chkIsIterCalc = Find("IDC_IsIterCalc", true) as ICheckable;
			INumberEditable neMaxIterCount = Find("IDC_MaxIterCount", true) as INumberEditable;
			Edit edMaxChangeCount = Find("IDC_MaxChangeCount", true) as Edit;

			Button btAutoRecalc = Find("IDC_IsRecalcNow", true) as Button;
			Button btIsRecalcAll = Find("IDC_IsRecalcAll", true) as Button;

			ICheckable chkIsUseAutoFill = Find("IDC_IsUseAutoFill", true) as ICheckable;
			ICheckable chkIsUseDate1904 = Find("IDC_IsUseDate1904", true) as ICheckable;

			ICheckable chkEnableAutoComple = Find("IDC_IsUseAutoExpandFormula", true) as ICheckable;
			ICheckable chkExapndFormula = Find("IDC_IsExpandFormulaToRight", true) as ICheckable;
			ICheckable chkIsAutoUpdateExternRef = Find("IDC_ChkAutoUpdateExternRef", true) as ICheckable;

			Binder.BindSelect(sltAutoRecalc, Set, (int)ItemId.IDC_AutoRecalc, 8);
			Binder.BindCheck(chkIsIterCalc, Set, (int)ItemId.IDC_IsIterCalc, false);
			Binder.BindNumberEdit(neMaxIterCount, Set, (int)ItemId.IDC_MaxIterCount, 8);

			Binder.BindCheck(chkIsUseAutoFill, Set, (int)ItemId.IDC_IsUseAutoFill, false);
			Binder.BindCheck(chkIsUseDate1904, Set, (int)ItemId.IDC_IsUseDate1904, false);
			Binder.BindCheck(chkEnableAutoComple, Set, (int)ItemId.IDC_IsUseAutoExpandFormula, false);
			Binder.BindCheck(chkExapndFormula, Set, (int)ItemId.IDC_IsExpandFormulaToRight, false);
			Binder.BindCheck(chkIsAutoUpdateExternRef, Set, (int)ItemId.IDC_ChkAutoUpdateExternRef, false);

			btAutoRecalc.Commanding += new System.EventHandler(OnIsRecalcNow_Commanding);
			btIsRecalcAll.Commanding += new System.EventHandler(OnIsRecalcAll_Commanding);

			edMaxChangeCount.LostFocus += new System.Windows.RoutedEventHandler(MaxChangeCount_LostFocus);
			chkEnableAutoComple.Commanding += new System.EventHandler(IsUseAutoExpandFormula_Commanding);

			initMaxChangeCount(edMaxChangeCount);

			originIsUseDate1904 = chkIsUseDate1904.IsChecked.GetValueOrDefault() && chkIsUseDate1904.IsChecked != null;

		}


		/// <summary>
		/// Enables the expand-to-right option only while automatic formula expansion is checked
		/// true. The handler returns if either control is missing.
		/// </summary>
		void IsUseAutoExpandFormula_Commanding(object sender, EventArgs e)
		{
			ICheckable chkIsUseAutoExpandFormula = Find("IDC_IsUseAutoExpandFormula", true) as ICheckable;
			
			if(chkIsUseAutoExpandFormula == null)
				return;

			ICheckable chkIsExpandFormulaToRight = Find("IDC_IsExpandFormulaToRight", true) as ICheckable;
			if(chkIsExpandFormulaToRight == null)
				return;

			if (chkIsUseAutoExpandFormula.IsChecked.GetValueOrDefault() && chkIsUseAutoExpandFormula.IsChecked != null)
				chkIsExpandFormulaToRight.IsEnabled = true;
			else
				chkIsExpandFormulaToRight.IsEnabled = false;
		}

		/// <summary>
		/// State of the 1904 date check when the dialog opened. OnApply_CalcTab compares against it
		/// to decide whether to write anything.
		/// </summary>
		bool originIsUseDate1904 = false;

		/// <summary>
		/// On focus loss, text accepted by both IsNumber and double.TryParse is stored at once with
		/// Set.SetDouble, e.g. "0.001". Text such as "1e-3" or "-1" fails IsNumber and shows a
		/// warning. When the warning returns 1, the box is refilled from the stored value.
		/// </summary>
		private void MaxChangeCount_LostFocus(object sender, System.Windows.RoutedEventArgs e)
		{
			Edit edMaxChangeCount = sender as Edit;

			string szBuff = edMaxChangeCount.Text;
			if (szBuff != null)
			{
				double d;
				if (IsNumber(szBuff) == true && double.TryParse(szBuff, out d))
				{
					Set.SetDouble((int)ItemId.IDC_MaxChangeCount, 11, d);
				}
				else
				{
					if (Engine.Framework.WarningMessageUsingKey("IDS_NotNumber", "", 0, null, 0, "") == 1)
					{
						initMaxChangeCount(edMaxChangeCount);
					}
				}
			}
		}

		/// <summary>
		/// Formats the stored value with 14 decimals and strips trailing zeros. If nothing remains
		/// after the point, the point is dropped too: 100 gives "100.00000000000000", then "100.",
		/// then "100". 0.001 gives "0.001". A result of 16 to 20 characters keeps 15 and pads with
		/// zeros: "0.12345678901234" becomes "0.12345678901230".
		/// </summary>
		private void initMaxChangeCount(Hnc.Controls.Widgets.Edit maxChangeCount)
		{
			string strVal = string.Format("{0:f14}", Set.GetDouble((int)ItemId.IDC_MaxChangeCount));
			int nDocToCtrlDecimalIdx = strVal.IndexOf(getLocaleDecimal());
			if (nDocToCtrlDecimalIdx != -1)
			{
				strVal = strVal.TrimEnd(new char[] { '0' });
				if (nDocToCtrlDecimalIdx == strVal.Length - 1)
				{ // 소수점 이하 자리가 전부 제거된 경우 소수부를 없앰.
					strVal = strVal.Substring(0, nDocToCtrlDecimalIdx);   
				}
			}
			int len = strVal.Length;
			if (len > MIN_CALC_DISPLAY && len < MIN_EXP_PRECISION)
			{
				// 001204243480636 = 1.20424348063600E-10 같은 값을 반복 계산시 제한 횟수 14에서 표시되는 현상 보정
				strVal = strVal.Substring(0, MIN_CALC_DISPLAY);
				int nRemain = len - MIN_CALC_DISPLAY;
				for (int i = 0; i < nRemain; ++i)
				{
					strVal += '0';
				}
			}
			maxChangeCount.Text = strVal;
		}


		/// <summary>
		/// Accepts optional leading blanks, digits, one decimal point and more digits, and the scan
		/// must end on a digit or point at the last character. "12.5" ends at index 3 on '5' and
		/// passes. "12a" stops at 'a' and fails. Any text with an empty length returns false first.
		/// </summary>
		private bool IsNumber(string szText)
		{
			int nLen = szText.Length - 1;
			if (nLen < 0)
				return false;

			int i = 0;

			while (szText[i] == ' ' || szText[i] == '\t')
				if (i >= nLen) break; else i++;

			while (char.IsDigit(szText[i])) // 정수부 
				if (i >= nLen) break; else i++;

			if (szText[i] == getLocaleDecimal()) // 소수점
				if (i < nLen) i++;

			while (char.IsDigit(szText[i])) // 소수부 
				if (i >= nLen) break; else i++;

			while (szText[i] == ' ' || szText[i] == '\t')
				if (i >= nLen) break; else i++;

			if (i == nLen)
				if (char.IsDigit(szText[i]) || szText[i] == getLocaleDecimal())
					return true;

			return false;
		}

		/// <summary>
		/// Returns '.' in every case. initMaxChangeCount and IsNumber both compare against this
		/// character.
		/// </summary>
		private char getLocaleDecimal()
		{
			return '.';
		}

		/// <summary>
		/// Sets the recalculate-now flag, then runs the full OK path, so every tab is applied and
		/// the dialog closes together with the request.
		/// </summary>
		void OnIsRecalcNow_Commanding(object sender, System.EventArgs e)
		{
			Set.SetUInt((int)ItemId.IDC_IsRecalcNow, 6, 1);
			OnOK();
		}

		/// <summary>
		/// Same as the recalculate-now button, but it raises the recalculate-all flag instead.
		/// </summary>
		void OnIsRecalcAll_Commanding(object sender, System.EventArgs e)
		{
			Set.SetUInt((int)ItemId.IDC_IsRecalcAll, 6, 1);
			OnOK();
		}

		/// <summary>
		/// Writes only when the state differs from the snapshot or is indeterminate. For example,
		/// opened unchecked and now checked writes 1, plus 1 into the changed marker. If left as
		/// opened, nothing is written.
		/// </summary>
		private void OnApply_CalcTab()
		{
			ICheckable chkIsUseDate1904 = Find("IDC_IsUseDate1904", true) as ICheckable;

			if (chkIsUseDate1904.IsChecked.GetValueOrDefault() != originIsUseDate1904 || chkIsUseDate1904.IsChecked == null)
			{
				Set.SetInt((int)ItemId.IDC_IsUseDate1904, 2, (chkIsUseDate1904.IsChecked.GetValueOrDefault() && chkIsUseDate1904.IsChecked != null) ? 1 : 0);
				Set.SetInt((int)ItemId.IDC_IsUseDate1904Changed, 2, 1);
			}
		}

		#endregion CalcTab

		#region CustomTab

		/// <summary>
		/// Custom-tab controls are kept as fields because the list handlers, UpdateEnabled and
		/// OnApply_Dlg all share them.
		/// </summary>
		private Hnc.Controls.Widgets.List userDefindList;
		private Hnc.Controls.Widgets.Edit listItem;
		private Hnc.Controls.Widgets.Button append;
		private Hnc.Controls.Widgets.Button delete;
		private PickRangePanel importListRange;

		/// <summary>
		/// Rows from 1 to fixedItemsCount - 1 are fixed and cannot be edited or deleted. A stored
		/// fixed count of 3 gives 4, making rows 1 to 3 fixed.
		/// </summary>
		private int fixedItemsCount;

		/// <summary>
		/// Looks up the custom-tab controls and wires their handlers. It then fills the list with a
		/// placeholder row followed by the stored patterns, and sets the fixed-row boundary and
		/// initial enabled states.
		/// </summary>
		private void initControl_CustomTab()
		{
			userDefindList = Find("IDC_UserDefindList", true) as List;

			listItem = Find("IDC_ListItem", true) as Edit;
			append = Find("IDC_Add", true) as Button;
			delete = Find("IDC_Delete", true) as Button;

			importListRange = Find("IDC_ImportListRange", true) as PickRangePanel;
			Hnc.Controls.Widgets.Button importList = Find("IDC_ImportList", true) as Button;

			userDefindList.Commanding += new System.EventHandler(OnSelectListUserCategory_Commanding);
			listItem.TextChanged += new System.Windows.Controls.TextChangedEventHandler(ListItem_TextChanged);

			append.Commanding += new System.EventHandler(OnAppend_Commanding);
			delete.Commanding += new System.EventHandler(OnDelete_Commanding);

			importList.Commanding += new System.EventHandler(OnImportList_Commanding);

			// Stored patterns separate entries with ",". For display, each comma becomes ", ", so
			// "Mon,Tue" shows as "Mon, Tue". OnApply_Dlg reverses this on OK.
			HncParameterArray pArry = Set.GetItemArray((int)ItemId.ID_CustomItems);
			int count = pArry.GetCount();
			string szNewItem = Engine.StringManager.GetString("IDS_NewItem", false);
			// Row 0 is the "new item" placeholder. Every index elsewhere in this tab is counted
			// with it included.
			userDefindList.AddItem(new Data(szNewItem, null, null));
			for (int i = 0; i < count; i++)
			{
				string szPattern = pArry.GetString(i);
				szPattern = szPattern.Replace(",", ", ");
				userDefindList.AddItem(new Data(szPattern, null, null));
			}
			userDefindList.SelectedIndex = 0;

			fixedItemsCount = 1;
			fixedItemsCount += Set.GetInt((int)ItemId.ID_FixedItemCount);

			listItem.MaxLength = MAX_LENGTH;

			// Hands the range panel this dialog and the previously stored reference text.
			importListRange.PanelDialog = this;
			importListRange.Text = Set.GetString((int)ItemId.ID_RefString);

			UpdateEnabled();
		}

		/// <summary>
		/// Any text change re-enables Add, which UpdateEnabled turns off for user rows. After
		/// editing a user row, Add therefore becomes available and replaces that row in place.
		/// </summary>
		private void ListItem_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			if (append.IsEnabled == false)
				append.IsEnabled = true;
		}

		/// <summary>
		/// Does nothing when the range text is empty. Otherwise it sends every caption, placeholder
		/// included, to the host, rebuilds the list from whatever the host leaves in the array, and
		/// selects the last row. The array is also written to ID_CustomItems; OnApply_Dlg
		/// overwrites that entry on OK from the rows after index 0.
		/// </summary>
		private void OnImportList_Commanding(object sender, EventArgs e)
		{
			string range = importListRange.Text;
			if (range.Length > 0)
			{
				int itemsCount = userDefindList.ItemsCount;
				HncParameterArray pData = new HncParameterArray(itemsCount);
				for (int i = 0; i < itemsCount; i++)
					pData.SetString(i, userDefindList.GetItemAt(i).Caption);

				GetUserDefineList(importListRange.Text, pData);

				int nCount = pData.GetCount();
				userDefindList.RemoveAll();
				for (int i = 0; i < nCount; i++)
					userDefindList.AddItem(new Data(pData.GetString(i), null, null));
				userDefindList.SelectedIndex = userDefindList.ItemsCount - 1;
				OnSelectListUserCategory_Commanding(userDefindList, null);
				listItem.Focus();
				UpdateEnabled();

				Set.SetItemArray((int)ItemId.ID_CustomItems, pData);
				pData.Dispose();
			}
		}

		/// <summary>
		/// Row 0 clears the editor. Any other row is shown one entry per line, so "Mon, Tue, Wed"
		/// becomes "Mon\r\nTue\r\nWed". If that text reaches MAX_LENGTH characters, MaxLength grows
		/// to its length plus one.
		/// </summary>
		private void OnSelectListUserCategory_Commanding(object sender, EventArgs e)
		{
			int curIndex = userDefindList.SelectedIndex;
			if (curIndex == -1)
				return;

			if (curIndex == 0)
				listItem.Text = "";
			else
			{
				string strDD;

				Data data = userDefindList.GetItemAt(curIndex);
				strDD = data.Caption;
				strDD = strDD.Replace(", ", "\r\n");

				if (strDD.Length >= MAX_LENGTH)
				{
					listItem.MaxLength = strDD.Length + 1;
				}
				else
				{
					listItem.MaxLength = MAX_LENGTH;
				}

				listItem.Text = strDD;
			}

			UpdateEnabled();
		}

		/// <summary>
		/// Placeholder row: editor and Add on, Delete off. Fixed row: all three off. User row:
		/// editor and Delete on, Add off until the text changes. A missing selection changes
		/// nothing.
		/// </summary>
		private void UpdateEnabled()
		{
			int curIndex = userDefindList.SelectedIndex;
			if (curIndex == -1)
				return;

			if (curIndex == 0)
			{ // Items
				listItem.IsEnabled = true;
				append.IsEnabled = true;
				delete.IsEnabled = false;
			}
			else if (curIndex < fixedItemsCount)
			{ // Fixed Items
				listItem.IsEnabled = false;
				append.IsEnabled = false;
				delete.IsEnabled = false;
			}
			else
			{ // 입력된 Items
				listItem.IsEnabled = true;
				append.IsEnabled = false;
				delete.IsEnabled = true;
			}
		}

		/// <summary>
		/// An empty editor shows the empty-list message. Otherwise CheckItemString normalizes the
		/// text and rejects empty or duplicate results before the list is touched.
		/// </summary>
		private void OnAppend_Commanding(object sender, EventArgs e)
		{
			string str = listItem.Text;
			int curIndex = 0;
			int newSelItem = 0;

			if (str.Length == 0)
			{
				Engine.Framework.ErrorMessageUsingKey("IDS_ErrorUserListEmpty", "", 0, null, 0, "");
				return;
			}

			// CheckItemString returns 124 when only blank lines remain and 125 when the normalized
			// text equals an existing row. Each code is shown through its message key.
			int ret = CheckItemString(ref str);
			if (ret != 0)
			{
				switch (ret)
				{
				case 124: Engine.Framework.ErrorMessageUsingKey("IDS_ErrorUserListEmpty", "", 0, null, 0, ""); break;
				case 125: Engine.Framework.ErrorMessageUsingKey("IDS_ErrorUserListSameItem", "", 0, null, 0, ""); break;
				case 129: Engine.Framework.ErrorMessageUsingKey("IDS_ErrorUserListOneItem", "", 0, null, 0, ""); break;
				case 126: Engine.Framework.ErrorMessageUsingKey("IDS_ErrorUserListNoText", "", 0, null, 0, ""); break;
				}
				return;
			}

			curIndex = userDefindList.SelectedIndex;
			// With a user row selected, that row is replaced in place and stays selected. With the
			// placeholder selected, the pattern is appended and the new last row is selected.
			if (curIndex != 0)
			{
				userDefindList.RemoveItemAt(curIndex);
				userDefindList.InsertItem(curIndex, new Data(str, null, null));
				newSelItem = curIndex;
			}
			else
			{
				userDefindList.AddItem(new Data(str, null, null));
				newSelItem = userDefindList.ItemsCount - 1;
			}
			userDefindList.SelectedIndex = newSelItem;
			listItem.Focus();

			UpdateEnabled();
		}

		/// <summary>
		/// Fixed rows and the placeholder only produce a beep. Any other row is removed after
		/// confirmation, and the selection returns to the placeholder with the editor cleared.
		/// </summary>
		private void OnDelete_Commanding(object sender, EventArgs e)
		{
			int ItemIndex = userDefindList.SelectedIndex;
			if (ItemIndex == -1)
				return;

			if (ItemIndex < fixedItemsCount)
			{ //fixed text
				SystemSounds.Play(SystemSounds.Type.Beep);
				return;
			}

			if (Engine.Framework.WarningMessageUsingKey("IDS_DeletePatternMsgBoxTip", "", 4, null, 0, "") == 6)
			{
				userDefindList.RemoveItemAt(ItemIndex);
				userDefindList.SelectedIndex = 0;
				listItem.Text = "";
				UpdateEnabled();
			}
		}

		/// <summary>
		/// Splits the text on CRLF, trims each line, skips blank lines and joins the rest with ",
		/// ". "a\r\nb\r\nc" becomes "a, b, c", and "a\r\n\r\nb" becomes "a, b". The joined text
		/// replaces str even when the function then rejects it.
		/// </summary>
		private int CheckItemString(ref string str)
		{
			string strOld = str;
			string strNew = "";
			for (; ; )
			{
				string szBuff;

				szBuff = HclSpanExcluding(ref strOld, "\r\n");

				// Drops the line just read plus its two-character separator. For a 7-character
				// text whose first line is 1 character, 7 - 1 - 2 keeps the last 4 characters.
				strOld = HclRight(strOld, strOld.Length - szBuff.Length - 2);

				szBuff = szBuff.Trim(); // 앞 뒤로 개행,공백 있으면 지운다

				if (szBuff.Length > 0)
					strNew += szBuff;

				if (strOld.Equals(""))
					break;

				if (szBuff.Length > 0)
					strNew += ", ";
			}

			str = strNew;
			if (str.Equals(""))
				return 124; // list is empty

			if (userDefindList.GetFirstItemIndex(str) != -1)
				return 125;

			return 0;
		}

		/// <summary>
		/// Returns the text before the first CRLF. When there is no CRLF, or one starts at the last
		/// index, the whole string is returned. The string itself is not changed.
		/// </summary>
		string HclSpanExcluding(ref string s, string lpszCharSet)
		{
			int nResult = 0;
			nResult = s.IndexOf(lpszCharSet);

			return (nResult != -1 && nResult != s.Length - 1) ? s.Substring(0, nResult) : s;
		}

		/// <summary>
		/// Returns the last nChars characters: a negative count gives "", and a count at or past
		/// the length gives the whole string. For example, HclRight("b\r\nc", 1) is "c".
		/// </summary>
		private string HclRight(string str, int nChars)
		{
			if (nChars < 0)
				return str.Substring(0, 0);
			else if (nChars >= str.Length)
				return str;
			else
				return str.Substring(str.Length - nChars);
		}

		/// <summary>
		/// Rebuilds the stored patterns from every row after the placeholder, turning ", " back
		/// into ",". For example, rows [new item, "a, b"] give a one-element array holding "a,b".
		/// </summary>
		private void OnApply_Dlg()
		{
			int itemsCount = userDefindList.ItemsCount;
			HncParameterArray pData = new HncParameterArray(itemsCount - 1);
			for (int i = 1; i < itemsCount; i++)
				pData.SetString(i - 1, userDefindList.GetItemAt(i).Caption.Replace(", ", ","));

			Set.SetItemArray((int)ItemId.ID_CustomItems, pData);
		}

		#endregion CustomTab

		#region EtcTab

		/// <summary>
		/// Binds the misc-tab options to Set and wires the button handlers. It also fills the tip
		/// checks, the PDF driver list and the 3D selector from the engine and host, then sets up
		/// the usability-data controls.
		/// </summary>
		private void initControl_EtcTab()
		{
			Button rollback = Find("IDC_Rollback", true) as Button;
			Button removesearchhistory = Find("IDC_RemoveSearchHistory", true) as Button;

			ICheckable chkIsLivePreview = Find("IDC_IsLivePrivew", true) as ICheckable;
			ICheckable chkIsStartLauncher = Find("IDC_IsStartLauncher", true) as ICheckable;
			ICheckable chkIsBalloonTip = Find("IDC_BallonTip", true) as ICheckable;
			ICheckable chkIsToastTip = Find("IDC_ToastTip", true) as ICheckable;
			ICheckable chkIsMalwareBlocking = Find("IDC_IsMalwareBlock", true) as ICheckable;
            ISelectEditable sltPDFDriver = Find("IDC_PDFDriver", true) as ISelectEditable;
            ISelectEditable s3DObject = Find("IDS_3DObject", true) as ISelectEditable;
			ITextEditable textStartFileFolder = Find("IDC_StartFileFolder", true) as ITextEditable;
			Button startFileFolderBroser = Find("IDC_StartFileFolderBroser", true) as Button;

			ITextEditable userName = Find("IDC_UserName", true) as ITextEditable;

			Binder.BindCheck(chkIsLivePreview, Set, (int)ItemId.IDC_IsLivePrivew, false);
			Binder.BindCheck(chkIsMalwareBlocking, Set, (int)ItemId.IDC_IsMalwareBlock, false);
			Binder.BindEdit(textStartFileFolder, Set, (int)ItemId.IDC_StartFileFolder, false);
			Binder.BindEdit(userName, Set, (int)ItemId.IDC_UserName, false);
			Binder.BindCheck(chkIsStartLauncher, Set, (int)ItemId.IDC_IsStartLauncher, false);

			rollback.Commanding += new System.EventHandler(OnRollback_Commanding);
            removesearchhistory.Commanding += new System.EventHandler(OnRemoveSearchHistory_Commanding);
			startFileFolderBroser.Commanding += new System.EventHandler(OnStartFileFolderBroser_Commanding);
			s3DObject.Commanding += new System.EventHandler(ThreeDimensionalObject_Commanding);

			// The tip checks are not bound. They are read from FrameSite here and written back to
			// it in OnApply_EtcTab.
			chkIsToastTip.IsChecked = Engine.FrameSite.IsShowToastTip;
			chkIsBalloonTip.IsChecked = Engine.FrameSite.IsBallonTip;
			
			//pdf driver 가져와서 sltPDFdriver에 setting
			(sltPDFDriver as Combo).AddItem(new Data(Engine.StringManager.GetString("IDS_NO_PDF_DRIVER", true), null, null));

            // Row 0 is the "no PDF driver" entry. Host driver names follow it when the host
            // returns a non-null array.
            string[] pdfDriverNames = GetPDFDriverNames();
			if (pdfDriverNames != null)
			{
				foreach (string driverName in pdfDriverNames)
					(sltPDFDriver as Combo).AddItem(new Data(driverName, null, null));
			}

			string strPDFDriver = string.Empty;
			if (Set.ItemExist((int)ItemId.IDC_PDFDriver) == true)
				strPDFDriver = Set.GetString((int)ItemId.IDC_PDFDriver);

			// An unset, empty or unlisted stored driver falls back to row 0.
			int nSelCount = 0;
			if (strPDFDriver != string.Empty)
			{
				nSelCount = (sltPDFDriver as Combo).FindString(strPDFDriver);
			}
			if (nSelCount < 0)
			{
				nSelCount = 0;
			}
			(sltPDFDriver as Combo).SelectedIndex = nSelCount;

            // Row 0 means 3D rendering is in use and row 1 means it is disabled. OnApply_EtcTab
            // writes the selected index back as the option value.
            s3DObject.SelectedIndex = (!Engine.Framework.IsOption("DisableUse3DRender")) ? 0 : 1;

            if (HncOfficeModule.Render3DUtil.IsUnsupported())
            {
                s3DObject.IsEnabled = false;
            }
            else
            {
			    s3DObject.IsEnabled = true;
            }

			InitUserInfoControl();
		}

		/// <summary>
		/// Runs the host rollback only when the warning returns 6. The handler's bool result is not
		/// used.
		/// </summary>
		private void OnRollback_Commanding(object sender, EventArgs e)
		{
			if (Engine.Framework.WarningMessageUsingKey("IDS_CLEAR_APP_REGISTRY", "", 4, null, 0, "") == 6)
			{
                ExecuteRegRollback();
			}
		}

        private void OnRemoveSearchHistory_Commanding(object sender, EventArgs e)
        {
			OnExecuteRemoveSearch();
        }

		/// <summary>
		/// Copies the handler to a local before the null test, so the delegate tested is the one
		/// that is invoked.
		/// </summary>
		private void OnExecuteRemoveSearch()
		{
			RoutedEventHandler handler = ExecuteRemoveSearch;
			if (handler != null)
				handler(this, null);
		}

		/// <summary>
		/// Same chooser flow as the backup path browser, but it fills the start-folder box instead.
		/// </summary>
		void OnStartFileFolderBroser_Commanding(object sender, EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog fbd1 = new System.Windows.Forms.FolderBrowserDialog();
			fbd1.ShowNewFolderButton = false;

			if (fbd1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				ITextEditable edStartFileFolder = Find("IDC_StartFileFolder", true) as ITextEditable;
				if (edStartFileFolder != null)
				{
					edStartFileFolder.Text = fbd1.SelectedPath;
				}
			}
			fbd1.Dispose();
			fbd1 = null;
		}

		/// <summary>
		/// Compares the new selection with the option currently in force and shows a restart notice
		/// whenever they differ. The option itself changes only on OK.
		/// </summary>
		private void ThreeDimensionalObject_Commanding(object sender, EventArgs e)
		{
			ISelectEditable s3DObject = Find("IDS_3DObject", true) as ISelectEditable;
			int nPre3DObject = (Engine.Framework.IsOption("DisableUse3DRender")) ? 1 : 0;
			if (nPre3DObject != s3DObject.SelectedIndex)
				Hnc.Controls.MessageBox.Show(Engine, Engine.StringManager.GetString("IDS_RestartToTakeEffect",true), "", 0, Hnc.Controls.MessageBox.IconStyle.Exclamation, null, null, 0);
		}

		/// <summary>
		/// The malware check being absent returns early, which skips the PDF driver, 3D and
		/// usability-data writes after it. Each check-box value is written as 1 only when checked
		/// true.
		/// </summary>
		private void OnApply_EtcTab()
		{
			ICheckable chkIsStartLauncher = Find("IDC_IsStartLauncher", true) as ICheckable;
			if(chkIsStartLauncher.IsChecked.GetValueOrDefault() && chkIsStartLauncher.IsChecked != null)
				Set.SetUInt((int)ItemId.IDC_IsStartLauncher, 6, 1);
			else
				Set.SetUInt((int)ItemId.IDC_IsStartLauncher, 6, 0);

			ICheckable chkIsToastTip = Find("IDC_ToastTip", true) as ICheckable;
			if(chkIsToastTip.IsChecked.GetValueOrDefault() && chkIsToastTip.IsChecked != null)
				Engine.FrameSite.IsShowToastTip = true;
			else
				Engine.FrameSite.IsShowToastTip = false;

			ICheckable chkIsBalloonTip = Find("IDC_BallonTip", true) as ICheckable;
			if (chkIsBalloonTip.IsChecked.GetValueOrDefault() && chkIsBalloonTip.IsChecked != null)
				Engine.FrameSite.IsBallonTip = true;
			else
				Engine.FrameSite.IsBallonTip = false;

			ICheckable chkIsMalwareBlocking = Find("IDC_IsMalwareBlock", true) as ICheckable;
			if (chkIsMalwareBlocking == null)
				return;

			if (chkIsMalwareBlocking.IsChecked.GetValueOrDefault() && chkIsMalwareBlocking.IsChecked != null)
				Set.SetUInt((int)ItemId.IDC_IsMalwareBlock, 6, 1);
			else
				Set.SetUInt((int)ItemId.IDC_IsMalwareBlock, 6, 0);

			ISelectEditable sltPDFDriver = Find("IDC_PDFDriver", true) as ISelectEditable;
			// Stores the ToString text of the selected combo item, or an empty string when nothing
			// is selected.
			if ((sltPDFDriver as Combo).SelectedIndex >= 0)
				Set.SetString((int)ItemId.IDC_PDFDriver, (sltPDFDriver as Combo).GetItemAt((sltPDFDriver as Combo).SelectedIndex).ToString());
			else
				Set.SetString((int)ItemId.IDC_PDFDriver, "");

            ISelectEditable s3DObject = Find("IDS_3DObject", true) as ISelectEditable;
            // Writes the selected index as the option value, so row 1 sets DisableUse3DRender to
            // 1.
            Engine.Framework.SetOption("DisableUse3DRender", s3DObject.SelectedIndex);

            SetCollectingUsabilityData();
		}

		// 사용성 데이터 수집
		private void InitUserInfoControl()
		{
			// Under the framework option the agree check and more-view button are given Disable
			// visibility. Otherwise the check shows whether logging is fully on, and the button
			// opens the details dialog.
			Hnc.Controls.Widgets.Check IDC_AgreeCollectingUsabilityData = Find("IDC_AgreeCollectingUsabilityData", true) as Hnc.Controls.Widgets.Check;
			if (IDC_AgreeCollectingUsabilityData != null)
			{
				if (Engine.Framework.IsOption("TFOffice"))
				{
					IDC_AgreeCollectingUsabilityData.Visibility = AttrType.Visibility.Disable;
				}
				else
				{
					if (IsEnableCollectingUsabilityData())
						IDC_AgreeCollectingUsabilityData.IsChecked = true;
					else
						IDC_AgreeCollectingUsabilityData.IsChecked = false;
				}
			}

			Hnc.Controls.Widgets.Button wbtnIDC_MoreView = Find("IDC_MoreView", true) as Hnc.Controls.Widgets.Button;
			if (wbtnIDC_MoreView != null)
			{
				if (Engine.Framework.IsOption("TFOffice"))
				{
					wbtnIDC_MoreView.Visibility = AttrType.Visibility.Disable;
				}
				else
					wbtnIDC_MoreView.Commanding += new System.EventHandler(moreView_Commanding);
			}
		}

		/// <summary>
		/// Reports true only when all three logging options are on, so a partial configuration
		/// shows as unchecked.
		/// </summary>
		private bool IsEnableCollectingUsabilityData()
		{
			if (Engine != null && Engine.Framework != null)
			{
				if (Engine.Framework.IsOption("EnableExceptionLog") == true && Engine.Framework.IsOption("EnableLog") == true && Engine.Framework.IsOption("EnableLogServer") == true)
					return true;
			}

			return false;
		}

		// 사용성 데이터 수집
		private void SetCollectingUsabilityData()
		{
			// Turns all three logging options on or off together, following the agree check.
			Hnc.Controls.Widgets.Check IDC_AgreeCollectingUsabilityData = Find("IDC_AgreeCollectingUsabilityData", true) as Hnc.Controls.Widgets.Check;
			if (IDC_AgreeCollectingUsabilityData.IsChecked == true)
			{
				Engine.Framework.SetOption("EnableExceptionLog", 1);
				Engine.Framework.SetOption("EnableLog", 1);
				Engine.Framework.SetOption("EnableLogServer", 1);
			}
			else
			{
				Engine.Framework.SetOption("EnableExceptionLog", 0);
				Engine.Framework.SetOption("EnableLog", 0);
				Engine.Framework.SetOption("EnableLogServer", 0);
			}
		}

		/// <summary>
		/// Opens the details dialog modally and disposes it once it closes.
		/// </summary>
		private void moreView_Commanding(object sender, EventArgs e)
		{
			Hnc.Office.Dlg.MoreViewDlg dlg = new Hnc.Office.Dlg.MoreViewDlg(Engine);
			if (dlg != null)
			{
				dlg.ShowDialog();
				dlg.Dispose();
				dlg = null;
			}
		}

		#endregion EtcTab

		#endregion Implemention

		#endregion Methods
	}
}
