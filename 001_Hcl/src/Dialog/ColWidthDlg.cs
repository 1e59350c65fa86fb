/*
 * Shows a dialog whose only bound control is a number field, which edits the column-width
 * parameter of the parameter set under item id 0. The field is bound only when the control found
 * by name supports number editing.
 */
namespace Hcl.Dialog
{
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Dlg;

    // ColWidthDlg.Hcl.Dialog
    internal class ColWidthDlg : HclParameterSetDlg
    {
        public enum ItemId
        {
            None = -1,
            IDC_ColWidth,
        }

        public enum SetId
        {
            Main = 0,
        }

        public ColWidthDlg(Engine engine) : base(engine, "hcell_col_width_dlg.xml") { }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            (this.Find("IDC_ColWidth", true) as INumberEditable).If(x => Binder.BindNumberEdit(x, this.Set, 0, (int)PN.CELL_ATTR_WIDTH));
        }
    }
}
