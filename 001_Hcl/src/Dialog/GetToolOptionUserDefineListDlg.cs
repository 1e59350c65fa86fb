/*
 * Loads a dialog from its XML layout and, after base initialization, binds the IDC_IsMultiRow
 * selector to item 16389 of the dialog's parameter set.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Data;
using Hnc.Controls.Commands;
using Hnc.Controls.Managers;
using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
    class GetToolOptionUserDefineListDlg : HclParameterSetDlg
    {
        public GetToolOptionUserDefineListDlg(Engine engine)
            : base(engine, "hcell_get_tool_option_user_define_list_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Binder.BindSelect(Find("IDC_IsMultiRow", true) as ISelectEditable, Set, 16389, 6);
        }
    }
}
