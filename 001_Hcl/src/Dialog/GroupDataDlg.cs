/*
 * Initializes a dialog that binds the IDC_RowCol selector to item 0 of the parameter set and, when
 * item 2 is zero, replaces the caption with the IDS_UnGroupData string.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HncParameterSetModule;

using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
    public class GroupDataDlg : HclParameterSetDlg
    {
        /// <summary>
        /// The values double as set item numbers: IDC_RowCol is 0, ID_IsWholeRange is 1 and
        /// ID_IsGroupData is 2.
        /// </summary>
        public enum ItemId : int
        {
            None = -1,
            IDC_RowCol,//行列数据
            ID_IsWholeRange,
            ID_IsGroupData,
        }

        public enum SetId : int
        {
            Main = 0,
        }

        public GroupDataDlg(Engine engine)
            : base(engine, "hcell_group_data_dlg.xml")
        {
        }

        /// <summary>
        /// Initializes the dialog.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
       
            ISelectEditable rowOrCol = Find("IDC_RowCol", true) as ISelectEditable;
            if (null != rowOrCol)
            {
                Binder.BindSelect(rowOrCol, Set, (uint)ItemId.IDC_RowCol, 5);
            }

            // A nonzero item 2 keeps the layout's own caption.
            if (0 == Set.GetUInt((uint)ItemId.ID_IsGroupData))
            {
                Caption = Engine.StringManager.GetString("IDS_UnGroupData");
            }


            return;
        }
    }
}
