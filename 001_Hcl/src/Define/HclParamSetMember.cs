using Hcl.Dialog;

namespace Hcl.Define
{
    /// <summary>
    /// Items of the cell format dialog's parameter set that its alignment tab reads. A member with no
    /// item of that set takes ItemId.None, which no item holds, so it reads 0.
    /// </summary>
    public static class HclParamSetMember
    {
        /// <summary>
        /// Each value is the dialog's ItemId cast to int, so renumbering ItemId moves these members
        /// with it. Being const, the values are copied into callers when they compile, so code in
        /// other assemblies that reads them must be rebuilt after ItemId changes.
        /// </summary>
        public const int Mask                          = (int)ShowCellFormatDlg.ItemId.IDC_PS_BasicMask;
        public const int VerAlign                      = (int)ShowCellFormatDlg.ItemId.IDC_V_AlignmentCombo;
        public const int LeftMargin                    = (int)ShowCellFormatDlg.ItemId.IDC_LeftMarginSpin;
        public const int RightMargin                   = (int)ShowCellFormatDlg.ItemId.IDC_RightMarginSpin;
        public const int IndentationType               = (int)ShowCellFormatDlg.ItemId.IDC_IndentationRadio;
        public const int IndentationValue              = (int)ShowCellFormatDlg.ItemId.IDC_IndentationSpin;
        public const int LspValueType                  = (int)ShowCellFormatDlg.ItemId.IDC_LineSpacingCombo;
        public const int LspValue                      = (int)ShowCellFormatDlg.ItemId.IDC_LineSpacingSpin;
        public const int ParaTop                       = (int)ShowCellFormatDlg.ItemId.IDC_ParaTopSpin;
        public const int ParaBottom                    = (int)ShowCellFormatDlg.ItemId.IDC_ParaBottomSpin;
        public const int MinimizeFontSize              = (int)ShowCellFormatDlg.ItemId.IDC_MinSpacingSpin;
        public const int HycTxtDir                     = (int)ShowCellFormatDlg.ItemId.IDC_TextRotationSpin;

        /// <summary>
        /// The nine members below all hold the same value, so they cannot be told apart by number.
        /// A switch with two of them as case labels does not compile, because the labels would be
        /// duplicates.
        /// </summary>
        public const int IsMultipleObject              = (int)ShowCellFormatDlg.ItemId.None;
        public const int IsMultipleCell                = (int)ShowCellFormatDlg.ItemId.None;
        public const int IsMathObject                  = (int)ShowCellFormatDlg.ItemId.None;
        public const int IsMathText                    = (int)ShowCellFormatDlg.ItemId.None;
        public const int SelectedObjectType            = (int)ShowCellFormatDlg.ItemId.None;
        public const int ShowTextBlock                 = (int)ShowCellFormatDlg.ItemId.None;
        public const int IsTreeCellHaveInnerTables     = (int)ShowCellFormatDlg.ItemId.None;
        public const int IsCellHaveComplexEquation     = (int)ShowCellFormatDlg.ItemId.None;
        public const int IsObjectExistInMultiEquation  = (int)ShowCellFormatDlg.ItemId.None;
    }
}
