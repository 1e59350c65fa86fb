using Hnc.Controls;

namespace Hcl.Widgets
{
    /// <summary>
    /// The fields of one area of a pivot table's field list; its Id names the area (IDC_PivotRowField,
    /// IDC_PivotColField, IDC_PivotPageField or IDC_PivotDataField) and fieldIndex is the pivot field of
    /// the item the user works on.
    /// </summary>
    public class PivotList : Hnc.Controls.Widgets.List
    {
        public int fieldIndex = -1;

        public PivotList(Engine engine)
            : base(engine)
        {
        }
    }
}
