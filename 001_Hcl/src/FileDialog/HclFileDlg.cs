/*
 * Wraps the explorer-style file dialog in three variants and adds a PDF export options dialog. The
 * open, save and image variants disable every application frame while the modal dialog runs and
 * enable them again afterwards. The save variant adds custom controls: a save drop-down, a tool
 * menu, a sheets radio list and a save-and-open check. It shows or hides these controls whenever
 * the file type changes, and remembers the check across instances in a static field. The PDF
 * options dialog loads recent options into its controls and, on OK, writes them to the recent
 * manager and the registry.
 */
using System;
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncBaseModule;
using Hnc.Office.Dlg;
using HncOfficeModule;
using Hcl.FileDialog;

using HclAppModule;
using Hnc.Office.Util;
using Hcl.Dialog;
using Hcl.Widgets;
using HclEngineWrapper;
using HncParameterSetModule;

namespace Hcl.FileDialog
{
	#region HclFileOpenDialog

	public sealed class HclFileOpenDialog : ExplorerStyleFileDlg
	{
		/// <summary>
		/// The enum values are the control and item IDs passed to the base custom-control calls;
		/// they must stay distinct within each control.
		/// </summary>
		enum Ctrl
		{
			Open = 1,
		}

		enum Item
		{
			Open = 1,
			ReadOnly = 2,
			AsCopy = 3,
		}

		public HclMarker Marker { get; private set; }
		/// <summary>
		/// Returns null when there is no marker; otherwise it asks the marker again on every
		/// access.
		/// </summary>
		public HclDocProxy DocProxy
		{
			get
			{
				if (this.Marker == null)
					return null;

				return this.Marker.GetDocProxy();
			}
		}
		public HclFileOpenDialog(HclMarker marker)
			: base(DIALOG_TYPE.OPEN, HclDlgApp.Framework as IStringSiteCli)
		{
			this.Marker = marker;
		}

		/// <summary>
		/// Adds three entries to the open button's drop-down. It always returns true.
		/// </summary>
		public bool EnableOpenOption()
		{
			this.EnableOpenDropDown();

			this.AddControlItem((uint)Ctrl.Open, (uint)Item.Open, HclDlgApp.StringManager.GetString("IDS_ExplorerFileDlgOpen"));
			this.AddControlItem((uint)Ctrl.Open, (uint)Item.ReadOnly, HclDlgApp.StringManager.GetString("IDS_ExplorerFileDlgReadonly"));
			this.AddControlItem((uint)Ctrl.Open, (uint)Item.AsCopy, HclDlgApp.StringManager.GetString("IDS_ExplorerFileDlgCopyOpen"));

			return true;
		}

		#region override Dispose
		private bool disposed;

		protected override void Dispose(bool disposing)
		{
			// Makes a repeated Dispose a no-op; the marker reference is cleared only on managed
			// disposal.
			if (disposed)
				return;

			if (disposing)
			{
				this.Marker = null;
			}

			base.Dispose(disposing);
			disposed = true;
		}
		#endregion override Dispose

		public override bool ShowDialog(IntPtr hWnd)
		{
			// All frames stay disabled for the whole modal call and are enabled again before the
			// result is returned.
			HclDlgApp.FrameManager.DisableAllFrames();

			bool bOK = base.ShowDialog(hWnd);

			HclDlgApp.FrameManager.EnableAllFrames();
			return bOK;
		}
	}
	#endregion HclFileOpenDialog
}

namespace Hcl.FileDialog
{
	#region HclFileSaveDialog
	public sealed class HclFileSaveDialog : ExplorerStyleFileDlg
	{
		/// <summary>
		/// These IDs address the custom controls added in EnableSaveOption; the item enums index
		/// entries within the Save, Sheets and Tool controls.
		/// </summary>
		enum Ctrl
		{
			Save = 1,
			Tool = 2,
			Sheets = 3,
			SaveAndOpen = 4,
		}

		enum SaveItem
		{
			Save = 1,
			ReadOnly = 2,
		}

		enum SheetsItem
		{
			All = 1,
			Current = 2,
		}

		enum ToolItem
		{
			Password = 1,
			Setting = 2,
		}
		public HclMarker Marker { get; private set; }
		public HclDocProxy DocProxy
		{
			get
			{
				if (this.Marker == null)
					return null;

				return this.Marker.GetDocProxy();
			}
		}

