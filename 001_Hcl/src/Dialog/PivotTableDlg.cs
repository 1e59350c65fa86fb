/*
 * Runs the pivot table creation dialog. It binds its controls to items of the shared parameter
 * Set, keeps the source choice (cell range or imported external data) and the destination choice
 * (new sheet or range on an existing sheet) in step with which controls are enabled, and validates
 * everything in OnOK before handing the Set on. OnInitDialog must run first, because it looks up
 * the controls, wires the handlers and picks the initial radio states from values already in Set.
 * Importing external data opens child dialogs that share the same Set and write connection or
 * query items into it. Dispose unhooks the handlers that OnInitDialog wired.
 */
using System;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hcl.Dialog
{
	using Hcl.Actor;
	using Hcl.Widgets;
	using Hnc.Controls.Views;
	using Hnc.Office.Dlg;

	/// <summary>
	/// This is the main dialog of PivotTable
	/// </summary>
	internal class PivotTableDlg : HclRangePickableDlg
	{
		#region ItemId
		/// <summary>
		/// Values are both parameter item ids in Set and, through their enum names, the control
		/// names passed to Find; for example Convert.ToString(ItemId.IDC_Range) yields "IDC_Range".
		/// </summary>
		public enum ItemId
		{
			None = -1,
			IDC_DataLocation = 0,
			IDC_Range = 1,
			IDC_New_Sheet = 2,
			IDC_New_Sheet_Name = 3,
			IDC_OldSheetLocation = 4,
			IDC_Option = 5,
			IDC_Protection = 6,

			// Etc
			ID_ExternType = 7,			
			ID_ConnectString = 8,
			ID_QueryString = 9,
			ID_CreatePivot = 10,
			ID_SrcRangeChanged = 11,
			ID_Page = 12,
			ID_Row = 13,
			ID_Col = 14,
			ID_Data = 15,
			ID_PivotId = 16,
			ID_QueryPage3 = 17,
		}
		#endregion

		#region SetId
		public enum SetId
		{
			Main = 0,
		}
		#endregion

		/// <summary>
		/// Type codes passed alongside values to SetInt, SetUInt and BindSelect.
		/// </summary>
		private const int ParamTypeInt = 5;
		private const int ParamTypeUInt = 9;

		/// <summary>
		/// Action ids handed to CheckActionExecute when the source range, destination range or new
		/// sheet name control gains focus.
		/// </summary>
		private const int ActionChangeSourceRange = 50947;
		private const int ActionChangeDestRange = 50948;
		private const int ActionChangeDestNewSheet = 50950;

		/// <summary>
		/// Id of the nested ODBC query set stored under ID_QueryPage3, and the item ids inside it
		/// for the query text and the connection text.
		/// </summary>
		private const int OdbcQuerySetId = 1211;
		private const int OdbcQueryString = 16386;
		private const int OdbcConnectString = 16387;

		private PickRangePanel srcRange;
		private Edit newSheetName;
		private PickRangePanel oldSheetLocation;
		private ISelectEditable dataLocation;
		private ICheckable importData;
		private ISelectEditable tableLocation;
		private bool createPivot = false;

		/// <summary>
		/// Source range text as bound at init; IsChangedSelectRange compares against it to decide
		/// whether OnOK must flag ID_SrcRangeChanged.
		/// </summary>
		private string oldSrcRange = null;
		private bool disposed = false;

		/// <summary>
		/// Both start true, so keys pass until the first focus check; each later focus of the
		/// matching panel replaces the value.
		/// </summary>
		private bool enableKeyDownSourceDataRange = true;
		private bool enableKeyDownDestDataRange = true;

		public PivotTableDlg(Engine engine)
			: base(engine, "hcell_pivot_table_dlg.xml")
		{
		}

		/// <summary>
		/// Guarded by disposed, so a second call does nothing. Handlers are removed before the
		/// control references are cleared, because UnregisterEvent only unhooks fields that are
		/// still set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				UnregisterEvent();

				oldSrcRange		= null;

				this.srcRange	= null;
				this.newSheetName = null;
				this.oldSheetLocation = null;
				this.dataLocation = null;
				this.importData = null;
				this.tableLocation = null;
			}

			base.Dispose(disposing);
			disposed = true;
		}

		private void UnregisterEvent()
		{
			if (this.dataLocation != null)
				this.dataLocation.Commanding -= SelectLocation;

			if (this.importData != null)
				this.importData.Commanding -= SelectImportData;

			if (this.tableLocation != null)
				this.tableLocation.Commanding -= SelectDestLocation;

			if (this.srcRange != null)
			{
				srcRange.GotFocus -= SelectSourceDataRange;
				srcRange.PreviewKeyDown -= PreviewKeyDownSourceDataRange;
			}

			if (this.newSheetName != null)
			{
				newSheetName.GotFocus -= SelectDestNewSheet;
			}

			if (this.oldSheetLocation != null)
			{
				oldSheetLocation.GotFocus -= SelectDestDataRange;
				oldSheetLocation.PreviewKeyDown -= PreviewKeyDownDestDataRange;
			}
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			this.dataLocation = this.Find(Convert.ToString(ItemId.IDC_DataLocation), true) as ISelectEditable;
			if (this.dataLocation != null)
			{
				Binder.BindSelect(dataLocation, this.Set, (int)ItemId.IDC_DataLocation, ParamTypeInt);
				this.dataLocation.Commanding += SelectLocation;
			}

			this.importData		= this.Find("IDC_ImportData", true) as ICheckable;
			if (this.importData != null)
			{
				this.importData.Commanding += SelectImportData;
			}

			// 원본 데이터 범위
			this.srcRange = this.Find(String.Format("{0}", ItemId.IDC_Range), true) as PickRangePanel;
			srcRange.PanelDialog = this;
			if (this.srcRange != null)
			{
				srcRange.SetOption(this, 4);	// 셀 참조 선택기
				Binder.BindEdit(this.srcRange, this.Set, (int)ItemId.IDC_Range, false);

				// Captured after BindEdit has loaded the Set value into the panel, so it holds the
				// starting range.
				oldSrcRange = srcRange.Text;

				srcRange.GotFocus += SelectSourceDataRange;
				srcRange.PreviewKeyDown += PreviewKeyDownSourceDataRange;
			}

			this.tableLocation		= this.Find(Convert.ToString(ItemId.IDC_New_Sheet), true) as ISelectEditable;
			if (this.tableLocation != null)
			{
				Binder.BindSelect(tableLocation, this.Set, (int)ItemId.IDC_New_Sheet, ParamTypeInt);
				this.tableLocation.Commanding += SelectDestLocation;
			}

			this.newSheetName	= this.Find(Convert.ToString(ItemId.IDC_New_Sheet_Name), true) as Edit;

			if (this.newSheetName != null)
			{
				Binder.BindEdit(this.newSheetName, this.Set, (int)ItemId.IDC_New_Sheet_Name, false);
				this.newSheetName.GotFocus += SelectDestNewSheet;
			}

			// 대상 데이터 범위
			this.oldSheetLocation = this.Find(String.Format("{0}", ItemId.IDC_OldSheetLocation), true) as PickRangePanel;
			oldSheetLocation.PanelDialog = this;
			if (this.oldSheetLocation != null)
			{
				oldSheetLocation.SetOption(this, (int)ItemId.IDC_OldSheetLocation);	// 셀 참조 선택기
				Binder.BindEdit(this.oldSheetLocation, this.Set, (int)ItemId.IDC_OldSheetLocation, false);

				oldSheetLocation.GotFocus += SelectDestDataRange;
				oldSheetLocation.PreviewKeyDown += PreviewKeyDownDestDataRange;
			}

			ICheckable page	= this.Find(String.Format("{0}", ItemId.IDC_Option), true) as ICheckable;
			if (page != null)
			{
				Binder.BindCheck(page, this.Set, (int)ItemId.IDC_Option, false);
			}

			// 새 보고서에서 데이터 가져오기 옵션일때는 외부데이터 레디오를 설정
			createPivot = (this.Set.GetUInt((int)ItemId.ID_CreatePivot) != 0) ? true : false;
			// When not creating a new pivot (ID_CreatePivot is 0), the stored IDC_DataLocation
			// decides the source radio. A value of 0 keeps the range option usable and disables
			// external data; any other value does the reverse and selects index 1. For example, a
			// stored 2 selects index 1.
			int existIdx = this.Set.GetInt((int)ItemId.IDC_DataLocation);
			
			if(createPivot != true)
			{
				if (existIdx == 0)
				{
					this.Find("IDC_ExternalData", true).IsEnabled = false;
					this.Find("IDC_DataLocation", true).IsEnabled = true;
				}
				else
				{
					this.Find("IDC_ExternalData", true).IsEnabled = true;
					this.Find("IDC_DataLocation", true).IsEnabled = false;
				}				

				this.dataLocation.SelectedIndex = (existIdx == 0 ? 0 : 1);
			}
			
			// Applies the radio state to the range panel and the import button; it comes after the
			// SelectedIndex assignment above so it sees the chosen index.
			UpdateLocation();

			// 기존 워크시트.
			if(this.Set.GetInt((int)ItemId.IDC_Protection) == 1 )
			{
				OnSelectOldSheet();
				ISelectEditable old = this.Find("IDC_Old_Sheet", true) as ISelectEditable;
				if (old != null)
				{	
					this.tableLocation.IsEnabled = false;
					old.SelectedIndex = 1;
				}
			}
			else if (this.Set.GetInt((int)ItemId.IDC_New_Sheet) == 1)
			{
				OnSelectOldSheet();
			}
			else
			{
				OnSelectNewSheet();
			}

			CheckDefaultField();
		}

		/// <summary>
		/// Validates in this order: source range, destination, then source reference. It returns
		/// early at the first failure, which keeps the dialog open. Only when all checks pass are
		/// the option checkbox, the destination index and both destination texts written to Set
		/// before base.OnOK.
		/// </summary>
		protected override void OnOK()
		{
			int dataLocation = this.Set.GetInt((int)ItemId.IDC_DataLocation);
			int existData	= this.Set.GetInt((int)ItemId.ID_ExternType);

			// 범위 설정
			if (dataLocation == 0)
			{
				// 원본 데이터가 변경되었는지 체크
				if (IsChangedSelectRange())
				{
					// The edited range is copied into Set before CheckValidRange runs, because
					// that check reads IDC_Range from Set rather than from the panel.
					this.Set.SetString((int)ItemId.IDC_Range, srcRange.Text);
					this.Set.SetInt((int)ItemId.ID_SrcRangeChanged, ParamTypeInt, 1);
				}

				if (!CheckValidRange())
				{
					return;
				}
			}

			// Index 0 is the new-sheet option, so only the sheet name is checked. Otherwise the
			// existing-sheet range is rejected when its sheet is protected or the text is not a
			// valid range; a RangeToSheetIndex result of -1 skips the protection test.
			if (tableLocation.SelectedIndex == 0)
			{
				if (IsValidSheetName() != true)
				{
					return;
				}
			}
			else
			{
				int idx = DocProxy.RangeToSheetIndex(this.oldSheetLocation.Text);
				if ((idx > -1 && DocProxy.GetEnableProtection(idx)) || (DocProxy.IsValidRanges(this.oldSheetLocation.Text) == false))
				{
					// 데이터베이스 또는 외부 데이터 범위의 좌표가 잘못되었습니다.
					this.Engine.Framework.WarningMessageUsingKey("IDS_InvalidDestRef");
					return;
				}
			}
			
			// For a cell-range source (0), the panel text must parse as ranges. For other sources
			// the check fails only when the source is 1 and ID_ExternType is still -1.
			bool refOk = (dataLocation == 0) ? DocProxy.IsValidRanges(srcRange.Text) : (dataLocation != 1 || existData != -1);
			if(refOk == false )
			{
				this.Engine.Framework.WarningMessageUsingKey("IDS_InvalidRef");
				return;
			}

			ICheckable page = this.Find(String.Format("{0}", ItemId.IDC_Option), true) as ICheckable;
			if (page != null)
			{
				// Stored as unsigned 1 or 0; a null IsChecked counts as 0.
				this.Set.SetUInt((int)ItemId.IDC_Option, ParamTypeUInt, page.IsChecked == true ? 1 : 0);
			}

			this.Set.SetInt((int)ItemId.IDC_New_Sheet, ParamTypeInt, tableLocation.SelectedIndex);

			this.Set.SetString((int)ItemId.IDC_OldSheetLocation, oldSheetLocation.Text);
			this.Set.SetString((int)ItemId.IDC_New_Sheet_Name, newSheetName.Text);

			base.OnOK();
		}

		/// <summary>
		/// After the base focus handling, moves focus into the source range edit when the panel and
		/// its edit exist.
		/// </summary>
		protected override void OnInitFocus()
		{
			base.OnInitFocus();

			if ((srcRange != null) && (srcRange.GetPickRangeEdit() != null))
			{
				srcRange.GetPickRangeEdit().Focus();
			}
		}

		protected override void OnCancel()
		{
			base.OnCancel();
		}

		private void SelectLocation(object sender, EventArgs e)
		{
			// 연속 데이터, 외부  데이터 라디오 클릭시
			UpdateLocation();
		}

		private void SelectDestLocation(object sender, EventArgs e)
		{
			// 새 시트, 기존 시트 라디오 클릭시
			UpdateDestLocation();		
		}

		/// <summary>
		/// Opens the data source dialog on the same Set. On OK, ID_ExternType picks the connector
		/// by the case labels below, and any other value connects nothing. UpdateLocation
		/// re-applies the control states only when the connector reports success.
		/// </summary>
		private void SelectImportData(object sender, EventArgs e)
		{
			if (Set == null)
				return;

			bool connect		= false;

			// import data
			PivotDataSourceDlg dlg = new PivotDataSourceDlg(this.Engine, this.Marker, this.Set);
			bool? ok = dlg.ShowDialog();

			if ((ok == true) && ok.HasValue)
			{
				int type = this.Set.GetInt((int)ItemId.ID_ExternType);

				switch (type)
				{
					case 0:	// ODBC
						connect = this.ConnectODBC();
						break;
					case 1:	// OLAP
						connect = this.ConnectMSOLAP();
						break;
					case 2:	// OLEDB
						connect = this.ConnectOLEDB();
						break;
				}

				if (connect)
				{
					this.UpdateLocation();
				}
			}

			// The shared Set is detached from the child before it is disposed, so the child no
			// longer refers to this dialog's Set.
			dlg.Set = null;
			dlg.Dispose();
			dlg = null;
		}

		private void SelectSourceDataRange(object sender, EventArgs e)
		{
			Edit type = sender as Edit;
			if (type == null)
				return;

			// Stores whether the action is allowed. While it is false,
			// PreviewKeyDownSourceDataRange swallows every key, so the range cannot be typed into.
			enableKeyDownSourceDataRange = HclEngineWrapper.HclDRMManagerProxy.Instance.CheckActionExecute(ActionChangeSourceRange);
		}
		private void PreviewKeyDownSourceDataRange(object sender, System.Windows.Input.KeyEventArgs e)
		{
			if (enableKeyDownSourceDataRange == false)
			{
				// Marking the event handled stops the key from reaching the edit.
				e.Handled = true;
			}
		}

		private void SelectDestNewSheet(object sender, EventArgs e)
		{
			Edit type = sender as Edit;
			if (type == null)
				return;

			HclEngineWrapper.HclDRMManagerProxy.Instance.CheckActionExecute(ActionChangeDestNewSheet);
		}

		private void SelectDestDataRange(object sender, EventArgs e)
		{
			Edit type = sender as Edit;
			if (type == null)
				return;

			// Same gating as the source range, applied to the destination range panel.
			enableKeyDownDestDataRange = HclEngineWrapper.HclDRMManagerProxy.Instance.CheckActionExecute(ActionChangeDestRange);
		}

		private void PreviewKeyDownDestDataRange(object sender, System.Windows.Input.KeyEventArgs e)
		{
			if (enableKeyDownDestDataRange == false)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Index 0 of the source radio means a cell range: the range panel is enabled and the
		/// import button disabled. Any other index reverses both.
		/// </summary>
		private void UpdateLocation()
		{
			ISelectEditable selected = this.Find("IDC_DataLocation", true) as ISelectEditable;
			if (selected == null)
				return;

			if (selected.SelectedIndex == 0)
			{
				srcRange.IsEnabled = true;
				this.Find("IDC_ImportData", true).IsEnabled = false;
			}
			else
			{
				srcRange.IsEnabled = false;
				this.Find("IDC_ImportData", true).IsEnabled = true;
			}
		}

		// 새 보고서의 피벗테이블 옵션 변경
		private void UpdateDestLocation()
		{
			// Index 0 enables the new sheet name edit and disables the existing-sheet range panel;
			// other indexes do the reverse.
			ISelectEditable selected = this.Find(Convert.ToString(ItemId.IDC_New_Sheet), true) as ISelectEditable;
			if (selected == null)
				return;

			bool sheet = false;
			if (selected.SelectedIndex == 0)
				sheet = true;
			else
				sheet = false;

			if(newSheetName != null)
				newSheetName.IsEnabled = sheet;

			if (oldSheetLocation != null)
				oldSheetLocation.IsEnabled = !sheet;
		}

		/// <summary>
		/// Sets the controls and the radio index for the new-sheet destination and focuses the name
		/// edit; OnSelectOldSheet is its mirror for the existing-sheet range. Both look the
		/// controls up again with Find instead of using the fields.
		/// </summary>
		private void OnSelectNewSheet()
		{
			// 기존 시트
			PickRangePanel select = this.Find(String.Format("{0}", ItemId.IDC_OldSheetLocation), true) as PickRangePanel;
			if (select != null)
			{
				select.IsEnabled = false;
			}

			// 새 시트
			Edit sheet = this.Find(String.Format("{0}", ItemId.IDC_New_Sheet_Name), true) as Edit;
			if (sheet != null)
			{
				sheet.IsEnabled = true;
				sheet.Focus();
			}

			this.tableLocation.SelectedIndex = 0;
		}

		private void OnSelectOldSheet()
		{
			PickRangePanel select = this.Find(String.Format("{0}", ItemId.IDC_OldSheetLocation), true) as PickRangePanel;
			if (select != null)
			{
				select.IsEnabled = true;
				select.Focus();
			}

			Edit sheet = this.Find(String.Format("{0}", ItemId.IDC_New_Sheet_Name), true) as Edit;
			if (sheet != null)
			{
				sheet.IsEnabled = false;
			}

			this.tableLocation.SelectedIndex = 1;
		}

		/// <summary>
		/// Reuses the ODBC query set under ID_QueryPage3, or creates and stores a fresh one. It
		/// then opens the edit-query command when both the query and connection strings are
		/// non-empty, and the new-query command otherwise. Either way ID_SrcRangeChanged is set to
		/// 1 afterwards.
		/// </summary>
		private bool ConnectODBC()
		{
			HncParameterSetModule.HncParameterSet odbc;
			if (this.Set.ItemExist((int)ItemId.ID_QueryPage3) == false)
			{
				odbc = new HncParameterSetModule.HncParameterSet(OdbcQuerySetId);
				this.Set.SetItemSet((int)ItemId.ID_QueryPage3, odbc);
			}
			else
			{
				odbc = this.Set.GetItemSet((int)ItemId.ID_QueryPage3);
			}

			bool create = true;
			if (odbc.ItemExist(OdbcQueryString) && odbc.ItemExist(OdbcConnectString))
			{
				string query		= odbc.GetString(OdbcQueryString);
				string connection	= odbc.GetString(OdbcConnectString);

				if (query != null && query != string.Empty && connection != null && connection != string.Empty)
				{
					create = false;
				}
			}

			bool cancel = false;
			if (create)
			{
				HclCommand command = HclDlgApp.CommandManager.GetCommand("NewQueryDlg") as HclCommand;
				HclDlgActor actor = Engine.ActorManager.Create(command, this.Marker) as HclDlgActor;

				// The actor modifies the query set only when Init succeeds; it is disposed in both
				// cases.
				if (actor.Init( command))
				{
					actor.Modify(odbc);
				}
				actor.Dispose();
			}
			else
			{
				HclCommand command = HclDlgApp.CommandManager.GetCommand("EditQueryDlg") as HclCommand;
				HclDlgActor actor = Engine.ActorManager.Create(command, this.Marker) as HclDlgActor;

				if (actor.Init( command))
				{
					actor.Modify(odbc);
				}
				actor.Dispose();
			}

			this.Set.SetInt((int)ItemId.ID_SrcRangeChanged, ParamTypeInt, 1);

			odbc.Dispose();
			return cancel;
		}

		/// <summary>
		/// Shows the OLAP dialog on the shared Set and returns true only when it closed with OK.
		/// </summary>
		private bool ConnectMSOLAP()
		{
			bool? ok;
			PivotOLAPDlg dlg = new PivotOLAPDlg(this.Engine, this.Marker, this.Set);
			ok = dlg.ShowDialog();

			dlg.Set = null;
			dlg.Dispose();
			dlg = null;

			if (!(ok == true && ok.HasValue))
				return false;

			return true;
		}

		/// <summary>
		/// Returns false when the pivot manager or its OLE DB helper is missing, or when the
		/// connection prompt fails; a non-empty error text from the prompt is shown first. On
		/// success the connection string is stored under ID_ConnectString before the table import
		/// dialog opens, and that dialog reads the same Set.
		/// </summary>
		private bool ConnectOLEDB()
		{
			HclAppModule.CHclPivotMgrProxy mgr = DocProxy.GetPivotManager();

			if (mgr == null)
				return false;

			HclAppModule.HclOLEDBUtilProxy util = mgr.GetOLEDBUtil();

			if (util == null)
				return false;

			string connection	= "";
			string error		= "";

			if (util.PromptPopupDlg(ref connection, ref error) == false)
			{
				if (string.IsNullOrEmpty(error) == false)
				{
					this.Engine.Framework.ErrorMessage(error);
				}

				return false;
			}

			this.Set.SetString((int)ItemId.ID_ConnectString, connection);

			// import data
			OLEDBTableImportDlg dlg = new OLEDBTableImportDlg(this.Engine, this.Marker, this.Set);
			bool? ok = dlg.ShowDialog();

			dlg.Set = null;
			dlg.Dispose();
			dlg = null;

			if (!(ok == true && ok.HasValue))
				return false;

			return true;
		}

		/// <summary>
		/// Returns true as soon as one of the page, row, column or data field arrays in Set has at
		/// least one entry, checked in that order. Missing items or empty arrays fall through to
		/// false.
		/// </summary>
		private bool IsAssignedField()
		{
			if (this.Set.ItemExist((int)ItemId.ID_Page))
			{
				HncParameterSetModule.HncParameterArray page = this.Set.GetItemArray((int)ItemId.ID_Page);
				if (page != null && page.GetCount() > 0)
				{
					page.Dispose();
					page = null;
					return true;
				}
			}

			if (this.Set.ItemExist((int)ItemId.ID_Row))
			{
				HncParameterSetModule.HncParameterArray rows = this.Set.GetItemArray((int)ItemId.ID_Row);
				if (rows != null && rows.GetCount() > 0)
				{
					rows.Dispose();
					rows = null;
					return true;
				}
			}

			if (this.Set.ItemExist((int)ItemId.ID_Col))
			{
				HncParameterSetModule.HncParameterArray cols = this.Set.GetItemArray((int)ItemId.ID_Col);
				if (cols != null && cols.GetCount() > 0)
				{
					cols.Dispose();
					cols = null;
					return true;
				}
			}

			if (this.Set.ItemExist((int)ItemId.ID_Data))
			{
				HncParameterSetModule.HncParameterArray data = this.Set.GetItemArray((int)ItemId.ID_Data);
				if (data != null && data.GetCount() > 0)
				{
					data.Dispose();
					data = null;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The IDC_Option checkbox is cleared and disabled when fields are already assigned or the
		/// dialog is not creating a new pivot. Only a new pivot without assigned fields leaves it
		/// enabled, with its bound value unchanged.
		/// </summary>
		private void CheckDefaultField()
		{
			if (IsAssignedField() || (createPivot == false))
			{
				ICheckable updateLayout	= this.Find("IDC_Option", true) as ICheckable;
				if (updateLayout != null)
				{
					updateLayout.IsChecked = false;
					updateLayout.IsEnabled = false;
				}
			}
			else
			{
				ICheckable updateLayout	= this.Find("IDC_Option", true) as ICheckable;
				if (updateLayout != null)
				{
					updateLayout.IsEnabled = true;
				}
			}
		}

		/// <summary>
		/// Defaults to changed. Ranges are compared through IsEqualRange only when ID_PivotId is 0
		/// or more and a non-empty starting range was captured; for example, a negative id always
		/// counts as changed.
		/// </summary>
		private bool IsChangedSelectRange()
		{
			bool changed = true;
			int oldId = this.Set.GetInt((int)ItemId.ID_PivotId);

			if (oldId >= 0 && null != oldSrcRange  && oldSrcRange.Length > 0)
			{
				changed = !DocProxy.IsEqualRange(oldSrcRange, srcRange.Text);
			}

			return changed;
		}

		/// <summary>
		/// Only a cell-range source with IDC_Range present in Set is checked. A failing
		/// CheckMultiRow shows IDS_ErrorPivotNoData and blocks OK.
		/// </summary>
		private bool CheckValidRange()
		{
			int selectedType = this.Set.GetInt((int)ItemId.IDC_DataLocation);

			if (selectedType == 0 && this.Set.ItemExist((int)ItemId.IDC_Range))
			{
				string src = this.Set.GetString((int)ItemId.IDC_Range);

				if (!DocProxy.CheckMultiRow(src))
				{
					this.Engine.Framework.WarningMessageUsingKey("IDS_ErrorPivotNoData");
					return false;
				}
			}

			return true;
		}

		private bool IsValidSheetName()
		{
			// 새 시트 이름 체크
			return CheckSheetName(this.newSheetName.Text);
		}

		/// <summary>
		/// Rejects a name that is null, empty or longer than 31 characters, one containing any of :
		/// \ / ? * [ ], or one matching an existing sheet; each rejection shows a warning and
		/// selects the name edit's text. For example, "Q1/Sales" fails on the slash, and a
		/// 32-character name fails on length.
		/// </summary>
		private bool CheckSheetName(string sheetName)
		{
			String sheet = sheetName;

			if (sheet == null || 0 >= sheet.Length || 31 < sheet.Length)
			{
				this.Engine.Framework.WarningMessageUsingKey("IDS_InvalidSheetName");
				Edit edit = this.Find(ItemId.IDC_New_Sheet_Name.ToString(), true) as Edit;
				edit.SelectAll();
				return false;
			}

			string invalidStr = ":\\/?*[]";

			if (sheet.IndexOfAny(invalidStr.ToCharArray()) != -1)
			{
				this.Engine.Framework.WarningMessageUsingKey("IDS_InvalidSheetName");
				Edit edit = this.Find(ItemId.IDC_New_Sheet_Name.ToString(), true) as Edit;
				edit.SelectAll();
				return false;
			}

			if (DocProxy.ExistSheetByName(sheet) == true)
			{
				this.Engine.Framework.WarningMessageUsingKey("IDS_ErrorInvalidSheet");
				Edit edit = this.Find(ItemId.IDC_New_Sheet_Name.ToString(), true) as Edit;
				edit.SelectAll();
				return false;
			}

			return true;
		}
	}
}
