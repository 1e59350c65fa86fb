/*
 * Lets the user pick a target document and a sheet position for moving or copying a sheet. It
 * writes the copy flag, the chosen document index and the resolved sheet index into the parameter
 * set. Documents come from the GetBookList handler and sheet names from GetSheetList; the target
 * sheet index comes from GetSheetIndex. Combo row 0 is a locally added "new document" entry, so
 * combo index n maps to document index n-1 in every handler call. updateSheetList reads the
 * combo's selection, so the combo is filled and selected before the list is first built.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Datas;
using Hnc.Controls.Datas.Maps;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;

namespace Hcl.Dialog
{
    /// <summary>
    /// MoveCopySheetDlg class
    /// </summary>
    internal class MoveCopySheetDlg : HclParameterSetDlg
    {    
        #region IDisposable 구현
        /// <summary>
        /// The disposed flag guards Dispose against running twice.
        /// </summary>
        private bool disposed;
        private Combo targetCombo;
        private List sheetList;
        /// <summary>
        /// bookCnt keeps the count returned by GetBookList, and curbookSheetCnt keeps the count
        /// returned by GetSheetList for the selected document.
        /// </summary>
        private int bookCnt = 0, curbookSheetCnt = 0;


        /// <summary>
        /// Initializes a new instance of the <see cref="MoveCopySheetDlg"/> class.
        /// </summary>
        /// <param name="engine">The cross-platform engine</param>
        public MoveCopySheetDlg(Engine engine)
            : base(engine, "hcell_move_copy_sheet_dlg.xml")
        {
        }

        /// <summary>
        /// releases the unmanaged resources used by the <see cref="MoveCopySheetDlg"/>
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both
        /// managed and unmanaged resources; <c>false</c> to
        /// release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                // Handlers are detached while the control references are still set; the controls
                // are disposed and nulled only after that.
                this.UnregisterEvent();

                if (this.targetCombo != null)
                {
                    this.targetCombo.Dispose();
                    this.targetCombo = null;
                }

                if (this.sheetList != null)
                {
                    this.sheetList.RemoveAll();
                    this.sheetList.Dispose();

                    this.sheetList = null;
                }

                this.GetBookList.Dispose();
                this.GetSheetList.Dispose();                                
            }

            base.Dispose(disposing);

            this.disposed = true;
        }
        #endregion  
      
        #region Private methods
        #region Event handling methods
        //종료시 호출되는 이벤트
        private void UnregisterEvent()
        {

            if (this.targetCombo != null)
            {
                this.targetCombo.Commanding -= new EventHandler(this.targetCombo_Commanding);
            }
            if (this.sheetList != null)
            {
                this.sheetList.ItemDoubleClick -= new System.Windows.Input.MouseButtonEventHandler(this.sheetList_ItemDoubleClick);
            }            
        }
        #endregion

        #region Functions
        /// <summary>
        /// 시트 목록을 업데이트 한다.
        /// </summary>
        /// <param name="idxSelect"> 에서 선 택 될 index</param>
        private void updateSheetList(int idxSelect)
        {
            // The list is cleared on each call, so it always reflects only the currently selected
            // document.
            sheetList.RemoveAll();

            //현재 문서(묶음) - 
            var curbookidxSelect = targetCombo.SelectedIndex;
            // Index 0 is the new-document entry, which has no sheets, so the list stays empty. For
            // example, combo index 2 asks GetSheetList for document 1.
            if (curbookidxSelect > 0)
            {
                List<string> nameList = new List<string>();

                this.curbookSheetCnt = this.GetSheetList((int)(curbookidxSelect-1), nameList);
                if (this.curbookSheetCnt > 0)
                {
                    foreach (var item in nameList)
                    {
                        this.sheetList.AddItem(new Data(item));
                    }

                    // An extra final row, captioned by the IDS_MOVE_LAST string, follows the sheet
                    // names, so a document with 3 sheets gives 4 rows. It is added only when at
                    // least one sheet was returned.
                    var lastsheet = this.Engine.StringManager.GetString("IDS_MOVE_LAST");
                    this.sheetList.AddItem(new Data(lastsheet));
                    // Every caller passes 0, so the first row is selected after each rebuild.
                    if (nameList.Count > -1)
                    {
                        this.sheetList.SelectedIndex = idxSelect;
                    }
                }
            }
        }
        #endregion
        #endregion

        public event Func<List<KeyValuePair<string, uint>>, int> GetBookList;
        public event Func<int, List<string>, int> GetSheetList;
        public event Func<int, string, int> GetSheetIndex;


        #region overriden methods
        /// <summary>
        /// Called when dialog is initialized
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            this.targetCombo = this.Find("IDC_TargetTotalDocument", true) as Combo;

            if (this.targetCombo != null)
            {
                List<KeyValuePair<string, uint>> listbook = new List<KeyValuePair<string, uint>>();

                // The new-document entry is added before the handler runs, so it sits at index 0
                // with item data 0, and the documents follow it.
                listbook.Add(new KeyValuePair<string, uint>(this.Engine.StringManager.GetString("IDS_MoveCopyNewDoc"), 0));
                // The handler appends its documents to the same list, and its return value is
                // stored rather than the list length.
                this.bookCnt = this.GetBookList(listbook);          
                foreach (var item in listbook)
                {
                    this.targetCombo.AddItem(new Data(item.Key));
                    // The item data is set on the row just added, which keeps each document's uint
                    // value paired with its caption.
                    this.targetCombo.SetItemData(this.targetCombo.ItemsCount - 1, item.Value);
                }
                
                if (this.targetCombo.ItemsCount > -1)
                {
                    // Index 1 is the first document after the new-document entry.
                    this.targetCombo.SelectedIndex = 1;//문서 메뉴에서 호출된 경우문서가 리스트에 포함되어 있으므로 default는 문서의 첫번째 시트                    
                }

                // 콘트롤의 이벤트 처리를 등록한다.                
                this.targetCombo.Commanding += new EventHandler(this.targetCombo_Commanding);
            }

            this.sheetList = this.Find("IDC_NextSheetFront", true) as Hnc.Controls.Widgets.List;
            if (this.sheetList != null)
            {
                this.sheetList.ItemDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.sheetList_ItemDoubleClick);
            }                

            // This builds the initial list for the document selected above.
            this.updateSheetList(0);
        }

        /// <summary>
        /// Called when OK button is clicked
        /// </summary>
        protected override void OnOK()
        {
            // When the copy box's state is null, item 16385 is left unchanged.
            bool? copyOption = (this.Find("IDC_SheetCopy", true) as ICheckable).IsChecked;
            if(copyOption != null) {
                this.Set.SetInt(16385, 9,
                    (bool)copyOption ? 1 : 0);
            }

            var idxbook = this.targetCombo.SelectedIndex;
            // The raw combo index is stored, so 0 here still means the new document.
            this.Set.SetInt(16387, 9,
                idxbook);
            if (idxbook > 0)//대상 문서 묶음(0) 이 아닌 경우에만
            {
                // The selected caption may be the extra final row; GetSheetIndex is responsible
                // for turning that caption into an index.
                var curSheet = this.sheetList.SelectedItem.Caption;
                // 디스패치문서에 위임하여 시트인덱스를 가져온다.
                var idxsheet = this.GetSheetIndex(idxbook - 1, curSheet);

                //이동위치의 시트 인덱스를 세트한다.
                this.Set.SetInt(16386, 9,
                    idxsheet);
            }

            base.OnOK();
        }
        #endregion

        #region Event handling methods
        /// <summary>
        /// Changing the target document rebuilds the list and selects its first row again.
        /// </summary>
        private void targetCombo_Commanding(object sender, EventArgs e)
        {
            updateSheetList(0);
        }

        /// <summary>
        /// Double-clicking a row confirms the dialog in the same way as the OK button.
        /// </summary>
        private void sheetList_ItemDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.OnOK();
        }
        #endregion                
    }
}