		public HclFileSaveDialog(HclMarker marker)
			: base(DIALOG_TYPE.SAVE, HclDlgApp.Framework as IStringSiteCli)
		{
			this.Marker = marker;
		}

		#region override Dispose
		private bool disposed;

		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				 this.UnregisterEvent();

				 this.Marker = null;
			}

			base.Dispose(disposing);
			disposed = true;
		}
		#endregion override Dispose

		#region Event Unregisterregister

		/// <summary>
		/// Removes the two handlers that EnableSaveOption adds. Dispose calls it before clearing
		/// the marker.
		/// </summary>
		private void UnregisterEvent()
		{
			this.ItemSelected -= new ItemSelectedHandler(HclFileSaveDialog_ItemSelected);
			this.TypeChanged -= new TypeChangedHandler(HclFileSaveDialog_TypeChanged);
		}
		#endregion

		
		/// <summary>
		/// Returns true only when the sheets list is shown and Current is selected. When the list
		/// is hidden, which happens for every non-HTML type, it returns false, meaning all sheets.
		/// </summary>
		public bool GetCurrentSheetOnly()
		{
			if (this.GetControlState((uint)Ctrl.Sheets) == CTRL_STATE.VALID
				&& this.GetSelectedControlItem((uint)Ctrl.Sheets) == (uint)SheetsItem.Current)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Returns false whenever the check is hidden, so a non-PDF save never reports
		/// save-and-open, even if the stored state is true.
		/// </summary>
		public bool GetSaveAndOpen()
		{
			if (this.GetControlState((uint)Ctrl.SaveAndOpen) == CTRL_STATE.VALID 
				&& this.GetCheckButtonState((uint)Ctrl.SaveAndOpen))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Shared by all save dialogs for the life of the process and starting at true. It seeds
		/// the check in EnableSaveOption and is updated only after an OK close while the check is
		/// present.
		/// </summary>
		static private bool saveAndOpen = true;

		/// <summary>
		/// Must be called before ShowDialog: it creates every custom control, selects All in the
		/// sheets list, and hooks the events that drive visibility on type changes.
		/// </summary>
		public bool EnableSaveOption()
		{
			this.EnableOpenDropDown();

			this.AddControlItem((uint)Ctrl.Save, (uint)SaveItem.Save, HclDlgApp.StringManager.GetString("IDS_ExplorerFileDlgSave"));
			this.AddControlItem((uint)Ctrl.Save, (uint)SaveItem.ReadOnly, HclDlgApp.StringManager.GetString("IDS_ExplorerFileDlgReadonly"));

			string str = HclDlgApp.StringManager.GetString("IDS_ExplorerFileDlgTool");
			this.AddMenu((uint)Ctrl.Tool, str);
			this.MakeProminent((uint)Ctrl.Tool);
			str = HclDlgApp.StringManager.GetString("IDS_ExplorerFileDlgPassword");
			this.AddControlItem((uint)Ctrl.Tool, (uint)ToolItem.Password, str);
			str = HclDlgApp.StringManager.GetString("IDS_ExplorerFileDlgSaveSetting");
			this.AddControlItem((uint)Ctrl.Tool, (uint)ToolItem.Setting, str);

			this.AddRadioButtonList((uint)Ctrl.Sheets);
			str = HclDlgApp.StringManager.GetString("IDS_AllSheet");
			this.AddControlItem((uint)Ctrl.Sheets, (uint)SheetsItem.All, str);
			str = HclDlgApp.StringManager.GetString("IDS_CurrentSheet");
			this.AddControlItem((uint)Ctrl.Sheets, (uint)SheetsItem.Current, str);
			this.SetSelectedControlItem((uint)Ctrl.Sheets, (uint)SheetsItem.All);

			str = HclDlgApp.StringManager.GetString("IDS_SaveAndOpen");
			this.AddCheck((uint)Ctrl.SaveAndOpen, str, saveAndOpen);

			// 이벤트 등록
			this.ItemSelected += new ItemSelectedHandler(HclFileSaveDialog_ItemSelected);
			this.TypeChanged += new TypeChangedHandler(HclFileSaveDialog_TypeChanged);

			return true;
		}

		#region event Processing
		void HclFileSaveDialog_ItemSelected(object obj, uint ctrlID, uint itemID)
		{	
			// Password picks its action and parameter set by whether the current type filter
			// contains ".pdf". The action runs only if defaults load and the popup returns 1, and
			// both objects are disposed either way.
			if (ctrlID == (uint)Ctrl.Tool && itemID == (uint)ToolItem.Password)
			{
				string selectedFileType = GetSelectedFileType();

				HncAction act;
				HncParameterSet set;

				if (selectedFileType.Contains(".pdf"))
				{
					act = HclActionManager.GetInstance().CreateAction(Marker, 53399);
					set = new HncParameterSet(16399);
				}
				else
				{
					// Demand Encrypt
					act = HclActionManager.GetInstance().CreateAction(Marker, 53260);  // kMDemandEncrypt
					set = new HncParameterSet(1264);
				}

				// The && short-circuits, so the popup is never shown when GetDefault fails.
				if (act.GetDefault(set) && act.PopupDlg(set) == 1)
				{
					act.Execute(set);
				}

				set.Dispose(); set = null;
				act.Dispose(); act = null;

				return;
			}

			// Setting opens the PDF options dialog modally with the same marker; the using block
			// disposes it after it closes.
			if (ctrlID == (uint)Ctrl.Tool && itemID == (uint)ToolItem.Setting)
			{
				using (HclFileSaveAsPdfOptionDialog dlg = new HclFileSaveAsPdfOptionDialog(HclDlgApp.ControlEngine, this.Marker))
				{
					dlg.ShowDialog();
				}
			}
		}

		void HclFileSaveDialog_TypeChanged(object obj, uint index)
		{
			// Every rule below tests substrings of the filter text. Example: a filter containing
			// "*.htm;*.html" makes Password, ReadOnly and Setting invalid, shows the sheets list
			// and hides save-and-open.
			string selectedFileType = GetSelectedFileType();

			if (selectedFileType.Contains(".cell") || selectedFileType.Contains(".cell") || selectedFileType.Contains(".nxl") || selectedFileType.Contains(".xlsx") || selectedFileType.Contains(".hcdt")
				|| selectedFileType.Contains(".pdf"))
			{
				this.SetControlItemState((uint)Ctrl.Tool, (uint)ToolItem.Password, CTRL_STATE.VALID);
				this.SetControlItemState((uint)Ctrl.Save, (uint)SaveItem.ReadOnly, CTRL_STATE.VALID);
			}
			else
			{
				this.SetControlItemState((uint)Ctrl.Tool, (uint)ToolItem.Password, CTRL_STATE.INVALID);
				this.SetControlItemState((uint)Ctrl.Save, (uint)SaveItem.ReadOnly, CTRL_STATE.INVALID);
			}
			
			if (selectedFileType.Contains(".pdf"))
			{
				this.SetControlItemState((uint)Ctrl.Tool, (uint)ToolItem.Setting, CTRL_STATE.VALID);
			}
			else
			{
				this.SetControlItemState((uint)Ctrl.Tool, (uint)ToolItem.Setting, CTRL_STATE.INVALID);
			}

			// The sheets list appears only for MHT or HTML filters. Otherwise it is removed, not
			// just disabled, which makes GetCurrentSheetOnly return false.
			if (selectedFileType.Contains("*.mht;*.mhtml") || selectedFileType.Contains("*.htm;*.html"))
			{
				this.SetControlState((uint)Ctrl.Sheets, CTRL_STATE.VALID);
			}
			else
			{
				this.SetControlState((uint)Ctrl.Sheets, CTRL_STATE.NOT_PRESENT);
			}

			// This test needs "*.pdf" with the star, while the tests above need only ".pdf".
			if (selectedFileType.Contains("*.pdf"))
			{
				this.SetControlState((uint)Ctrl.SaveAndOpen, CTRL_STATE.VALID);
			}
			else
			{
				this.SetControlState((uint)Ctrl.SaveAndOpen, CTRL_STATE.NOT_PRESENT);
			}
		}
		#endregion event Processing

		public override bool ShowDialog(IntPtr hWnd)
		{
			HclDlgApp.FrameManager.DisableAllFrames();

			bool bOK = base.ShowDialog(hWnd);

			// The check state is stored only on OK and only when the control is present. A cancel
			// or a non-PDF type keeps the previous value for the next dialog.
			if (bOK)
			{
				if (this.GetControlState((uint)Ctrl.SaveAndOpen) == CTRL_STATE.VALID)
				{
					saveAndOpen = this.GetCheckButtonState((uint)Ctrl.SaveAndOpen);
				}
			}

			HclDlgApp.FrameManager.EnableAllFrames();
			return bOK;
		}
	}
	#endregion
}

