/*
 * Asks which part of the cells to fill across a sheet group, using three radio buttons with All
 * preselected, and on OK stores the choice as a number in the set's fill-kind item.
 */
namespace Hcl.Dialog
{
    using Hnc.Office.Dlg;

    class CellFillSheetGroupDlg : HclParameterSetDlg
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
            IDC_Fill_Kind
        }

        #endregion

        public CellFillSheetGroupDlg(Hnc.Controls.Engine engine)
            : base(engine, "hcell_cell_fill_sheet_group_dlg.xml")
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
                // Only drops the references to the radios found in OnInitDialog.
                if (radioAll != null) radioAll = null;
                if (radioContents != null) radioContents = null;
                if (radioFormat != null) radioFormat = null;
            }

            base.Dispose(disposing);

            disposed = true;
        }

        /// <summary>
        /// Initializing.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

			radioAll = Find("IDC_Radio_All", true) as Hnc.Controls.Widgets.ICheckable;
			radioContents = Find("IDC_Radio_Contents", true) as Hnc.Controls.Widgets.ICheckable;
			radioFormat = Find("IDC_Radio_Format", true) as Hnc.Controls.Widgets.ICheckable;

            // All is the default choice on open.
            radioAll.IsChecked = true;
        }

        protected override void OnOK()
        {
            bool? flag;

            // All writes 0, Contents 1 and Format 2. The first checked radio wins, and if none is
            // checked nothing is written before OK proceeds.
            flag = radioAll.IsChecked;
            if (flag.HasValue && flag.Value)
            {
                base.Set.SetUInt((int)ItemId.IDC_Fill_Kind, 9, 0);
            }
            else
            {
                flag = radioContents.IsChecked;
                if (flag.HasValue && flag.Value)
                {
                    base.Set.SetUInt((int)ItemId.IDC_Fill_Kind, 9, 1);
                }
                else
                {
                    flag = radioFormat.IsChecked;
                    if (flag.HasValue && flag.Value)
                    {
                        base.Set.SetUInt((int)ItemId.IDC_Fill_Kind, 9, 2);
                    }
                }
            }

            base.OnOK();
        }

        private Hnc.Controls.Widgets.ICheckable radioAll;
        private Hnc.Controls.Widgets.ICheckable radioContents;
        private Hnc.Controls.Widgets.ICheckable radioFormat;

        private bool disposed;
    }
}
