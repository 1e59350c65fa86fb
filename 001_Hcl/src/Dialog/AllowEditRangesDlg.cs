/*
 * Edits a list of protected ranges and copies it to and from the dialog's parameter set. Each row
 * holds a name, a cell range, a plain password typed in this session and a stored password hash.
 * OnInitDialog loads the rows from the set, and the New and Modify buttons open
 * AllowEditRangesNewDlg, which checks name uniqueness through FindProtectedRangeByName. Each add,
 * modify or delete sets isChanged, which enables Apply. Apply and OK write the rows back through
 * PRListViewToParameterSet, and Apply also asks the ChangedApply handler to commit them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

using Hnc.Office.Dlg;
using Hcl.Widgets;


namespace Hcl.Dialog
{
	internal class AllowEditRangesDlg : HclParameterSetDlg
	{
		public enum RangeId
		{
			None = -1,
			ID_Name,
			ID_Range,
			ID_Str_Password,
			ID_Hash_Password
		}
		/// <summary>
		/// Set by add, modify and delete, and cleared only after a successful apply. It enables
		/// Apply and gates PRListViewToParameterSet.
		/// </summary>
		bool isChanged = false;
		ListView listView;

		/// <summary>
		/// GetSelection supplies the default range text for a new row. ChangedApply commits the
		/// written set and reports success. ShowSheetProtection is raised after the sheet
		/// protection button commits the dialog.
		/// </summary>
		public event Func<string> GetSelection;
		public event Func<bool> ChangedApply;
		public event Action ShowSheetProtection;

		private bool disposed = false;

		//Form Show Flag Add
		[DllImport("user32.dll")]
		private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		[DllImport("user32.dll")]
		private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

		public AllowEditRangesDlg(Hnc.Controls.Engine engine)
			: base(engine, "hcell_allow_edit_ranges_dlg.xml")
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (this.disposed) { return; }
			if (disposing) {
				UnregisterEvent();
			}
			base.Dispose(disposing);
			this.disposed = true;
		}

		private void UnregisterEvent()
		{
			this.GetSelection.Dispose();
			this.ChangedApply.Dispose();
			this.ShowSheetProtection.Dispose();
		}
		
		protected override void OnInitDialog()
		{
			base.OnInitDialog();
			listView = this.Find("IDC_RangeProtectionList",true) as ListView;
			listView.Clear();
			listView.Commanding += new EventHandler(ListView_Commanding);

			Button b = this.Find("IDC_Apply", true) as Button;
			b.Commanding += new EventHandler(OnApply_Executor);

			Button b2 = this.Find("IDC_NewRangeDlg", true) as Button;
			b2.Commanding += new System.EventHandler(NewRangeDlg_Executor);

			Button b3 = this.Find("IDC_ModifyRangeDlg", true) as Button;
			b3.Commanding += new System.EventHandler(ModifyRangeDlg_Executor);

			Button b4 = this.Find("IDC_Delete", true) as Button;
			b4.Commanding += new System.EventHandler(OnDelete_Executor);

			Button b5 = this.Find("IDC_ProtectionSheetDlg", true) as Button;
			b5.Commanding += new System.EventHandler(protectionSheetDlg_Executor);

			ParameterSetToPRListView();

			if(listView != null)
			{
				// Modify and Delete need a row to act on, so they start enabled only when rows
				// were loaded. Apply starts disabled because isChanged is still false.
				bool setEnabled = listView.RowCount>0 ? true : false;
				SetEnableButtonGroup(setEnabled, isChanged);
			}
			
		}

		private void ListView_Commanding(object sender, EventArgs e)
		{

			SetEnableButtonGroup(true, isChanged);
		}


		private void SetEnableButtonGroup(bool setEnabled, bool isChanged)
		{
			Button b = this.Find("IDC_Apply", true) as Button;
			if (b != null)
			{
				b.IsEnabled = isChanged;
			}
			Button b3 = this.Find("IDC_ModifyRangeDlg", true) as Button;
			if(b3 != null)
			{
				b3.IsEnabled = setEnabled;
			}

			Button b4 = this.Find("IDC_Delete", true) as Button;
			if (b4 != null)
			{
				b4.IsEnabled = setEnabled;
			}
		}

		protected override void OnOK()
		{
			PRListViewToParameterSet();
			base.OnOK();
		}

		private void OnApply_Executor(object sender, EventArgs e)
		{
			if(PRListViewToParameterSet())
			{
				if(ChangedApply())
				{
					isChanged = false;
					// Item 16385 is set to 1 by every write, and is reset here once the handler
					// accepts the rows.
					base.Set.SetUInt(16385, 6, 0);
				}

				bool setEnabled = listView.RowCount>0 ? true : false;
				SetEnableButtonGroup(setEnabled, isChanged);
				Button b = this.Find("IDC_NewRangeDlg", true) as Button;
				b.Focus();

			}
		}
		/// <summary>
		/// Returns true when some row's name equals rangeName by case-sensitive ordinal comparison,
		/// but never when rangeName equals beforeName, so an edited range may keep its own name.
		/// rangeName must not be null. Example: with rows "Range1" and "Range2", rangeName "Range2"
		/// and beforeName "Range1" give true.
		/// </summary>
		public bool FindProtectedRangeByName(string rangeName, string beforeName)
		{
			{
				string name;
				int count = listView.RowCount;

				for (int i = 0; i < count; i++)
				{
					name = listView.GetItem(i, (int)RangeId.ID_Name, false) as string;
					if (rangeName.Equals(name) && !rangeName.Equals(beforeName))
						return true;
				}
			}


			return false;
		}

		private void NewRangeDlg_Executor(object sender, System.EventArgs e)
		{
			int index = listView.SelectedIndex;

			HideWindow(false);
			var dlg = new AllowEditRangesNewDlg(this.Engine,this, true);
			dlg.Marker = this.Marker;
			dlg.SetOwner(this);
			dlg.name = MakeProtectedRangeName();
			dlg.ranges = GetSelection();

			var retOK = dlg.ShowDialog();
			if (true == retOK)
			{
				listView.AddRow(dlg.name, dlg.ranges, dlg.password, null);
				isChanged = true;
				SetEnableButtonGroup(true, isChanged);
				if (index == -1)
				{
					listView.SelectedIndex = 0;
				}
				else
				{
					listView.SelectedIndex = index;
				}
			}
			SetModalDialog();
			ShowWindow();
			Button b = this.Find("IDC_NewRangeDlg", true) as Button;
			b.Focus();
			dlg.Dispose();
			dlg = null;

		}
		private void ModifyRangeDlg_Executor(object sender, System.EventArgs e)
		{
			if (listView.SelectedIndexes.Count == 0)
				return;

			int index = listView.SelectedIndexes[0];
			if (index == -1)
				return;

			HideWindow(false);
			var dlg = new AllowEditRangesNewDlg(this.Engine, this, false);
			dlg.Marker = this.Marker;
			dlg.SetOwner(this);
			dlg.name = listView.GetItem(index, (int)RangeId.ID_Name, false) as string;
			dlg.ranges = listView.GetItem(index, (int)RangeId.ID_Range, false) as string;
			string strPassword = listView.GetItem(index, (int)RangeId.ID_Str_Password, false) as string;

			string hashPassword;
			// Convert.ToUInt16 returns 0 for a null string. The child gets the plain password
			// first, then a nonzero hash as its decimal text, and otherwise "".
			ushort hashIntPassword = System.Convert.ToUInt16(listView.GetItem(index, (int)RangeId.ID_Hash_Password, false) as string);
			hashPassword = hashIntPassword.ToString();
			if (strPassword != null)
			{
				dlg.password = strPassword;
			}
			else if (hashIntPassword != 0)
			{
				dlg.password = hashPassword;
			}
			else
			{
				dlg.password = "";
			}

			var retOK = dlg.ShowDialog();
			if (true == retOK)
			{
				// A null password means the kept password was not changed (its box is hidden then).
				object hashItem = (strPassword == null && hashIntPassword != 0 && dlg.password == null)
					? listView.GetItem(index, (int)RangeId.ID_Hash_Password, false) : null;
				// The old plain password is kept when the child returned null. Example: for a row
				// with hash 1234 and no plain password whose password is left untouched, the row
				// is rebuilt with a null plain password and the same hash item.
				object[] values = { dlg.name, dlg.ranges, dlg.password ?? strPassword, hashItem };
				listView.RemoveRow(index);
				listView.InsertRow(values, index);
				isChanged = true;
				SetEnableButtonGroup(true, isChanged);
				listView.SelectedIndex = index;
			}
			SetModalDialog();
			ShowWindow();
			Button b = this.Find("IDC_ModifyRangeDlg", true) as Button;
			b.Focus();
			dlg.Dispose();
			dlg = null;

		}
		private void  OnDelete_Executor(object sender, System.EventArgs e)
		{
			if (listView.SelectedIndexes.Count == 0)
				return;

			int index = listView.SelectedIndexes[0];
			listView.RemoveRow(index);
			isChanged=true;
			if(listView != null)
			{
				bool setEnabled = false;
				// The selection moves to a neighbour after removal. With no rows left, Modify and
				// Delete are disabled. If the removed row was last, the new last row is selected;
				// otherwise the same index, now holding the next row, is selected. Example: with
				// three rows, deleting index 2 leaves RowCount 2, equal to index, so index 1 is
				// selected.
				if (listView.RowCount == 0)
				{
					setEnabled = false;
				}
				else if (listView.RowCount == 1)
				{
					listView.SelectedIndex = 0;
					setEnabled = true;
				}
				else if (index == listView.RowCount)
				{
					index = index - 1;
					listView.SelectedIndex = index;
					setEnabled = true;
				}
				else
				{
					listView.SelectedIndex = index;
					setEnabled = true;
				}
				SetEnableButtonGroup(setEnabled, isChanged);
			}
		}

		private void protectionSheetDlg_Executor(object sender, System.EventArgs e)
		{
			// OnOK runs first, so the rows are written to the set before the ShowSheetProtection
			// handler runs.
			OnOK();
			ShowSheetProtection();
		}

		/// <summary>
		/// Returns false and writes nothing when isChanged is false. Otherwise it rebuilds the
		/// whole 16386 array from every row in order, with the name in 16387 and the range in
		/// 16388. A plain password goes to 16390; if there is none, 16390 is removed and a nonzero
		/// hash goes to 16389.
		/// </summary>
		public bool PRListViewToParameterSet()
		{
			if(isChanged == false)
			{
				return false;
			}

			HncParameterSetModule.HncParameterArray setArray;
			setArray = new HncParameterSetModule.HncParameterArray(0);
			HncParameterSetModule.HncParameterSet itemSet;
			string name;
			string range;
			string strPassword;
			ushort hashIntPassword;
			int count = listView.RowCount;

			for (int i = 0; i < count; i++)
			{
				name = listView.GetItem(i, 0, false) as string;
				range = listView.GetItem(i, 1, false) as string;
				strPassword = listView.GetItem(i, 2, false) as string;
				hashIntPassword = System.Convert.ToUInt16(listView.GetItem(i, 3, false) as string);
				itemSet = new HncParameterSetModule.HncParameterSet(i);
				itemSet.SetString(16387, name);
				itemSet.SetString(16388, range);

				if (strPassword != null)
				{
					itemSet.SetString(16390, strPassword);
				}
				else
				{
					itemSet.RemoveItem(16390);
					if (hashIntPassword != 0)
					{
						itemSet.SetUInt(16389, 7, hashIntPassword);
					}
				}
				
				setArray.SetItemSet(i, itemSet);
			}
			base.Set.SetItemArray(16386, setArray);
			base.Set.SetUInt(16385, 6, 1);
			return true;
		}
		/// <summary>
		/// Leaves the list as it is when the set has no 16386 array. Each loaded row gets a null
		/// plain password and the stored hash, so plain passwords never come back from the set.
		/// </summary>
		public void ParameterSetToPRListView()
		{
			if (!base.Set.ItemExist(16386))
			{
				return;
			}
			listView.Clear();
			HncParameterSetModule.HncParameterArray setArray;
			setArray = base.Set.GetItemArray(16386);

			HncParameterSetModule.HncParameterSet itemSet;
			string name;
			string range;
			ushort hashPassword;
			int count;
			count = setArray.GetCount();

			for (int i = 0; i < count; i++)
			{
				itemSet = setArray.GetItemSet(i);
				name = itemSet.GetString(16387);
				range = itemSet.GetString(16388);
				hashPassword = (ushort)itemSet.GetUInt(16389);
				listView.AddRow(name, range, null, hashPassword);
			}
		}

		/// <summary>
		/// Appends 1, 2, 3 and so on to the localized base name and returns the first name no row
		/// uses. Example: with base "Range" and rows "Range1" and "Range2", the result is "Range3".
		/// </summary>
		public string MakeProtectedRangeName()
		{
			string baseName =this.Engine.StringManager.GetString("IDS_Range", Hnc.Controls.ContainerType.Dialog);
			string realName;
			int index = 1;

			while (true)
			{
				realName = baseName + index;
				if (!this.FindProtectedRangeByName(realName, null))
				{
					break;
				}
				index++;
			}

			return realName;
		}

		private void SetModalDialog()
		{
			//Modal Dialog Back InActive Appearance property setting 
			IntPtr hWnd = IntPtr.Zero;

			var dictionary = HclDlgApp.FrameManager.GetFrames();
			if (dictionary != null)
			{
				foreach (var win in dictionary.Values)
				{
					hWnd = win.GetWindowHandle(true);

					if (hWnd != IntPtr.Zero)
					{
						// Index -16 is GWL_STYLE and 0x08000000 is WS_DISABLED, so this sets that
						// style bit on every frame window that has a handle.
						SetWindowLong(hWnd, -16,
							((GetWindowLong(hWnd, -16) & ~0x08000000) | 0x08000000));
					}
				}
			}
		}

	}
}