namespace Hcl.FileDialog
{
	#region HclImageFileOpenDialog
	public sealed class HclImageFileOpenDialog : ExplorerStyleFileDlg
	{
		enum Ctrl
		{
			Open = 1,
		}

		enum Item
		{
			Open = 1,
			ReadOnly = 2,
			AsCopy = 3,
		}
		/// <summary>
		/// Validation of chosen files is hooked before the dialog shows. The dialog starts in the
		/// last used folder, or in the user's Pictures folder when GetLastFolder returns null.
		/// </summary>
		public HclImageFileOpenDialog(DIALOG_TYPE dialogType, IStringSiteCli stringSiteCli)
			: base(dialogType, stringSiteCli)
		{			
			this.FileOkClick += new FileOkClickHandler(ImageFileDlg_FileOkClick);
			string lastFolder = this.GetLastFolder();
			if (lastFolder == null)
				lastFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			this.SetFolder(lastFolder);
		}

		/// <summary>
		/// Checks each selected path in order and returns false at the first one that fails. With
		/// no paths, or when every path passes, it returns true.
		/// </summary>
		private bool ImageFileDlg_FileOkClick(object obj)
		{
			// DRM 연동
			int i = 0;
			int cnt = this.GetPathCount();

			for (i = 0; i < cnt; i++)
			{
				// The DRM check receives the current frame's window handle; this method shows no
				// message of its own when the check fails.
				if (HclDRMManagerProxy.Instance.CheckInsertEnable(this.GetPathName(i), HclDlgApp.ControlEngine.FrameSite.CurrentFrame.GetWindowHandle(true)) == false)
				{
					return false;
				}

				// A path whose image filter is disabled gets the security error message before the
				// dialog is told to reject the selection.
				if (!DrawUtil.IsImageFilterEnabled(this.GetPathName(i)))
				{
					((Framework)HclDlgApp.Framework).ErrorMessageUsingKey("IDS_TALRETEC_BASE_ERROR_PREVENT_BY_SECURITY");
					return false;
				}
			}
			return true;
		}

