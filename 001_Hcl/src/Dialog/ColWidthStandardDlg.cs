/*
 * Shows a dialog for the standard column width and binds its number field to the width parameter
 * of the parameter set under item id 1.
 */
namespace Hcl.Dialog
{
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Dlg;

    internal class ColWidthStandardDlg : HclParameterSetDlg
    {
        public enum ItemId
        {
            None = -1,
            IDC_Is_Standard,
            IDC_ColStandardWidth,
        }

        public enum SetId
        {
            Main = 0,
        }

        public ColWidthStandardDlg(Engine engine) : base(engine, "hcell_col_width_standard_dlg.xml") { }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // Item id 1 matches ItemId.IDC_ColStandardWidth, because None is -1 and
            // IDC_Is_Standard is 0.
            Binder.BindNumberEdit(this.Find("IDC_ColStandardWidth", true) as INumberEditable, this.Set, 1, (int)PN.CELL_ATTR_WIDTH);
        }
    }
}
