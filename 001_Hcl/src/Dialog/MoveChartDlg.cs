namespace Hcl.Dialog
{
    using System;
    using System.Collections.Generic;
    using Hnc.Controls;
    using Hnc.Controls.Datas;
    using Hnc.Controls.Datas.Maps;
    using Hnc.Controls.Widgets;

    /// <summary>
    /// MoveChart 대화상자를 정의한다.
    /// </summary>
    public class MoveChartDlg : HclRangePickableDlg
    {
        #region constant values
        /// <summary>
        /// Identifier of parameter set
        /// </summary>
        public enum SetId
        {
            /// <summary>
            /// parameter set
            /// </summary>
            Main = (0)
        }
        /// <summary>
        /// Identifier of parameter items
        /// </summary>
        public enum ItemId
        {
            ID_SHEET_INDEX = (0),   // 시트 위치 번호
        }
        #endregion

        #region IDisposable 구현
        /// <summary>
        /// Guards against running Dispose more than once.
        /// </summary>
        private bool disposed;

        private Hnc.Controls.Widgets.List sheetList;

        /// <summary>
        /// Initializes a new instance of the <see cref="MoveChartDlg"/> class.
        /// MoveChartDlg class 의 새로운 객체 인스턴스를 초기화 한다.
        /// </summary>
        /// <param name="engine">
        /// The cross-platform engine 
        /// </param>
        public MoveChartDlg(Hnc.Controls.Engine engine)
            : base(engine, "hcell_move_chart_dlg.xml")
        {
        }

        /// <summary>
        /// releases the unmanaged resources used by the <see cref="MoveChartDlg"/>
        /// and optionally releases the managed resources.
        /// MoveChartDlg 에 의해 사용되는 비관리 리소스를 할당 해제하고 선택적으로 관리되는 리소스를 할당 해제한다.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; 
        /// <c>false</c> to release only unmanaged resources.
        /// 관리되는 리소스와 관리되지 않는 리소스 모두 할당을 해제하려면 <c>true</c>를, 관리되지
        /// 않는 리소스만 할당을 해제하려면 <c>false</c>를 반환한다.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                this.UnregisterEvent();

                if (this.sheetList != null)
                {
                    // Items are removed before the list itself is disposed.
                    this.sheetList.RemoveAll();
                    this.sheetList.Dispose();

                    this.sheetList = null;
                }
            }

            base.Dispose(disposing);

            this.disposed = true;
        }

        private void UnregisterEvent()
        {
        }
        #endregion

        #region overriden methods
        /// <summary>
        /// Called when dialog is initialized
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            this.sheetList = this.Find("IDC_SheetList", true) as Hnc.Controls.Widgets.List;
            // The sheet list starts with the first sheet selected.
            this.updateSheetList(0);
        }

        /// <summary>
        /// Handles the Commanding event of the OK button
        /// </summary>
        protected override void OnOK()
        {
            // 선택된 시트의 인덱스를 세트한다.
            this.Set.SetInt((int)ItemId.ID_SHEET_INDEX, 9,
                DocProxy.GetSheetIndex(sheetList.SelectedItem.Caption));

            // The sheet index is looked up from the selected caption, so sheet names must be
            // unique within the document.
            base.OnOK();
        }
        #endregion
        #region Functions
        /// <summary>
        /// 시트 목록을 업데이트 한다.
        /// </summary>
        /// <param name="iexSelect">list 에서 선 택 될 iex </param>
        private void updateSheetList(int iexSelect)
        {
            List<string> list = new List<string>();
            // The proxy fills the list and returns the sheet count; with no sheets the list stays
            // empty and nothing is selected.
            int cnt = DocProxy.GetSheetList(list);

            this.sheetList.RemoveAll();

            if (cnt > 0)
            {
                foreach (var item in list)
                {
                    this.sheetList.AddItem(new Data(item));
                }

                if (list.Count > -1)
                {
                    this.sheetList.SelectedIndex = iexSelect;
                }
            }
        }
        #endregion
    }
}
