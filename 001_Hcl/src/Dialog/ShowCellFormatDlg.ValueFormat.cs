/*
 * Runs the value-format tab of the cell-format dialog. It looks up the tab's widgets, attaches
 * handlers to them, reads the starting format from the parameter set and keeps
 * ValueFormat().Format in step with what the user picks. A category row (0 to 11) goes through
 * SelectPanel, which shows one child panel and calls that category's Init...List method; each Init
 * method sets which widgets are visible, may fill a list, and calls an Update...FormatString
 * method that writes the new format string. UpdateDisplay then renders the preview and copies the
 * format into the user-define edit box. The handlers share currentPanel, lastSelMinusIndex,
 * defaultFractionPoint, curDateList, curTimeList and valFormatNum, so InitValueFormatTabCtrl must
 * run before any of them fires.
 */
using Hcl.Actor.CellFormat;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using AttrType = Hnc.Controls.AttrType;



namespace Hcl.Dialog
{
    public partial class ShowCellFormatDlg : HclParameterSetDlg
    {
        #region private method

        /// <summary>
        /// Everything after the tab lookup, including reading the starting format and choosing the
        /// first panel, runs only when the IDC_CellFormat_Value tab is found; otherwise the widget
        /// fields other than numListLabel are left as they were and no handlers are attached.
        /// </summary>
        private void InitValueFormatTabCtrl()
        {
            TabItem tabItem = this.dialogTab.Find("IDC_CellFormat_Value", true) as TabItem;
            // numListLabel is looked up before the tab check, so it is assigned even when the
            // value tab is absent.
            this.numListLabel = Find("IDC_NumberListLabel", true) as Label;
            if (null != tabItem)
            {
                tabItem.Visibility = AttrType.Visibility.Visible;
                this.categoryList = Find("IDC_ValFormatList", true) as List;
                if (null != this.categoryList)
                {
                    // CheckValid validates the visible panel before the category changes;
                    // Commanding rebuilds the panel for the new category; a double click applies
                    // the category and closes the dialog with OK.
                    this.categoryList.CheckValid += new RoutedEventHandler(this.categoryList_CheckValid);
                    this.categoryList.Commanding += new EventHandler(this.OnSelectCategory);
                    this.categoryList.ItemDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.OnDbClickedList);
                }
                this.fractionPointSpin = (Find("IDC_FractionSpin", true) as Spin);
                if (null != this.fractionPointSpin)
                {
                    // Digit changes regenerate the format of whichever numeric panel is current;
                    // see fractionPointSpin_TextChanged.
                    this.fractionPointSpin.TextChanged +=new System.Windows.Controls.TextChangedEventHandler(this.fractionPointSpin_TextChanged);                
                }
                this.symbolLabel = (Find("IDC_SymbolLabel", true) as Label);
                this.formatStringLabel = (Find("IDC_FormatStringLabel", true) as Label);
                this.symbolCombo = (Find("IDC_SymbolCombo", true) as Combo);
                if (null != this.symbolCombo)
                {
                    this.symbolCombo.Commanding += new EventHandler(this.OnSelectSymbol);
                }
                this.commaCheck = (Find("IDC_CommaCheck", true) as Check);
                if (null != this.commaCheck)
                {
                    this.commaCheck.Commanding += new EventHandler(this.OnCheckThousandUnitComma);
                }
                this.formatAddBtn = (Find("IDC_FormatAddButton", true) as Button);
                if (null != this.formatAddBtn)
                {
                    this.formatAddBtn.Commanding += new EventHandler(this.OnFormatAdd);
                }
                this.formatDelBtn = (Find("IDC_FormatDeleteButton", true) as Button);
                if (null != this.formatDelBtn)
                {
                    this.formatDelBtn.Commanding += new EventHandler(this.OnFormatDelete);
                }
                this.minusItemList = (Find("IDC_NegativeNumberList", true) as List);
                if (null != this.minusItemList)
                {
                    this.minusItemList.Commanding += new EventHandler(this.OnSelChangeMinusList);
                    // The negative-number list and the date/time list share OnDbClickedList with
                    // the category list, so a double click on any of them commits the dialog.
                    this.minusItemList.ItemDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.OnDbClickedList);
                }
                // Both string lists are created here, before LoadDateTimeFormatList fills them and
                // before GetValFormatIndex and the date/time Init methods index into them.
                this.curDateList = new List<string>();
                this.curTimeList = new List<string>();
                this.dateTimeItemList = (Find("IDC_DateTimeList", true) as List);
                if (null != this.dateTimeItemList)
                {
                    this.dateTimeItemList.Commanding += new EventHandler(this.OnSelChangeDateTimeList);
                    this.dateTimeItemList.ItemDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.OnDbClickedList);
                }
                this.deleteButton = (Find("IDC_Delete", true) as Button);
                if (null != this.deleteButton)
                {
                    this.deleteButton.Commanding += new EventHandler(this.OnUserDefineDelete);
                }
                this.userDefineEdit = (Find("IDC_UserDefineEdit", true) as Edit);
                if (null != this.userDefineEdit)
                {
                    this.userDefineEdit.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.OnEditUserDefineEdit);
                }
                // Maps a row of dateTimeItemList to a stored format number; OnUserDefineDelete
                // reads it and renumbers it after a removal.
                this.valFormatNum = new Dictionary<int, UInt64>();
                // Panel 0 is the general panel; defaultFractionPoint stays true until the user
                // edits the digit spin, which lets SetDefaultFractionPoint choose the digit count
                // on a symbol change.
                this.currentPanel = 0;
                this.defaultFractionPoint = true;
                // When either item 2 or item 3 in the parameter set is nonzero, IgnoreDonCare is
                // set on ValueFormat().
                if (Set.ItemExist(2) && Set.ItemExist(3))
                {
                    ValueFormat().IgnoreDonCare = Set.GetInt(2) != 0 || Set.GetInt(3) != 0;
                }
                // When item 16 is missing the format stays empty, which later selects the general
                // panel with no category row selected.
                string format = "";
                if (Set.ItemExist(16))
                {
                    format = Set.GetString(16);
                }
                // The order matters: the date/time lists are loaded first, the format is parsed so
                // that CategoryIndex and the other parsed fields are set, Format is stored, and
                // only then is FormatIndex computed, because GetValFormatIndex reads Format and
                // CategoryIndex and matches against the loaded lists.
                this.LoadDateTimeFormatList();
                ValueFormat().GetParserValueFormat(format);
                ValueFormat().Format = format;
                ValueFormat().FormatIndex = this.GetValFormatIndex();
                int currencyCount = ValueFormat().GetCurrencyCount();
                if (null != this.symbolCombo)
                {
                    // The combo is cleared and refilled with one caption per currency, so its row
                    // i matches currency index i used by GetCurrencySymbol and the other currency
                    // lookups.
                    this.symbolCombo.RemoveAll();
                    for (int i = 0; i < currencyCount; i++)
                    {
                        Data item = new Data(null);
                        item.Caption = ValueFormat().GetCurrencyDescription(i);
                        this.symbolCombo.AddItem(item);
                    }
                    this.symbolCombo.SelectedIndex = ValueFormat().SymbolIndex;
                    this.fractionPointSpin.Value = (double)ValueFormat().FractionPoint;
                    this.commaCheck.IsChecked = ValueFormat().Has1000UnitComma;
                    // The restored negative-number row is recorded in lastSelMinusIndex in the
                    // same assignment that selects it.
                    this.lastSelMinusIndex = this.minusItemList.SelectedIndex = ValueFormat().MinusIndex;
                }
                // Three outcomes: an empty format clears the category selection (-1) but shows the
                // general panel; a parsed format with CategoryIndex 0 or more selects that row and
                // its panel; a format whose CategoryIndex is negative shows the general panel
                // without touching the list selection.
                if (format == "")
                {
                    this.categoryList.SelectedIndex = -1;
                    this.SelectPanel(0);
                }
                else
                {
                    if (ValueFormat().CategoryIndex > -1)
                    {
                        this.categoryList.SelectedIndex = ValueFormat().CategoryIndex;
                        this.SelectPanel(this.categoryList.SelectedIndex);
                    }
                    else
                    {
                        this.SelectPanel(0);
                    }
                }
            }
        }

        /// <summary>
        /// Fills curDateList and curTimeList, each preferring the formats saved by the recent
        /// manager and falling back to the document's current list when nothing was loaded or the
        /// saved locale differs from the registered locale. Example: dates saved under locale A
        /// while the registered locale is B fail the localeId check, so GetCurDateList supplies the
        /// dates.
        /// </summary>
        private void LoadDateTimeFormatList()
        {
            this.curDateList.Clear();
            this.curTimeList.Clear();
            int localeId = 0;
            bool loadRecentFormat = HclDlgApp.RecentManager.LoadDateFormatInfos(this.curDateList, ref localeId);
            if (!loadRecentFormat || localeId != DocProxy.GetRegLocaleID())
            {
                DocProxy.GetCurDateList(this.curDateList);
            }
            // localeId is passed by ref again, so the time check compares the locale returned for
            // the time list, not the one from the date load.
            loadRecentFormat = HclDlgApp.RecentManager.LoadTimeFormatInfos(this.curTimeList, ref localeId);
            if (!loadRecentFormat || localeId != DocProxy.GetRegLocaleID())
            {
                DocProxy.GetCurTimeList(this.curTimeList);
            }
        }

        /// <summary>
        /// Works out which row of the date or time list the current format sits on. For category 4
        /// (date) or 5 (time) the format is turned into its unparsed form and compared with the
        /// unparsed form of each non-empty stored entry; the first equal entry's position is
        /// returned. If unparsing succeeds but nothing matches, the category is switched to 11 and
        /// 0 is returned. In all other cases the existing FormatIndex is kept. Example: a format
        /// equal to curDateList[3] after unparsing returns 3.
        /// </summary>
        private int GetValFormatIndex()
        {
            string format = "";
            string curFormat = "";
            string parserFormat = ValueFormat().Format;
            if (ValueFormat().CategoryIndex == 4)
            {
                if (DocProxy.GetUnparsedFormatString(parserFormat, ref format))
                {
                    // i holds the list count once; j walks the positions 0 to count-1.
                    for (int i = this.curDateList.Count, j = 0; j < i; j++)
                    {
                        string tFormat = this.curDateList[j];
                        if (!string.IsNullOrEmpty(tFormat))
                        {
                            // Empty entries are skipped, so an empty stored string can never match
                            // the format.
                            DocProxy.GetUnparsedFormatString(tFormat, ref curFormat);
                            if (format == curFormat)
                            {
                                return j;
                            }
                        }
                    }
                    // A date format not in the list is moved to the user-defined category, whose
                    // panel will show it.
                    ValueFormat().CategoryIndex = 11;
                    return 0;
                }
            }
            else
            {
                if (ValueFormat().CategoryIndex == 5)
                {
                    if (DocProxy.GetUnparsedFormatString(parserFormat, ref format))
                    {
                        for (int i = this.curTimeList.Count, j = 0; j < i; j++)
                        {
                            string tFormat = this.curTimeList[j];
                            if (!string.IsNullOrEmpty(tFormat))
                            {
                                DocProxy.GetUnparsedFormatString(tFormat, ref curFormat);
                                if (format == curFormat)
                                {
                                    return j;
                                }
                            }
                        }
                        // Same fallback for a time format that matches no stored time entry.
                        ValueFormat().CategoryIndex = 11;
                        return 0;
                    }
                }
            }
            return ValueFormat().FormatIndex;
        }

        /// <summary>
        /// Runs before the category list accepts a change: it checks the widget values on the child
        /// panel of IDC_TabPanel that is currently shown and sets e.Handled when
        /// Util.CheckValidateValue reports a bad value. Nothing is checked when the tab panel is
        /// missing, no child is selected (-1), or the selected child is not a Panel.
        /// </summary>
        private void categoryList_CheckValid(object sender, RoutedEventArgs e)
        {
            TabPanel panel = Find("IDC_TabPanel", true) as TabPanel;
            if (null == panel)
            {
                return;
            }
            if (-1 < panel.SelectedIndex)
            {
                Panel tPanel = panel.Children[panel.SelectedIndex] as Panel;
                if (null != tPanel)
                {
                    IList<Widget> widgets = (tPanel as Panel).Children;
                    if (!Hnc.Controls.Util.CheckValidateValue(widgets, true))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void OnSelectCategory(object sender, System.EventArgs e)
        {
            // SelectPanel rebuilds the chosen panel and rewrites ValueFormat().Format, so the preview
            // follows the new category at once.
            this.SelectPanel((sender as List).SelectedIndex);
            // Changed is set after the panel rebuild so that a committed dialog carries the new
            // format.
            ValueFormat().Changed = true;
        }

        /// <summary>
        /// Shared by the category, negative-number and date/time lists. Only a double click on the
        /// category list re-selects the panel; for the other lists the format already built from
        /// their selection is kept. The dialog is then committed through OnOK.
        /// </summary>
        private void OnDbClickedList(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if ((sender as List).Id == "IDC_ValFormatList")
            {
                this.SelectPanel((sender as List).SelectedIndex);
            }
            ValueFormat().Changed = true;
            this.OnOK();
        }

        /// <summary>
        /// The spin value is truncated to an int and stored as the digit count; clearing
        /// defaultFractionPoint stops SetDefaultFractionPoint from overwriting the user's choice
        /// later. The number (1) and currency (2) panels rebuild their negative-number list and
        /// regenerate the format; account (3), percent (6) and exponent (8) only regenerate the
        /// format; on any other panel only the preview is refreshed.
        /// </summary>
        private void fractionPointSpin_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ValueFormat().FractionPoint = (int)((sender as Spin).CurValue);
            defaultFractionPoint = false;
            // The selected negative-number row is saved before the list is rebuilt below.
            this.lastSelMinusIndex = this.minusItemList.SelectedIndex;
            if (1 == this.currentPanel)
            {
                this.InitNumFormatList();
                this.UpdateNumberFormatString();
            }
            else
            {
                if (2 == this.currentPanel)
                {
                    this.InitCurrencyFormatList();
                    this.UpdateCurrencyFormatString();
                }
                else
                {
                    if (3 == this.currentPanel)
                    {
                        this.UpdateAccountFormatString();
                    }
                    else
                    {
                        if (6 == this.currentPanel)
                        {
                            this.UpdatePercentFormatString();
                        }
                        else
                        {
                            if (8 == this.currentPanel)
                            {
                                this.UpdateExponentFormatString();
                            }
                        }
                    }
                }
            }
            this.UpdateDisplay();
            ValueFormat().Changed = true;
        }

        /// <summary>
        /// Toggling the comma changes the sample text shown in the negative-number list between
        /// plain and grouped, so the list is rebuilt before the number format is regenerated.
        /// </summary>
        private void OnCheckThousandUnitComma(object sender, System.EventArgs e)
        {
            this.lastSelMinusIndex = this.minusItemList.SelectedIndex;
            this.InitNumFormatList();
            this.UpdateNumberFormatString();
            this.UpdateDisplay();
            ValueFormat().Changed = true;
        }

        private void OnSelectSymbol(object sender, System.EventArgs e)
        {
            // The default digit count is applied first so that the regenerated format below uses
            // it.
            this.SetDefaultFractionPoint();
            this.lastSelMinusIndex = this.minusItemList.SelectedIndex;
            // Currency rebuilds its negative-number list because the sample rows depend on the
            // chosen currency's symbol, position and minus position; account has no
            // negative-number list and only regenerates its format.
            if (2 == this.currentPanel)
            {
                this.InitCurrencyFormatList();
                this.UpdateCurrencyFormatString();
            }
            else
            {
                if (3 == this.currentPanel)
                {
                    this.UpdateAccountFormatString();
                }
            }
            this.UpdateDisplay();
            ValueFormat().Changed = true;
        }

        /// <summary>
        /// Decides the kind of entry to add from the selected category (0 for date, 1 for time, -1
        /// otherwise), opens the add-format action dialog with that kind in its parameter set and,
        /// when it returns 1, reloads both lists from the recent-format store, rebuilds the list
        /// for that kind and selects its last row. The action and the parameter set are disposed
        /// whether the dialog returned 1 or not.
        /// </summary>
        private void OnFormatAdd(object sender, System.EventArgs e)
        {
            int type = -1;
            if (4 == this.categoryList.SelectedIndex)
            {
                type = 0;
            }
            else
            {
                if (5 == this.categoryList.SelectedIndex)
                {
                    type = 1;
                }
            }
            HncParameterSetModule.HncAction action = HclAppModule.HclActionManager.GetInstance().CreateAction(base.Marker, 0xd24e);
            HncParameterSetModule.HncParameterSet actionParam = new HncParameterSetModule.HncParameterSet(0);
            actionParam.SetInt(0x62, 5, type);
            if (1 == action.PopupDlg(actionParam))
            {
                this.LoadDateTimeFormatList();
                if (0 == type)
                {
                    this.InitDateFormatList();
                }
                else
                {
                    if (1 == type)
                    {
                        this.InitTimeFormatList();
                    }
                }
                // The last row is selected even when type is -1; in that case no list was rebuilt
                // and no format string is regenerated, but the preview still refreshes.
                this.dateTimeItemList.SelectedIndex = this.dateTimeItemList.ItemsCount - 1;
                if (0 == type)
                {
                    this.UpdateDateFormatString();
                }
                else
                {
                    if (1 == type)
                    {
                        this.UpdateTimeFormatString();
                    }
                }
                this.UpdateDisplay();
                ValueFormat().Changed = true;
                this.EnableAddDel();
            }
            actionParam.Dispose();
            actionParam = null;
            action.Dispose();
            action = null;
        }

        /// <summary>
        /// Removes the selected row from the widget and the entry at the same position from
        /// curDateList or curTimeList, then saves that list with the registered locale so that
        /// LoadDateTimeFormatList loads the shortened list next time. The widget rows and the
        /// string list must stay one to one for RemoveAt(sel) to remove the matching entry.
        /// </summary>
        private void OnFormatDelete(object sender, System.EventArgs e)
        {
            if (null != this.dateTimeItemList)
            {
                int sel = this.dateTimeItemList.SelectedIndex;
                this.dateTimeItemList.RemoveItemAt(sel);
                if (4 == this.categoryList.SelectedIndex)
                {
                    curDateList.RemoveAt(sel);
                    HclDlgApp.RecentManager.SaveDateFormatInfos(this.curDateList, DocProxy.GetRegLocaleID());
                }
                else
                {
                    if (5 == this.categoryList.SelectedIndex)
                    {
                        curTimeList.RemoveAt(sel);
                        HclDlgApp.RecentManager.SaveTimeFormatInfos(this.curTimeList, DocProxy.GetRegLocaleID());
                    }
                }
                // Selection falls back to row 0 so that the format update below reads a valid list
                // entry.
                this.dateTimeItemList.SelectedIndex = 0;
                if (4 == this.categoryList.SelectedIndex)
                {
                    this.UpdateDateFormatString();
                }
                else
                {
                    if (5 == this.categoryList.SelectedIndex)
                    {
                        this.UpdateTimeFormatString();
                    }
                }
                this.UpdateDisplay();
                ValueFormat().Changed = true;
                // Delete stays enabled only while the newly selected row is past the locale's own
                // formats; see EnableAddDel.
                this.EnableAddDel();
            }
        }

        /// <summary>
        /// Only the number and currency panels use the negative-number row; on other panels just
        /// the preview is refreshed.
        /// </summary>
        private void OnSelChangeMinusList(object sender, System.EventArgs e)
        {
            if (1 == this.currentPanel)
            {
                this.UpdateNumberFormatString();
            }
            else
            {
                if (2 == this.currentPanel)
                {
                    this.UpdateCurrencyFormatString();
                }
            }
            this.UpdateDisplay();
            ValueFormat().Changed = true;
        }

        /// <summary>
        /// dateTimeItemList is shared by the date (4), time (5), fraction (7), etc (10) and
        /// user-define (11) panels, so currentPanel decides how the selected row becomes a format.
        /// Add/delete state is refreshed only for date and time, and the user-define Delete button
        /// only for panel 11.
        /// </summary>
        private void OnSelChangeDateTimeList(object sender, System.EventArgs e)
        {
            if (4 == this.currentPanel)
            {
                this.UpdateDateFormatString();
                this.EnableAddDel();
            }
            else
            {
                if (5 == this.currentPanel)
                {
                    this.UpdateTimeFormatString();
                    this.EnableAddDel();
                }
                else
                {
                    if (7 == this.currentPanel)
                    {
                        this.UpdateFractionFormatString();
                    }
                    else
                    {
                        if (10 == this.currentPanel)
                        {
                            this.UpdateEtcFormatString();
                        }
                        else
                        {
                            if (11 == this.currentPanel)
                            {
                                this.UpdateUserDefineFormatString();
                                this.UpdateDeleteButton();
                            }
                        }
                    }
                }
            }
            this.UpdateDisplay();
            ValueFormat().Changed = true;
        }

        /// <summary>
        /// The typed text becomes the format as is; it is not checked here, and IsValidFormat
        /// reports a bad format later.
        /// </summary>
        private void OnEditUserDefineEdit(object sender, RoutedEventArgs e)
        {
            string text = (sender as Edit).Text;
            ValueFormat().Format = text;
            this.UpdateDisplay();
            ValueFormat().Changed = true;
        }

        /// <summary>
        /// Refuses, with the IDS_CANNOT_DELETE_FORMAT message, to delete a row whose stored number
        /// is -1 or below kNrDefValFormats; otherwise it removes the row and its stored format and
        /// shifts the later mappings. Example: count 4, rows 1..3 mapped to 31, 32,
        /// NOT_INSERTED_YET, deleting row 1 leaves row 1 mapped to 31 and row 2 to
        /// NOT_INSERTED_YET, drops key 3, and keeps row 1 selected.
        /// </summary>
        private void OnUserDefineDelete(object sender, System.EventArgs e)
        {
            int selIndex = this.dateTimeItemList.SelectedIndex;
            int count = this.dateTimeItemList.ItemsCount;
            // selIndex must be a key of valFormatNum, since the Dictionary indexer throws
            // KeyNotFoundException otherwise. The unchecked cast keeps the low 32 bits, so a
            // stored UInt64.MaxValue becomes -1.
            int valIndex = (int)this.valFormatNum[selIndex];
            if (valIndex == -1 || (valIndex != -1 && valIndex < Hcl.Dialog.ShowCellFormatDlg.kNrDefValFormats))
            {
                string message = this.Engine.StringManager.GetString("IDS_CANNOT_DELETE_FORMAT", false);
                this.Engine.Framework.ErrorMessage(message, "", 0, null, 0, "");
            }
            else
            {
                this.dateTimeItemList.RemoveItemAt(selIndex);
                if (valIndex != -1)
                {
                    ValueFormat().DeleteValueFormat(valIndex);
                }
                // The rows below move up one row, and their stored formats down one number.
                for (int pos = selIndex; pos < count - 1; pos++)
                    this.valFormatNum[pos] = this.valFormatNum[pos + 1] == NOT_INSERTED_YET ? NOT_INSERTED_YET : this.valFormatNum[pos + 1] - 1;
                this.valFormatNum.Remove(count - 1);
                count--;
                // Rows remaining: the same position stays selected, or the new last row when the
                // deleted row was last. No rows left: the dialog returns to the general panel.
                if (count > 0)
                {
                    if (selIndex < count)
                    {
                        this.dateTimeItemList.SelectedIndex = selIndex;
                    }
                    else
                    {
                        this.dateTimeItemList.SelectedIndex = count - 1;
                    }
                    this.UpdateUserDefineFormatString();
                    this.UpdateDeleteButton();
                    this.UpdateDisplay();
                }
                else
                {
                    this.SelectPanel(0);
                    this.dateTimeItemList.SelectedIndex = 0;
                    this.UpdateUserDefineFormatString();
                    this.UpdateDeleteButton();
                    this.UpdateDisplay();
                }
                ValueFormat().Changed = true;
            }
        }

        /// <summary>
        /// Shows the child panel and widgets for category sel and rebuilds its format. Child 0
        /// serves general (0) and text (9), child 1 the numeric kinds (1, 2, 3, 6, 8), and child 2
        /// the list-based kinds (4, 5, 7, 10, 11). The Delete button is shown only for 11. Nothing
        /// happens, and currentPanel is left unchanged, when the tab panel, the IDC_DescribeFormat
        /// label or deleteButton is missing.
        /// </summary>
        private void SelectPanel(int sel)
        {
            TabPanel tabPanel = Find("IDC_TabPanel", true) as TabPanel;
            Label label = Find("IDC_DescribeFormat", true) as Label;
            if (null != tabPanel && null != label && null != this.deleteButton)
            {
                // currentPanel is set before the switch, so an out-of-range sel such as -1 is
                // stored as is while the default branch builds the general format.
                this.currentPanel = sel;
                switch (sel)
                {
                    case 0:
                        tabPanel.SelectChildPanel(0);
                        label.Visibility = AttrType.Visibility.Hidden;
                        this.deleteButton.Visibility = AttrType.Visibility.Hidden;
                        this.InitGeneralList();
                        break;
                    case 1:
                        tabPanel.SelectChildPanel(1);
                        this.deleteButton.Visibility = AttrType.Visibility.Hidden;
                        label.Visibility = AttrType.Visibility.Visible;
                        label.Caption = base.Engine.StringManager.GetString("IDS_ReportingFormExplainNumber", false);
                        this.InitNumFormatList();
                        break;
                    case 2:
                        tabPanel.SelectChildPanel(1);
                        this.deleteButton.Visibility = AttrType.Visibility.Hidden;
                        label.Visibility = AttrType.Visibility.Visible;
                        label.Caption = base.Engine.StringManager.GetString("IDS_ReportingFormExplainCurrency", false);
                        this.InitCurrencyFormatList();
                        break;
                    case 3:
                        tabPanel.SelectChildPanel(1);
                        this.deleteButton.Visibility = AttrType.Visibility.Hidden;
                        label.Visibility = AttrType.Visibility.Visible;
                        label.Caption = base.Engine.StringManager.GetString("IDS_ReportingFormExplainAccount", false);
                        this.InitAccountFormatList();
                        break;
                    case 4:
                        tabPanel.SelectChildPanel(2);
                        this.deleteButton.Visibility = AttrType.Visibility.Hidden;
                        label.Visibility = AttrType.Visibility.Visible;
                        label.Caption = base.Engine.StringManager.GetString("IDS_ReportingFormExplainDate", false);
                        this.InitDateFormatList();
                        break;
                    case 5:
                        tabPanel.SelectChildPanel(2);
                        this.deleteButton.Visibility = AttrType.Visibility.Hidden;
                        label.Visibility = AttrType.Visibility.Visible;
                        label.Caption = base.Engine.StringManager.GetString("IDS_ReportingFormExplainTime", false);
                        this.InitTimeFormatList();
                        break;
                    case 6:
                        tabPanel.SelectChildPanel(1);
                        this.deleteButton.Visibility = AttrType.Visibility.Hidden;
                        label.Visibility = AttrType.Visibility.Visible;
                        label.Caption = base.Engine.StringManager.GetString("IDS_ReportingFormExplainPercent", false);
                        this.InitPercentFormatList();
                        break;
                    case 7:
                        tabPanel.SelectChildPanel(2);
                        this.deleteButton.Visibility = AttrType.Visibility.Hidden;
                        label.Visibility = AttrType.Visibility.Hidden;
                        this.InitFractionFormatList();
                        break;
                    case 8:
                        tabPanel.SelectChildPanel(1);
                        this.deleteButton.Visibility = AttrType.Visibility.Hidden;
                        label.Visibility = AttrType.Visibility.Hidden;
                        this.InitExponentFormatList();
                        break;
                    case 9:
                        tabPanel.SelectChildPanel(0);
                        label.Visibility = AttrType.Visibility.Hidden;
                        this.deleteButton.Visibility = AttrType.Visibility.Hidden;
                        this.InitTextFormatList();
                        break;
                    case 10:
                        tabPanel.SelectChildPanel(2);
                        this.deleteButton.Visibility = AttrType.Visibility.Hidden;
                        label.Visibility = AttrType.Visibility.Visible;
                        label.Caption = base.Engine.StringManager.GetString("IDS_ReportingFormExplainEtc", false);
                        this.InitEtcFormatList();
                        break;
                    case 11:
                        tabPanel.SelectChildPanel(2);
                        this.deleteButton.Visibility = AttrType.Visibility.Visible;
                        label.Visibility = AttrType.Visibility.Visible;
                        label.Caption = base.Engine.StringManager.GetString("IDS_ReportingFormExplainUserDefine", false);
                        this.InitUserDefineFormatList();
                        break;
                    default:
                        this.InitGeneralList();
                        break;
                }
            }
        }

        /// <summary>
        /// An empty format counts as valid. Otherwise ValueFormat checks the syntax, and on failure
        /// the IDS_INVALID_FORMAT text is filled with the format through string.Format, shown as an
        /// error, and false is returned.
        /// </summary>
        private bool IsValidFormat()
        {
            if (ValueFormat().Format != "")
            {
                if (!ValueFormat().IsValidValueFormat(ValueFormat().Format))
                {
                    string message = string.Format(this.Engine.StringManager.GetFormatString("IDS_INVALID_FORMAT", 0), new object[]
                    {
                        ValueFormat().Format
                    });
                    this.Engine.Framework.ErrorMessage(message, "", 0, null, 0, "");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Renders the preview of the current format and copies the format string into the
        /// user-define edit box; the work is skipped only when formatStringLabel is missing.
        /// </summary>
        private void UpdateDisplay()
        {
            if (null != this.formatStringLabel)
            {
                this.formatStringLabel.Caption = ValueFormat().GetValueFormatedText(ValueFormat().Format);
                this.userDefineEdit.Text = ValueFormat().Format;
            }
        }

        /// <summary>
        /// Applies only while the user has not edited the spin: a symbol row above 1 gives 2 digits
        /// and rows 0 and 1 give 0. Example: selecting row 3 sets the spin to 2.
        /// </summary>
        private void SetDefaultFractionPoint()
        {
            if (this.defaultFractionPoint)
            {
                if (this.symbolCombo.SelectedIndex > 1)
                {
                    this.fractionPointSpin.Value = 2.0;
                }
                else
                {
                    this.fractionPointSpin.Value = 0.0;
                }
            }
        }

        /// <summary>
        /// The general panel only shows its explanation text and the general format; the whole step
        /// is skipped when IDC_General_TextLabel is missing.
        /// </summary>
        private void InitGeneralList()
        {
            Label textLabel = Find("IDC_General_TextLabel", true) as Label;
            if (null != textLabel)
            {
                textLabel.Caption = base.Engine.StringManager.GetString("IDS_ReportingFormExplainGeneral", false);
                this.UpdateGeneralFormatString();
                this.UpdateDisplay();
            }
        }

        private void UpdateGeneralFormatString()
        {
            string fmtStr = ValueFormat().GetGeneralFormatString();
            ValueFormat().Format = fmtStr;
        }

        /// <summary>
        /// Shows the comma check and negative-number list and hides the symbol widgets, then fills
        /// the list with a sample built from the locale's number group separator. Example: with ","
        /// as separator and the comma box checked, the sample is "1,234"; unchecked it is "1234".
        /// The format and preview are then rebuilt.
        /// </summary>
        private void InitNumFormatList()
        {
            if (null != this.commaCheck && null != this.symbolLabel && null != this.symbolCombo && null != this.minusItemList && null != this.numListLabel)
            {
                this.commaCheck.Visibility = AttrType.Visibility.Visible;
                this.symbolLabel.Visibility = AttrType.Visibility.Hidden;
                this.symbolCombo.Visibility = AttrType.Visibility.Hidden;
                this.numListLabel.Visibility = AttrType.Visibility.Visible;
                this.minusItemList.Visibility = AttrType.Visibility.Visible;
                string thousandItem = "1234";
                string combineSeparator = "";

                CultureInfo cultureInfo = new CultureInfo(ValueFormat().RegLocaldID);
                NumberFormatInfo numberInfo = cultureInfo.NumberFormat;
                combineSeparator = "1" + numberInfo.NumberGroupSeparator + "234";
                thousandItem = this.commaCheck.IsChecked.Value ? combineSeparator : thousandItem;
                this.InitMinusList(thousandItem, false, "", true, 0);
                this.UpdateNumberFormatString();
                this.UpdateDisplay();
            }
        }

        private void UpdateNumberFormatString()
        {
            // The format comes from the negative-number row, the digit count and the comma box; a
            // null IsChecked counts as false.
            string fmtStr = ValueFormat().GetNumberFormatString(this.minusItemList.SelectedIndex, (int)this.fractionPointSpin.CurValue, (this.commaCheck.IsChecked.HasValue && this.commaCheck.IsChecked.Value) ? true : false);
            ValueFormat().Format = fmtStr;
        }

        /// <summary>
        /// Always uses the grouped sample, built with the locale's currency group separator,
        /// together with the symbol, front/back flag and minus position of the selected currency;
        /// the comma check is hidden because currency grouping is not optional here.
        /// </summary>
        private void InitCurrencyFormatList()
        {
            if (null != this.commaCheck && null != this.symbolLabel && null != this.symbolCombo && null != this.minusItemList && null != this.numListLabel)
            {
                this.commaCheck.Visibility = AttrType.Visibility.Hidden;
                this.symbolLabel.Visibility = AttrType.Visibility.Visible;
                this.symbolCombo.Visibility = AttrType.Visibility.Visible;
                this.numListLabel.Visibility = AttrType.Visibility.Visible;
                this.minusItemList.Visibility = AttrType.Visibility.Visible;
                CultureInfo cultureInfo = new CultureInfo(ValueFormat().RegLocaldID);
                NumberFormatInfo numberInfo = cultureInfo.NumberFormat;
                string combineSeparator = "1" + numberInfo.CurrencyGroupSeparator + "234";
                string symbolStr = ValueFormat().GetCurrencySymbol(this.symbolCombo.SelectedIndex);
                bool isFront = ValueFormat().GetCurrencyIsFront(this.symbolCombo.SelectedIndex);
                int minusPos = ValueFormat().GetCurrencyMinusPos(this.symbolCombo.SelectedIndex);
                this.InitMinusList(combineSeparator, true, symbolStr, isFront, minusPos);
                this.UpdateCurrencyFormatString();
                this.UpdateDisplay();
            }
        }

        private void UpdateCurrencyFormatString()
        {
            string fmtStr = ValueFormat().GetCurrencyFormatString(this.minusItemList.SelectedIndex, this.symbolCombo.SelectedIndex, 0, (int)this.fractionPointSpin.CurValue);
            ValueFormat().Format = fmtStr;
        }

        /// <summary>
        /// Account shows the symbol widgets but hides the negative-number list and its label, so
        /// its format depends only on the symbol and the digit count.
        /// </summary>
        private void InitAccountFormatList()
        {
            if (null != this.commaCheck && null != this.symbolLabel && null != this.symbolCombo && null != this.minusItemList && null != this.numListLabel)
            {
                this.commaCheck.Visibility = AttrType.Visibility.Hidden;
                this.symbolLabel.Visibility = AttrType.Visibility.Visible;
                this.symbolCombo.Visibility = AttrType.Visibility.Visible;
                this.numListLabel.Visibility = AttrType.Visibility.Hidden;
                this.minusItemList.Visibility = AttrType.Visibility.Hidden;
                this.UpdateAccountFormatString();
                this.UpdateDisplay();
            }
        }

        private void UpdateAccountFormatString()
        {
            string fmtStr = ValueFormat().GetAccountFormatString(this.symbolCombo.SelectedIndex, 0, (int)this.fractionPointSpin.CurValue);
            ValueFormat().Format = fmtStr;
        }

        /// <summary>
        /// Enables Delete only when the selected row is at or past the number of formats the locale
        /// itself provides. Example: a locale with 5 native date formats disables Delete for rows 0
        /// to 4 and enables it from row 5. On other panels numNative stays 0, so any selected row
        /// enables it and -1 disables it.
        /// </summary>
        private void EnableAddDel()
        {
            if (null != this.formatAddBtn && null != this.formatDelBtn)
            {
                int numNative = 0;
                int localeId = DocProxy.GetRegLocaleID();
                if (4 == this.currentPanel)
                {
                    numNative = ValueFormat().GetLocaleDateFormatCount(localeId);
                }
                else
                {
                    if (5 == this.currentPanel)
                    {
                        numNative = ValueFormat().GetLocaleTimeFormatCount(localeId);
                    }
                }
                if (this.dateTimeItemList.SelectedIndex >= numNative)
                {
                    this.formatDelBtn.IsEnabled = true;
                }
                else
                {
                    this.formatDelBtn.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Lists each stored date format rendered against the same fixed sample value, so each row
        /// previews its format. The first two rows get a "*" prefix unless the locale is LOCALE_ARA
        /// or LOCALE_FAR. FormatIndex is reset to 0 when it lies past the last row, for example
        /// after the list has shrunk.
        /// </summary>
        private void InitDateFormatList()
        {
            if (null != this.userDefineEdit && null != this.dateTimeItemList && null != this.formatAddBtn && null != this.formatDelBtn)
            {
                this.userDefineEdit.Visibility = AttrType.Visibility.Hidden;
                this.formatAddBtn.Visibility = AttrType.Visibility.Visible;
                this.formatDelBtn.Visibility = AttrType.Visibility.Visible;
                this.dateTimeItemList.RemoveAll();
                int localeId = ValueFormat().RegLocaldID;
                for (int i = 0; i < curDateList.Count; i++)
                {
                    string formatStr = ValueFormat().GetValueFormatedText(38269.5631365741, curDateList[i]);
                    Data item = new Data(null);
                    if (i < 2 && localeId != LOCALE_ARA && localeId != LOCALE_FAR)
                    {
                        item.Caption = "*" + formatStr;
                    }
                    else
                    {
                        item.Caption = formatStr;
                    }
                    this.dateTimeItemList.AddItem(item);
                }
                if (ValueFormat().FormatIndex >= this.dateTimeItemList.ItemsCount)
                {
                    ValueFormat().FormatIndex = 0;
                }
                this.dateTimeItemList.SelectedIndex = ValueFormat().FormatIndex;
                this.UpdateDateFormatString();
                this.UpdateDisplay();
                this.EnableAddDel();
            }
        }

        /// <summary>
        /// Reads the stored entry for the selected row and converts it with GetLocalFormat; the
        /// selected index must be a valid position in curDateList, or the list indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateDateFormatString()
        {
            string sel = curDateList[this.dateTimeItemList.SelectedIndex];
            sel = DocProxy.GetLocalFormat(sel);
            ValueFormat().Format = sel;
        }

        /// <summary>
        /// Same steps as the date list, except that only the first row gets the "*" prefix and
        /// entries containing "[h]" are rendered against a different fixed sample value than the
        /// others.
        /// </summary>
        private void InitTimeFormatList()
        {
            if (null != this.userDefineEdit && null != this.dateTimeItemList && null != this.formatAddBtn && null != this.formatDelBtn)
            {
                this.userDefineEdit.Visibility = AttrType.Visibility.Hidden;
                this.formatAddBtn.Visibility = AttrType.Visibility.Visible;
                this.formatDelBtn.Visibility = AttrType.Visibility.Visible;
                this.dateTimeItemList.RemoveAll();
                int localeId = ValueFormat().RegLocaldID;
                for (int i = 0; i < curTimeList.Count; i++)
                {
                    string formatStr = "";
                    if (curTimeList[i].Contains("[h]"))
                    {
                        formatStr = ValueFormat().GetValueFormatedText(1.563078704, curTimeList[i]);
                    }
                    else
                    {
                        formatStr = ValueFormat().GetValueFormatedText(38269.5631365741, curTimeList[i]);
                    }
                    Data item = new Data(null);
                    if (i < 1 && localeId != LOCALE_ARA && localeId != LOCALE_FAR)
                    {
                        item.Caption = "*" + formatStr;
                    }
                    else
                    {
                        item.Caption = formatStr;
                    }
                    this.dateTimeItemList.AddItem(item);
                }
                if (ValueFormat().FormatIndex >= this.dateTimeItemList.ItemsCount)
                {
                    ValueFormat().FormatIndex = 0;
                }
                this.dateTimeItemList.SelectedIndex = ValueFormat().FormatIndex;
                this.UpdateTimeFormatString();
                this.UpdateDisplay();
                this.EnableAddDel();
            }
        }

        private void UpdateTimeFormatString()
        {
            // Same rule as the date case: the selected row must be a valid position in
            // curTimeList.
            string sel = curTimeList[this.dateTimeItemList.SelectedIndex];
            sel = DocProxy.GetLocalFormat(sel);
            ValueFormat().Format = sel;
        }

        /// <summary>
        /// Percent hides the comma, symbol and negative-number widgets, so only the digit spin
        /// affects its format.
        /// </summary>
        private void InitPercentFormatList()
        {
            if (null != this.commaCheck && null != this.symbolLabel && null != this.symbolCombo && null != this.minusItemList && null != this.numListLabel)
            {
                this.commaCheck.Visibility = AttrType.Visibility.Hidden;
                this.symbolLabel.Visibility = AttrType.Visibility.Hidden;
                this.symbolCombo.Visibility = AttrType.Visibility.Hidden;
                this.numListLabel.Visibility = AttrType.Visibility.Hidden;
                this.minusItemList.Visibility = AttrType.Visibility.Hidden;
                this.UpdatePercentFormatString();
                this.UpdateDisplay();
            }
        }


        private void UpdatePercentFormatString()
        {
            string fmtStr = ValueFormat().GetPercentFormatString((int)this.fractionPointSpin.CurValue);
            ValueFormat().Format = fmtStr;
        }
        
        #endregion
    }
}