		public override bool ShowDialog(IntPtr hWnd)
		{
			HclDlgApp.FrameManager.DisableAllFrames();
			bool bOK = base.ShowDialog(hWnd);
			HclDlgApp.FrameManager.EnableAllFrames();
			return bOK;
		}
	}
	#endregion HclImageFileOpenDialog
}

namespace Hcl.FileDialog
{
	#region HclFileSaveAsPdfOptionDialog

	public class HclFileSaveAsPdfOptionDialog : HclParameterSetDlg
	{
		#region Field
		/// <summary>
		/// The same keys name entries in the recent-manager list and values in the registry, so
		/// renaming one changes both stores.
		/// </summary>
		const string OptionKey_Range = "Range";
		const string OptionKey_StartPage = "StartPage";
		const string OptionKey_EndPage = "EndPage";
		const string OptionKey_Target = "Target";
		const string OptionKey_HiddenSheet = "HiddenSheet";
		const string OptionKey_Quality = "Quality";

		ISelectEditable saveRange;
		Spin rangeFrom;
		Spin rangeTo;
		ISelectEditable saveTarget;
		ICheckable includeHiddenSheet;
		ISelectEditable imageQuality;
		#endregion Field

		#region Constructor
		public HclFileSaveAsPdfOptionDialog(Engine engine) : base(engine, "hcell_save_pdf_option_dlg.xml")
		{
		}

		public HclFileSaveAsPdfOptionDialog(Engine engine, HclMarker marker) : this(engine)
		{
			this.Marker = marker;
		}
		#endregion Constructor

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			// Without a marker, or when the document reports zero hidden sheets, hidden-sheet
			// handling stays off for the whole dialog.
			bool bExistHiddenSheet = false;
			if (this.DocProxy != null)
			{
				bExistHiddenSheet = (this.DocProxy.GetHiddenSheets() != 0);
			}

			#region saveRange initialize
			saveRange = this.Find("IDC_RangeAll", true) as ISelectEditable;
			if (saveRange != null)
			{
				saveRange.Commanding += new EventHandler(saveRange_Commanding);
			}

			rangeFrom = this.Find("IDC_RangeFrom", true) as Spin;
			rangeTo = this.Find("IDC_RangeTo", true) as Spin;
			#endregion saveRange initialize

