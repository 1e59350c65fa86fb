/*
 * Lets the user pick one sheet from a list built from two parallel arrays in the parameter set,
 * one of names and one of indexes, and writes the picked sheet's index back to the set on OK.
 * OnInitDialog fills the list and hooks double-click, which acts like OK, and Dispose detaches
 * that handler.
 */
namespace Hcl.Dialog
{
    using Hnc.Controls.Widgets;
    using Hnc.Office.Dlg;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Input;

    class CancelHideSheetDlg : HclParameterSetDlg
    {
        #region Enums
        /// <summary>
        /// Sets id.
        /// </summary>
        public enum SetId
        {
            Main,
        }

        /// <summary>
        /// Items id.
        /// </summary>
        public enum ItemId
        {
            /// <summary>
            /// None is -1, so the named items count up from 0.
            /// </summary>
            None = -1,
            IDC_Sheet_Names,
            IDC_Sheet_Indexs,
            IDC_Hidden_Cancel_Sheet_Number,
        }

        #endregion

        public CancelHideSheetDlg(Hnc.Controls.Engine engine)
            : base(engine, "hcell_cancel_hide_sheet_dlg.xml")
        {
        }

        /// <summary>
        /// disposer.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        /// <summary>
        /// Unregister events.
        /// </summary>
        protected void UnregisterEvent()
        {
            List listCtrl = Find("IDC_Sheet_Names", true) as List;
            if (listCtrl != null)
            {
                listCtrl.ItemDoubleClick -= new MouseButtonEventHandler(OnDblclkListSheetHidden);
            }
        }

        /// <summary>
        /// Initializing.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // シートセットの取得
            HncParameterSetModule.HncParameterArray arraySheetString = null;
            HncParameterSetModule.HncParameterArray arraySheetNumber = null;
            
            if (Set.ItemExist((int)CancelHideSheetDlg.ItemId.IDC_Sheet_Names))
            {
                arraySheetString = Set.GetItemArray((int)CancelHideSheetDlg.ItemId.IDC_Sheet_Names);
            }

            if (Set.ItemExist((int)CancelHideSheetDlg.ItemId.IDC_Sheet_Indexs))
            {
                arraySheetNumber = Set.GetItemArray((int)CancelHideSheetDlg.ItemId.IDC_Sheet_Indexs);
            }

            // If the name and index arrays differ in length, the list is left empty and
            // double-click is never hooked.
            int nCount = arraySheetString.GetCount();

            // シート名とシートINDEX取得
            if (arraySheetString.GetCount() != arraySheetNumber.GetCount())
            {
                return;
            }

            // リストコントロールにシート名を追加
            List listCtrl = Find("IDC_Sheet_Names", true) as List;
            if (listCtrl == null)
            {
                return;
            }

            string strSheetName;
            int nSheetIndex = -1;
            for (int i = 0; i < nCount; i++)
            {
                strSheetName = arraySheetString.GetString(i);
                nSheetIndex = arraySheetNumber.GetInt(i);
                // The sheet index travels as the item's tag and is read back in OnOK.
                listCtrl.AddItem(new Hnc.Controls.Widgets.Data(strSheetName, null, nSheetIndex));
            }

            // select the first sheet by default.
            if (listCtrl.ItemsCount > 0)
            {
                // Preselects the first sheet so OK returns an index without a click.
                listCtrl.SelectedIndex = 0;
            }

            // double click event handler registration.
            if (listCtrl != null)
            {
                listCtrl.ItemDoubleClick += new MouseButtonEventHandler(OnDblclkListSheetHidden);
            }

        }

        protected override void OnOK()
        {
            List listCtrl = Find("IDC_Sheet_Names", true) as List;
            if (listCtrl == null)
            {
                base.OnOK();
                return;
            }

            int nSheetNumber = -1;
            // With no selection, -1 is written to the set.
            if (listCtrl.SelectedIndex != -1)
            {
                nSheetNumber = (int)listCtrl.SelectedItem.Tag;
            }
            
            // シート番号セット
			base.Set.SetInt((int)CancelHideSheetDlg.ItemId.IDC_Hidden_Cancel_Sheet_Number, 4, nSheetNumber);

            // Runs after the sheet number is stored, so the stored value is in place when the
            // dialog closes.
            base.OnOK();
        }

        private void OnDblclkListSheetHidden(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking an item confirms it exactly as the OK button does.
            OnOK();
        }

        private bool disposed;
    }
}
