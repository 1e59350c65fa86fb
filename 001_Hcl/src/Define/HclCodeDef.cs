namespace Hcl.Define
{
    /// <summary>
    /// The document tasks that the macro actors ask the engine for, by the command and set numbers of
    /// AID and SetID.
    /// </summary>
    public static class HclCodeDef
    {
        public enum HCF_TASK_DOCUMENT
        {
            /// <summary>The script editor command (ScriptEditorDlg).</summary>
            SHOW_SCRIPT_EDITOR_DLG = AID.HCLAID_TOOL_MACRO_VBSEDITOR,
            /// <summary>The macro options command (MacroOptionDlg).</summary>
            MACRO_OPTION = AID.HCLAID_TOOL_MACRO_OPTION,
        }

        /// <summary>The set that carries a macro's procedure info: the set of MacroOptionDlg.</summary>
        public const int METHOD_PROC_INFO_PARAM_NUM = SetID.HCLSETID_MACRO_OPTION;
    }
}
