/*
 * Lists the tables of an OLE DB data source and stores the one the user selects. The connection
 * string is read from item 8 of the parameter set the caller supplies. The table list comes from
 * the document's pivot manager through its OLE DB helper, and each table becomes one row. OK
 * writes the chosen table name into item 9. If the table list cannot be loaded, the dialog closes.
 */
using System;
using System.Text;

using Hnc.Controls;
using Hnc.Controls.Datas;
using Hnc.Controls.Datas.Maps;
using Hnc.Controls.Widgets;

namespace Hcl.Dialog
{
    // 데이터베이스에서 가져오기
    // 데이터 베이스의 테이블을 가져온다.
    internal class OLEDBTableImportDlg : HclParameterSetDlg
    {
        public OLEDBTableImportDlg(Engine engine, HclAppModule.HclMarker marker,
            HncParameterSetModule.HncParameterSet set) :
            base(engine, "hcell_oledb_table_import_dlg.xml")
        {
            // Marker and Set come from the caller, and OnOK and InitTableInfo read that Set.
            this.Marker = marker;
            this.Set = set;
        }

        #region overrides methods
        protected override void OnInitDialog()
        {
            //연결된 데이터베이스의 테이블 목록을 설정한다.
            base.OnInitDialog();

            this.databaseTableList = this.Find("IDC_DatabaseTableList", true) as ListView;
            // Without the list control, nothing is loaded and the dialog is not closed.
            if(null == this.databaseTableList)
            {
                return;
            }

            // Any failed lookup or query makes InitTableInfo return false, which closes the
            // dialog.
            if(!this.InitTableInfo())
            {
                this.Close();
            }
        }

        protected override void OnOK()
        {
            if(null == this.Set)
            {
                return;
            }

            // Column 0 holds the table name, and InitTableInfo preselects row 0.
            var tableName = this.databaseTableList.GetItem(this.databaseTableList.SelectedIndex, 0, false) as string;
            this.Set.SetString(9, tableName);

            base.OnOK();
        }
        #endregion

        #region private methods
        private bool InitTableInfo()
        {
            if(null == this.Set)
            {
                return false;
            }

            if (null == this.DocProxy)
            {
                return false;
            }

            var pivotMgrProxy = this.DocProxy.GetPivotManager();
            if (null == pivotMgrProxy)
            {
                return false;
            }

            var oLEDBUtilProxy = pivotMgrProxy.GetOLEDBUtil();
            if (null == oLEDBUtilProxy)
            {
                return false;
            }

            var connectString = this.Set.GetString(8);
            
            string [,]tableInfo = null;
            var errmsg = "";
            // The number of requested columns comes from the list view's header count, and
            // tableInfo is filled by reference. An error text is shown only when the helper
            // supplies one.
            if(!oLEDBUtilProxy.GetTableList(connectString, this.databaseTableList.Header.Count, ref tableInfo, ref errmsg))
            {
                if(!String.IsNullOrEmpty(errmsg))
                {
                    this.Engine.Framework.ErrorMessage(errmsg);
                }

                return false;
            }

            // Each row's columns 0 through 4 are read, so the returned table needs at least five
            // columns.
            var tableCount = tableInfo.GetLength(0);
            for(var i = 0; i < tableCount; i++)
            {
                //테이블 명칭, 레코드갯수, 필드 갯수, 제작일, 변경일
                var name = tableInfo[i, 0];
                var rowcount = tableInfo[i, 1];
                var fieldcount = tableInfo[i, 2];
                var makedate = tableInfo[i, 3];
                var changedate = tableInfo[i, 4];

                this.databaseTableList.AddRow(new object[]
                {
                    name, rowcount, fieldcount, makedate, changedate
                });
            }
            // Preselecting the first row gives OnOK a selection even if the user never clicks a
            // row.
            this.databaseTableList.SelectedIndex = 0;
            return true;
        }
        #endregion

        #region private variables
        private ListView databaseTableList;
        #endregion
    }
}
