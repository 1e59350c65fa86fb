using System;
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hcl.Widgets
{
    /// <summary>
    /// The kinds of filter menu; the number is passed to the FilterMenu constructor.
    /// </summary>
    public static class FilterMenuType
    {
        public const int Autofilter = 0;
        public const int Smarttable = 1;
    }

    /// <summary>
    /// How many levels below a year node ExpandWantDepth opens: NoneLevel stops, MonthLevel shows
    /// the months, DayLevel the days.
    /// </summary>
    public enum FilterLevelType
    {
        NoneLevel = 0,
        MonthLevel = 1,
        DayLevel = 2,
    }

    /// <summary>
    /// The parts of a date value string "year;month;day[;hour;minute;second]". A string with more
    /// parts than DateTimeStringTypeCount also has a time.
    /// </summary>
    public enum DateTimeStringType
    {
        Year = 0,
        Month = 1,
        Day = 2,
        DateTimeStringTypeCount = 3,
        Hour = 3,
        Minute = 4,
        Second = 5,
    }

    public partial class FilterMenu
    {
        /// <summary>
        /// Fills the colour submenu with the column's cell colours and font colours. Each entry's
        /// id is the preview id prefix and its index into cellColorList or fontColorList, as the
        /// colour handlers read it back. Returns the id of the entry of the colour the column is
        /// filtered by, or null.
        /// </summary>
        private string AttachColorFilterSubMenu()
        {
            string checkedId = null;
            this.colorFilterBtn.Items.Clear();
            this.cellColorList = new List<ColorFilterInfo>();
            this.fontColorList = new List<uint>();

            uint filteredFore = 0;
            uint filteredBack = 0;
            int filteredPattern = 0;
            int filteredIsCell = 0;
            bool isFiltered = this.filterData.GetFilteredColor(ref filteredFore, ref filteredBack, ref filteredPattern, ref filteredIsCell);

            if (this.filterData.HasCellDefColor())
            {
                AddColorItem("IDC_Cell_NoFill", Engine.StringManager.GetString("IDS_FillCellNothing", false), cellColorBtn_Commanding);
                if (isFiltered && filteredIsCell == 1 && filteredFore == 0xDFFFFFFF && filteredBack == 0xFFFFFFFF && filteredPattern == 0)
                    checkedId = "IDC_Cell_NoFill";
            }

            int count = this.filterData.GetCellColorListCount();
            for (int i = 0; i < count; i++)
            {
                uint fore = 0xDFFFFFFF;
                uint back = 0xFFFFFFFF;
                int pattern = 0;
                this.filterData.GetCellColor(i, ref fore, ref back, ref pattern);
                this.cellColorList.Add(new ColorFilterInfo(fore, back, pattern, true));
                string id = CellColorPrevBtnDefaultId + i;
                AddColorItem(id, string.Format("#{0:X8}", back), cellColorBtn_Commanding);
                if (isFiltered && filteredIsCell == 1 && filteredFore == fore && filteredBack == back && filteredPattern == pattern)
                    checkedId = id;
            }
            AddColorItem(MoreCellColorBtnId, Engine.StringManager.GetString("IDS_MoreColor", false), moreColorBtn_Commanding);

            if (this.filterData.HasFontDefColor())
            {
                AddColorItem("IDC_Font_Auto", Engine.StringManager.GetString("IDS_Auto", false), fontColorBtn_Commanding);
                if (isFiltered && filteredIsCell == 0 && filteredFore == 0)
                    checkedId = "IDC_Font_Auto";
            }

            count = this.filterData.GetFontColorListCount();
            for (int i = 0; i < count; i++)
            {
                uint color = 0xDFFFFFFF;
                this.filterData.GetFontColor(i, ref color);
                this.fontColorList.Add(color);
                string id = FontColorPrevBtnDefaultId + i;
                AddColorItem(id, string.Format("#{0:X8}", color), fontColorBtn_Commanding);
                if (isFiltered && filteredIsCell == 0 && filteredFore == color && filteredFore != 0)
                    checkedId = id;
            }
            AddColorItem(MoreFontColorBtnId, Engine.StringManager.GetString("IDS_MoreColor", false), moreColorBtn_Commanding);

            return checkedId;
        }

        /// <summary>
        /// Enter in the value tree does what OK does, while OK can be pressed.
        /// </summary>
        public void KeyDownForEnter()
        {
            if (this.ok != null && this.ok.IsEnabled)
                this.ok_Commanding(this.ok, EventArgs.Empty);
        }

        /// <summary>
        /// Up from the top of the value tree moves the focus to the search box.
        /// </summary>
        public void SetTreeViewOuterFocus()
        {
            if (this.searchEdit != null)
                this.searchEdit.Focus();
        }

        /// <summary>
        /// The row buttons of the value tree filter at once by the row's value: greater than it,
        /// smaller than it, or the same.
        /// </summary>
        public void ConditionOneBtnClick(object dataContext)
        {
            FilterByRowValue(dataContext, Hcl.Dialog.DataFilterCustomDlg.Operator.GreaterClause);
        }

        public void ConditionTwoBtnClick(object dataContext)
        {
            FilterByRowValue(dataContext, Hcl.Dialog.DataFilterCustomDlg.Operator.LessClause);
        }

        public void ConditionThreeBtnClick(object dataContext)
        {
            FilterByRowValue(dataContext, Hcl.Dialog.DataFilterCustomDlg.Operator.EqualClause);
        }

        /// <summary>
        /// Closes the menu and applies a custom filter of one clause, as the custom filter dialog
        /// writes it (set 1186: operator 16386, operand 16387, second clause 16388/16389, AND/OR 16390).
        /// </summary>
        private void FilterByRowValue(object dataContext, Hcl.Dialog.DataFilterCustomDlg.Operator clause)
        {
            var data = dataContext as TreeViewData;
            if (data == null || this.filterData == null)
                return;
            this.IsOpen = false;
            var set = new HncParameterSetModule.HncParameterSet(1186);
            set.SetInt(16386, 5, (int)clause);
            set.SetString(16387, data.Caption);
            set.SetInt(16388, 5, (int)Hcl.Dialog.DataFilterCustomDlg.Operator.IsTheSameClause);
            set.SetString(16389, "");
            set.SetInt(16390, 5, (int)Hcl.Dialog.DataFilterCustomDlg.Condition.AND);
            this.filterData.FilterCustom(set, false);
        }

        private void AddColorItem(string id, string caption, EventHandler commanding)
        {
            var button = new Button(Engine);
            button.Id = id;
            button.Caption = caption;
            button.Commanding += commanding;
            this.colorFilterBtn.Add(button);
        }
    }
}
