/*
 * Numeric identifiers for the macro runner dialog; SetId.Main is the parameter-set slot that
 * receives the chosen macro name.
 */
namespace Hcl.Dialog
{
    partial class MacroRunnerDlg
    {
        #region 대화상자 ID
        public enum SetId : int
        {
            Main = 0x00,
        }
        #endregion 대화상자 ID

        #region 항목 ID
        public enum ItemId : int
        {
            None = -1,
            IDC_Macro_Name = 0,
            IDC_Macro_List = 1,
        }
        #endregion 항목 ID
    }
}
