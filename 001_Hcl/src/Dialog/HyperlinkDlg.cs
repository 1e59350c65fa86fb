/*
 * Edits a spreadsheet hyperlink held in the parameter set Set, across four tabs: an existing or
 * new file, a sheet cell or defined name in this workbook, a web address, and an e-mail address.
 * OnInitDialog finds the controls by id, binds some of them to Set items, attaches handlers, and
 * then reads the stored link type and URL to choose a tab and fill it. While the user edits, the
 * handlers keep the display text in step with the chosen target unless userEditedDisplayText is
 * set, and they enable OK only when the active tab has a target. OnOK writes the URL text and a
 * numeric type code back into Set. Dispose calls UnregisterEvent, which detaches the same handlers
 * that InitCommanding attached.
 */
using System;
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Styles;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views.Media;

using Hnc.Dialog;
using Hnc.Office.Dlg;

using Hnc.Office.Util;
using Hnc.Text.Document;

namespace Hcl.Dialog
{
	class HyperlinkDlg : HclParameterSetDlg
	{
		/// <summary>
		/// Prefix for e-mail addresses: OnChangeEmail adds it as the user types, and
		/// EmailAddress_PreviewKeyDown strips it when Backspace or Delete reaches into it.
		/// </summary>
		const string mailtoString = "mailto:";

		/// <summary>
		/// Set once Dispose has run, so a second Dispose call returns at once.
		/// </summary>
		bool disposed;

		/// <summary>
		/// Bound to Set item IDC_DisplayText; handlers overwrite it with the current target while
		/// userEditedDisplayText is false.
		/// </summary>
		ITextEditable displayText;

		ITextEditable toolTipText;

		/// <summary>
		/// Index 0 links to the existing file in existingFile, index 1 to the new document path in
		/// newDocumentPath; OnOK and EnableOk branch on it.
		/// </summary>
		ISelectEditable selectedFileType;

		Combo existingFile;

		Edit newDocumentPath;

		/// <summary>
		/// Cell reference typed by the user; it starts as "A1" and is enabled only while
		/// referenceCellType is in sheet mode.
		/// </summary>
		ITextEditable referenceCell;

		/// <summary>
		/// Holds sheet names or defined names depending on referenceCellType;
		/// RefreshSheetOrDefinedNameList rebuilds it from the matching Set array.
		/// </summary>
		List sheetOrDefinedNameList;

		/// <summary>
		/// Index 0 means sheet plus cell reference, and any other index means defined name, as
		/// RefreshSheetOrDefinedNameList reads it.
		/// </summary>
		ISelectable referenceCellType;

		Combo webAddress;

		ITextEditable emailAddress;

		ITextEditable	emailTitle;

		/// <summary>
		/// Recent entries of the form built in OnOK; picking one fills the address and title boxes.
		/// </summary>
		List recentEmailList;

		/// <summary>
		/// Starts disabled in InitCommanding and is enabled once a recent e-mail entry is picked.
		/// </summary>
		Button removeEmailListItem;

		/// <summary>
		/// When true, OnChangeEmail stops putting the mailto prefix back; it is set when the user
		/// deletes or edits the prefix and cleared when the address box becomes empty.
		/// </summary>
		bool userEditedMailto;

		/// <summary>
		/// Depends only on whether the display text is non-empty (see displayText_TextChanged), not
		/// on who wrote the text.
		/// </summary>
		bool userEditedDisplayText;

		/// <summary>
		/// Records the reference type index chosen last in referenceCellType_Commanding.
		/// </summary>
		int nSelReference;

		/// <summary>
		/// Each member's value is a Set item id, and the trailing comment gives the type stored
		/// there; counting from None = -1, IDC_HyperlinkType is 0, IDC_DisplayText is 1 and
		/// IDC_URLText is 6.
		/// </summary>
		public enum ItemId
		{
			None = -1,
			IDC_HyperlinkType,						// HclHyperlinkType
			IDC_DisplayText,							// string
			IDC_EnableDisplayText,					// uint
			IDC_ToolTipText,							// string
			IDC_NewDocumentPath,						// string
			IDC_EditNewDocumentNow,					// bool
			IDC_URLText,								// string
			IDC_CurrentSheetName,					// string
			IDC_SheetNameList,							//array<string>
			IDC_DefinedNameList						// array<string>
		};

		/// <summary>
		/// Main is 0; OnOK passes it as the first argument of Set.SetUInt when it stores the type
		/// code.
		/// </summary>
		public enum SetId
		{
			Main,
		};

		#region constructor/destructor

		/// <summary>
		/// The base class is given the XML layout name; the controls it describes are looked up by
		/// id in OnInitDialog.
		/// </summary>
		public HyperlinkDlg(Hnc.Controls.Engine engine)
			: base(engine, "hcell_hyperlink_dlg.xml")
		{
		}

		/// <summary>
		/// Managed cleanup runs only when disposing is true, and disposed is set after base.Dispose
		/// so that a repeated call does nothing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				UnregisterEvent();

				// toolTipText has no handler attached, so dropping the reference is enough.
				toolTipText = null;

				if (newDocumentPath != null)
				{
					newDocumentPath.Dispose();
					newDocumentPath = null;
				}
			}