			#region saveTarget initialize
			saveTarget = this.Find("IDC_AllSheet", true) as ISelectEditable;
			if (saveTarget != null)
			{
				// The target handler is hooked only when hidden sheets exist; otherwise the
				// include checkbox keeps the disabled state that loadConfig gives it.
				if (bExistHiddenSheet)
				{
					saveTarget.Commanding += new EventHandler(printTarget_Commanding);
				}
			}

			includeHiddenSheet = this.Find("IDC_IncludeHiddenSheet", true) as ICheckable;
			#endregion saveTarget initialize

			#region ImageQuality initialize
			imageQuality = this.Find("IDC_QualityAuto", true) as ISelectEditable;
			#endregion ImageQuality initialize

			// Runs last because it uses every control found above, without null checks, so the
			// layout must contain all of them.
			loadConfig(bExistHiddenSheet);
		}

		/// <summary>
		/// Options are written to the recent manager first, then to the registry, and only then
		/// does the base close the dialog.
		/// </summary>
		protected override void OnOK()
		{
			// Save recent options
			this.saveConfig();

			this.saveConfigToRegister();

			base.OnOK();
		}

		private void saveRange_Commanding(object sender, EventArgs e)
		{
			bool useRange = false;
			// Index 0 means all pages; any other index enables both page spins.
			useRange = saveRange.SelectedIndex == 0 ? false : true;

			if (rangeFrom != null)
			{
				rangeFrom.IsEnabled = useRange;
			}
			if (rangeTo != null)
			{
				rangeTo.IsEnabled = useRange;
			}
		}

		private void printTarget_Commanding(object sender, EventArgs e)
		{
			// The include checkbox is usable only while the target is index 0.
			includeHiddenSheet.IsEnabled = saveTarget.SelectedIndex == 0 ? true : false;
		}

		/// <summary>
		/// Starts from defaults and overrides them with any stored options, where a later duplicate
		/// key wins. Example: Range=1, StartPage=3, EndPage=5 selects range index 1 and enables
		/// spins set to 3 and 5; with target 0 and hidden sheets present, the checkbox is enabled
		/// but unchecked.
		/// </summary>
		private void loadConfig(bool useHiddenSheet)
		{
			int nRangeIndex = 0;    // Range.All
			int nStartPage = 1;     // Default -> 1
			int nEndPage = 1;
			int nTargetIndex = 0;   // Target.All
			int nImageQuality = 0;  // Quality.Auto
			bool bPrintHiddenSheet = false;

			var recentManager = this.Engine.RecentManager as OfficeRecentManager;
			if (recentManager != null)
			{
				List<KeyValuePair<string, string>> optionList = new List<KeyValuePair<string, string>>();
				recentManager.GetSaveAsPdfOption(ref optionList);

				foreach (KeyValuePair<string, string> option in optionList)
				{
					switch (option.Key)
					{
						case OptionKey_Range:
							// Int16.Parse throws on text that is not a number in the Int16 range,
							// so one malformed value stops the load.
							nRangeIndex = Int16.Parse(option.Value);
							break;
						case OptionKey_StartPage:
							nStartPage = Int16.Parse(option.Value);
							break;
						case OptionKey_EndPage:
							nEndPage = Int16.Parse(option.Value);
							break;
						case OptionKey_Target:
							nTargetIndex = Int16.Parse(option.Value);
							break;
						case OptionKey_HiddenSheet:
							// A stored value can only turn hidden-sheet printing on; "False"
							// leaves the default.
							if (Boolean.Parse(option.Value))
								bPrintHiddenSheet = true;
							break;
						case OptionKey_Quality:
							nImageQuality = Int16.Parse(option.Value);
							break;
						default:
							break;
					}
				}
			}

			// Set Options
			if (nRangeIndex == 0)
			{
				this.saveRange.SelectedIndex = 0;
				this.rangeFrom.IsEnabled = false;
				this.rangeTo.IsEnabled = false;
			}
			else
			{
				this.saveRange.SelectedIndex = 1;
				this.rangeFrom.Cur = nStartPage;
				this.rangeFrom.IsEnabled = true;
				this.rangeTo.Cur = nEndPage;
				this.rangeTo.IsEnabled = true;
			}

			// The checkbox is enabled only for target 0 when hidden sheets exist, and checked only
			// if that was saved.
			if (nTargetIndex == 0 && useHiddenSheet == true)
			{
				this.includeHiddenSheet.IsEnabled = true;
				if (bPrintHiddenSheet)
				{
					this.includeHiddenSheet.IsChecked = true;
				}
			}
			else
			{
				this.includeHiddenSheet.IsEnabled = false;
			}
			this.saveTarget.SelectedIndex = nTargetIndex;

			this.imageQuality.SelectedIndex = nImageQuality;
		}

