namespace Hcl.Widgets
{
    /// <summary>
    /// The kinds of reference a range panel takes when a range is picked into it, as option bits
    /// of PickRangePanel.SetOption.
    /// </summary>
    public static class SelectRangeType
    {
        /// <summary>A reference written as a formula, "=A1:B2".</summary>
        public const int Regular = PickRangePanel.PICKRANGE_WITH_EQUAL;

        /// <summary>The picked range replaces what the field holds.</summary>
        public const int ZeroRegular = PickRangePanel.PICKRANGE_OVERWRITE_FIRST;

        /// <summary>A reference with its sheet name.</summary>
        public const int Name = PickRangePanel.PICKRANGE_WITH_SHEETNAME;

        /// <summary>A list source: a formula reference on the current sheet only.</summary>
        public const int LimitedName = PickRangePanel.PICKRANGE_WITH_EQUAL | PickRangePanel.PICKRANGE_CUR_SHEET_ONLY;
    }
}