			base.Dispose(disposing);
			disposed = true;
		}

		/// <summary>
		/// Mirrors InitCommanding: it removes each handler from the same control, nulls the fields
		/// so that handlers fired later see null, and empties and disposes the combos and lists
		/// this dialog keeps in fields.
		/// </summary>
		protected void UnregisterEvent()
		{
			Tab tabControl = null;
			tabControl = this.Find("IDC_ConnectHyperlinkTab", true) as Tab;
			if (tabControl != null)
			{
				tabControl.Commanding -= new System.EventHandler(this.Tab_Commanding);
			}

			if (displayText != null)
			{
				(displayText as Edit).TextChanged -=
					new System.Windows.Controls.TextChangedEventHandler(
					this.displayText_TextChanged);

				displayText = null;
			}

			if (selectedFileType != null)
			{
				selectedFileType.Commanding -=
					new System.EventHandler(this.selectedFileType_Commanding);
				selectedFileType = null;
			}

			if (existingFile != null)
			{
				existingFile.Commanding -=
					new System.EventHandler(this.existingFile_Commanding);
				existingFile.RemoveAll();
				existingFile.Dispose();
				existingFile = null;
			}

			// The buttons have no fields, so they are found again by id to detach their handlers.
			var fileExplorerButton =
				this.Find("IDC_FileBrowse", true) as Button;
			if (fileExplorerButton != null)
			{
				fileExplorerButton.Commanding -=
					new EventHandler(FileExplorer_Commanding);
			}

			// This is the same id as existingFile, whose field was cleared above, so the combo is
			// looked up again to remove FileName_TextChanged.
			var fileNameCombo =
				this.Find("IDC_ExistingFile", true) as Combo;
			if (fileNameCombo != null)
			{
				fileNameCombo.TextChanged -=
					new System.Windows.Controls.TextChangedEventHandler(FileName_TextChanged);

				fileNameCombo.RemoveAll();
			}

			var forderBrowserButton =
				this.Find("IDC_FolderBrowse", true) as Button;
			if (forderBrowserButton != null)
			{
				forderBrowserButton.Commanding -=
					new EventHandler(folderBrowser_Commanding);
			}

			var newFileExplorerButton =
				this.Find("IDC_NewFileBrowse", true) as Button;
			if (newFileExplorerButton != null)
			{
				newFileExplorerButton.Commanding -=
					new EventHandler(newFileExplorer_Commanding);
			}

			if (referenceCellType != null)
			{
				(referenceCellType as Radio).Commanding -=
					new System.EventHandler(
					this.referenceCellType_Commanding);

				referenceCellType = null;
			}

			if (referenceCell != null)
			{
				(referenceCell as Edit).TextChanged -=
					new System.Windows.Controls.TextChangedEventHandler(
					this.ReferenceCell_TextChanged);
				referenceCell = null;
			}

			if (sheetOrDefinedNameList != null)
			{
				sheetOrDefinedNameList.Commanding -=
					new System.EventHandler(
					this.SheetOrDefinedNameList_Commanding);
				sheetOrDefinedNameList.RemoveAll();
				sheetOrDefinedNameList.Dispose();
				sheetOrDefinedNameList = null;
			}

			if (webAddress != null)
			{
				webAddress.TextChanged -=
					new System.Windows.Controls.TextChangedEventHandler(
					this.WebAddress_TextChanged);

				webAddress.RemoveAll();
				webAddress.Dispose();
				webAddress = null;
			}

			var openExplorerButton =
				this.Find("IDC_OpenExplorer", true) as Button;
			if (openExplorerButton != null)
			{
				openExplorerButton.Commanding -=
					new EventHandler(Explorer_Commanding);
			}

			var bookmarkTree =
				this.Find("IDC_ExplorerBookmarkTree", true) as Bookmark;
			if (bookmarkTree != null)
			{
				bookmarkTree.Commanding -=
					new EventHandler(Bookmark_Commanding);
			}

			if (emailAddress != null)
			{
				(emailAddress as Edit).PreviewKeyDown -=
					new System.Windows.Input.KeyEventHandler(
					this.EmailAddress_PreviewKeyDown);

				(emailAddress as Edit).TextChanged -=
					new System.Windows.Controls.TextChangedEventHandler(
					this.EmailAddress_TextChanged);



				emailAddress = null;
			}


			if (emailTitle != null)
			{
				(emailTitle as Edit).TextChanged -=
					new System.Windows.Controls.TextChangedEventHandler(
					this.EmailTitle_TextChanged);

				emailTitle = null;
			}

			if (recentEmailList != null)
			{
				recentEmailList.Commanding -=
					new System.EventHandler(this.RecentEmailList_Commanding);

				recentEmailList.RemoveAll();
				recentEmailList.Dispose();
				recentEmailList = null;
			}

			if (removeEmailListItem != null)
			{
				removeEmailListItem.Commanding -= new System.EventHandler(this.removeEmailListItem_Commanding);

				removeEmailListItem.Dispose();
				removeEmailListItem = null;
			}
		}

		#endregion // constructor/destructor

		/// <summary>
		/// The order matters. InitCtrl fills the fields that SetupBinder and InitCommanding use, so
		/// it must run first. InitHyperlinkControl then loads values from Set into the wired
		/// controls. EnableCtrl runs last so that it can disable the display text after it has been
		/// filled.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			InitCtrl();
			SetupBinder();
			InitCommanding();

			InitHyperlinkControl();
			EnableCtrl();

			// The display text loaded from Set counts as user text when it is non-empty, so the
			// automatic updates leave an existing caption alone.
			userEditedMailto = false;
			if (displayText.Text == string.Empty)
				userEditedDisplayText = false;
			else
				userEditedDisplayText = true;
		}

		/// <summary>
		/// Maps the selected tab to a type code and a URL string. Tab 0 gives 5 (existing file) or
		/// 7 (new document), tab 1 gives 2 (cell), tab 2 gives 1 (web), and tab 3 gives 3 (e-mail).
		/// The same codes are read back in InitHyperlinkControl.
		/// </summary>
		protected override void OnOK()
		{
			// find current tab
			Tab tabControl = null;
			tabControl = this.Find("IDC_ConnectHyperlinkTab", true) as Tab;
			if (tabControl == null)
			{
				base.OnCancel();
				return;
			}

			// This value is written when no case below assigns another code.
			global::System.Int32 nType = 1;
			switch (tabControl.SelectedIndex)
			{
				case 0:     // link with exist file
					{
						if (selectedFileType.SelectedIndex == 0)
						{
							nType = 5;  //HclHyperlinkType.Link
							// The file path is taken from the caption of the combo's selected
							// item, so text typed without selecting an item is not copied here.
							if (existingFile != null && existingFile.GetSelectedItem() != null)
							{
								global::System.String strPath = existingFile.GetSelectedItem().Caption;
								if (!string.IsNullOrEmpty(strPath))
									Set.SetString((global::System.Int32)ItemId.IDC_URLText, strPath);
							}
						}
						else if (selectedFileType.SelectedIndex == 1)
						{
							nType = 7;  //HclHyperlinkType.NewDocument
							// An empty path returns before base.OnOK, so the dialog stays open.
							if (string.IsNullOrEmpty(newDocumentPath.Text))
							{
								return;
							}
							Set.SetString((global::System.Int32)ItemId.IDC_NewDocumentPath, newDocumentPath.Text);
						}
						break;
					}

				case 1:     // link to this document current sheet
					{
						nType = 2;  //HclHyperlinkType.Cell
						// For example, sheet "Data" with cell "B2" gives "Data!B2", and a defined
						// name gives just the name; an empty result leaves IDC_URLText unchanged.
						string textToSet = MakeSheetRange();
						if (!string.IsNullOrEmpty(textToSet))
						{
							Set.SetString((global::System.Int32)ItemId.IDC_URLText, textToSet);
						}
						break;
					}

				case 2:     // web link
					{
						if (webAddress != null)
						{
							nType = 1;  //HclHyperlinkType.Web
							// An empty address returns early and keeps the dialog open.
							if (string.IsNullOrEmpty(webAddress.Text))
							{
								return;
							}
							Set.SetString((global::System.Int32)ItemId.IDC_URLText, webAddress.Text);
							if (Engine.RecentManager != null)
							{
								(Engine.RecentManager as OfficeRecentManager).AddWebAddress(webAddress.Text);
							}
						}
						break;
					}

				case 3:    // link to email
					{
						if (emailAddress != null && emailTitle != null && !string.IsNullOrEmpty(emailAddress.Text))
						{
							nType = 3;  //HclHyperlinkType.Email
							// With address "mailto:a@b" and title "Hi" this gives
							// "mailto:a@b?subject=Hi"; the recent list stores the same form, and
							// RecentEmailList_Commanding splits it back apart.
							var szEmail = emailAddress.Text + "?subject=" + emailTitle.Text;
							if (string.IsNullOrEmpty(szEmail))
							{
								return;
							}
							Set.SetString((global::System.Int32)ItemId.IDC_URLText, szEmail);
							if (Engine.RecentManager != null)
							{
								(Engine.RecentManager as OfficeRecentManager).AddEmailAddress(szEmail);
							}
						}
					}
					break;
			}

			// The code stored here is the one InitHyperlinkControl switches on the next time the
			// dialog opens.
			Set.SetUInt((global::System.Int32)SetId.Main, 5, (global::System.UInt32)nType);

			base.OnOK();
		}

		#region Handler

		/// <summary>
		/// Copies the path for the newly chosen file mode into the display text, unless the display
		/// text already holds text.
		/// </summary>
		private void selectedFileType_Commanding(object sender, EventArgs e)
		{
			if (selectedFileType.SelectedIndex == 0)
			{
				if (displayText != null && !this.userEditedDisplayText)
				{
					displayText.Text = existingFile.Text;
				}
			}
			if (selectedFileType.SelectedIndex == 1)
			{
				if (displayText != null && !this.userEditedDisplayText)
				{
					displayText.Text = newDocumentPath.Text;
				}
			}
		}

		/// <summary>
		/// Shows the open dialog for hyperlinks. A chosen path is selected in the combo, inserted
		/// at the front if it is not already listed, and added to the recent files. For example, a
		/// path already at index 3 is simply selected, while a new path goes to index 0.
		/// </summary>
		private void FileExplorer_Commanding(object sender, EventArgs e)
		{
			if (existingFile == null)
			{
				return;
			}

			HclFileDialogManager.HclFileDialogInfo fileInfo = null;
			if (HclFileDialogManager.Instance.OnPopupDialog(out fileInfo, Marker, GetHandle(),
					HclFileDialogManager.Type.OpenHyperlink))
			{
				if (fileInfo == null)
				{
					return;
				}
				var strFilePath = fileInfo.FileName;
				if (string.IsNullOrEmpty(strFilePath))
				{
					return;
				}

				if (displayText != null && !this.userEditedDisplayText)
				{
					displayText.Text = strFilePath;
				}

				EnableOkBtn(true);
				if (existingFile != null)
				{
					var idx = existingFile.GetItemIndex(strFilePath);
					if (idx == -1)
					{
						existingFile.InsertItem(0, new Data(strFilePath, null, null));
						idx = 0;
					}

					existingFile.SelectedIndex = idx;
				}

				if (Engine.RecentManager != null)
				{
					(Engine.RecentManager as OfficeRecentManager).AddExistingFilePath(strFilePath);
				}
			}
		}

		/// <summary>
		/// Unlike the file browser, this writes the folder path straight into IDC_URLText as well
		/// as into the combo. The dialog object is disposed whether or not the user pressed OK.
		/// </summary>
		private void folderBrowser_Commanding(object sender, EventArgs e)
		{
			var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (displayText != null && !string.IsNullOrEmpty(folderBrowserDialog.SelectedPath) && !this.userEditedDisplayText)
					displayText.Text = folderBrowserDialog.SelectedPath;

				Set.SetString((global::System.Int32)ItemId.IDC_URLText, folderBrowserDialog.SelectedPath);
				EnableOkBtn(true);

				if (existingFile != null)
				{
					var nIdx = existingFile.GetItemIndex(folderBrowserDialog.SelectedPath);
					if (nIdx == -1)
					{
						existingFile.InsertItem(0, new Data(folderBrowserDialog.SelectedPath, null, null));
						nIdx = 0;
					}

					existingFile.SelectedIndex = nIdx;
				}

				if (Engine.RecentManager != null)
				{
					(Engine.RecentManager as OfficeRecentManager).AddExistingFilePath(folderBrowserDialog.SelectedPath);
				}
			}

			folderBrowserDialog.Dispose();
			folderBrowserDialog = null;
		}

		/// <summary>
		/// Builds the save filter and its current index from the two kind codes and shows a
		/// save-style dialog. The chosen name goes into newDocumentPath, which SetupBinder bound to
		/// IDC_NewDocumentPath.
		/// </summary>
		private void newFileExplorer_Commanding(object sender, EventArgs e)
		{
			HclFileDialogManager.HclFileDialogInfo fileInfo = null;
			string szTitle = HclDlgApp.StringManager.GetString("IDS_CreateNewDocument");
			int[] kinds = new int[2];
			kinds[0] = 100;
			kinds[1] = 74;
			var strFilterClause = HclAppModule.HclUtilProxy.GetSaveFilter(kinds);
			global::System.Int32 nFilterIndex = DocProxy.GetCurrentSaveFilterIndex(kinds);
			if (HclFileDialogManager.Instance.OnPopupDialog(Marker, out fileInfo, GetHandle(), false, strFilterClause, nFilterIndex, szTitle))
			{
				if (fileInfo == null || string.IsNullOrEmpty(fileInfo.FileName))
				{
					return;
				}

				if (newDocumentPath != null)
				{
					newDocumentPath.Text = fileInfo.FileName;
				}

				if (displayText != null && !this.userEditedDisplayText)
				{
					displayText.Text = fileInfo.FileName;
				}

				EnableOkBtn(true);
			}
		}

		/// <summary>
		/// Clears the automatic display text on every tab switch so that EnableOk can refill it
		/// from the newly selected tab's controls.
		/// </summary>
		private void Tab_Commanding(object sender, EventArgs e)
		{
			var _tabControl = sender as Tab;
			if (_tabControl == null)
				return;

			if (displayText != null)
				if (!this.userEditedDisplayText)
					displayText.Text = string.Empty;

			EnableOk(_tabControl.SelectedIndex);
		}

		/// <summary>
		/// Recomputes the automatic display text and the OK state for one tab index. The tab and
		/// reference handlers call it after any change that can affect whether a link target
		/// exists.
		/// </summary>
		private void EnableOk(int selectedIndex)
		{
			switch (selectedIndex)
			{
				case 0:     // link with exist file
					{
						if (selectedFileType.SelectedIndex == 0)
						{
							if (!this.userEditedDisplayText)
							{
								displayText.Text = existingFile.Text;
							}
						}
						if (selectedFileType.SelectedIndex == 1)
						{
							if (!this.userEditedDisplayText)
							{
								displayText.Text = newDocumentPath.Text;
							}
						}

						// OK needs the existing-file text or the new-document path to be
						// non-empty, depending on which file type is selected.
						if ((selectedFileType.SelectedIndex == 0 && existingFile.Text.Length > 0) ||
							(selectedFileType.SelectedIndex == 1 && newDocumentPath.Text.Length > 0))
						{
							EnableOkBtn(true);
						}
						else
						{
							EnableOkBtn(false);
						}

						break;
					}

				case 1:     // link to this document current sheet
					{
						{
							// In sheet mode the text is written only when the display text is
							// empty; for example, sheet "Data" and cell "C3" give "Data!C3". In
							// defined-name mode the name replaces the display text.
							if (sheetOrDefinedNameList.SelectedItem != null && !string.IsNullOrEmpty(sheetOrDefinedNameList.SelectedItem.Caption) && !this.userEditedDisplayText)
							{
								if (referenceCellType.SelectedIndex == 0)
								{
									String strReference = string.Empty;
									strReference = sheetOrDefinedNameList.SelectedItem.Caption;
									strReference += "!";
									strReference += referenceCell.Text;
									if (displayText.Text == string.Empty)
										displayText.Text = strReference;
								}
								else if (referenceCellType.SelectedIndex == 1)
									displayText.Text = sheetOrDefinedNameList.SelectedItem.Caption;
							}
						}
						// Sheet mode needs a cell reference that is not blank plus a selected
						// sheet, while defined-name mode needs only a selection. The return inside
						// the sheet branch skips the checks that follow.
						if (referenceCellType != null && referenceCell != null && sheetOrDefinedNameList != null)
						{
							if (referenceCellType.SelectedIndex == 0)
							{
								if (!string.IsNullOrWhiteSpace(referenceCell.Text) && sheetOrDefinedNameList.SelectedIndex != -1)
								{
									EnableOkBtn(true);
								}
								else
								{
									EnableOkBtn(false);
								}

								return;
							}

							if (sheetOrDefinedNameList.SelectedIndex != -1)
							{
								EnableOkBtn(true);
							}
							else
							{
								EnableOkBtn(false);
							}
						}

						break;
					}

				case 2:     // link to web address
					{
						{
							// Blank or whitespace-only addresses disable OK. The display text
							// copies the address only when the address is non-empty.
							if (displayText != null && !string.IsNullOrEmpty(webAddress.Text) && !this.userEditedDisplayText)
								displayText.Text = webAddress.Text;

							if (string.IsNullOrWhiteSpace(webAddress.Text))
							{
								EnableOkBtn(false);
							}
							else
							{
								EnableOkBtn(true);
							}

							break;
						}
					}

				case 3:     // link to email address
					{
						// Without the address box there is nothing to check, so the OK state stays
						// as it was.
						if (emailAddress == null)
							return;

						if (displayText != null)
						{
							if (displayText != null && !string.IsNullOrEmpty(emailAddress.Text) && !this.userEditedDisplayText)
								displayText.Text = emailAddress.Text;
						}

						if (string.IsNullOrWhiteSpace(emailAddress.Text))
						{
							EnableOkBtn(false);
						}
						else
						{
							EnableOkBtn(true);
						}
					}
					break;
			}

		}

		/// <summary>
		/// IsNullOrWhiteSpace means a combo holding only spaces still disables OK.
		/// </summary>
		private void FileName_TextChanged(object sender, System.Windows.RoutedEventArgs e)
		{
			var fileCombo = sender as ITextable;
			if (fileCombo == null)
				return;

			if (string.IsNullOrWhiteSpace(fileCombo.Text))
			{
				EnableOkBtn(false);
			}
			else
			{
				EnableOkBtn(true);
			}
		}
		#endregion

		/// <summary>
		/// The list must be rebuilt for the new mode before EnableOk(1) reads its selection.
		/// </summary>
		private void referenceCellType_Commanding(object sender, EventArgs e)
		{
			if (referenceCellType != null)
			{
				nSelReference = referenceCellType.SelectedIndex;
				RefreshSheetOrDefinedNameList();
			}
			EnableOk(1);
		}

		/// <summary>
		/// Copies the bare cell text, without the sheet prefix, and then lets EnableOk(1) recompute
		/// the OK state.
		/// </summary>
		private void ReferenceCell_TextChanged(
			object sender,
			System.Windows.Controls.TextChangedEventArgs e)
		{
			if (displayText != null)
			{
				if (displayText != null && !string.IsNullOrEmpty(referenceCell.Text) && !this.userEditedDisplayText)
					displayText.Text = referenceCell.Text;
			}
			EnableOk(1);
		}

		private void SheetOrDefinedNameList_Commanding(
			object sender,
			EventArgs e)
		{
			EnableOk(1);
		}

		/// <summary>
		/// Uses EditingText, the text being typed in the combo, for both the display text and the
		/// OK check; OnChangeWeb may then add the http prefix.
		/// </summary>
		private void WebAddress_TextChanged(
			object sender,
			System.Windows.RoutedEventArgs e)
		{
			var webCombo = sender as Combo;
			if (webCombo == null)
				return;

			if (displayText != null)
			{
				if (!this.userEditedDisplayText)
					displayText.Text = webCombo.EditingText;
			}

			if (string.IsNullOrWhiteSpace(webCombo.EditingText))
			{
				EnableOkBtn(false);
			}
			else
			{
				EnableOkBtn(true);
			}

			OnChangeWeb(webCombo);
		}


		/// <summary>
		/// With an empty address this opens a fixed start page. Otherwise DocProxy checks the
		/// address and reports its kind, and codes 3 (path) and 7 (new document) are rejected as
		/// the inline comments name them. A valid address is expanded to a full URL and opened
		/// through the shell; anything else shows a warning box.
		/// </summary>
		private void Explorer_Commanding(object sender, EventArgs e)
		{
			if (webAddress == null)
				return;

			if (webAddress.Text.Length == 0)
			{
				System.Diagnostics.Process.Start(@"https://www.drameza.com");
			}
			else
			{
				var nType = 0; // URL_HYPERLINK_TYPE_NAME
				var szURL = webAddress.Text;
				if (DocProxy.IsHyperLinkURL(ref szURL, ref nType) &&
					nType != 3 /*URL_HYPERLINK_TYPE_PATH*/ &&
					nType != 7 /*URL_HYPERLINK_TYPE_NEWDOC*/)
				{
					string szFullnameUrl = "";
					DocProxy.GetFullNameUrl(ref szURL, ref szFullnameUrl);
					System.Diagnostics.Process.Start(szFullnameUrl);
				}
				else
				{
					var szMsg = HclDlgApp.StringManager.GetString("IDS_ERR_INVALID_HTTP_HYPERLINK");
					MessageBox.Show(HclDlgApp.ControlEngine, szMsg, HclDlgApp.StringManager.AppName,
									MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Warning);
				}
			}
		}

		/// <summary>
		/// Picking a bookmark copies its URL into Set (only if the item already exists), into the
		/// web combo and into the automatic display text, and enables OK.
		/// </summary>
		private void Bookmark_Commanding(object sender, EventArgs e)
		{
			var bookmarkTree = sender as Bookmark;
			if (bookmarkTree == null)
				return;

			var item = bookmarkTree.SelectedItem as BookmarkItem;
			if (item == null || string.IsNullOrEmpty(item.Url))
				return;

			if (Set.ItemExist((global::System.Int32)ItemId.IDC_URLText))
				Set.SetString((global::System.Int32)ItemId.IDC_URLText, item.Url);
			if (webAddress != null)
			{
				webAddress.Text = item.Url;
			}

			if (displayText != null)
			{
				if (!this.userEditedDisplayText)
				{
					displayText.Text = item.Url;
				}
			}

			EnableOkBtn(true);
		}

		/// <summary>
		/// Backspace with the caret at or before position 7 (the length of "mailto:"), or Delete
		/// with the caret before 7, removes the whole prefix. For "mailto:x", Backspace removes 7
		/// characters and leaves "x", while Delete removes 6 and leaves ":x". The key is not marked
		/// handled, so the control still processes it afterwards.
		/// </summary>
		private void EmailAddress_PreviewKeyDown(
			object sender,
			System.Windows.Input.KeyEventArgs e)
		{
			var emailAddress = sender as Edit;
			if (emailAddress == null)
				return;

			if ((e.Key == System.Windows.Input.Key.Back && emailAddress.CaretIndex <= mailtoString.Length) ||
				(e.Key == System.Windows.Input.Key.Delete && emailAddress.CaretIndex < mailtoString.Length))
			{
				if (emailAddress.Text.Length >= mailtoString.Length)
				{
					string strCompare = emailAddress.Text.Substring(0, mailtoString.Length);
					if (strCompare.Equals(mailtoString))
					{
						int nRemoveLength = e.Key == System.Windows.Input.Key.Back ? mailtoString.Length : mailtoString.Length - 1;
						var strDisplayText = emailAddress.Text;
						strDisplayText = strDisplayText.Remove(0, nRemoveLength);
						emailAddress.Text = strDisplayText;
						if (displayText != null)
						{
							if (!this.userEditedDisplayText)
							{
								displayText.Text = strDisplayText;
							}
						}


						// This stops OnChangeEmail from putting the prefix back while the user
						// edits this address.
						userEditedMailto = true;
					}
				}
			}

			// Emptying the box re-arms the automatic prefix for the next address.
			if (emailAddress.Text.Length == 0)
			{
				userEditedMailto = false;
			}
		}

		/// <summary>
		/// Updates the OK state and then lets OnChangeEmail add the prefix; the display text is
		/// copied last, so it sees any prefix just added.
		/// </summary>
		private void EmailAddress_TextChanged(object sender, System.Windows.RoutedEventArgs e)
		{
			var emailAddress = sender as Edit;
			if (emailAddress == null)
				return;
			if (emailTitle == null)
				return;

			if (string.IsNullOrWhiteSpace(emailAddress.Text))
			{
				EnableOkBtn(false);
			}
			else
			{
				EnableOkBtn(true);
			}

			OnChangeEmail(emailAddress);

			if (displayText != null  && emailAddress != null)
			{
				if (!this.userEditedDisplayText)
					displayText.Text = emailAddress.Text;
			}
		}

		/// <summary>
		/// Only checks the sender's type; OnOK reads the title box directly.
		/// </summary>
		private void EmailTitle_TextChanged(
			object sender,
			System.Windows.RoutedEventArgs e)
		{
			var emailTitle = sender as Edit;
			if (emailTitle == null)
				return;
		}

		private void RecentEmailList_Commanding(object sender, System.EventArgs e)
		{
			if (recentEmailList != null && recentEmailList.SelectedIndex != -1 && emailAddress != null && emailTitle != null)
			{
				var szString = recentEmailList.SelectedItem.Caption;
				if (string.IsNullOrEmpty(szString))
					return;
				// Recent entries have the form "mailto:addr?subject=title". The address is
				// everything before the first '?' and the title everything after the first '='
				// that follows it.
				// Example: "mailto:a@b?subject=Hi" gives "mailto:a@b" and "Hi".
				var nQuery = szString.IndexOf("?");
				// nQuery is the index of the first '?', so everything from there on is removed to
				// leave the address.
				var szAddress = szString.Remove(nQuery, szString.Length - nQuery);
				var szTitle = szString.Remove(0, szString.IndexOf("=", nQuery) + 1);
				emailAddress.Text = szAddress;
				emailTitle.Text = szTitle;

				if (displayText != null && !this.userEditedDisplayText)
				{
					displayText.Text = szString;
				}

				EnableOkBtn(true);
				// An entry is now selected, so it can be removed.
				removeEmailListItem.IsEnabled = true;
			}
		}

		/// <summary>
		/// Removes the selected entry from the recent store and from the list, then clears the
		/// display text, address and title and moves focus to the address box.
		/// </summary>
		private void removeEmailListItem_Commanding(object sender, System.EventArgs e)
		{
			if (recentEmailList == null || recentEmailList.SelectedIndex == -1)
				return;

			if (Engine.RecentManager != null && recentEmailList.SelectedIndex != -1 && !string.IsNullOrEmpty(recentEmailList.SelectedItem.Caption))
			{
				(Engine.RecentManager as OfficeRecentManager).RemoveEmailAddressFromXml(recentEmailList.SelectedItem.Caption);
			}

			recentEmailList.RemoveItemAt(recentEmailList.SelectedIndex);
			if (removeEmailListItem != null)
				removeEmailListItem.IsEnabled = recentEmailList.SelectedIndex != -1 ? true : false;


			if (displayText != null && emailAddress != null && emailTitle != null)
			{
				displayText.Text = string.Empty;
				emailAddress.Text = string.Empty;
				emailAddress.Focus();
				emailTitle.Text = string.Empty;
			}
		}

		/// <summary>
		/// Copies the caption of the newly selected file into the automatic display text.
		/// </summary>
		private void existingFile_Commanding(object sender, System.EventArgs e)
		{
			if (displayText != null)
			{
				if (!this.userEditedDisplayText)
					displayText.Text = existingFile.GetSelectedItem().Caption;
			}
		}

		/// <summary>
		/// Once the display text is non-empty the automatic updates stop; clearing it starts them
		/// again.
		/// </summary>
		private void displayText_TextChanged(object sender, System.Windows.RoutedEventArgs e)
		{
			if (displayText.Text == string.Empty)
				userEditedDisplayText = false;
			else userEditedDisplayText = true;
		}

		#region Controls

		/// <summary>
		/// Each step finds its tab's controls and fills them from the recent lists or from Set;
		/// none of them attaches handlers.
		/// </summary>
		private void InitCtrl()
		{
			InitFileTab();
			InitCurrentDocTab();
			InitRecentWeb();
			InitBookmark();
			InitRecentEmail();
		}

		/// <summary>
		/// Binds the display text, tooltip, new document path and edit-now checkbox to their Set
		/// items; newDocumentPath must already have been found by InitFileTab.
		/// </summary>
		private void SetupBinder()
		{
			displayText = this.Find("IDC_DisplayText", true) as ITextEditable;
			if (displayText != null)
			{
				Binder.BindEdit(displayText, Set, (global::System.Int32)ItemId.IDC_DisplayText, false);
			}
			
			toolTipText = this.Find("IDC_ToolTipText", true) as ITextEditable;
			if (toolTipText != null)
			{
				Binder.BindEdit(toolTipText, Set, (global::System.Int32)ItemId.IDC_ToolTipText, false);
			}
			
			if (newDocumentPath != null)
			{
				Binder.BindEdit(newDocumentPath, Set, (global::System.Int32)ItemId.IDC_NewDocumentPath, false);
			}

			var cb = this.Find("IDC_EditNewDocumentNow", true) as ICheckable;
			if (cb != null)
			{
				Binder.BindCheck(cb, Set, (global::System.Int32)ItemId.IDC_EditNewDocumentNow, false);
			}
		}

		/// <summary>
		/// When the DisableOnlineService option is on, the web and e-mail tabs are disabled. This
		/// method also finds emailTitle and the Remove button, which InitCtrl does not.
		/// </summary>
		private void InitCommanding()
		{
			var tabControl = this.Find("IDC_ConnectHyperlinkTab", true) as Tab;
			if (Engine.Framework.IsOption("DisableOnlineService"))
			{
				foreach (var item in tabControl.Children)
				{
					var tabItem = (TabItem)item;
					if (tabItem.Id == "IDC_WebAddressTab" || tabItem.Id == "IDC_EmailTab")
						tabItem.IsEnabled = false;
				}
			}

			if (tabControl != null)
			{
				tabControl.Commanding += new System.EventHandler(this.Tab_Commanding);
			}

			if (displayText != null)
			{
				(displayText as Edit).TextChanged +=
					new System.Windows.Controls.TextChangedEventHandler(
					this.displayText_TextChanged);
			}

			if (selectedFileType != null)
			{
				selectedFileType.Commanding +=
					new System.EventHandler(this.selectedFileType_Commanding);
			}

			if (existingFile != null)
			{
				existingFile.Commanding +=
					new System.EventHandler(this.existingFile_Commanding);
			}

			var fileExplorerButton =
				this.Find("IDC_FileBrowse", true) as Button;
			if (fileExplorerButton != null)
			{
				fileExplorerButton.Commanding +=
					new EventHandler(FileExplorer_Commanding);
			}

			var fileNameCombo =
				this.Find("IDC_ExistingFile", true) as Combo;
			if (fileNameCombo != null)
			{
				fileNameCombo.TextChanged +=
					new System.Windows.Controls.TextChangedEventHandler(FileName_TextChanged);
			}

			var forderBrowserButton =
				this.Find("IDC_FolderBrowse", true) as Button;
			if (forderBrowserButton != null)
			{
				forderBrowserButton.Commanding +=
					new EventHandler(folderBrowser_Commanding);
			}

			var newFileExplorerButton =
				this.Find("IDC_NewFileBrowse", true) as Button;
			if (newFileExplorerButton != null)
			{
				newFileExplorerButton.Commanding +=
					new EventHandler(newFileExplorer_Commanding);
			}


			if (referenceCellType != null)
			{
				(referenceCellType as Radio).Commanding +=
					new System.EventHandler(
					this.referenceCellType_Commanding);
			}

			if (referenceCell != null)
			{
				(referenceCell as Edit).TextChanged +=
					new System.Windows.Controls.TextChangedEventHandler(
					this.ReferenceCell_TextChanged);
			}

			if (sheetOrDefinedNameList != null)
			{
				sheetOrDefinedNameList.Commanding +=
					new System.EventHandler(
					this.SheetOrDefinedNameList_Commanding);
			}

			if (webAddress != null)
			{
				webAddress.TextChanged +=
					new System.Windows.Controls.TextChangedEventHandler(
					this.WebAddress_TextChanged);
			}

			var openExplorerButton =
				this.Find("IDC_OpenExplorer", true) as Button;
			if (openExplorerButton != null)
			{
				openExplorerButton.Commanding +=
					new EventHandler(Explorer_Commanding);
			}

			var bookmarkTree =
				this.Find("IDC_ExplorerBookmarkTree", true) as Bookmark;
			if (bookmarkTree != null)
			{
				bookmarkTree.Commanding +=
					new EventHandler(Bookmark_Commanding);
			}

			if (emailAddress != null)
			{
				(emailAddress as Edit).PreviewKeyDown +=
					new System.Windows.Input.KeyEventHandler(
					this.EmailAddress_PreviewKeyDown);

				(emailAddress as Edit).TextChanged +=
					new System.Windows.Controls.TextChangedEventHandler(
					this.EmailAddress_TextChanged);



			}

			emailTitle = this.Find("IDC_EmailTitle", true) as ITextEditable;
			if (emailTitle != null)
			{
				(emailTitle as Edit).TextChanged +=
					new System.Windows.Controls.TextChangedEventHandler(
					this.EmailTitle_TextChanged);
			}

			if (recentEmailList != null)
			{
				recentEmailList.Commanding +=
					new System.EventHandler(this.RecentEmailList_Commanding);
			}

			// The Remove button stays disabled until RecentEmailList_Commanding enables it.
			removeEmailListItem = this.Find("IDC_Remove", true) as Button;
			if (removeEmailListItem != null)
			{
				removeEmailListItem.IsEnabled = false;
				removeEmailListItem.Commanding += new System.EventHandler(this.removeEmailListItem_Commanding);
			}
		}

		/// <summary>
		/// Starts in existing-file mode and fills the combo from the recent file list in reverse,
		/// so the last entry returned appears first.
		/// </summary>
		private void InitFileTab()
		{
			selectedFileType = this.Find("IDC_SelectedFileType", true) as ISelectEditable;
			if (selectedFileType != null)
			{
				selectedFileType.SelectedIndex = 0;
			}

			existingFile = this.Find("IDC_ExistingFile", true) as Combo;

			List<string> strFileList = null;
			if (Engine.RecentManager != null)
			{
				strFileList = (Engine.RecentManager as OfficeRecentManager).GetExistingFileList();
			}

			if (existingFile != null && strFileList != null && strFileList.Count > 0)
			{
				strFileList.Reverse();

				foreach (var strFilePath in strFileList)
				{
					existingFile.AddItem(new Data(strFilePath, null, null));
				}
			}

			newDocumentPath = this.Find("IDC_NewDocumentPath", true) as Edit;
		}

		/// <summary>
		/// Clears the list and refills it from the Set array for the current mode, sheet names or
		/// defined names. If name is given, the entry that compares equal is selected; otherwise,
		/// or with no match, index 0 is. For example, ["A","Sales","B"] with name "Sales" selects
		/// index 1, and with duplicates the later match wins.
		/// </summary>
		private void RefreshSheetOrDefinedNameList(string name = null)
		{
			if (referenceCellType != null && sheetOrDefinedNameList != null)
			{
				sheetOrDefinedNameList.RemoveAll();
				int defaultIndex = 0;

				if (referenceCellType.SelectedIndex == 0)
				{
					// A cell reference applies only to sheet links, so the box is enabled only in
					// sheet mode.
					if (referenceCell != null)
						referenceCell.IsEnabled = true;
					if (Set.ItemExist((global::System.Int32)ItemId.IDC_SheetNameList))
					{
						HncParameterSetModule.HncParameterArray list = Set.GetItemArray((global::System.Int32)ItemId.IDC_SheetNameList);
						if (list != null)
						{
							int nCnt = list.GetCount();
							for (global::System.Int32 nIdx = 0; nIdx < nCnt; nIdx++)
							{
								string sheetName = list.GetString(nIdx);
								sheetOrDefinedNameList.AddItem(new Data(sheetName, null, null));
								if (name != null)
								{
									if (sheetName.CompareTo(name) == 0)
										defaultIndex = nIdx;
								}
							}
						}
					}
				}
				else
				{
					if (referenceCell != null)
						referenceCell.IsEnabled = false;
					if (Set.ItemExist((global::System.Int32)ItemId.IDC_DefinedNameList))
					{
						HncParameterSetModule.HncParameterArray list = Set.GetItemArray((global::System.Int32)ItemId.IDC_DefinedNameList);
						if (list != null)
						{
							int nCnt = list.GetCount();
							for (global::System.Int32 nIdx = 0; nIdx < nCnt; nIdx++)
							{
								string definedName = list.GetString(nIdx);
								sheetOrDefinedNameList.AddItem(new Data(definedName, null, null));
								if (name != null)
								{
									if (definedName.CompareTo(name) == 0)
										defaultIndex = nIdx;
								}
							}
						}
					}
				}

				// An empty array leaves nothing selected, which makes EnableOk(1) disable OK.
				if (sheetOrDefinedNameList.ItemsCount > 0)
					sheetOrDefinedNameList.SelectedIndex = defaultIndex;
			}
		}

		private void InitCurrentDocTab()
		{
			referenceCell = this.Find("IDC_ReferenceCellEdit", true) as ITextEditable;
			if (referenceCell != null)
			{
				referenceCell.Text = "A1";
			}

			sheetOrDefinedNameList = this.Find("IDC_SheetOrDefinedNameList", true) as List;
			if (sheetOrDefinedNameList != null)
			{
				// RefreshSheetOrDefinedNameList below clears the list and selects index 0 when it
				// has items, so this selection does not last.
				sheetOrDefinedNameList.SelectedIndex = 1;
			}

			referenceCellType = this.Find("IDC_ReferenceCellType", true) as ISelectable;
			if (referenceCellType != null)
			{
				referenceCellType.SelectedIndex = 0;
			}

			// Leaves the list holding sheet names, which ChoiceSheetList relies on when
			// InitCurrentDocTabControl runs later.
			RefreshSheetOrDefinedNameList();
		}

		/// <summary>
		/// Fills the web combo from the recent web addresses in reverse order.
		/// </summary>
		private void InitRecentWeb()
		{
			webAddress = this.Find("IDC_WebAddress", true) as Combo;

			List<string> strWebList = null;
			if (Engine.RecentManager != null)
			{
				strWebList = (Engine.RecentManager as OfficeRecentManager).GetWebAddressList();
			}

			if (webAddress != null && strWebList != null && strWebList.Count > 0)
			{
				strWebList.Reverse();

				foreach (var strWebAddress in strWebList)
				{
					webAddress.AddItem(new Data(strWebAddress, null, null));
				}
			}
		}

		private void InitBookmark()
		{
		}

		/// <summary>
		/// Finds the address box and the recent list and fills the list from the recent e-mail
		/// addresses in reverse order.
		/// </summary>
		private void InitRecentEmail()
		{
			emailAddress = this.Find("IDC_EmailAddress", true) as Edit;
			recentEmailList = this.Find("IDC_RecentEmailAddressList", true) as List;

			List<string> strEmailList = null;
			if (Engine.RecentManager != null)
			{
				strEmailList = (Engine.RecentManager as OfficeRecentManager).GetEmailAddressList();
			}
			if (recentEmailList != null && strEmailList != null && strEmailList.Count > 0)
			{
				strEmailList.Reverse();

				foreach (var szEmail in strEmailList)
				{
					recentEmailList.AddItem(new Data(szEmail, null, null));
				}
			}
		}

		/// <summary>
		/// Chooses and fills the tab that matches the stored type code. Only the first non-empty
		/// line of the stored display text is kept; for example, "Total\r\nQ1" becomes "Total".
		/// </summary>
		private void InitHyperlinkControl()
		{
			// find current tab
			var tabControl = this.Find("IDC_ConnectHyperlinkTab", true) as Tab;
			if (tabControl == null)
				return;

			if (displayText != null && Set.ItemExist((global::System.Int32)ItemId.IDC_DisplayText))
			{
				string strDispText = Set.GetString((global::System.Int32)ItemId.IDC_DisplayText);
				if (!string.IsNullOrEmpty(strDispText))
				{
					string[] strSplitDispText = strDispText.Split(new String[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
					displayText.Text = strSplitDispText[0].ToString();
				}
			}

			var bOption = Engine.Framework.IsOption("DisableOnlineService");

			var nType = Set.GetUInt((global::System.Int32)ItemId.IDC_HyperlinkType);
			// When online services are disabled, web and e-mail links open on the cell tab. Code 4
			// shares the e-mail tab. Any other code disables OK and leaves the tab selection
			// unchanged.
			switch (nType)
			{
				case 5:     // HclHyperlinkType.HCLHLNK_LINK
				case 7:     // HclHyperlinkType.HCLHLNK_NEW_DOCUMENT
					{
						tabControl.SelectedIndex = 0;
						InitFileTabControl();
						break;
					}

				case 2:     // HclHyperlinkType.HCLHLNK_CELLLINK
					{
						tabControl.SelectedIndex = 1;
						InitCurrentDocTabControl();
						break;
					}

				case 1:     // HclHyperlinkType.HCLHLNK_WEB
					{
						if (bOption == true)
						{
							tabControl.SelectedIndex = 1;
							InitCurrentDocTabControl();
						}
						else
						{
							tabControl.SelectedIndex = 2;
							InitURLTabControl();
						}
						break;
					}

				case 3:     // HclHyperlinkType.HCLHLNK_EMAIL                
				case 4:     // HclHyperlinkType.HCLHLNK_PAGE
					{
						if (bOption == true)
						{
							tabControl.SelectedIndex = 1;
							InitCurrentDocTabControl();
						}
						else
						{
							tabControl.SelectedIndex = 3;
							InitEMailTabControl();
						}
						break;
					}

				default:
					EnableOkBtn(false);
					return;
			}

			EnableOkBtn(true);
		}

		/// <summary>
		/// Selects the stored path in the combo, inserting it at index 0 if FindString does not
		/// find it.
		/// </summary>
		private void InitFileTabControl()
		{
			if (existingFile != null && Set.ItemExist((global::System.Int32)ItemId.IDC_URLText))
			{
				var szFilePath = Set.GetString((global::System.Int32)ItemId.IDC_URLText);
				var idx = existingFile.FindString(szFilePath);
				if (idx != -1)
				{
					existingFile.SelectedIndex = idx;
				}
				else
				{
					existingFile.InsertItem(0, new Data(szFilePath, null, null));
					existingFile.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Compares the name with each stored sheet name using culture-aware, case-sensitive
		/// string.Compare. On a match it selects that index in the list, which works because the
		/// list was filled in the same array order.
		/// </summary>
		private bool ChoiceSheetList(string lpszSheetName)
		{
			if (Set.ItemExist((global::System.Int32)ItemId.IDC_SheetNameList))
			{
				HncParameterSetModule.HncParameterArray list = Set.GetItemArray((global::System.Int32)ItemId.IDC_SheetNameList);
				global::System.Int32 nCnt = list.GetCount();

				for (global::System.Int32 nIdx = 0; nIdx < nCnt; nIdx++)
				{
					if (string.Compare(lpszSheetName, list.GetString(nIdx)) == 0)
					{
						if (sheetOrDefinedNameList != null)
							sheetOrDefinedNameList.SelectedIndex = nIdx;
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Splits the stored reference at the first '!'; for example, "Data!B2" gives sheet "Data"
		/// and cell "B2". Without a '!', both parts are the whole string. A name that is not a
		/// sheet switches to defined-name mode, rebuilds the list so that the name is selected, and
		/// resets the cell to "A1".
		/// </summary>
		private void InitCurrentDocTabControl()
		{
			if (sheetOrDefinedNameList != null && referenceCellType != null && Set.ItemExist((global::System.Int32)ItemId.IDC_URLText))
			{
				var szRange = Set.GetString((global::System.Int32)ItemId.IDC_URLText);
				var sheetName = (szRange.IndexOf("!") > 0) ? szRange.Substring(0, szRange.IndexOf("!")) : szRange;
				var referenceName = szRange.Substring(szRange.IndexOf("!") + 1);

				if (ChoiceSheetList(sheetName))
				{
					referenceCellType.SelectedIndex = (int)DocConst.HypLinkRefSheetItem.HypLinkRefSheet;
				}
				else
				{
					referenceCellType.SelectedIndex = (int)DocConst.HypLinkRefSheetItem.HypLinkRefDefinedName;
					RefreshSheetOrDefinedNameList(sheetName);
				}

				if (referenceCell.Text != null)
				{
					if (referenceCellType.SelectedIndex == (int)DocConst.HypLinkRefSheetItem.HypLinkRefDefinedName)
						referenceCell.Text = "A1";
					else
						referenceCell.Text = referenceName;

				}
			}
		}

		/// <summary>
		/// A stored address not found in the combo is appended at the end, so its index is looked
		/// up again before it is selected.
		/// </summary>
		private void InitURLTabControl()
		{
			if (webAddress != null && Set.ItemExist((global::System.Int32)ItemId.IDC_URLText))
			{
				var szWebAddress = Set.GetString((global::System.Int32)ItemId.IDC_URLText);
				var nIdx = webAddress.FindString(szWebAddress);
				if (nIdx == -1)
				{
					webAddress.AddItem(new Data(szWebAddress, null, null));
					nIdx = webAddress.FindString(szWebAddress);
				}

				webAddress.SelectedIndex = nIdx;

			}
		}

		/// <summary>
		/// Splits the stored link at the first '?' into address and query, and takes the title from
		/// after the first '=' in the query; for example, "mailto:a@b?subject=Hi" gives
		/// "mailto:a@b" and "Hi".
		/// </summary>
		private void InitEMailTabControl()
		{
			if (Set.ItemExist((global::System.Int32)ItemId.IDC_URLText))
			{
				var szEmail = Set.GetString((global::System.Int32)ItemId.IDC_URLText);
				if (!string.IsNullOrEmpty(szEmail))
				{
					string szAddress = szEmail;
					string szTitle = szEmail;
					var szIndex1 = szEmail.IndexOf('?');
					if (szIndex1 >= 0)
					{
						szAddress = szEmail.Substring(0, szIndex1);
						szTitle = szEmail.Substring(szIndex1 + 1);
					}

					if (emailAddress != null)
						emailAddress.Text = szAddress;

					string szEmailTitle = szTitle.Substring(szTitle.IndexOf('=') + 1);
					if (emailTitle != null)
						emailTitle.Text = szEmailTitle;
				}
			}
		}

		/// <summary>
		/// A value of 1 in IDC_EnableDisplayText disables the display text box; any other value, or
		/// no item, leaves it enabled.
		/// </summary>
		private void EnableCtrl()
		{
			bool bEmail = true;

			if (Set.ItemExist((global::System.Int32)ItemId.IDC_EnableDisplayText))
			{
				var nType = Set.GetUInt((global::System.Int32)ItemId.IDC_EnableDisplayText);
				if (nType == 1)
					bEmail = false;
			}

			// 표시 텍스트
			if (displayText != null)
				(displayText as Edit).IsEnabled = bEmail;
		}

		/// <summary>
		/// Looks up the OK button on every call and does nothing if it is not found.
		/// </summary>
		private void EnableOkBtn(bool isEnable)
		{
			var okButton = this.Find("IDC_Ok", true) as DialogButton;
			if (okButton == null)
				return;

			okButton.IsEnabled = isEnable;
		}

		/// <summary>
		/// Adds the mailto prefix as the user types, unless userEditedMailto is set. For "a",
		/// "mailto:".IndexOf("a") is 1, so the text becomes "mailto:a" with the caret moved to the
		/// end. "m" is at index 0, so typing the prefix by hand is left alone, and empty text also
		/// matches at 0. Text of 7 or more characters that does not start with the prefix (checked
		/// case-insensitively) is prefixed, unless the caret sits before 7; in that case the user
		/// is taken to be editing the prefix.
		/// </summary>
		private void OnChangeEmail(Edit emailEdit)
		{
			bool isChange = false;
			bool isMovingCursor = false;

			if (emailEdit.Text.Length >= mailtoString.Length)
			{
				var strCompare = emailEdit.Text.Substring(0, mailtoString.Length);
				strCompare = strCompare.ToLower();
				if (strCompare.CompareTo(mailtoString) != 0)
				{
					// mailto를 수정함
					isChange = true;
					if (emailEdit.CaretIndex < mailtoString.Length)
					{
						isMovingCursor = true;
						userEditedMailto = true;
					}
				}
			}
			else
			{
				//  mailto문자열 포함됨 
				var strCompare = emailEdit.Text;
				strCompare = strCompare.ToLower();
				if (mailtoString.IndexOf(strCompare) != 0)
				{
					// mailto를 수정함
					isChange = true;
				}
			}

			if (isChange == true && userEditedMailto == false && isMovingCursor == false)
			{
				System.Text.StringBuilder sbMailTo = new System.Text.StringBuilder();
				sbMailTo.AppendFormat("{0}{1}", mailtoString, emailEdit.Text);
				emailEdit.Text = sbMailTo.ToString();
				emailEdit.Select(emailEdit.Text.Length, 0);
			}
		}

		private void OnChangeWeb(Combo web)
		{
			var _web = web as ITextable;
			if (_web == null)
				return;

			if (_web.Text.Length == 4)
			{
				var strCompare = _web.Text.Substring(0, 4);
				strCompare = strCompare.ToLower();
				if (strCompare.CompareTo("www.") == 0)
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.AppendFormat("{0}{1}", "http://", _web.Text);
					_web.Text = sb.ToString();
					web.Select(_web.Text.Length, 0);
				}
			}
		}

		/// <summary>
		/// Returns the selected name, followed by "!" and the cell text in sheet mode; for example,
		/// "Data" and "B2" give "Data!B2". With nothing selected it returns "", which makes OnOK
		/// skip writing the URL.
		/// </summary>
		private string MakeSheetRange()
		{
			string strRef = "";
			if (sheetOrDefinedNameList != null && referenceCellType != null &&
				sheetOrDefinedNameList.SelectedIndex != -1)
			{
				strRef = sheetOrDefinedNameList.SelectedItem.Caption;
				if (referenceCellType.SelectedIndex == (int)DocConst.HypLinkRefSheetItem.HypLinkRefSheet && referenceCell != null)
				{
					strRef += "!";
					strRef += referenceCell.Text;
				}
			}
			return strRef;
		}

		#endregion
	}
}