		/// <summary>
		/// Range and both pages are always written. Target, HiddenSheet and Quality are written
		/// only when they differ from loadConfig's defaults, so leaving a key out restores index 0
		/// or false on the next load.
		/// </summary>
		private void saveConfig()
		{
			List<KeyValuePair<string, string>> optionList = new List<KeyValuePair<string, string>>();

			// Range
			optionList.Add(new KeyValuePair<string, string>(OptionKey_Range, saveRange.SelectedIndex.ToString()));
			optionList.Add(new KeyValuePair<string, string>(OptionKey_StartPage, ((int)rangeFrom.Cur).ToString()));
			optionList.Add(new KeyValuePair<string, string>(OptionKey_EndPage, ((int)rangeTo.Cur).ToString()));

			// Target
			if (saveTarget.SelectedIndex != 0)
			{
				optionList.Add(new KeyValuePair<string, string>(OptionKey_Target, saveTarget.SelectedIndex.ToString()));
			}
			else if (includeHiddenSheet.IsEnabled == true && includeHiddenSheet.IsChecked == true)
			{
				optionList.Add(new KeyValuePair<string, string>(OptionKey_HiddenSheet, true.ToString()));
			}

			// Image Quality
			if (imageQuality.SelectedIndex != 0)
			{
				optionList.Add(new KeyValuePair<string, string>(OptionKey_Quality, imageQuality.SelectedIndex.ToString()));
			}

			var recentManager = this.Engine.RecentManager as OfficeRecentManager;
			if (recentManager != null)
			{
				recentManager.SetSaveAsPdfOption(optionList);
			}
		}

		/// <summary>
		/// The values go under HKCU\Software\TALRETEC\HCell\9.6\PdfSaveOption, creating each subkey
		/// if it is missing. HiddenSheet is written as 0 when it is not used, but Target and
		/// Quality are left untouched when they are 0.
		/// </summary>
		private void saveConfigToRegister()
		{
			Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser;
			
			Microsoft.Win32.RegistryKey subkey0 = regKey.CreateSubKey("Software");
			Microsoft.Win32.RegistryKey subkey1 = subkey0.CreateSubKey("TALRETEC");
			Microsoft.Win32.RegistryKey subkey2 = subkey1.CreateSubKey("HCell");
			Microsoft.Win32.RegistryKey subkey3 = subkey2.CreateSubKey("9.6");
			Microsoft.Win32.RegistryKey subkey4 = subkey3.CreateSubKey("PdfSaveOption");
			
			// Range and both page values are written unconditionally, matching saveConfig.
			subkey4.SetValue(OptionKey_Range, this.saveRange.SelectedIndex, Microsoft.Win32.RegistryValueKind.DWord);
			subkey4.SetValue(OptionKey_StartPage, (int)this.rangeFrom.Cur, Microsoft.Win32.RegistryValueKind.DWord);
			subkey4.SetValue(OptionKey_EndPage, (int)this.rangeTo.Cur, Microsoft.Win32.RegistryValueKind.DWord);

			if (this.saveTarget.SelectedIndex != 0)
			{
				subkey4.SetValue(OptionKey_Target, this.saveTarget.SelectedIndex, Microsoft.Win32.RegistryValueKind.DWord);
			}
			else if (includeHiddenSheet.IsEnabled == true && includeHiddenSheet.IsChecked == true)
			{
				subkey4.SetValue(OptionKey_HiddenSheet, 1, Microsoft.Win32.RegistryValueKind.DWord);
			}
			else
			{
				subkey4.SetValue(OptionKey_HiddenSheet, 0, Microsoft.Win32.RegistryValueKind.DWord);
			}

			if (imageQuality.SelectedIndex != 0)
			{
				subkey4.SetValue(OptionKey_Quality, imageQuality.SelectedIndex, Microsoft.Win32.RegistryValueKind.DWord);
			}
		}
	}
	#endregion HclFileSaveAsPdfOptionDialog
}
