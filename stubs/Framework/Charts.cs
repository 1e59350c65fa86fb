// Stand-in for the maker's UI framework: what the chart and sparkline dialogs use (a list's selection as
// ISelectEditable, RemoveItemAt; the range picking flags).
namespace Hnc.Controls.Widgets
{
    public partial class List : ISelectEditable
    {
        /// <summary>Removes the item at the index; a selection after it moves up with its item, the removed
        /// item's selection goes.</summary>
        public void RemoveItemAt(int index)
        {
            if (index < 0 || index >= items.Count)
                return;
            items.RemoveAt(index);
            if (selectedIndex == index)
                selectedIndex = -1;
            else if (selectedIndex > index)
                selectedIndex--;
            NotifyValueChanged();
        }
    }
}

namespace Hnc.Controls
{
    /// <summary>What a range panel picks: a range with its sheet name (the panel's PICKRANGE_WITH_SHEETNAME),
    /// or one that may also be written in R1C1 style.</summary>
    public enum PickRangeFlag
    {
        Range = 0x4,
        R1c1Range = 0x1004,
    }
}
