/*
 * Collects the options for importing database data into the spreadsheet: a name typed in the title
 * edit, and a destination that is either a new sheet or a cell range. On init, controls are found
 * by id and bound to the dialog's Set, then given defaults worked out through the host-supplied
 * events (current selection, sheet name, sheet count). The destination radio decides which of the
 * new-sheet edit and the range panel is enabled. On OK the name and the chosen destination are
 * checked through more events, and only when every check passes are the values written back to Set
 * and the base OK run.
 */
using System;
using System.IO;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hcl.Widgets;

namespace Hcl.Dialog
{
	/// <summary>
	/// 가져오기 다이얼로그
	/// </summary>
	public class ImportDatabaseDlg : HclRangePickableDlg
	{
		/// <summary>
		/// hcell_import_data_dlg.xml 컨트롤 ID
		/// </summary>
		public enum ItemId : int
		{
            /// <summary>None</summary>
            None = -1,
			/// <summary>선택한 파일로부터 데이터를 읽어옵니다.</summary>
			IDC_Title,
			/// <summary>범위</summary>
			IDC_Selection,
			/// <summary>새 시트 : (Static Text)</summary>
			IDC_NewSheet,
			/// <summary>PickRange Option 설정을 위한 대화 상자 설정 용도 </summary>
			IDC_Dest,
			/// <summary>DSN</summary>
			IDC_Dsn,
			/// <summary>가져오기 위한 쿼리</summary>
			IDC_Query ,
		}

		/// <summary>
		/// 데이터 ID
		/// </summary>
        public enum SetId: int
		{
			/// <summary> </summary>
			Main
		}

		#region 이벤트
        /// <summary>
        /// These events are the dialog's only view of workbook state, and each is invoked directly,
        /// so the host must attach handlers before the dialog initialises or OK is pressed.
        /// </summary>
        public event Func<bool, string> GetSelection;
        public event Func<int, string> GetSheetName;
        public event Func<string, bool, bool> NeedsQuotes;
        public event Func<int> GetSheets;
        public event Func<string, bool> ExistSheetByName;
        public event Func<int> GetCellNameCount;
        public event Func<string[]> GetCellNames;
        public event Func<string, bool, bool, bool, bool, bool> IsValidRanges;
        public event Func<string, int> ValidDefinedName;
		#endregion

        private ITextEditable fileNameEdit;  //DataEntry
        private PickRangePanel selectionRange;  //DataEntry
        private ITextEditable newNameEdit;  //DataEntry
        private ISelectEditable destRadio;	//SelectEntry

        private bool disposed;

        /// <summary>
        /// Serves two roles: the value ValidDefinedName returns for a rejected name, and the
        /// longest new sheet name OnOK accepts.
        /// </summary>
        private readonly int invalidName = 31;

        #region 생성자
        public ImportDatabaseDlg(Engine engine)
            :base(engine, "hcell_import_data_dlg.xml")
        {
        }
        #endregion

        #region 생성자/소멸자
        /// <summary>
        /// The disposed flag turns repeated calls into no-ops; with disposing true, handlers are
        /// detached and control references dropped before base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                UnregisterEvent();
                fileNameEdit = null;
                selectionRange = null;
                newNameEdit = null;
                destRadio = null;
            }

            base.Dispose(disposing);

