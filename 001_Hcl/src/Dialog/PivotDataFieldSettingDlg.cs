/*
 * Edits a pivot data field. It shows the original field name read-only and binds an editable
 * display name and a summary-function list to the parameter set. It keeps the display name's
 * function prefix in step with the selected function. The function list is disabled when the set's
 * limit item is nonzero or the selected pivot is an OLAP table. The value-format button raises
 * DataFieldCellFormat for the caller to handle, and OK refuses an empty name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Image = Hnc.Controls.Image;

namespace Hcl.Dialog
{
    internal class PivotDataFieldSettingDlg : HclParameterSetDlg
    {
        public enum SetId
        {
            Main,
        }

        /// <summary>
        /// Item positions in the parameter set, starting at 0.
        /// </summary>
        public enum ItemId
        {
            ID_OriginalName,   // ReadOnly
            ID_ViewName,
            ID_SubtotalFunc,
            ID_UseLimited,
        }

        private ICheckable btnCellFormat;
        private ITextEditable viewFieldName;
        private List functionList;
        public int isUseLimited;

        /// <summary>
        /// Raised when the value-format button is pressed; its bool result is not used here.
        /// </summary>
        public event Func<bool> DataFieldCellFormat;

        public PivotDataFieldSettingDlg(Engine engine) : base(engine, "hcell_pivot_datafield_setting_dlg.xml")
        {
        }

        private bool disposed;
        protected override void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                UnregisterEvent();
                btnCellFormat = null;
                viewFieldName = null;
                functionList = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

        private void UnregisterEvent()
        {
            DataFieldCellFormat.Dispose();

            if (functionList != null)
                functionList.Commanding -= OnSelectListItem;

            if (btnCellFormat != null)
                btnCellFormat.Commanding -= OnSelectCellFormat;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // Stored in a public field, and also decides below whether the function list is
            // enabled.
            isUseLimited = this.Set.GetUInt((int)ItemId.ID_UseLimited);

            var viewOriginalFieldName = Find("IDC_OriginalFieldName", true) as ITextEditable;
            if (viewOriginalFieldName != null)
                Binder.BindEdit(viewOriginalFieldName, Set, (int)ItemId.ID_OriginalName, true);

            viewFieldName = Find("IDC_ViewFieldName", true) as ITextEditable;
            if (viewFieldName != null)
                Binder.BindEdit(viewFieldName, Set, (int)ItemId.ID_ViewName, false);

            functionList = Find("IDC_FunctionList", true) as List;
            if (functionList != null)
            {
                Binder.BindSelect(functionList, Set, (int)ItemId.ID_SubtotalFunc, 9);
                functionList.Commanding += OnSelectListItem;

                HclAppModule.CHclPivotLayoutMgrProxy layoutMgr = DocProxy.GetPivotLayoutManager();
                HclAppModule.CHclPivotObjProxy pivotObj = layoutMgr.GetSelectedPivotObj();
                if (isUseLimited != 0 || (pivotObj != null && pivotObj.IsOLAPPivotTable()))
                    functionList.IsEnabled = false;
            }

            btnCellFormat = Find("IDC_ValueFormat", true) as ICheckable;
            if (btnCellFormat != null)
            {
                btnCellFormat.Commanding += OnSelectCellFormat;
            }
        }

        private void OnSelectCellFormat(object sender, EventArgs e)
        {
            DataFieldCellFormat();
        }

        private void OnSelectListItem(object sender, EventArgs e)
        {
            // The display name is treated as "<function> : <rest>". If the part before the first "
            // : " is the caption of some list item, it is replaced by the newly chosen caption and
            // the rest is kept, so "Sum : Sales" becomes "Count : Sales". A prefix that is not a
            // list caption leaves the name alone. A name without " : " is replaced by the caption
            // alone.
            string sHeadName = functionList.SelectedItem.Caption;
            string sCutName = viewFieldName.Text;
            int nP = sCutName.IndexOf(" : ");
            if (nP >= 0)
            {
                bool bFunc = false;
                string sFunc = sCutName.Substring(0, nP);
                foreach (Data data in functionList.ItemsSource)
                {
                    if (data.Caption == sFunc)
                    {
                        bFunc = true;
                        break;
                    }
                }

                if (bFunc)
                {
                    this.viewFieldName.Text = sHeadName + sCutName.Substring(nP);
                }
            }
            else
            {
                this.viewFieldName.Text = sHeadName;
            }
        }

        protected override void OnOK()
        {
            // Returning without base.OnOK keeps the dialog open after the message, so the user can
            // enter a name.
            if (viewFieldName.Text.Length == 0)
            {
                Hnc.Controls.MessageBox.Show(Engine, Engine.StringManager.GetString("SSERROR_CANNOT_BE_MODIFIED_PTITEM_NULL", false));
                return;
            }
            Set.SetString((int)ItemId.ID_ViewName, viewFieldName.Text);
            base.OnOK();
        }
    }
}
