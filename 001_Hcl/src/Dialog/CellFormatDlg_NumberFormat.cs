/*
 * Drives the number-format tab of a cell format dialog: it finds the tab's controls, hooks their
 * events and keeps FormatString, the format code being built, in step with the category and
 * options the user picks. The constructor reads any existing format from the parameter set and
 * parses it through the document proxy into a category, a negative-number style, a symbol, a
 * decimal count, a comma flag and a list index, then shows the matching panel. Each category has
 * an Init method, which shows or hides the shared controls and fills the shared lists, and an
 * Update method, which asks the proxy for a format code built from the current control values.
 * Event handlers run the Update method for currentPanel and then UpdateDisplay to refresh the
 * preview. Callers read FormatString, Changed and IsValidFormat, and must call Dispose, which also
 * disposes the tab and parameter set that were passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Foundation;
using Hnc.Foundation.Interface;
using HebaActionIDModule;
using HclModule;
using HclAppModule;
using HclActionModule;
using HclCtrlIDModule;
using HclWindowModule;
using HncActionModule;
using HncMenuModule;
using HncParameterSetModule;
using HncDlgModule;
using HdlgTypeModule;
using HdlgResIDModule;
using AttrType = Hnc.Controls.AttrType;

namespace Hcl.Dialog
{
    #region <CellFormatDlg_NumberFormat Class> ==================================================
    /// <summary>
    /// <CommonDescription>
    ///    <Name>CellFormatDlg_NumberFormat</Name>
    ///    <ClassName>CellFormatDlg_NumberFormat</ClassName>
    ///    <History>Create for readability of CellFormatDlg</History>
    /// </CommonDescription>
    /// </summary>
    internal class CellFormatDlg_NumberFormat
    {
        #region Local Variable(s)
        /// <summary>
        /// Input parameter set supplied by the caller; InitValueFormatTabCtrl reads the existing
        /// format and flags from it, and Dispose disposes it.
        /// </summary>
        private HncParameterSet NumberFormatSet;
        /// <summary>
        /// Tab that holds every control this class drives; all controls are looked up in it by id,
        /// and Dispose disposes it.
        /// </summary>
        private Tab ParentTab;
        private HclDocProxy DocProxy;
        private Engine Engine;

        /// <summary>
        /// Format code currently chosen; every Update method overwrites it, and UpdateDisplay shows
        /// it in the preview label and the user-define edit box.
        /// </summary>
        public string FormatString { get; set; }

        /// <summary>
        /// Date format codes behind the rows of dateTimeItemList while the Date panel is shown; row
        /// i of the control always corresponds to entry i here.
        /// </summary>
        private List<string> curDateList;
        /// <summary>
        /// Time format codes behind the rows of dateTimeItemList while the Time panel is shown,
        /// kept index-aligned with the control in the same way.
        /// </summary>
        private List<string> curTimeList;
        /// <summary>
        /// Used only by the user-defined panel: maps a list row to the document's value-format
        /// number, or to NOT_INSERTED_YET for the current format when the document does not yet
        /// hold it.
        /// </summary>
        private Dictionary<int, ulong> valFormatNum;

        /// <summary>
        /// Document format numbers below this value cannot be deleted; UpdateDeleteButton and
        /// OnUserDefineDelete both compare against it.
        /// </summary>
        private const int kNrDefValFormats = 164;
        /// <summary>
        /// Sentinel for a row with no document format number; cast to int it becomes -1, which is
        /// why the delete checks test num == -1.
        /// </summary>
        private const ulong NOT_INSERTED_YET = 4294967295UL;

        /// <summary>
        /// This field and the next six are filled by GetParserValueFormat from the existing format
        /// and seed the controls; CategoryIndex matches a row of the category list and a
        /// CategoryPanel value.
        /// </summary>
        private int CategoryIndex;
        private int MinusIndex;
        private int SymbolIndex;
        private int FractionPoint;
        private bool Has1000UnitComma;
        /// <summary>
        /// Row to select in dateTimeItemList; each list Init resets it to 0 when it is past the end
        /// of the newly filled list.
        /// </summary>
        private int FormatIndex;
        private int LocaleIndex;

        private Hnc.Controls.Widgets.List categoryList;
        private Hnc.Controls.Widgets.Spin fractionPointSpin;
        private Label symbolLabel;
        private Combo symbolCombo;
        private Check commaCheck;
        private Label numListLabel;
        private Button formatAddBtn;
        private Button formatDelBtn;
        private Hnc.Controls.Widgets.List minusItemList;
        private Label formatStringLabel;
        private Hnc.Controls.Widgets.List dateTimeItemList;
        private Button deleteButton;
        private Edit userDefineEdit;

        /// <summary>
        /// CategoryPanel value for the panel currently shown; SelectPanel sets it and the handlers
        /// use it to pick which Update method to run.
        /// </summary>
        private int currentPanel;
        /// <summary>
        /// Stays true until the user edits the decimal spin; while it is true,
        /// SetDefaultFractionPoint may choose the decimal count from the selected symbol.
        /// </summary>
        private bool defaultFractionPoint;
        /// <summary>
        /// Negative-number row to restore after InitMinusList rebuilds the list; handlers save the
        /// current selection here before rebuilding.
        /// </summary>
        private int lastSelMinusIndex;
        /// <summary>
        /// Set by every handler that alters the format, so the owning dialog can tell that the user
        /// has made a change.
        /// </summary>
        public bool Changed { get; set; }
        /// <summary>
        /// True only when parameter items 2 and 3 both exist and any of items 2, 3 or 4 is
        /// non-zero.
        /// </summary>
        public bool IgnoreDonCare { get; set; }

        /// <summary>
        /// The owning dialog supplies this; OnDbClickedList calls it to get that dialog and commit
        /// it as if OK were pressed, so a handler must be attached before any list is
        /// double-clicked.
        /// </summary>
        public event Func<ShowCellFormatDlg> CellFormat;

        /// <summary>
        /// Windows locale identifiers compared with RegLocaldID to choose list markers and
        /// negative-number colours.
        /// </summary>
        private const int LOCALE_KOR = 0x0412;
        private const int LOCALE_ENU = 0x0409;
        private const int LOCALE_CHS = 0x0804;
        private const int LOCALE_CHT = 0x0404;
        private const int LOCALE_ARA = 0x0401;
        private const int LOCALE_DEU = 0x0407;
        private const int LOCALE_PTB = 0x0416;
        private const int LOCALE_JPN = 0x0411;
        private const int LOCALE_SPA = 0x0c0a;
        private const int LOCALE_ENU_ES = 0x040A;
        private const int LOCALE_RUS = 0x0419;
        private const int LOCALE_FAR = 0x0429;
        private const int LOCALE_FRA = 0x040C;
        private const int LOCALE_NLD = 0x0413;
        private const int LOCALE_ENG = 0x0809;
        private const int LOCALE_THA = 0x041E;
        private const int LOCALE_MYA = 0x0455;

        /// <summary>
        /// Regional locale id read once in the constructor; InitDateFormatList, InitTimeFormatList
        /// and InitMinusList use this cached value, while other methods ask DocProxy again.
        /// </summary>
        private int RegLocaldID;
        #endregion Local Variable(s)

        #region < Construction > =====================================================================
        /// <summary>
        /// The tab and parameter set arrive by ref but are only stored; DocProxy and RegLocaldID
        /// must be set before InitControls, because control setup reads the proxy and the locale.
        /// </summary>
        public CellFormatDlg_NumberFormat(ref Tab tab, ref HncParameterSet Set, Engine engine)
        {
            this.NumberFormatSet = Set;
            this.ParentTab = tab;

            this.Engine = engine;

            this.DocProxy = HclDlgApp.CurrentMarker.GetDocProxy();
            RegLocaldID = DocProxy.GetRegLocaleID();

            InitControls();
        }

        /// <summary>
        /// Unhooks each handler before disposing its control, so no event can reach this object
        /// afterwards, then clears the lists and map and disposes the caller's parameter set and
        /// tab; no field may be used after this call.
        /// </summary>
        public void Dispose()
        {
            if (this.categoryList != null)
            {
                this.categoryList.CheckValid -= new RoutedEventHandler(categoryList_CheckValid);
                this.categoryList.Commanding -= new EventHandler(OnSelectCategory);
                this.categoryList.ItemDoubleClick -= new MouseButtonEventHandler(OnDbClickedList);
                this.categoryList.Dispose();
                this.categoryList = null;
            }

            if (this.fractionPointSpin != null)
            {
                this.fractionPointSpin.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(fractionPointSpin_TextChanged);
                this.fractionPointSpin.Dispose();
                this.fractionPointSpin = null;
            }

            if (this.symbolLabel != null)
            {
                this.symbolLabel.Dispose();
                this.symbolLabel = null;
            }

            if (this.symbolCombo != null)
            {
                this.symbolCombo.Commanding -= new EventHandler(OnSelectSymbol);
                this.symbolCombo.Dispose();
                this.symbolCombo = null;
            }

            if (this.commaCheck != null)
            {
                this.commaCheck.Commanding -= new EventHandler(OnCheckThousandUnitComma);
                this.commaCheck.Dispose();
                this.commaCheck = null;
            }

            if (this.numListLabel != null)
            {
                this.numListLabel.Dispose();
                this.numListLabel = null;
            }

            if (this.formatAddBtn != null)
            {
                this.formatAddBtn.Commanding -= new EventHandler(OnFormatAdd);
                this.formatAddBtn.Dispose();
                this.formatAddBtn = null;
            }

            if (this.formatDelBtn != null)
            {
                this.formatDelBtn.Commanding -= new EventHandler(OnFormatDelete);
                this.formatDelBtn.Dispose();
                this.formatDelBtn = null;
            }

            if (this.minusItemList != null)
            {
                this.minusItemList.Commanding -= new EventHandler(OnSelChangeMinusList);
                this.minusItemList.ItemDoubleClick -= new MouseButtonEventHandler(OnDbClickedList);
                this.minusItemList.Dispose();
                this.minusItemList = null;
            }

            if (this.formatStringLabel != null)
            {
                this.formatStringLabel.Dispose();
                this.formatStringLabel = null;
            }

            if (this.dateTimeItemList != null)
            {
                this.dateTimeItemList.Commanding -= new EventHandler(OnSelChangeDateTimeList);
                this.dateTimeItemList.ItemDoubleClick -= new MouseButtonEventHandler(OnDbClickedList);
                this.dateTimeItemList.Dispose();
                this.dateTimeItemList = null;
            }

            if (this.deleteButton != null)
            {
                this.deleteButton.Commanding -= new EventHandler(OnUserDefineDelete);
                this.deleteButton.Dispose();
                this.deleteButton = null;
            }

            if (this.userDefineEdit != null)
            {
                this.userDefineEdit.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(OnEditUserDefineEdit);
                this.userDefineEdit.Dispose();
                this.userDefineEdit = null;
            }

            if (this.valFormatNum != null)
            {
                this.valFormatNum.Clear();
                this.valFormatNum = null;
            }

            if (this.curDateList != null)
            {
                this.curDateList.Clear();
                this.curDateList = null;
            }

            if (this.curTimeList != null)
            {
                this.curTimeList.Clear();
                this.curTimeList = null;
            }

            if (this.NumberFormatSet != null)
            {
                this.NumberFormatSet.Dispose();
                this.NumberFormatSet = null;
            }
            if (this.ParentTab != null)
            {
                this.ParentTab.Dispose();
                this.ParentTab = null;
            }

            // Dropping the event's delegate releases the owning dialog's handler.
            if (this.CellFormat != null)
                this.CellFormat = null;
        }
        #endregion <Construction>
        #region < InitControls > ======================================================================
        private void InitControls()
        {
            InitValueFormatTabCtrl();
        }

        #region ValueFormotTab
        /// <summary>
        /// Order matters here: the lists must exist and the date and time lists must be loaded
        /// before the old format is parsed and GetValFormatIndex matches it, and the controls must
        /// be seeded before SelectPanel builds the format from them.
        /// </summary>
        private void InitValueFormatTabCtrl()
        {
            // Each control is looked up by id and may be missing; handlers are attached only to
            // controls that were found.
            this.numListLabel = ParentTab.Find("IDC_NumberListLabel", true) as Label;

            this.categoryList = ParentTab.Find("IDC_ValFormatList", true) as Hnc.Controls.Widgets.List;
            if (this.categoryList != null)
            {
                this.categoryList.CheckValid += new RoutedEventHandler(categoryList_CheckValid);
                this.categoryList.Commanding += new EventHandler(OnSelectCategory);
                this.categoryList.ItemDoubleClick += new MouseButtonEventHandler(OnDbClickedList);
            }

            this.fractionPointSpin = ParentTab.Find("IDC_FractionSpin", true) as Hnc.Controls.Widgets.Spin;
            if (this.fractionPointSpin != null)
            {
                this.fractionPointSpin.TextChanged += new System.Windows.Controls.TextChangedEventHandler(fractionPointSpin_TextChanged);
            }

            this.symbolLabel = ParentTab.Find("IDC_SymbolLabel", true) as Label;

            this.formatStringLabel = ParentTab.Find("IDC_FormatStringLabel", true) as Label;

            this.symbolCombo = ParentTab.Find("IDC_SymbolCombo", true) as Hnc.Controls.Widgets.Combo;
            if (this.symbolCombo != null)
            {
                this.symbolCombo.Commanding += new EventHandler(OnSelectSymbol);
            }

            this.commaCheck = ParentTab.Find("IDC_CommaCheck", true) as Hnc.Controls.Widgets.Check;
            if (this.commaCheck != null)
            {
                this.commaCheck.Commanding += new EventHandler(OnCheckThousandUnitComma);
            }

            this.formatAddBtn = ParentTab.Find("IDC_FormatAddButton", true) as Hnc.Controls.Widgets.Button;
            if (this.formatAddBtn != null)
            {
                this.formatAddBtn.Commanding += new EventHandler(OnFormatAdd);
            }

            this.formatDelBtn = ParentTab.Find("IDC_FormatDeleteButton", true) as Hnc.Controls.Widgets.Button;
            if (this.formatDelBtn != null)
            {
                this.formatDelBtn.Commanding += new EventHandler(OnFormatDelete);
            }

            this.minusItemList = ParentTab.Find("IDC_NegativeNumberList", true) as Hnc.Controls.Widgets.List;
            if (this.minusItemList != null)
            {
                this.minusItemList.Commanding += new EventHandler(OnSelChangeMinusList);
                this.minusItemList.ItemDoubleClick += new MouseButtonEventHandler(OnDbClickedList);
            }

            // Created before LoadDateTimeFormatList fills them, whether or not the date/time list
            // control is found.
            this.curDateList = new List<string>();
            this.curTimeList = new List<string>();

            this.dateTimeItemList = ParentTab.Find("IDC_DateTimeList", true) as Hnc.Controls.Widgets.List;
            if (this.dateTimeItemList != null)
            {
                this.dateTimeItemList.Commanding += new EventHandler(OnSelChangeDateTimeList);
                this.dateTimeItemList.ItemDoubleClick += new MouseButtonEventHandler(OnDbClickedList);
            }

            this.deleteButton = ParentTab.Find("IDC_Delete", true) as Hnc.Controls.Widgets.Button;
            if (this.deleteButton != null)
            {
                this.deleteButton.Commanding += new EventHandler(OnUserDefineDelete);
            }

            this.userDefineEdit = ParentTab.Find("IDC_UserDefineEdit", true) as Hnc.Controls.Widgets.Edit;
            if (this.userDefineEdit != null)
                this.userDefineEdit.TextChanged += new System.Windows.Controls.TextChangedEventHandler(OnEditUserDefineEdit);

            // Starts empty; only InitUserDefineFormatList fills it.
            valFormatNum = new Dictionary<int, ulong>();

            // Default panel and decimal mode before any existing format is applied.
            currentPanel = (int)CategoryPanel.General;
            defaultFractionPoint = true;

            // Items 2, 3 and 4 are read only when items 2 and 3 exist; otherwise IgnoreDonCare
            // keeps its current value.
            if (NumberFormatSet.ItemExist(2) && NumberFormatSet.ItemExist(3))
            {
                IgnoreDonCare = NumberFormatSet.GetInt(2) != 0 || NumberFormatSet.GetInt(3) != 0 || NumberFormatSet.GetInt(4) != 0;
            }

            string oldFormat = "";
            // Item 17 holds the existing format code; when it is absent the empty string leads to
            // the General panel below.
            if (NumberFormatSet.ItemExist(17))
            {
                oldFormat = NumberFormatSet.GetString(17);
            }
            // Loaded before GetValFormatIndex, which compares the parsed format against these
            // lists.
            LoadDateTimeFormatList();
            // Splits the old format into the category row, negative-number row, symbol row,
            // decimal count, comma flag, list index and locale index kept in the fields.
            DocProxy.GetParserValueFormat(oldFormat, ref CategoryIndex, ref MinusIndex, ref SymbolIndex, ref FractionPoint, ref Has1000UnitComma, ref FormatIndex, ref LocaleIndex);
            FormatString = oldFormat;

            // For Date and Time this replaces the parsed index with the matching row of the loaded
            // list, or moves the category to UserDefine when no row matches.
            FormatIndex = GetValFormatIndex();

            // The currency combo lists one description per currency the document reports, in the
            // proxy's own order, so SymbolIndex from the parser selects by row.
            int cnt = DocProxy.GetCurrencyCount();

            if (this.symbolCombo != null)
            {
                this.symbolCombo.RemoveAll();

                for (int i = 0; i < cnt; i++)
                {
                    Data data = new Data();
                    data.Caption = DocProxy.GetCurrencyDescription(i);
                    this.symbolCombo.AddItem(data);
                }

                // The spin, check and negative-number list are seeded inside this block, so they
                // rely on those controls having been found as well; the minus selection is also
                // saved in lastSelMinusIndex for the later rebuilds.
                this.symbolCombo.SelectedIndex = SymbolIndex;
                fractionPointSpin.Value = FractionPoint;
                commaCheck.IsChecked = Has1000UnitComma;
                lastSelMinusIndex = this.minusItemList.SelectedIndex = MinusIndex;
            }

            // An empty old format shows General with no category row selected; a parsed category
            // shows its panel; a parse that gives a negative category falls back to General.
            if (oldFormat == "")
            {
                this.categoryList.SelectedIndex = -1;
                SelectPanel((int)CategoryPanel.General);
            }
            else if (CategoryIndex > -1)
            {
                this.categoryList.SelectedIndex = CategoryIndex;
                SelectPanel(this.categoryList.SelectedIndex);
            }
            else
            {
                SelectPanel((int)CategoryPanel.General);
            }
        }

        /// <summary>
        /// Both lists are cleared and refilled; the saved lists from the recent manager are used
        /// only when they load and were saved under the current regional locale, else the proxy's
        /// locale lists replace them.
        /// </summary>
        private void LoadDateTimeFormatList()
        {
            this.curDateList.Clear();
            this.curTimeList.Clear();

            int regionalID = 0;
            // regionalID is passed by ref and overwritten by each load, so each comparison checks
            // the locale of the list just loaded.
            if (!HclDlgApp.RecentManager.LoadDateFormatInfos(this.curDateList, ref regionalID) || regionalID != DocProxy.GetRegLocaleID())
                DocProxy.GetCurDateList(this.curDateList);            

            if (!HclDlgApp.RecentManager.LoadTimeFormatInfos(this.curTimeList, ref regionalID) || regionalID != DocProxy.GetRegLocaleID())
                DocProxy.GetCurTimeList(this.curTimeList);
        }

        /// <summary>
        /// Compares formats in unparsed form so a stored list entry and the cell's format match
        /// even if written differently; for example a Date cell whose format equals the unparsed
        /// third entry returns 2, and one matching no entry switches the category to UserDefine and
        /// returns 0.
        /// </summary>
        private int GetValFormatIndex()
        {
            string curFormat = "";
            string pairFormat = "";

            // Only Date and Time are matched against the lists; every other category, or a format
            // the proxy cannot unparse, keeps the parsed FormatIndex.
            if (CategoryIndex == (int)CategoryPanel.Date)
            {
                if (DocProxy.GetUnparsedFormatString(FormatString, ref curFormat))
                {
                    int sz = curDateList.Count;
                    for (int i = 0; i < sz; ++i)
                    {
                        string dateFormat = curDateList[i];
                        if (!string.IsNullOrEmpty(dateFormat))
                        {
                            // Empty entries are skipped, so they can never match the current
                            // format.
                            DocProxy.GetUnparsedFormatString(dateFormat, ref pairFormat);

                            if (curFormat == pairFormat)
                                return i;
                        }
                    }

                    // 현재 선택된 Format이 목록에 없으면 UserDefine
                    CategoryIndex = (int)CategoryPanel.UserDefine;
                    return 0;
                }
            }
            else if (CategoryIndex == (int)CategoryPanel.Time)
            {
                if (DocProxy.GetUnparsedFormatString(FormatString, ref curFormat))
                {
                    int sz = curTimeList.Count;
                    for (int i = 0; i < sz; ++i)
                    {
                        string timeFormat = curTimeList[i];
                        if (!string.IsNullOrEmpty(timeFormat))
                        {
                            DocProxy.GetUnparsedFormatString(timeFormat, ref pairFormat);

                            if (curFormat == pairFormat)
                                return i;
                        }
                    }

                    // 현재 선택된 Format이 목록에 없으면 UserDefine
                    CategoryIndex = (int)CategoryPanel.UserDefine;
                    return 0;
                }
            }

            return FormatIndex;
        }
        #endregion
        #endregion <InitControls>
        #region < CheckValid > ====================================================================
        /// <summary>
        /// Runs the shared validation on every control of the child panel now shown; when any value
        /// fails, the event is marked handled and the category change it guards is expected not to
        /// go ahead.
        /// </summary>
        private void categoryList_CheckValid(object sender, RoutedEventArgs e)
        {
            TabPanel tabPanel = (ParentTab.Find("IDC_TabPanel", true) as TabPanel);
            if (null == tabPanel)
                return;

            // A negative index means no child panel is shown, so there is nothing to check.
            if (-1 < tabPanel.SelectedIndex)
            {
                if ((tabPanel.Children[tabPanel.SelectedIndex]) is Panel)
                {
                    if (!Hnc.Controls.Util.CheckValidateValue(((tabPanel.Children[tabPanel.SelectedIndex]) as Panel).Children))
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
        }

        #endregion < CheckValid >
        #region < Event Handler > ===================================================================

        #region <ValueFormatTab Event>
        /// <summary>
        /// The category list's row index is used directly as the CategoryPanel value.
        /// </summary>
        private void OnSelectCategory(object sender, EventArgs e)
        {
            SelectPanel((sender as Hnc.Controls.Widgets.List).SelectedIndex);
            Changed = true;
        }

        /// <summary>
        /// A double-click in the category, negative-number or date/time list commits the dialog;
        /// only the category list needs SelectPanel first, since the other lists already updated
        /// FormatString on selection.
        /// </summary>
        private void OnDbClickedList(object sender, MouseButtonEventArgs e)
        {
            if (((sender as Hnc.Controls.Widgets.List).Id == "IDC_ValFormatList"))
            {
                SelectPanel((sender as Hnc.Controls.Widgets.List).SelectedIndex);
            }

            Changed = true;

            CellFormat().ExternOnOK();
        }

        /// <summary>
        /// Reads the spin's current value as the decimal count and marks it user-chosen, then
        /// rebuilds whatever depends on decimals for the current panel before refreshing the
        /// preview.
        /// </summary>
        private void fractionPointSpin_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            FractionPoint = (int)(sender as Hnc.Controls.Widgets.Spin).CurValue;

            // From now on SetDefaultFractionPoint leaves the spin alone.
            this.defaultFractionPoint = false;
            lastSelMinusIndex = minusItemList.SelectedIndex;			
			
			// Number and Currency rebuild the negative-number list because its sample captions
			// include the decimals; Account, Percent and Exponent only rebuild the code; other
			// panels just refresh the preview.
			if (currentPanel == (int)CategoryPanel.Number)
            {
                InitNumFormatList();
                UpdateNumberFormatString();
            }
            else if (currentPanel == (int)CategoryPanel.Currency)
            {
                InitCurrencyFormatList();
                UpdateCurrencyFormatString();
            }
            else if (currentPanel == (int)CategoryPanel.Account)
            {
                UpdateAccountFormatString();
            }
            else if (currentPanel == (int)CategoryPanel.Percent)
            {
                UpdatePercentFormatString();
            }
            else if (currentPanel == (int)CategoryPanel.Exponent)
            {
                UpdateExponentFormatString();
            }

            UpdateDisplay();

            Changed = true;
        }

        /// <summary>
        /// The comma check is visible only while the Number panel is shown, so this always rebuilds
        /// the Number list and code; the saved minus row keeps the user's negative style across the
        /// rebuild.
        /// </summary>
        private void OnCheckThousandUnitComma(object sender, EventArgs e)
        {
            lastSelMinusIndex = minusItemList.SelectedIndex;

            InitNumFormatList();
            UpdateNumberFormatString();
            UpdateDisplay();
            Changed = true;
        }

        /// <summary>
        /// Applies the symbol's default decimals unless the user has set them, then rebuilds
        /// Currency (list and code) or Account (code only); other panels only refresh the preview.
        /// </summary>
        private void OnSelectSymbol(object sender, EventArgs e)
        {
            SetDefaultFractionPoint();
            lastSelMinusIndex = minusItemList.SelectedIndex;

            if (currentPanel == (int)CategoryPanel.Currency)
            {
                InitCurrencyFormatList();
                UpdateCurrencyFormatString();
            }
            else if (currentPanel == (int)CategoryPanel.Account)
            {
                UpdateAccountFormatString();
            }

            UpdateDisplay();
            Changed = true;            
        }

        /// <summary>
        /// formatType tells the add dialog which kind of format to create: 0 for Date, 1 for Time,
        /// -1 for any other category.
        /// </summary>
        private void OnFormatAdd(object sender, EventArgs e)
        {
            int formatType = -1;
            if (this.categoryList.SelectedIndex == (int)CategoryPanel.Date)
                formatType = 0;
            else if (this.categoryList.SelectedIndex == (int)CategoryPanel.Time)
                formatType = 1;

            // call Dlg to add a date/time format
            HncAction action = HclActionManager.GetInstance().CreateAction(HclDlgApp.CurrentMarker, 53838);
            HncParameterSet Param = new HncParameterSet(0);
            Param.SetInt(104, 5, formatType);
            // Only a result of 1 reloads the lists from the saved store, rebuilds the visible list
            // and selects the last row, taken to be the newly added format; any other result
            // leaves everything as it was.
            if (action.PopupDlg(Param) == 1)
            {
                LoadDateTimeFormatList();

                if (formatType == 0)
                    InitDateFormatList();
                else if (formatType == 1)
                    InitTimeFormatList();

                dateTimeItemList.SelectedIndex = dateTimeItemList.ItemsCount - 1;

                if (formatType == 0)
                    UpdateDateFormatString();
                else if (formatType == 1)
                    UpdateTimeFormatString();

                UpdateDisplay();
                Changed = true;
                EnableAddDel();
            }

            // The parameter set and the action are disposed whether or not the dialog was
            // accepted.
            Param.Dispose();
            Param = null;

            action.Dispose();
        }

        /// <summary>
        /// Removes the selected row from the control and the same index from the backing list so
        /// the two stay aligned, saves the shortened list under the current regional locale, then
        /// selects the first row and rebuilds the format.
        /// </summary>
        private void OnFormatDelete(object sender, EventArgs e)
        {
            if (null != dateTimeItemList)
            {
                int index = dateTimeItemList.SelectedIndex;
                dateTimeItemList.RemoveItemAt(index);

                if (this.categoryList.SelectedIndex == (int)CategoryPanel.Date)
                {
                    this.curDateList.RemoveAt(index);
                    HclDlgApp.RecentManager.SaveDateFormatInfos(this.curDateList, DocProxy.GetRegLocaleID());
                }
                else if (this.categoryList.SelectedIndex == (int)CategoryPanel.Time)
                {
                    this.curTimeList.RemoveAt(index);
                    HclDlgApp.RecentManager.SaveTimeFormatInfos(this.curTimeList, DocProxy.GetRegLocaleID());
                }

                // Row 0 is selected afterwards whatever row was deleted.
                dateTimeItemList.SelectedIndex = 0;

                if (this.categoryList.SelectedIndex == (int)CategoryPanel.Date)
                    UpdateDateFormatString();
                else if (this.categoryList.SelectedIndex == (int)CategoryPanel.Time)
                    UpdateTimeFormatString();

                UpdateDisplay();
                Changed = true;
                // Re-evaluates the delete button for the new selection.
                EnableAddDel();
            }
        }

        /// <summary>
        /// Only Number and Currency use the negative-number list; for other panels only the preview
        /// is refreshed.
        /// </summary>
        private void OnSelChangeMinusList(object sender, EventArgs e)
        {
            if (currentPanel == (int)CategoryPanel.Number)
            {
                UpdateNumberFormatString();
            }
            else if (currentPanel == (int)CategoryPanel.Currency)
            {
                UpdateCurrencyFormatString();
            }

            UpdateDisplay();
            Changed = true;
        }

        /// <summary>
        /// dateTimeItemList is shared by five panels, so currentPanel decides which Update method
        /// reads the new row; Date and Time also re-check the delete button, and UserDefine
        /// re-checks its own delete button.
        /// </summary>
        private void OnSelChangeDateTimeList(object sender, EventArgs e)
        {
            if (currentPanel == (int)CategoryPanel.Date)
            {
                UpdateDateFormatString();
                EnableAddDel();
            }
            else if (currentPanel == (int)CategoryPanel.Time)
            {
                UpdateTimeFormatString();
                EnableAddDel();
            }
            else if (currentPanel == (int)CategoryPanel.Fraction)
            {
                UpdateFractionFormatString();
            }
            else if (currentPanel == (int)CategoryPanel.Etc)
            {
                UpdateEtcFormatString();
            }
            else if (currentPanel == (int)CategoryPanel.UserDefine)
            {
                UpdateUserDefineFormatString();
                UpdateDeleteButton();
            }

            UpdateDisplay();

            Changed = true;
        }

        /// <summary>
        /// Text typed in the user-define box becomes the format code as typed, with no parsing
        /// beyond what the preview does.
        /// </summary>
        private void OnEditUserDefineEdit(object sender, RoutedEventArgs e)
        {
            FormatString = (sender as Hnc.Controls.Widgets.Edit).Text;
            UpdateDisplay();
            Changed = true;
        }

        /// <summary>
        /// Built-in formats (number below kNrDefValFormats) and the appended current-format row
        /// (the sentinel, -1 as int) cannot be deleted and show an error; any other row is removed
        /// from the list and from the document.
        /// </summary>
        private void OnUserDefineDelete(object sender, EventArgs e)
        {
            int sel = dateTimeItemList.SelectedIndex;
            int cnt = dateTimeItemList.ItemsCount;

            // For example, rows mapped to [10, 170, 171, sentinel] with sel = 1 delete document
            // format 170; the loop then makes the map [10, 170, sentinel], with the old 171
            // shifted down to 170.
            int num = (int)valFormatNum[sel];
            if (num == -1 || num < kNrDefValFormats)
            {
                string msg = this.Engine.StringManager.GetString("IDS_CANNOT_DELETE_FORMAT");
                this.Engine.Framework.ErrorMessage(msg);
                return;
            }

            dateTimeItemList.RemoveItemAt(sel);

            if ((uint)num != NOT_INSERTED_YET)
            {
                DocProxy.DeleteValueFormat(num);
            }

            // The rows below move up one row, and their document formats down one number.
            for (int pos = sel; pos < cnt - 1; pos++)
                valFormatNum[pos] = valFormatNum[pos + 1] == NOT_INSERTED_YET ? NOT_INSERTED_YET : valFormatNum[pos + 1] - 1;
            valFormatNum.Remove(cnt - 1);

            cnt -= 1;

            // After a delete, the same row index stays selected when it still exists, otherwise
            // the new last row; an empty list sends the user back to the General panel.
            if (cnt > 0)
            {
                if (sel < cnt)
                    dateTimeItemList.SelectedIndex = sel;
                else
                    dateTimeItemList.SelectedIndex = cnt - 1;

                UpdateUserDefineFormatString();
                UpdateDeleteButton();
                UpdateDisplay();
            }
            else
            {
                SelectPanel((int)CategoryPanel.General);
                dateTimeItemList.SelectedIndex = 0;
                UpdateUserDefineFormatString();
                UpdateDeleteButton();
                UpdateDisplay();
            }

            Changed = true;
        }
        #endregion <ValueFormatTab Event>

        #endregion < Event Handler >

        #region <Update format string>
        /// <summary>
        /// Shows FormatString applied by the document proxy in the preview label and mirrors it
        /// into the user-define edit box; nothing is updated when the preview label was not found.
        /// </summary>
        private void UpdateDisplay()
        {
            if (null != formatStringLabel)
            {
                formatStringLabel.Caption = DocProxy.GetValueFormatedText(FormatString);
                userDefineEdit.Text = FormatString;
            }
        }

        /// <summary>
        /// Only while the decimals are still at their default: a symbol row above 1 gets 2 decimals
        /// and rows 0 and 1 get 0, so picking row 3 sets the spin to 2.
        /// </summary>
        private void SetDefaultFractionPoint()
        {
            if (defaultFractionPoint)
            {
                if (symbolCombo.SelectedIndex > 1)
                    fractionPointSpin.Value = 2;
                else
                    fractionPointSpin.Value = 0;
            }
        }
        #endregion <Update format string>
        #region < Init Controls Value > ===============================================================


        /// <summary>
        /// Shows the child panel that holds the controls for the category sel and runs its Init
        /// method, which fills the shared controls and computes FormatString; if the tab panel,
        /// description label or delete button is missing nothing changes, not even currentPanel.
        /// </summary>
        private void SelectPanel(int sel)
        {
            TabPanel tabPanel = (ParentTab.Find("IDC_TabPanel", true) as TabPanel);
            Label descLabel = (ParentTab.Find("IDC_DescribeFormat", true) as Label);

            if (tabPanel == null || descLabel == null || deleteButton == null)
                return;

            // Set before the Init calls, since the lists they build fire handlers that branch on
            // currentPanel.
            this.currentPanel = sel;

            // Child panel 0 serves General and String, 1 serves the numeric categories that share
            // the spin, symbol, comma and minus list, and 2 serves the list-based categories that
            // share dateTimeItemList.
            switch (sel)
            {
                case (int)CategoryPanel.General:
                    tabPanel.SelectChildPanel(0);
                    descLabel.Visibility = AttrType.Visibility.Collapsed;
                    deleteButton.Visibility = AttrType.Visibility.Collapsed;

                    InitGeneralList();
                    break;
                case (int)CategoryPanel.Number:
                    tabPanel.SelectChildPanel(1);
                    deleteButton.Visibility = AttrType.Visibility.Collapsed;
                    descLabel.Visibility = AttrType.Visibility.Visible;
                    descLabel.Caption = this.Engine.StringManager.GetString("IDS_ReportingFormExplainNumber");
                    InitNumFormatList();
                    break;
                case (int)CategoryPanel.Currency:
                    tabPanel.SelectChildPanel(1);
                    deleteButton.Visibility = AttrType.Visibility.Collapsed;
                    descLabel.Visibility = AttrType.Visibility.Visible;
                    descLabel.Caption = this.Engine.StringManager.GetString("IDS_ReportingFormExplainCurrency");
                    InitCurrencyFormatList();
                    break;
                case (int)CategoryPanel.Account:
                    tabPanel.SelectChildPanel(1);
                    deleteButton.Visibility = AttrType.Visibility.Collapsed;
                    descLabel.Visibility = AttrType.Visibility.Visible;
                    descLabel.Caption = this.Engine.StringManager.GetString("IDS_ReportingFormExplainAccount");
                    InitAccountFormatList();
                    break;
                case (int)CategoryPanel.Date:
                    tabPanel.SelectChildPanel(2);
                    deleteButton.Visibility = AttrType.Visibility.Collapsed;
                    descLabel.Visibility = AttrType.Visibility.Visible;
                    descLabel.Caption = this.Engine.StringManager.GetString("IDS_ReportingFormExplainDate");
                    InitDateFormatList();
                    break;
                case (int)CategoryPanel.Time:
                    tabPanel.SelectChildPanel(2);
                    deleteButton.Visibility = AttrType.Visibility.Collapsed;
                    descLabel.Visibility = AttrType.Visibility.Visible;
                    descLabel.Caption = this.Engine.StringManager.GetString("IDS_ReportingFormExplainTime");
                    InitTimeFormatList();
                    break;
                case (int)CategoryPanel.Percent:
                    tabPanel.SelectChildPanel(1);
                    deleteButton.Visibility = AttrType.Visibility.Collapsed;
                    descLabel.Visibility = AttrType.Visibility.Visible;
                    descLabel.Caption = this.Engine.StringManager.GetString("IDS_ReportingFormExplainPercent");
                    InitPercentFormatList();
                    break;
                case (int)CategoryPanel.Fraction:
                    tabPanel.SelectChildPanel(2);
                    deleteButton.Visibility = AttrType.Visibility.Collapsed;
                    descLabel.Visibility = AttrType.Visibility.Collapsed;	
					InitFractionFormatList();
                    break;
                case (int)CategoryPanel.Exponent:
                    tabPanel.SelectChildPanel(1);
                    deleteButton.Visibility = AttrType.Visibility.Collapsed;
                    descLabel.Visibility = AttrType.Visibility.Collapsed;
                    InitExponentFormatList();
                    break;
                case (int)CategoryPanel.String:
                    tabPanel.SelectChildPanel(0);
                    descLabel.Visibility = AttrType.Visibility.Collapsed;
                    deleteButton.Visibility = AttrType.Visibility.Collapsed;
                    InitTextFormatList();
                    break;
                case (int)CategoryPanel.Etc:
                    tabPanel.SelectChildPanel(2);
                    deleteButton.Visibility = AttrType.Visibility.Collapsed;
                    descLabel.Visibility = AttrType.Visibility.Visible;
                    descLabel.Caption = this.Engine.StringManager.GetString("IDS_ReportingFormExplainEtc");
                    InitEtcFormatList();
                    break;
                case (int)CategoryPanel.UserDefine:
                    tabPanel.SelectChildPanel(2);
                    deleteButton.Visibility =  AttrType.Visibility.Visible;
                    descLabel.Visibility = AttrType.Visibility.Visible;
                    descLabel.Caption = this.Engine.StringManager.GetString("IDS_ReportingFormExplainUserDefine");
                    InitUserDefineFormatList();
                    break;
                // An unknown index still records that value as currentPanel and falls back to the
                // General format without switching the child panel.
                default:
                    InitGeneralList();
                    break;
            }
        }

        #region <Format Validation Check>
        /// <summary>
        /// An empty code passes; any other code must be accepted by the document, otherwise an
        /// error naming the code is shown and false is returned.
        /// </summary>
        public bool IsValidFormat()
        {
            if( FormatString != "" && !DocProxy.IsValidValueFormat(FormatString) )
            {
                string msg = string.Format(this.Engine.StringManager.GetFormatString("IDS_INVALID_FORMAT"), FormatString);
                this.Engine.Framework.ErrorMessage(msg);
                return false;
            }
            return true;
        }
        #endregion <Format Validation Check>
        #region <General format>
        /// <summary>
        /// The General panel's explanation and code are set only when its label is found.
        /// </summary>
        private void InitGeneralList()
        {
            Label lbl = ParentTab.Find("IDC_General_TextLabel", true) as Label;
            if (lbl != null)
            {
                lbl.Caption = this.Engine.StringManager.GetString("IDS_ReportingFormExplainGeneral");
                UpdateGeneralFormatString();
                UpdateDisplay();
            }
        }

        /// <summary>
        /// The General code comes entirely from the document proxy.
        /// </summary>
        private void UpdateGeneralFormatString()
        {
            string format = DocProxy.GetGeneralFormatString();
            FormatString = format;
        }

        #endregion <General format>
        #region <Number format>
        /// <summary>
        /// Shows the comma check and negative-number list, hides the symbol controls, rebuilds the
        /// minus list without a currency symbol, then derives the code; all five shared controls
        /// must exist or nothing happens.
        /// </summary>
        private void InitNumFormatList()
        {
            if (this.commaCheck != null && this.symbolLabel != null && this.symbolCombo != null && this.minusItemList != null && this.numListLabel != null)
            {
                commaCheck.Visibility = AttrType.Visibility.Visible;
                symbolLabel.Visibility = AttrType.Visibility.Collapsed;
                symbolCombo.Visibility = AttrType.Visibility.Collapsed;
                numListLabel.Visibility = AttrType.Visibility.Visible;
                minusItemList.Visibility = AttrType.Visibility.Visible;
                InitMinusList(false, 0);
                UpdateNumberFormatString();
                UpdateDisplay();
            }
        }
		
        /// <summary>
        /// Built from the selected negative style, the spin's decimal count and the comma check.
        /// </summary>
        private void UpdateNumberFormatString()
        {
            string format = DocProxy.GetNumberFormatString(minusItemList.SelectedIndex, (int)fractionPointSpin.CurValue, commaCheck.IsChecked == true);
            FormatString = format;
        }
        #endregion <Number format>
        #region <Currency format>
        /// <summary>
        /// Shows the symbol controls and negative list but hides the comma check; with no symbol
        /// selected the first row is chosen so the minus list has a symbol to preview.
        /// </summary>
        private void InitCurrencyFormatList()
        {
            if (this.commaCheck != null && this.symbolLabel != null && this.symbolCombo != null && this.minusItemList != null && this.numListLabel != null)
            {
                commaCheck.Visibility = AttrType.Visibility.Collapsed;
                symbolLabel.Visibility = AttrType.Visibility.Visible;
                symbolCombo.Visibility = AttrType.Visibility.Visible;
                numListLabel.Visibility = AttrType.Visibility.Visible;
                minusItemList.Visibility = AttrType.Visibility.Visible;

                if (this.symbolCombo.SelectedIndex == -1)
                {
                    this.symbolCombo.SelectedIndex = 0;
                }

                InitMinusList(true, symbolCombo.SelectedIndex);

                UpdateCurrencyFormatString();
                UpdateDisplay();
            }
        }

        /// <summary>
        /// Built from the negative style, the symbol row and the decimals; the third argument is
        /// always 0 here.
        /// </summary>
        private void UpdateCurrencyFormatString()
        {
			string format = DocProxy.GetCurrencyFormatString(minusItemList.SelectedIndex, symbolCombo.SelectedIndex, 0, (int)fractionPointSpin.CurValue);
            FormatString = format;
        }
        #endregion <Currency format>
        #region <Account format>        
        /// <summary>
        /// Account uses the symbol and decimals only, so the comma check and negative-number
        /// controls are hidden.
        /// </summary>
        private void InitAccountFormatList()
        {	
            if (this.commaCheck != null && this.symbolLabel != null && this.symbolCombo != null && this.minusItemList != null && this.numListLabel != null)
            {
                commaCheck.Visibility = AttrType.Visibility.Collapsed;
                symbolLabel.Visibility = AttrType.Visibility.Visible;
                symbolCombo.Visibility = AttrType.Visibility.Visible;
                numListLabel.Visibility = AttrType.Visibility.Collapsed;
                minusItemList.Visibility = AttrType.Visibility.Collapsed;

                UpdateAccountFormatString();
                UpdateDisplay();
            }
        }

        private void UpdateAccountFormatString()
        {
            string format = DocProxy.GetAccountFormatString(symbolCombo.SelectedIndex, 0, (int)fractionPointSpin.CurValue);
            FormatString = format;
        }
        #endregion <Account format>
        /// <summary>
        /// The delete button is enabled only for rows at or past the locale's built-in formats; for
        /// example, with 5 built-in date formats rows 0 to 4 cannot be deleted and row 5 can. On
        /// panels other than Date and Time the count is 0, so any selected row enables it.
        /// </summary>
        private void EnableAddDel()
        {
            if (this.formatAddBtn != null && this.formatDelBtn != null)
            {
                int defFormatCount = 0;

                int regionalID = DocProxy.GetRegLocaleID();
                if (currentPanel == (int)CategoryPanel.Date)
                {
                    defFormatCount = DocProxy.GetLocaleDateFormatCount(regionalID);
                }
                else if (currentPanel == (int)CategoryPanel.Time)
                {
                    defFormatCount = DocProxy.GetLocaleTimeFormatCount(regionalID);
                }

                if (dateTimeItemList.SelectedIndex >= defFormatCount)
                    this.formatDelBtn.IsEnabled = true;
                else
                    this.formatDelBtn.IsEnabled = false;
            }
        }

        #region <Date/Time format>
        /// <summary>
        /// Lists each date format as it would show a fixed sample value, marks the first two rows
        /// with "*" except under the Arabic, Farsi and Thai locales, then selects FormatIndex, or
        /// row 0 if that index is past the end.
        /// </summary>
        private void InitDateFormatList()
        {
            if (this.userDefineEdit != null && this.dateTimeItemList != null && this.formatAddBtn != null && this.formatDelBtn != null)
            {
                userDefineEdit.Visibility = AttrType.Visibility.Collapsed;
                formatAddBtn.Visibility = AttrType.Visibility.Visible;
                formatDelBtn.Visibility = AttrType.Visibility.Visible;

                var curDate = 38269.5631365741;
                dateTimeItemList.RemoveAll();
                int LCID = RegLocaldID;

                for (int i = 0; i < curDateList.Count; i++)
                {
                    // The caption is the preview text, while the code stays in curDateList at the
                    // same index.
                    string dispFormat = DocProxy.GetValueFormatedText(curDate, curDateList[i], false);
                    Data data = new Data();

                    if (i < 2 && LCID != LOCALE_ARA && LCID != LOCALE_FAR && LCID != LOCALE_THA)
                    {
                        data.Caption = "*" + dispFormat;
                    }
                    else
                    {
                        data.Caption = dispFormat;
                    }

                    dateTimeItemList.AddItem(data);
                }

                if (FormatIndex >= dateTimeItemList.ItemsCount)
                    FormatIndex = 0;

                dateTimeItemList.SelectedIndex = FormatIndex;

                UpdateDateFormatString();
                UpdateDisplay();
                EnableAddDel();
            }
        }

        /// <summary>
        /// The stored code is converted through GetLocalFormat before it becomes FormatString.
        /// </summary>
        private void UpdateDateFormatString()
        {
            string format = this.curDateList[dateTimeItemList.SelectedIndex];
            format = DocProxy.GetLocalFormat(format);
            FormatString = format;
        }

        /// <summary>
        /// Same as the date list, but formats containing "[h]" are previewed with a different
        /// sample value and only the first row is starred, with Arabic and Farsi excluded.
        /// </summary>
        private void InitTimeFormatList()
        {
            if (this.userDefineEdit != null && this.dateTimeItemList != null && this.formatAddBtn != null && this.formatDelBtn != null)
            {
                userDefineEdit.Visibility = AttrType.Visibility.Collapsed;
                formatAddBtn.Visibility = AttrType.Visibility.Visible;
                formatDelBtn.Visibility = AttrType.Visibility.Visible;

                var curTime = 38269.5631365741;
                dateTimeItemList.RemoveAll();

                int LCId = RegLocaldID;
                for (int i = 0; i < curTimeList.Count; i++)
                {
                    var disp = "";
                    if (curTimeList[i].Contains("[h]"))
                    {
                        disp = DocProxy.GetValueFormatedText(1.563078704, curTimeList[i], false);
                    }
                    else
                    {
                        disp = DocProxy.GetValueFormatedText(curTime, curTimeList[i], false);
                    }
                    
                    Data data = new Data();
                    if (i < 1 && LCId != LOCALE_ARA && LCId != LOCALE_FAR)
                    {
                        data.Caption = "*" + disp;
                    }
                    else
                    {
                        data.Caption = disp;
                    }
                    dateTimeItemList.AddItem(data);
                }

                if (FormatIndex >= dateTimeItemList.ItemsCount)
                    FormatIndex = 0;

                dateTimeItemList.SelectedIndex = FormatIndex;

                UpdateTimeFormatString();
                UpdateDisplay();
                EnableAddDel();
            }
        }

        /// <summary>
        /// Converts the selected stored time code through GetLocalFormat, as the date version does.
        /// </summary>
        private void UpdateTimeFormatString()
        {
            var format = this.curTimeList[dateTimeItemList.SelectedIndex];
            format = DocProxy.GetLocalFormat(format);
            FormatString = format;
        }
        #endregion <Date/Time format>
        #region <Percent format>
        /// <summary>
        /// Percent uses only the decimal spin, so all the negative-number, symbol and comma
        /// controls are hidden.
        /// </summary>
        private void InitPercentFormatList()
        {
            if (this.commaCheck != null && this.symbolLabel != null && this.symbolCombo != null && this.minusItemList != null && this.numListLabel != null)
            {
                commaCheck.Visibility = AttrType.Visibility.Collapsed;
                symbolLabel.Visibility = AttrType.Visibility.Collapsed;
                symbolCombo.Visibility = AttrType.Visibility.Collapsed;
                numListLabel.Visibility = AttrType.Visibility.Collapsed;
                minusItemList.Visibility = AttrType.Visibility.Collapsed;

                UpdatePercentFormatString();
                UpdateDisplay();
            }
        }

        private void UpdatePercentFormatString()
        {
            string format = DocProxy.GetPercentFormatString((int)fractionPointSpin.CurValue);
            FormatString = format;
        }
        #endregion <Percent format>
        #region <Fration format>
        /// <summary>
        /// Fills the shared list from the resource string split on ";", one row per piece, and
        /// hides the add, delete and edit controls.
        /// </summary>
        private void InitFractionFormatList()
        {
            if (this.userDefineEdit != null && this.dateTimeItemList != null && this.formatAddBtn != null && this.formatDelBtn != null)
            {
                userDefineEdit.Visibility = AttrType.Visibility.Collapsed;
                formatAddBtn.Visibility = AttrType.Visibility.Collapsed;
                formatDelBtn.Visibility = AttrType.Visibility.Collapsed;
                dateTimeItemList.RemoveAll();

                Data data;
                string[] fractionFormatList = this.Engine.StringManager.GetString("IDS_FORMAT_FRACTION").Split(';');
                foreach (var item in fractionFormatList)
                {
                    data = new Data();
                    data.Caption = item;
                    dateTimeItemList.AddItem(data);
                }

                if (FormatIndex >= dateTimeItemList.ItemsCount)
                    FormatIndex = 0;

                dateTimeItemList.SelectedIndex = FormatIndex;

                UpdateFractionFormatString();
                UpdateDisplay();
            }
        }

        /// <summary>
        /// The code is looked up by row index, so the resource list and the proxy's fraction
        /// formats are assumed to be in the same order.
        /// </summary>
        private void UpdateFractionFormatString()
        {
            string format = DocProxy.GetFractionFormatString(dateTimeItemList.SelectedIndex);
            FormatString = format;
        }
        #endregion <Fraction format>
        #region <Exponent format>
        /// <summary>
        /// Exponent, like Percent, depends only on the decimal spin.
        /// </summary>
        private void InitExponentFormatList()
        {
            if (this.commaCheck != null && this.symbolLabel != null && this.symbolCombo != null && this.minusItemList != null && this.numListLabel != null)
            {
                commaCheck.Visibility = AttrType.Visibility.Collapsed;
                symbolLabel.Visibility = AttrType.Visibility.Collapsed;
                symbolCombo.Visibility = AttrType.Visibility.Collapsed;
                numListLabel.Visibility = AttrType.Visibility.Collapsed;
                minusItemList.Visibility = AttrType.Visibility.Collapsed;

                UpdateExponentFormatString();
                UpdateDisplay();
            }
        }

        private void UpdateExponentFormatString()
        {
            string format = DocProxy.GetExponentFormatString((int)fractionPointSpin.CurValue);
            FormatString = format;
        }
        #endregion <Exponent format>
        #region <String format>
        /// <summary>
        /// Uses the same label as General with the text explanation; the code is set only when that
        /// label exists.
        /// </summary>
        private void InitTextFormatList()
        {
            Label lbl = ParentTab.Find("IDC_General_TextLabel", true) as Label;
            if (lbl != null)
            {
                lbl.Caption = this.Engine.StringManager.GetString("IDS_ReportingFormExplainText");

                UpdateStringFormatString();
                UpdateDisplay();
            }
        }

        private void UpdateStringFormatString()
        {
            string format = DocProxy.GetStringFormatString();
            FormatString = format;
        }
        #endregion <String format>
        #region <Etc format>
        /// <summary>
        /// Fills the list from the resource string split on ";"; when the regional locale is 84 or
        /// the resource is empty, the list is left empty and only the code is updated.
        /// </summary>
        private void InitEtcFormatList()
        {
            if (this.userDefineEdit != null && this.dateTimeItemList != null && this.formatAddBtn != null && this.formatDelBtn != null)
            {
                userDefineEdit.Visibility = AttrType.Visibility.Collapsed;
                formatAddBtn.Visibility = AttrType.Visibility.Collapsed;
                formatDelBtn.Visibility = AttrType.Visibility.Collapsed;
                dateTimeItemList.RemoveAll();

                string etcFormats = this.Engine.StringManager.GetString("IDS_FORMAT_ETC");
                Data data;
                if (DocProxy.GetRegLocaleID() == 84)
                {
                    etcFormats = null;
                }
                if (etcFormats == null || etcFormats.Length == 0)
                {
                    UpdateEtcFormatString();
                    UpdateDisplay();
                    return;
                }
                foreach (var item in etcFormats.Split(';'))
                {
                    data = new Data();
                    data.Caption = item;
                    dateTimeItemList.AddItem(data);
                }

                if (FormatIndex >= dateTimeItemList.ItemsCount)
                    FormatIndex = 0;

                dateTimeItemList.SelectedIndex = FormatIndex;
                UpdateEtcFormatString();
                UpdateDisplay();
            }
        }

        /// <summary>
        /// A selected row gives the proxy's code for that index; with no selection the code becomes
        /// empty and FormatIndex returns to 0.
        /// </summary>
        private void UpdateEtcFormatString()
        {
            if (dateTimeItemList.SelectedIndex != -1)
            {
                string format = DocProxy.GetEtcFormatString(dateTimeItemList.SelectedIndex);
                FormatString = format;
            }
            else
            {
                FormatString = "";
                FormatIndex = 0;
            }
        }
        #endregion <Etc format>
        #region <User-Defined format>
        /// <summary>
        /// Lists every value format the document returns, recording in valFormatNum which document
        /// number each row came from, then appends the current code if the document does not hold
        /// it.
        /// </summary>
        private void InitUserDefineFormatList()
        {
            if (this.userDefineEdit != null && this.dateTimeItemList != null && this.formatAddBtn != null && this.formatDelBtn != null)
            {
                userDefineEdit.Visibility = AttrType.Visibility.Visible;
                formatAddBtn.Visibility = AttrType.Visibility.Collapsed;
                formatDelBtn.Visibility = AttrType.Visibility.Collapsed;
                dateTimeItemList.RemoveAll();
                valFormatNum.Clear();

                int cntValueFormat = DocProxy.GetValueFormats();
                int count = 0;

                // add UserDefined format items
                for (int i = 0; i < cntValueFormat; i++)
                {
                    string customFormat = "";
                    if (DocProxy.GetValueFormat(i, ref customFormat))
                    {
                        Data data = new Data();
                        data.Caption = customFormat;
                        dateTimeItemList.AddItem(data);
                        // count only advances for formats that were returned, so rows and numbers
                        // can drift: if format 1 is not returned, rows 0 and 1 map to document
                        // numbers 0 and 2.
                        valFormatNum.Add(count++, (ulong)i);
                    }
                }

                // add current Value format
                if (DocProxy.FindValueFormat(FormatString) == -1)
                {
                    Data data = new Data();
                    data.Caption = FormatString;
                    dateTimeItemList.AddItem(data);
                    valFormatNum.Add(count, NOT_INSERTED_YET);
                }

                // When FindValueFormat returns -1, FindValueFormatIndex selects the last row,
                // which is the appended current-format row. Otherwise the document index is mapped
                // to its list row.
                dateTimeItemList.SelectedIndex = FindValueFormatIndex();

                UpdateUserDefineFormatString();
                UpdateDeleteButton();
                UpdateDisplay();
            }
        }

        /// <summary>
        /// Maps the current code's document number back to its list row; -1 means it is the
        /// appended last row, and a number found in no row gives row 0.
        /// </summary>
        private int FindValueFormatIndex()
        {
            int index = DocProxy.FindValueFormat(FormatString);
            if (index == -1)
            {
                return dateTimeItemList.ItemsCount - 1;
            }
            for (int pos = 0; pos < dateTimeItemList.ItemsCount; pos++)
            {
                if (valFormatNum[pos] == (ulong)index)
                    return pos;
            }
            return 0;
        }

        /// <summary>
        /// The selected row's caption itself is the code, so user-defined captions are raw format
        /// codes, not previews.
        /// </summary>
        private void UpdateUserDefineFormatString()
        {
            string format = dateTimeItemList.GetItemAt(dateTimeItemList.SelectedIndex).Caption;
            FormatString = format;
        }

        /// <summary>
        /// Disabled for built-in formats below kNrDefValFormats and for the sentinel row, whose
        /// number is -1 as int; enabled for any other row.
        /// </summary>
        private void UpdateDeleteButton()
        {
            int sel = dateTimeItemList.SelectedIndex;
            int num = (int)valFormatNum[sel];

            if (deleteButton != null)
            {
                if (num == -1 || num < kNrDefValFormats)
                {
                    deleteButton.IsEnabled = false;
                }
                else
                {
                    deleteButton.IsEnabled = true;
                }
            }
        }
        #endregion
        #region <Negative number list>
        /// <summary>
        /// Row positions in the negative-number list; InitMinusList compares row indexes against
        /// these values and the literals 3, 4 and 5.
        /// </summary>
        private enum MinusPos
        {
            eNone = -1,
            ePreCurrencySymbol = 0,
            ePreNumber = 1,
            ePostNumber = 2
        }

        /// <summary>
        /// Rebuilds the negative-number list with one sample caption per style the proxy reports,
        /// using the current decimals and comma; -1 as the symbol index means no currency symbol.
        /// The row saved in lastSelMinusIndex is then selected again.
        /// </summary>
        private void InitMinusList(bool isCurrency, int currencySymbolIndex)
        {
            if (this.minusItemList == null)
                return;

            minusItemList.RemoveAll();

            for (int i = 0; i < DocProxy.GetItemCount(isCurrency); i++)
            {
                Data data = new Data();

                string str = "";

                if (isCurrency == true)
                    str = DocProxy.GetFormattedStringMinusItems(i, currencySymbolIndex, (int)fractionPointSpin.CurValue, (bool)commaCheck.IsChecked);
                else
                    str = DocProxy.GetFormattedStringMinusItems(i, -1, (int)fractionPointSpin.CurValue, (bool)commaCheck.IsChecked);

                data.Caption = str;

                // For the four CJK locales and Myanmar, rows 0, 2, 4 and 5 are red; for every
                // other locale only rows 1 and 3 are red, and all remaining rows are black.
                bool isKoreanLocale = IsCJKLang();

                if (isKoreanLocale || this.RegLocaldID == LOCALE_MYA)
                {
                    if (i == (int)MinusPos.ePreCurrencySymbol || i == (int)MinusPos.ePostNumber || i == 0x04 || i == 0x05)
                    {
                        data.CaptionColor = System.Windows.Media.Brushes.Red;
                    }
                    else
                    {
                        data.CaptionColor = System.Windows.Media.Brushes.Black;
                    }
                }
                else
                {
                    if (i == (int)MinusPos.ePreNumber || i == 0x03)
                        data.CaptionColor = System.Windows.Media.Brushes.Red;
                    else
                        data.CaptionColor = System.Windows.Media.Brushes.Black;
                }

                minusItemList.AddItem(data);
            }
            this.minusItemList.SelectedIndex = this.lastSelMinusIndex;
        }

        /// <summary>
        /// True only for the Traditional Chinese, Simplified Chinese, Korean and Japanese locale
        /// ids.
        /// </summary>
        private bool IsCJKLang()
        {
            int LCId = RegLocaldID;

            return (LCId == LOCALE_CHT || LCId == LOCALE_CHS || LCId == LOCALE_KOR || LCId == LOCALE_JPN);
        }
        #endregion <Negative number list>
        #endregion < Init Controls Value > 
        /// <summary>
        /// Values equal the rows of the category list, because OnSelectCategory passes the list's
        /// selected index straight to SelectPanel.
        /// </summary>
        enum CategoryPanel
        {
            General = 0,
            Number = 1,
            Currency = 2,
            Account = 3,
            Date = 4,
            Time = 5,
            Percent = 6,
            Fraction = 7,
            Exponent = 8,
            String = 9,
            Etc = 10,
            UserDefine = 11,
        }
    }
    #endregion <CellFormatDlg_NumberFormat Class>
}