            this.disposed = true;
        }
        private void UnregisterEvent()
        {
            GetSelection.Dispose();	
			GetSheetName.Dispose();	
			NeedsQuotes.Dispose();
			GetSheets.Dispose();	
			ExistSheetByName.Dispose();
			GetCellNameCount.Dispose();	
			GetCellNames.Dispose();
			IsValidRanges.Dispose();
            ValidDefinedName.Dispose();
        }
        #endregion

        #region 호환성
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // InitNameEdit later reads this edit's text, so it has to run after this lookup and
            // binding.
            fileNameEdit = this.Find("IDC_FileNameEdit", true) as ITextEditable;
            if (fileNameEdit != null)
                Binder.BindEdit(fileNameEdit, this.Set, (int)ItemId.IDC_Title);

            selectionRange = this.Find("IDC_Selection", true) as PickRangePanel;
            if (selectionRange != null)
            {
                selectionRange.PanelDialog = this;
                Binder.BindEdit(selectionRange, this.Set, (int)ItemId.IDC_Selection);
            }

            newNameEdit = this.Find("IDC_NewNameEdit", true) as ITextEditable;
            if (newNameEdit != null)
                Binder.BindEdit(newNameEdit, this.Set, (int)ItemId.IDC_NewSheet);

            destRadio = this.Find("IDC_DestRadio", true) as ISelectEditable;
            if (destRadio != null)
            {
                Binder.BindSelect(destRadio, this.Set, (int)ItemId.IDC_Dest, 5);
                destRadio.Commanding += new EventHandler(ImportDatabaseDlg_DestRadio_Commanding);
                // Index 0 means a new sheet and 1 a cell range, matching UpdateDestRadio; with no
                // stored choice the range option is preselected.
                destRadio.SelectedIndex = this.Set.ItemExist((int)ItemId.IDC_Dest) ? this.Set.GetInt((int)ItemId.IDC_Dest) : 1;
            }

            // 초기설정
            InitNameEdit();
            InitSelectionRange();
            InitNewNameEdit();
        }

        protected override void OnInitFocus()
        {
            // Enables and focuses the input that matches the initial radio choice.
            UpdateDestRadio();
        }

        protected override void OnOK()
        {
            // If any control was not found in the layout, OK does nothing and the dialog stays
            // open.
            if (fileNameEdit == null || newNameEdit == null || destRadio == null || selectionRange == null)
                return;

            string newSheet = string.Empty, destCell = string.Empty;
            string fileName = fileNameEdit.Text;

            // The name must be non-empty and pass the host's defined-name check; on failure a
            // message is shown and the dialog stays open.
            if (string.IsNullOrEmpty(fileName) || this.ValidDefinedName(fileName) == this.invalidName)
            {
                this.Engine.Framework.InfoMessageUsingKey("SSERROR_INVALID_NAME");
                return;
            }

            this.GetCellNameCount();
            // A name equal to an existing cell name (string.Equals, so ordinal and case-sensitive)
            // is rejected.
            var cellNames = this.GetCellNames();
            if (cellNames != null)
            {
                foreach (var name in cellNames)
                {
                    if (fileName.Equals(name))
                    {
                        this.Engine.Framework.InfoMessageUsingKey("IDS_ErrSameName");
                        return;
                    }
                }
            }

            // Characters that may not appear in a new sheet name.
            string invalidShName = ":\\/?*[]";
            // New-sheet destination: the name must be 1 to 31 characters long, contain none of
            // those characters and not match an existing sheet; for example "Data[1]" fails on
            // '['.
            if (destRadio.SelectedIndex == 0)
            {
                newSheet = newNameEdit.Text;
                if (string.IsNullOrEmpty(newSheet) || newSheet.Length > this.invalidName || newSheet.IndexOfAny(invalidShName.ToCharArray()) > -1)
                {
                    this.Engine.Framework.InfoMessageUsingKey("IDS_INVALID_SHEET_NAME");
                    return;
                }

                if (this.ExistSheetByName(newSheet))
                {
                    this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInvalidSheet");
                    return;
                }
            }
            else
            {
                // Range destination: an empty reference returns silently with no message, while a
                // non-empty one must pass IsValidRanges.
                destCell = selectionRange.Text;
                if (string.IsNullOrEmpty(destCell))
                    return;

                if (!this.IsValidRanges(destCell, false, false, true, false))
                {
                    this.Engine.Framework.InfoMessageUsingKey("IDS_INVALID_REF");
                    return;
                }
            }

            // 옵션 설정
            this.Set.SetString((int)ImportDatabaseDlg.ItemId.IDC_Title, fileName);	// 파일 이름
            // Both destination strings are stored, but the one not chosen stays empty, so the
            // stored radio index tells which one applies.
            this.Set.SetString((int)ImportDatabaseDlg.ItemId.IDC_Selection, destCell);		// 대상 범위
            this.Set.SetString((int)ImportDatabaseDlg.ItemId.IDC_NewSheet, newSheet);	// 새 시트 이름
            this.Set.SetInt((int)ImportDatabaseDlg.ItemId.IDC_Dest, 5, destRadio.SelectedIndex);

            base.OnOK();
        }
        #endregion

        #region 이벤트 핸들러
        /// <summary>
        /// Runs when the destination radio is used, switching which input is enabled.
        /// </summary>
        private void ImportDatabaseDlg_DestRadio_Commanding(object sender, EventArgs e)
        {
            UpdateDestRadio();
        }
        #endregion

        #region private 함수
        /// <summary>
        /// 파일 이름을 기본 상태로 설정
        /// </summary>
        private void InitNameEdit()
        {
            // Reduces a path to its bare file name with spaces turned into underscores, e.g.
            // "C:\data\sales report.csv" becomes "sales_report"; an empty text or result leaves
            // the edit unchanged.
            if (fileNameEdit == null)
                return;

            string name = fileNameEdit.Text;
            if (string.IsNullOrEmpty(name))
                return;

            name = Path.GetFileNameWithoutExtension(name);
            if (string.IsNullOrEmpty(name))
                return;

            if (name.IndexOf(' ') != -1)
                name = name.Replace(' ', '_');

            fileNameEdit.Text = name;
        }

        /// <summary>
        /// 범위을 기본 상태로 설정
        /// </summary>
        private void InitSelectionRange()
        {
            if (selectionRange == null)
                return;

            selectionRange.SetOption(this, 4);

            // Prefixes the selection with the sheet name GetSheetName gives for -1, e.g.
            // "Sheet1!A1:C5"; if NeedsQuotes reports that the combined text needs quoting, the
            // sheet name is wrapped in single quotes, as in "'My Data'!A1:C5". If either part is
            // empty the panel keeps its text.
            string destCell = this.GetSelection(false);
            if (string.IsNullOrEmpty(destCell))
                return;

            string sheetName = this.GetSheetName(-1);
            if (string.IsNullOrEmpty(sheetName))
                return;

            string destRange = sheetName + "!" + destCell;

            if (this.NeedsQuotes(destRange, false))
                destRange = "'" + sheetName + "'!" + destCell;

            selectionRange.Text = destRange;
        }

        /// <summary>
        /// 새 시트 이름을 기본 상태로 설정
        /// </summary>
        private void InitNewNameEdit()
        {
            if (newNameEdit == null)
                return;

            // This localized string is used as a format pattern, with the counter i passed as its
            // argument.
            string newName = this.Engine.StringManager.GetString("IDS_QuerySheetName", false);
            if (string.IsNullOrEmpty(newName))
            {
                return;
            }

            // Tries counters 1 through sheet count + 1 and keeps the first name not in use; with 2
            // sheets, max is 5 and i runs 1, 2, 3. If every candidate exists, the last one tried
            // is left in the edit.
            int max = GetSheets() + 3;
            string tempName = string.Empty;
            for (int i = 1; i < max - 1; i++ )
            {
                tempName = string.Format(newName, i);

                if (this.ExistSheetByName(tempName) == false)
                    break;
            }

            newNameEdit.Text = tempName;
        }

        /// <summary>
        /// Index 0 enables only the new-sheet edit and index 1 only the range panel, focusing
        /// whichever is enabled; any other index disables both.
        /// </summary>
        private void UpdateDestRadio()
        {
            if (destRadio == null || newNameEdit == null || selectionRange == null)
                return;

            newNameEdit.IsEnabled = (destRadio.SelectedIndex == 0);
            if (newNameEdit.IsEnabled)
                (newNameEdit as Edit).Focus();

            selectionRange.IsEnabled = (destRadio.SelectedIndex == 1);
            if (selectionRange.IsEnabled)
                selectionRange.SetFocus();
        }
        #endregion
    }
}
