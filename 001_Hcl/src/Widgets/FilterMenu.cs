/*
 * Runs a filter drop-down menu for a set of values supplied by filterData. InitCtrl finds the
 * child controls by id and wires their events, marks the active filter in the text, number, date
 * or colour submenus, and fills a checkable tree with one node or date branch per source value.
 * Checking a node cascades down to its children and up to its ancestors, and each leaf's state is
 * copied into filterItemStatus, keyed by source index. Typing in the search box rebuilds the tree
 * from matching values only. OK writes filterItemStatus back to filterData, while submenu clicks
 * go through actionIdDic to filterData commands or to dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using AttrType = Hnc.Controls.AttrType;

namespace Hcl.Widgets
{
    public partial class FilterMenu : ContextMenu
    {

        #region MyRegion

        /// <summary>
        /// Filter-type codes compared with GetFilteredType's result and stored as the second
        /// element of actionIdDic entries. The ranges matter: 8 to 39 are the date periods,
        /// quarters and months, and 42 to 45 are the numeric comparisons that SetFilterMenuState
        /// tests as ranges.
        /// </summary>
        private const int eNoFt = 0;
        private const int eAboveAvg = 1;
        private const int eBelowAvg = 2;
        private const int eTomorrow = 8;
        private const int eToday = 9;
        private const int eYesterday = 10;
        private const int eNextWeek = 11;
        private const int eThisWeek = 12;
        private const int eLastWeek = 13;
        private const int eNextMonth = 14;
        private const int eThisMonth = 15;
        private const int eLastMonth = 16;
        private const int eNextQuarter = 17;
        private const int eThisQuarter = 18;
        private const int eLastQuarter = 19;
        private const int eNextYear = 20;
        private const int eThisYear = 21;
        private const int eLastYear = 22;
        private const int eYearToDate = 23;
        private const int eQ1 = 24;
        private const int eQ2 = 25;
        private const int eQ3 = 26;
        private const int eQ4 = 27;
        private const int eM1 = 28;
        private const int eM2 = 29;
        private const int eM3 = 30;
        private const int eM4 = 31;
        private const int eM5 = 32;
        private const int eM6 = 33;
        private const int eM7 = 34;
        private const int eM8 = 35;
        private const int eM9 = 36;
        private const int eM10 = 37;
        private const int eM11 = 38;
        private const int eM12 = 39;
        private const int eEqual = 40;
        private const int eNotEqual = 41;
        private const int eGreater = 42;
        private const int eGreaterEqual = 43;
        private const int eLess = 44;
        private const int eLessEqual = 45;
        private const int eBeginsWith = 46;
        private const int eDoesNotBeginWith = 47;
        private const int eEndsWith = 48;
        private const int eDoesNotEndWith = 49;
        private const int eContains = 50;
        private const int eDoesNotContain = 51;
        private const int eRange = 52;
        private const int eGeneralFt = 53;
        private const int eTop10Ft = 54;
        private const int eCustomFt = 55;
        private const int eColorFt = 56;
        private const int eAllDate = 60;
        /// <summary>
        /// Data-type bit flags tested with &amp; against GetDataType's result, so one value may
        /// carry several. They reuse numbers from the filter codes (eText and eAboveAvg are both
        /// 1), but here they are only ever tested against datasType.
        /// </summary>
        private const int eText = 1;
        private const int eNumber = 2;
        private const int eDate = 4;
        private const int eColor = 8;
        private const int bitmapWidth = 56;
        private const int bitmapHeight = 14;

        /// <summary>
        /// Control ids passed to Find. The two Prev ids are prefixes: a colour button's list index
        /// follows them, so IDC_CellColorBtn_3 selects cellColorList[3].
        /// </summary>
        private const string TextFilterId = "IDC_TextFilter";
        private const string NumberFilterId = "IDC_NumberFilter";
        private const string DateFilterId = "IDC_DateFilter";
        private const string ColorFilterId = "IDC_ColorFilter";
        private const string MoreCellColorBtnId = "IDC_MoreColor_Cell";
        private const string MoreFontColorBtnId = "IDC_MoreColor_Font";
        private const string CellColorPrevBtnDefaultId = "IDC_CellColorBtn_";
        private const string FontColorPrevBtnDefaultId = "IDC_FontColorBtn_";
        /// <summary>
        /// Cap on value nodes built in the tree. When the source count reaches it, the warning
        /// hyperlink is shown and source entries past it exist only in filterItemStatus.
        /// </summary>
        private const int TREEVIEWDATAMAXCOUNT = 10000;
        #endregion

        #region Member

        private Button ok;
        private Button cancel;
        private Button btnAscendingSort;
        private Button btnDescendingSort;
        private Button btnDataSort;
        private Button textFilterBtn;
        private Button numberFilterBtn;
        private Button dateFilterBtn;
        private Button colorFilterBtn;
        /// <summary>
        /// Top level holds '(All)' at position 0, year nodes inserted at position 1, non-date
        /// values and the blank node appended after them.
        /// </summary>
        private TreeView treeView;
        private Edit searchEdit;
        private Button searchDelBtn;
        private Hyperlink TreeViewMsgHlk;
        /// <summary>
        /// The '(All)' node, Tag -1. Value nodes are added to the tree rather than under it, so
        /// SetAllDataState derives its state from the other top-level nodes.
        /// </summary>
        private CheckableTreeViewData allViewData;
        private Hnc.Controls.Panels.Scroll treeViewNoMatches;// 搜索结果空内容时ui

        /// <summary>
        /// Uppercased matching text mapped to its source index, refilled on every search edit.
        /// </summary>
        private Dictionary<string, int> searchList;
        /// <summary>
        /// Source index mapped to checked state; this is the set OnOk pushes to filterData. Key -2
        /// stands for the blank entry, and nodes tagged -1 never get a key.
        /// </summary>
        private Dictionary<int, bool> filterItemStatus;
        /// <summary>
        /// Button id mapped to {command, filter code}: element 0 chooses the filterData command or
        /// dialog, element 1 is one of the codes above.
        /// </summary>
        private Dictionary<string, Int32[]> actionIdDic;
        /// <summary>
        /// Entries read by the numeric suffix of cell and font colour button ids.
        /// </summary>
        private List<ColorFilterInfo> cellColorList;
        private List<uint> fontColorList;
        private ColorFilterInfo colorFilterInfo;
        /// <summary>
        /// True while the search box holds text; OnOk then never sets the filter-all flag.
        /// </summary>
        private bool isSearchMode;
        /// <summary>
        /// Set only around the native SetFocus call in searchEdit_GotFocus, so FilterMenu_Closing
        /// can tell a close raised during that call from any other close.
        /// </summary>
        private bool CallSetFocus;
        /// <summary>
        /// Year, month and day nodes created since the last rebuild, counted across all years;
        /// SetTreeViewCtrl uses them to choose how deep to expand.
        /// </summary>
        private int yearCount;
        private int monthCount;
        private int dayCount;
        /// <summary>
        /// First year node created, the one expanded when it turns out to be the only year.
        /// </summary>
        private CheckableTreeViewData yearItem;
        /// <summary>
        /// Passed to SetShowPopList when the menu closes. It starts true and is cleared once the
        /// Top 10 or custom dialog has been opened.
        /// </summary>
        private bool isSyncBuiltInName;
        private bool disposed;
        #endregion

        #region Constructor

        /// <summary>
        /// Only stores the filter type and turns off resizing; no controls are touched until
        /// InitCtrl runs.
        /// </summary>
        public FilterMenu(Engine engine, int filterType)
            : base(engine)
        {
            FilterType = filterType;
            base.ResizeType = ResizeType.NONE;
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Source of every value, status and command used by this menu. It must be assigned before
        /// InitCtrl, which skips menu state and tree building when it is null.
        /// </summary>
        public HclAppModule.HclAutoFilterDataProxy filterData { get; set; }

        public int FilterType { get; private set; }

        /// <summary>
        /// Detaches handlers first, while the control references are still set, then disposes and
        /// nulls each control and empties the collections. The disposed flag turns any later call
        /// into a no-op.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            if (disposing)
            {
                this.UnregisterEvent();

                if (this.ok != null)
                {
                    this.ok.Dispose();
                    this.ok = null;
                }
                if (this.cancel != null)
                {
                    this.cancel.Dispose();
                    this.cancel = null;
                }
                if (this.textFilterBtn != null)
                {
                    this.textFilterBtn.Dispose();
                    this.textFilterBtn = null;
                }
                if (this.numberFilterBtn != null)
                {
                    this.numberFilterBtn.Dispose();
                    this.numberFilterBtn = null;
                }
                if (this.dateFilterBtn != null)
                {
                    this.dateFilterBtn.Dispose();
                    this.dateFilterBtn = null;
                }
                if (this.colorFilterBtn != null)
                {
                    this.colorFilterBtn.Dispose();
                    this.colorFilterBtn = null;
                }
                if (this.searchEdit != null)
                {
                    this.searchEdit.Dispose();
                    this.searchEdit = null;
                }
                if (this.searchDelBtn != null)
                {
                    this.searchDelBtn.Dispose();
                    this.searchDelBtn = null;
                }
                if (this.treeView != null)
                {
                    // The tree's data is removed before the tree control itself is disposed.
                    this.treeView.RemoveAllData();
                    this.treeView.Dispose();
                    this.treeView = null;
                }
                if (this.treeViewNoMatches != null)
                {
                    this.treeViewNoMatches.Dispose();
                    this.treeViewNoMatches = null;
                }
                if (this.TreeViewMsgHlk != null)
                {
                    this.TreeViewMsgHlk.Dispose();
                    this.TreeViewMsgHlk = null;
                }
                if (this.searchList != null)
                {
                    this.searchList.Clear();
                    this.searchList = null;
                }
                if (this.filterItemStatus != null)
                {
                    this.filterItemStatus.Clear();
                    this.filterItemStatus = null;
                }
                if (this.actionIdDic != null)
                {
                    this.actionIdDic.Clear();
                    this.actionIdDic = null;
                }
                if (this.actionIdDic != null)
                {
                    this.actionIdDic.Clear();
                    this.actionIdDic = null;
                }
                if (this.cellColorList != null)
                {
                    this.cellColorList.Clear();
                    this.cellColorList = null;
                }

            }
            base.Dispose(disposing);
            this.disposed = true;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Each removal builds a new delegate. It still matches the one added in InitCtrl, because
        /// delegate equality compares target and method.
        /// </summary>
        private void UnregisterEvent()
        {
            if (this.btnAscendingSort != null)
            {
                this.btnAscendingSort.Commanding -= new EventHandler(this.sort_Commanding);
            }
            if (this.btnDescendingSort != null)
            {
                this.btnDescendingSort.Commanding -= new EventHandler(this.sort_Commanding);
            }
            if (this.btnDataSort != null)
            {
                this.btnDataSort.Commanding -= new EventHandler(this.sort_Commanding);
            }
            if (this.searchEdit != null)
            {
                this.searchEdit.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(this.searchEdit_TextChanged);
                this.searchEdit.PreviewKeyDown -= new System.Windows.Input.KeyEventHandler(this.searchEdit_PreviewKeyDown);
                this.searchEdit.GotFocus -= new System.Windows.RoutedEventHandler(this.searchEdit_GotFocus);
            }
            if (this.searchDelBtn != null)
            {
                this.searchDelBtn.Commanding -= new EventHandler(this.searchDelBtn_Commanding);
            }
            if (this.TreeViewMsgHlk != null)
            {
                this.TreeViewMsgHlk.Commanding -= new EventHandler(this.TreeViewMsgHlk_Commanding);
            }
            if (this.cancel != null)
            {
                this.cancel.Commanding -= new EventHandler(this.cancel_Commanding);
            }
            if (this.ok != null)
            {
                this.ok.Commanding -= new EventHandler(this.ok_Commanding);
            }
        }

        /// <summary>
        /// Moves native keyboard focus to the host window of the search box, with CallSetFocus
        /// raised so that a Closing raised meanwhile keeps the menu open. It then selects the
        /// existing text, so typing replaces it.
        /// </summary>
        void searchEdit_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Interop.HwndSource hwndHost = (System.Windows.Interop.HwndSource)System.Windows.PresentationSource.FromVisual(this.searchEdit.GetNativeImpl());

            CallSetFocus = true;
            Hnc.Controls.Native.NativeMethods.SetFocus(hwndHost.Handle);
            CallSetFocus = false;

            if (this.searchEdit != null)
            {
                this.searchEdit.SelectAll();
            }
        }
        /// <summary>
        /// Outside the focus call, native focus goes back to the current frame's window when that
        /// has a handle, and the menu is allowed to close. Inside it, the menu is reopened if it
        /// already reports closed.
        /// </summary>
        void FilterMenu_Closing(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!CallSetFocus)
            {
                IntPtr hwnd = this.Engine.FrameSite.CurrentFrame.GetWindowHandle(true);
                if (hwnd != IntPtr.Zero)
                {
                    Hnc.Controls.Native.NativeMethods.SetFocus(hwnd);
                }
                return;
            }
            else
            {
                if (this.IsOpen == false)
                {
                    this.IsOpen = true;
                }
            }
        }


        /// <summary>
        /// Tells the document proxy the pop-up list is gone. The flag passed is false once a dialog
        /// has been opened from this menu.
        /// </summary>
        private void FilterMenu_Closed(object sender, System.Windows.RoutedEventArgs e)
        {
            var docProxy = HclDlgApp.CurrentMarker.GetDocProxy();
            if (docProxy != null)
            {
                docProxy.SetShowPopList(false, this.isSyncBuiltInName);
            }
        }
        /// <summary>
        /// Closes the whole menu chain and writes no check state back.
        /// </summary>
        private void cancel_Commanding(object sender, EventArgs e)
        {
            var button = sender as Button;
            Hnc.Controls.Native.MenuItemBaseImpl.CloseRootMenu(button.GetNativeImpl());
        }

        /// <summary>
        /// Closes the menu first and then applies the collected check states.
        /// </summary>
        private void ok_Commanding(object sender, EventArgs e)
        {
            var button = sender as Button;
            Hnc.Controls.Native.MenuItemBaseImpl.CloseRootMenu(button.GetNativeImpl());

            OnOk();
        }
        private void searchEdit_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            OnSearchEditTextChanged();
        }
        /// <summary>
        /// Emptying the text and rebuilding brings back the full, unsearched list.
        /// </summary>
        private void searchDelBtn_Commanding(object sender, EventArgs e)
        {
            this.searchEdit.Text = "";
            OnSearchEditTextChanged();
        }

        /// <summary>
        /// Copies every recorded state to filterData, including entries past the display cap and
        /// the blank key -2. It then applies the filter with a flag that is true only outside
        /// search mode with '(All)' fully checked. For example, a search for 'A' with all matches
        /// checked still passes false.
        /// </summary>
        private void OnOk()
        {
            var itemStatus = this.filterItemStatus.Keys.ToList();
            int len = itemStatus.Count;
            for (int i = 0; i < len; i++)
            {
                this.filterData.SetStatus(itemStatus[i], filterItemStatus[itemStatus[i]]);
            }

            this.filterData.SetAutoFilter(!this.isSearchMode && allViewData.IsChecked == true);
        }

        /// <summary>
        /// Routes a submenu click by its actionIdDic entry. Custom commands open the custom dialog
        /// preset for the filter code, Top 10 opens its own dialog, and anything else goes straight
        /// to filterData. For example, IDC_Today maps to {kComAutoFilterAbove, 9} and ends as
        /// filterData.DoAction(kComAutoFilterAbove, 9).
        /// </summary>
        void action_Commanding(object sender, EventArgs e)
        {
            var button = sender as Button;
            Hnc.Controls.Native.MenuItemBaseImpl.CloseRootMenu(button.GetNativeImpl());

            Int32[] value = new Int32[2];
            value = this.actionIdDic[button.Id];
            if (value[0] == HclAppModule.ProtoCommand.kComAutoFilterCustom)
            {
                ShowFilterCustomDlg(value[1]);
            }
            else if (value[0] == HclAppModule.ProtoCommand.kComAutoFilterTop10)
            {
                ShowFilterTop10Dlg();
            }
            else
            {
                DoAction(-1, value[0], value[1]);
            }
        }
        /// <summary>
        /// Toggles a cell-colour filter. A checked button is unchecked and the filter removed; an
        /// unchecked one is checked and the filter applied.
        /// </summary>
        void cellColorBtn_Commanding(object sender, EventArgs e)
        {
            var button = sender as Button;
            Hnc.Controls.Native.MenuItemBaseImpl.CloseRootMenu(button.GetNativeImpl());

            bool isCheck;
            // The no-fill button has no list entry, so it filters with fixed arguments.
            if (button.Id == "IDC_Cell_NoFill")
            {
                isCheck = button.IsChecked.Value;
                if (isCheck == true)
                {
                    button.IsChecked = false;
                    this.filterData.DoAction(HclAppModule.ProtoCommand.kComRemoveAutoFilter, -1);
                }
                else
                {
                    button.IsChecked = true;
                    filterData.FilterColor(3758096383, uint.MaxValue, 0, true);
                }
            }
            else
            {
                // The list index is the id's numeric suffix: IDC_CellColorBtn_2 gives 2 and uses
                // cellColorList[2]. With no id, n stays -1 and nothing happens.
                int n = -1;
                if (button.Id != null)
                {
                    n = Convert.ToInt16(button.Id.Replace(CellColorPrevBtnDefaultId, ""));
                }

                if (n != -1)
                {
                    ColorFilterInfo colorInfo = this.cellColorList[n];
                    isCheck = button.IsChecked.Value;
                    if (isCheck == true)
                    {
                        button.IsChecked = false;
                        this.filterData.DoAction(HclAppModule.ProtoCommand.kComRemoveAutoFilter, -1);
                    }
                    else
                    {
                        button.IsChecked = true;
                        filterData.FilterColor(colorInfo.m_nForeColor, colorInfo.m_nBgColor, colorInfo.m_nPattern, colorInfo.m_bIsCell);
                    }
                }
            }
        }

        /// <summary>
        /// Same toggle as the cell handler, but for font colours. The automatic button filters with
        /// all-zero arguments. A listed colour passes uint.MaxValue as the second argument and
        /// false for the cell flag.
        /// </summary>
        void fontColorBtn_Commanding(object sender, EventArgs e)
        {
            var button = sender as Button;
            Hnc.Controls.Native.MenuItemBaseImpl.CloseRootMenu(button.GetNativeImpl());

            bool isCheck;
            if (button.Id == "IDC_Font_Auto")
            {
                isCheck = button.IsChecked.Value;
                if (isCheck == true)
                {
                    button.IsChecked = false;
                    this.filterData.DoAction(HclAppModule.ProtoCommand.kComRemoveAutoFilter, -1);
                }
                else
                {
                    button.IsChecked = true;
                    filterData.FilterColor(0, 0, 0, false);
                }
            }
            else
            {
                // Suffix index into fontColorList, taken the same way as for cell buttons.
                int n = -1;
                if (button.Id != null)
                {
                    n = Convert.ToInt16(button.Id.Replace(FontColorPrevBtnDefaultId, ""));
                }

                if (n != -1)
                {
                    uint color = this.fontColorList[n];
                    isCheck = button.IsChecked.Value;
                    if (isCheck == true)
                    {
                        button.IsChecked = false;
                        this.filterData.DoAction(HclAppModule.ProtoCommand.kComRemoveAutoFilter, -1);
                    }
                    else
                    {
                        button.IsChecked = true;
                        filterData.FilterColor(color, uint.MaxValue, 0, false);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the colour dialog modally: for cell colours when the button is the cell 'more'
        /// button, and for font colours otherwise. The using block disposes the dialog as soon as
        /// it returns.
        /// </summary>
        void moreColorBtn_Commanding(object sender, EventArgs e)
        {
            var button = sender as Button;
            Hnc.Controls.Native.MenuItemBaseImpl.CloseRootMenu(button.GetNativeImpl());

            bool isCell;
            if (button.Id == MoreCellColorBtnId)
            {
                isCell = true;
            }
            else
            {
                isCell = false;
            }

            using (var dlg = new Hcl.Dialog.AvailableFilterColorDlg(this.Engine, HclDlgApp.CurrentMarker, this.filterData, isCell))
            {
                dlg.ShowDialog();
            }
        }

        #endregion

        #region Public Method

        // 创建内部控件
        public void InitCtrl()
        {
            // Resets per-build state, then caches and wires the controls by id. After that it
            // marks the active filter, fills the tree and wires the submenu items. InitActionId
            // runs last because it checks each submenu's visibility, which comes after
            // SetFilterMenuState has called HideMenuItem on the submenus that don't match the data
            // type.
            this.searchList = new Dictionary<string, int>();
            this.filterItemStatus = new Dictionary<int, bool>();
            this.isSearchMode = false;
            this.yearCount = 0;
            this.monthCount = 0;
            this.dayCount = 0;
            this.yearItem = null;
            // Starts true for every build; only opening the Top 10 or custom dialog clears it.
            this.isSyncBuiltInName = true;
            this.colorFilterBtn = this.Find(ColorFilterId, false) as Button;
            if (this.colorFilterBtn != null)
            {
                this.colorFilterBtn.ButtonStyle = Hnc.Controls.Native.ButtonStyle.Text;
            }
            this.textFilterBtn = this.Find(TextFilterId, false) as Button;
            this.numberFilterBtn = this.Find(NumberFilterId, false) as Button;
            this.dateFilterBtn = this.Find(DateFilterId, false) as Button;

            this.searchEdit = this.Find("IDC_SearchEdit", true) as Edit;
            if (this.searchEdit != null)
            {
                this.searchEdit.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.searchEdit_TextChanged);
                this.searchEdit.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.searchEdit_PreviewKeyDown);
                this.searchEdit.GotFocus += new System.Windows.RoutedEventHandler(this.searchEdit_GotFocus);
            }

            this.searchDelBtn = this.Find("IDC_SearchButton", true) as Button;
            if (this.searchDelBtn != null)
            {
                this.searchDelBtn.Commanding += new EventHandler(this.searchDelBtn_Commanding);
                // Disabled until the search box holds text.
                this.searchDelBtn.IsEnabled = false;
            }
            this.treeView = this.Find("IDC_FilterContents", true) as TreeView;
            if (this.treeView != null)
            {
                this.treeView.ContainerType = Hnc.Controls.ContainerType.Tree;
                this.treeView.Style = Hnc.Controls.Widgets.TreeViewItemStyle.List;
            }

            this.treeViewNoMatches = this.Find("IDC_FilterContentsNoMatches", true) as Hnc.Controls.Panels.Scroll;
            if (this.treeViewNoMatches != null)
            {
                // Stays collapsed until a search matches nothing.
                this.treeViewNoMatches.Visibility = AttrType.Visibility.Collapsed;
            }
            
            //显示筛选树提示
            this.TreeViewMsgHlk = this.Find("IDC_FilterTreeViewMsg", true) as Hnc.Controls.Widgets.Hyperlink;
            if (this.TreeViewMsgHlk != null)
            {
                this.TreeViewMsgHlk.Visibility = AttrType.Visibility.Collapsed;
                this.TreeViewMsgHlk.Commanding += new EventHandler(this.TreeViewMsgHlk_Commanding);
            }

            var dialogCancel = this.Find("IDC_Cancel", true) as DialogButton;
            if (dialogCancel != null)
            {
                dialogCancel.Commanding += new EventHandler(this.cancel_Commanding);
            };
            var dialogOk = this.Find("IDC_Ok", true) as DialogButton;
            if (dialogOk != null)
            {
                dialogOk.Commanding += new EventHandler(this.ok_Commanding);
            }
            // The dialog buttons are kept so SetCheckState and SetAllDataState can enable or
            // disable OK, and so Dispose can release them.
            this.cancel = dialogCancel;
            this.ok = dialogOk;
            // Closing works together with searchEdit_GotFocus through CallSetFocus; Closed reports
            // the close to the document proxy.
            this.Closing += new System.Windows.RoutedEventHandler(this.FilterMenu_Closing);
            this.Closed += new System.Windows.RoutedEventHandler(this.FilterMenu_Closed);

            this.btnAscendingSort = this.Find("IDC_AscedingSort", true) as Button;
            this.btnAscendingSort.Commanding += new EventHandler(this.sort_Commanding);
            this.btnDescendingSort = this.Find("IDC_DescedingSort", true) as Button;
            this.btnDescendingSort.Commanding += new EventHandler(this.sort_Commanding);
            this.btnDataSort = this.Find("IDC_DataSortDlg", true) as Button;
            this.btnDataSort.IsElipsis = true;
            this.btnDataSort.Commanding += new EventHandler(this.sort_Commanding);

            // Without filterData, no filter is marked and no value tree (not even '(All)') is
            // built.
            if (this.filterData != null)
            {
                //初始化筛选菜单
                int type = this.filterData.GetFilteredType();
                this.SetFilterMenuState(type, filterData.GetDataType());

                //初始化数据列表
                this.SetTreeViewCtrl();

            }
            this.InitActionId();
        }

        /// <summary>
        /// Shows the IDS_FilterTreeViewError warning. The link is visible only when the source
        /// count reached the display cap.
        /// </summary>
        void TreeViewMsgHlk_Commanding(object sender, EventArgs e)
        {
            this.Engine.Framework.WarningMessageUsingKey("IDS_FilterTreeViewError", "");
        }
        
        /// <summary>
        /// Enter applies the current check states but leaves the menu open. Escape first clears a
        /// non-empty search, and closes the menu only when the box is already empty.
        /// </summary>
        private void searchEdit_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                this.OnOk();
            }
            else if (e.Key == System.Windows.Input.Key.Escape)
            {
                if (string.IsNullOrEmpty(this.searchEdit.Text))
                {
                    var button = sender as Hnc.Controls.Widgets.Edit;
                    Hnc.Controls.Native.MenuItemBaseImpl.CloseRootMenu(button.GetNativeImpl());
                }
                else
                {
                    this.searchEdit.Text = "";
                    OnSearchEditTextChanged();
                }
            }
        }
        /// <summary>
        /// Maps each sort button to a filterData command by its id; an unknown id does nothing.
        /// </summary>
        public void sort_Commanding(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button.Id == "IDC_AscedingSort")
            {
                this.filterData.DoAction(HclAppModule.ProtoCommand.kComSortAutoFilterAscending, -1);
            }
            else if (button.Id == "IDC_DescedingSort")
            {
                this.filterData.DoAction(HclAppModule.ProtoCommand.kComSortAutoFilterDescending, -1);
            }
            else if (button.Id == "IDC_DataSortDlg")
            {
                this.filterData.DoAction(HclAppModule.ProtoCommand.kComDataOptionalAutoFilter, -1);
            }
        }
        /// <summary>
        /// Enables Remove Filter only when a filter is active and hides the submenus that don't fit
        /// the data type. Any filter code the remaining submenu has no item for is folded into
        /// eCustomFt, so the Custom item gets checked. The text flag is tested first, then number,
        /// then date, so a value carrying several flags is handled by the first match.
        /// </summary>
        public void SetFilterMenuState(int eType, int datasType)
        {
            string strId = null;
            if (eType != eNoFt)
            {
                this.EnableMenuItem("IDC_RemoveFilter", true);
            }
            else
            {
                this.EnableMenuItem("IDC_RemoveFilter", false);
            }
            if ((datasType & eText) == eText)
            {
                // Text keeps custom, none, general, colour, equal, not equal, begins, ends,
                // contains and not contains. For example, eDoesNotBeginWith (47) becomes eCustomFt
                // (55).
                if (eType != eCustomFt && eType != eNoFt && eType != eGeneralFt &&
                    eType != eColorFt && eType != eEqual && eType != eNotEqual &&
                    eType != eBeginsWith && eType != eEndsWith && eType != eContains && eType != eDoesNotContain)
                {
                    eType = eCustomFt;
                }
                this.HideMenuItem(NumberFilterId, true);
                this.HideMenuItem(DateFilterId, true);
            }
            else if ((datasType & eNumber) == eNumber)
            {
                // Number keeps the shared codes plus Top 10, range, 42 to 45 and the two average
                // codes. For example, eToday (9) is not listed, is below 42 and is no average
                // code, so it becomes eCustomFt.
                if (eType != eCustomFt && eType != eNoFt && eType != eGeneralFt &&
                    eType != eColorFt && eType != eEqual && eType != eNotEqual &&
                    eType != eTop10Ft && eType != eRange)
                {
                    if (eType < eGreater || eType > eLessEqual)
                    {
                        if (eType != eAboveAvg && eType != eBelowAvg)
                        {
                            eType = eCustomFt;
                        }
                    }
                }
                this.HideMenuItem(TextFilterId, true);
                this.HideMenuItem(DateFilterId, true);
            }
            else if ((datasType & eDate) == eDate)
            {
                // Date keeps the shared codes, equal, greater, less, range and every code from 8
                // to 39. For example, eQ2 (25) is kept, while eNotEqual (41) becomes eCustomFt.
                if (eType != eCustomFt && eType != eNoFt && eType != eGeneralFt &&
                    eType != eColorFt && eType != eEqual && eType != eGreater &&
                    eType != eLess && eType != eRange)
                {
                    if (eType < eTomorrow || eType > eM12)
                    {
                        eType = eCustomFt;
                    }
                }
                this.HideMenuItem(TextFilterId, true);
                this.HideMenuItem(NumberFilterId, true);
            }

            // With the colour flag set, AttachColorFilterSubMenu returns the id of the item to
            // check. Otherwise the colour entry is disabled and strId stays null.
            if (this.colorFilterBtn != null)
            {
                if ((datasType & eColor) == eColor)
                {
                    strId = AttachColorFilterSubMenu();
                }
                else
                {
                    this.EnableMenuItem(ColorFilterId, false);
                }
            }

            // A colour filter checks the colour entry and, when an id came back, that item. Every
            // other code goes through SetFilterMenuCheck.
            if (eType == eColorFt)
            {
                this.CheckMenuItem(ColorFilterId, true);

                if (strId != null)
                {
                    this.colorFilterBtn.FindById(strId, false).IsChecked = true;
                }
            }
            else
            {
                SetFilterMenuCheck(strId, eType, datasType);
            }
        }

        /// <summary>
        /// Checks a submenu and an item for a filter code in two passes. The first switch covers
        /// items placed directly in the text, number or date submenu, choosing the submenu in the
        /// same flag order as SetFilterMenuState. The second covers quarters and months, which sit
        /// under the date submenu's IDC_AllDate item. For example, eM3 (30) checks the date
        /// submenu, IDC_AllDate and IDC_M3.
        /// </summary>
        public void SetFilterMenuCheck(string strId, int eType, int datasType)
        {
            switch (eType)
            {
                case eTop10Ft:
                    strId = "IDC_Top10";
                    break;
                case eCustomFt:
                    strId = "IDC_CustomFilter";
                    break;
                case eEqual:
                    strId = "IDC_Equal";
                    break;
                case eNotEqual:
                    strId = "IDC_NotEqual";
                    break;
                case eGreater:
                    strId = "IDC_Greater";
                    break;
                case eGreaterEqual:
                    strId = "IDC_GreaterOrEqual";
                    break;
                case eLess:
                    strId = "IDC_Less";
                    break;
                case eLessEqual:
                    strId = "IDC_LessOrEqual";
                    break;
                case eRange:
                    strId = "IDC_Between";
                    break;
                case eBeginsWith:
                    strId = "IDC_BeginsWith";
                    break;
                case eEndsWith:
                    strId = "IDC_EndsWith";
                    break;
                case eContains:
                    strId = "IDC_Contain";
                    break;
                case eDoesNotContain:
                    strId = "IDC_NotContain";
                    break;
                case eAboveAvg:
                    strId = "IDC_OverAverage";
                    break;
                case eBelowAvg:
                    strId = "IDC_UnderAverage";
                    break;
                case eTomorrow:
                    strId = "IDC_Tomorrow";
                    break;
                case eToday:
                    strId = "IDC_Today";
                    break;
                case eYesterday:
                    strId = "IDC_Yesterday";
                    break;
                case eNextWeek:
                    strId = "IDC_NextWeek";
                    break;
                case eThisWeek:
                    strId = "IDC_ThisWeek";
                    break;
                case eLastWeek:
                    strId = "IDC_LastWeek";
                    break;
                case eNextMonth:
                    strId = "IDC_NextMonth";
                    break;
                case eThisMonth:
                    strId = "IDC_ThisMonth";
                    break;
                case eLastMonth:
                    strId = "IDC_LastMonth";
                    break;
                case eNextQuarter:
                    strId = "IDC_NextQuarter";
                    break;
                case eThisQuarter:
                    strId = "IDC_ThisQuarter";
                    break;
                case eLastQuarter:
                    strId = "IDC_LastQuarter";
                    break;
                case eNextYear:
                    strId = "IDC_NextYear";
                    break;
                case eThisYear:
                    strId = "IDC_ThisYear";
                    break;
                case eLastYear:
                    strId = "IDC_LastYear";
                    break;
                case eYearToDate:
                    strId = "IDC_YearToDate";
                    break;
                default:
                    break;
            }
            // The item is checked only if the chosen submenu contains it. strId is then cleared,
            // so the second switch starts from null.
            if (strId != null)
            {
                if ((datasType & eText) == eText)
                {
                    this.CheckMenuItem(TextFilterId, true);
                    if (this.textFilterBtn.FindById(strId, false) != null)
                    {
                        this.textFilterBtn.FindById(strId, false).IsChecked = true;
                    }
                }
                else if ((datasType & eNumber) == eNumber)
                {
                    this.CheckMenuItem(NumberFilterId, true);
                    if (this.numberFilterBtn.FindById(strId, false) != null)
                    {
                        this.numberFilterBtn.FindById(strId, false).IsChecked = true;
                    }
                }
                else if ((datasType & eDate) == eDate)
                {
                    this.CheckMenuItem(DateFilterId, true);
                    if (this.dateFilterBtn.FindById(strId, false) != null)
                    {
                        this.dateFilterBtn.FindById(strId, false).IsChecked = true;
                    }
                }
                strId = null;
            }
            switch (eType)
            {
                case eQ1:
                    strId = "IDC_Q1";
                    break;
                case eQ2:
                    strId = "IDC_Q2";
                    break;
                case eQ3:
                    strId = "IDC_Q3";
                    break;
                case eQ4:
                    strId = "IDC_Q4";
                    break;
                case eM1:
                    strId = "IDC_M1";
                    break;
                case eM2:
                    strId = "IDC_M2";
                    break;
                case eM3:
                    strId = "IDC_M3";
                    break;
                case eM4:
                    strId = "IDC_M4";
                    break;
                case eM5:
                    strId = "IDC_M5";
                    break;
                case eM6:
                    strId = "IDC_M6";
                    break;
                case eM7:
                    strId = "IDC_M7";
                    break;
                case eM8:
                    strId = "IDC_M8";
                    break;
                case eM9:
                    strId = "IDC_M9";
                    break;
                case eM10:
                    strId = "IDC_M10";
                    break;
                case eM11:
                    strId = "IDC_M11";
                    break;
                case eM12:
                    strId = "IDC_M12";
                    break;
                default:
                    break;
            }
            if (strId != null)
            {
                this.CheckMenuItem(DateFilterId, true);
                MenuItemBase item = this.dateFilterBtn.FindById("IDC_AllDate", false);
                item.IsChecked = true;
                item.FindById(strId, false).IsChecked = true;
            }
        }

        /// <summary>
        /// Rebuilds the full tree: '(All)' first, then a node or date branch for each source index
        /// below the cap, each seeded from GetStatus and propagated, then an optional blank node,
        /// and finally '(All)' is derived. For example, 10005 entries show the warning link, build
        /// nodes for indices 0 to 9999, and record 10000 to 10004 as false, so OK writes false for
        /// them.
        /// </summary>
        public void SetTreeViewCtrl()
        {
            // Cleared first because entries past the cap are added with Dictionary.Add, which
            // throws on a key that already exists.
            this.filterItemStatus.Clear();

            this.allViewData = new CheckableTreeViewData(null, null, null);
            this.allViewData.Caption = this.Engine.StringManager.GetString("IDS_AllBrace");
            this.allViewData.Tag = -1;
            this.allViewData.IsExpanded = false;
            this.allViewData.Commanding += new System.ComponentModel.PropertyChangedEventHandler(this.TreeViewData_PropertyChanged);
            this.treeView.AddItem(this.allViewData);
  

            int count = (int)this.filterData.GetSrclistCount();
            CheckableTreeViewData itemNode = null;

            if (count >= TREEVIEWDATAMAXCOUNT)
            {
                this.TreeViewMsgHlk.Visibility = AttrType.Visibility.Visible;
            }
            else
            {
                this.TreeViewMsgHlk.Visibility = AttrType.Visibility.Collapsed;
            }
            for (int i = 0; i < count; i++)
            {
                if (i < TREEVIEWDATAMAXCOUNT)
                {
                    itemNode = this.InsertItem(i);
                    this.SetCheckState(itemNode, this.filterData.GetStatus(i));
                    // Propagating per node gives group nodes their full or mixed state as leaves
                    // arrive, and records each leaf's state.
                    this.OnCheckStatusChange(itemNode, itemNode.IsChecked);
                }
                else
                {
                    this.filterItemStatus.Add(i, false);
                }
            }

            // Expansion follows the date node counts. One year, one month and one day opens
            // everything; one year and one month with several days opens down to DayLevel; one
            // year with several months opens down to MonthLevel; several years leave the tree
            // collapsed.
            if (this.yearCount == 1)
            {
                if (this.monthCount == 1)
                {
                    if (this.dayCount == 1)
                    {
                        this.ExpandAllDepth(yearItem);
                    }
                    else
                    {
                        this.ExpandWantDepth(yearItem, (int)FilterLevelType.DayLevel);
                    }
                }
                else
                {
                    this.ExpandWantDepth(yearItem, (int)FilterLevelType.MonthLevel);
                }
            }

            // The blank entry is recorded under key -2, the same key AllSetChildState later writes
            // through its Tag.
            if (this.filterData.IsExistBlank())
            {
                var blankItem = new CheckableTreeViewData(null, null, null);
                blankItem.Caption = this.Engine.StringManager.GetString("IDS_BlankField");
                blankItem.Tag = -2;
                blankItem.IsExpanded = false;
                blankItem.Commanding += new System.ComponentModel.PropertyChangedEventHandler(this.TreeViewData_PropertyChanged);
                blankItem.SetCheck(this.filterData.GetStatusBlank());
                this.treeView.AddItem(blankItem);
                
                this.filterItemStatus[(int)blankItem.Tag] = this.filterData.GetStatusBlank();
            }
            this.SetAllDataState();
        }
        /// <summary>
        /// Builds the tree for a search. Every known status is first set to false; then each match,
        /// up to the cap, gets a node checked true and its status set true, so OK keeps only the
        /// matches. The blank node is added, checked, only when the search text is exactly one
        /// space.
        /// </summary>
        public void SetTreeViewCtrlForSearch()
        {
            var keys = this.filterItemStatus.Keys.ToList();
            int len = keys.Count;
            for (int i = 0; i < len; i++)
            {
                this.filterItemStatus[keys[i]] = false;
            }

            this.allViewData = new CheckableTreeViewData(null, null, null);
            this.allViewData.Caption = this.Engine.StringManager.GetString("IDS_AllBrace");
            this.allViewData.Tag = -1;
            this.allViewData.IsExpanded = false;
            this.allViewData.Commanding += new System.ComponentModel.PropertyChangedEventHandler(this.TreeViewData_PropertyChanged);
            this.treeView.AddItem(this.allViewData);

            CheckableTreeViewData itemNode = null;
            var nameList = this.searchList.Keys.ToList();
            int count = nameList.Count;
            if (count >= TREEVIEWDATAMAXCOUNT)
            {
                count = TREEVIEWDATAMAXCOUNT;
                this.TreeViewMsgHlk.Visibility = AttrType.Visibility.Visible;
            }
            else
            {
                this.TreeViewMsgHlk.Visibility = AttrType.Visibility.Collapsed;
            }
            for (int i = 0; i < count; i++)
            {
                int idx = this.searchList[nameList[i]];
                itemNode = this.InsertItem(idx);
                this.SetCheckState(itemNode, true);
                this.filterItemStatus[idx] = true;
                this.OnCheckStatusChange(itemNode, itemNode.IsChecked);
            }

            if (this.filterData.IsExistBlank() && this.searchEdit.Text.Length == 1 && this.searchEdit.Text == " ")
            {
                var blankItem = new CheckableTreeViewData(null, null, null);
                blankItem.Caption = this.Engine.StringManager.GetString("IDS_BlankField");
                blankItem.Tag = -2;
                blankItem.IsExpanded = false;
                blankItem.Commanding += new System.ComponentModel.PropertyChangedEventHandler(this.TreeViewData_PropertyChanged);
                blankItem.SetCheck(true);
                this.treeView.AddItem(blankItem);
                
                this.filterItemStatus[(int)blankItem.Tag] = true;
            }
            this.SetAllDataState();

            // 把(全选)下所有子节点都展开
            int childCount = this.treeView.ItemsSource.Count;
            for (int i = 0; i < childCount; i++)
            {
                this.ExpandAllDepth((CheckableTreeViewData)this.treeView.ItemsSource[i]);
            }
        }

        /**
        * @brief 展开节点
        * @param item 当前节点数据
        */
        public void ExpandAllDepth(CheckableTreeViewData item)
        {
            // Sets IsExpanded on the node and on every descendant, depth first. A node with null
            // or empty Items ends that branch.
            item.IsExpanded = true;
            if (item.Items != null && item.Items.Count > 0)
            {
                for (int i = 0; i < item.Items.Count; i++)
                {
                    this.ExpandAllDepth((CheckableTreeViewData)item.Items[i]);
                }
            }
        }

        /// <summary>
        /// Expands the node and recurses with depth lowered by one per level, stopping where depth
        /// equals NoneLevel. The number of levels opened is therefore the distance from the passed
        /// level to NoneLevel, and a value already equal to NoneLevel opens nothing.
        /// </summary>
        public void ExpandWantDepth(CheckableTreeViewData item, int depth)
        {
            if (depth == (int)FilterLevelType.NoneLevel)
            {
                return;
            }
            item.IsExpanded = true;
            if (item.Items != null && item.Items.Count > 0)
            {
                for (int i = 0; i < item.Items.Count; i++)
                {
                    this.ExpandWantDepth((CheckableTreeViewData)item.Items[i], depth - 1);
                }
            }
        }
        // 插入树形结构的节点
        public CheckableTreeViewData InsertItem(int idx)
        {
            // A date value is split at ';' into year, month and day parts, plus hour, minute and
            // second when there are more parts than DateTimeStringTypeCount. One node is found or
            // created per part, so equal prefixes share branches. Group nodes get Tag -1 and only
            // the last level holds idx. Other values become one flat top-level node. For a
            // repeated date the leaf returned is the existing node, which carries the first index
            // seen.
            CheckableTreeViewData item = null;
            CheckableTreeViewData parent = null;

            if (this.filterData.IsDateType(idx))
            {
                string str = this.filterData.GetDateTimeString(idx);
                var yymmdd = str.Split(';');
                // Years are looked up among the top-level nodes by exact caption.
                if (yymmdd[(int)DateTimeStringType.Year] != null)
                {
                    item = this.FindChildItem(null, yymmdd[(int)DateTimeStringType.Year]);
                }
                if (item == null)
                {
                    item = new CheckableTreeViewData(null, null, null);
                    item.Tag = -1;
                    item.Caption = yymmdd[(int)DateTimeStringType.Year];
                    item.Commanding += new System.ComponentModel.PropertyChangedEventHandler(this.TreeViewData_PropertyChanged);
                    // Each new year goes in at position 1, just below '(All)', so years met as A
                    // then B are listed B, A.
                    this.treeView.InsertItem(1, item);
                    // The first year created is kept for auto-expansion in case it turns out to be
                    // the only one.
                    if (yearCount == 0)
                    {
                        this.yearItem = item;
                    }
                    this.yearCount++;
                }

                parent = item;
                item = this.FindChildItem(parent, yymmdd[(int)DateTimeStringType.Month]);
                if (item == null)
                {
                    item = new CheckableTreeViewData(null, null, null);
                    item.Tag = -1;
                    item.Caption = yymmdd[(int)DateTimeStringType.Month];
                    item.Commanding += new System.ComponentModel.PropertyChangedEventHandler(this.TreeViewData_PropertyChanged);
                    parent.AddItem(item);
                    this.monthCount++;
                }

                parent = item;
                item = this.FindChildItem(parent, yymmdd[(int)DateTimeStringType.Day]);
                if (item == null)
                {
                    item = new CheckableTreeViewData(null, null, null);
                    item.Caption = yymmdd[(int)DateTimeStringType.Day];
                    item.Commanding += new System.ComponentModel.PropertyChangedEventHandler(this.TreeViewData_PropertyChanged);
                    // When time parts are present, the day is a group node, so it gets Tag -1 and
                    // the seconds level holds idx.
                    if ((int)DateTimeStringType.DateTimeStringTypeCount < yymmdd.Length)
                    {
                        item.Tag = -1;
                    }
                    else
                    {
                        item.Tag = idx;
                    }

                    parent.AddItem(item);
                    this.dayCount++;
                }

                if ((int)DateTimeStringType.DateTimeStringTypeCount < yymmdd.Length)
                {
                    parent = item;
                    item = this.FindChildItem(parent, yymmdd[(int)DateTimeStringType.Hour]);
                    if (item == null)
                    {
                        item = new CheckableTreeViewData(null, null, null);
                        item.Tag = -1;
                        item.Caption = yymmdd[(int)DateTimeStringType.Hour];
                        item.Commanding += new System.ComponentModel.PropertyChangedEventHandler(this.TreeViewData_PropertyChanged);
                        parent.AddItem(item);
                    }
                    parent = item;
                    item = this.FindChildItem(parent, yymmdd[(int)DateTimeStringType.Minute]);
                    if (item == null)
                    {
                        item = new CheckableTreeViewData(null, null, null);
                        item.Tag = -1;
                        item.Caption = yymmdd[(int)DateTimeStringType.Minute];
                        item.Commanding += new System.ComponentModel.PropertyChangedEventHandler(this.TreeViewData_PropertyChanged);
                        parent.AddItem(item);
                    }
                    parent = item;
                    item = this.FindChildItem(parent, yymmdd[(int)DateTimeStringType.Second]);
                    if (item == null)
                    {
                        item = new CheckableTreeViewData(null, null, null);
                        item.Tag = idx;
                        item.Caption = yymmdd[(int)DateTimeStringType.Second];
                        item.Commanding += new System.ComponentModel.PropertyChangedEventHandler(this.TreeViewData_PropertyChanged);
                        parent.AddItem(item);
                        item.IsExpanded = false;
                    }
                }
            }
            else
            {
                item = new CheckableTreeViewData(null, null, null);
                item.Tag = idx;
                item.Caption = this.filterData.GetString(idx);
                item.Commanding += new System.ComponentModel.PropertyChangedEventHandler(this.TreeViewData_PropertyChanged);
                this.treeView.AddItem(item);
            }
            return item;
        }

        // 树形节点响应
        private void TreeViewData_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsChecked changes matter. The new state is cascaded down and up, then '(All)'
            // is recomputed from the top-level nodes.
            if (e != null && e.PropertyName == "IsChecked")
            {
                CheckableTreeViewData dataitem = sender as CheckableTreeViewData;
                this.OnCheckStatusChange(dataitem, dataitem.IsChecked);
                this.SetAllDataState();
            }
           
        }

        /// <summary>
        /// Linear search of a parent's children, or of the tree's top level when parent is null,
        /// for the first node whose caption equals itemName exactly. Returns null when none
        /// matches.
        /// </summary>
        public CheckableTreeViewData FindChildItem(CheckableTreeViewData parent, string itemName)
        {
            CheckableTreeViewData result = null;
            System.Collections.ObjectModel.ObservableCollection<Hnc.Controls.TreeViewData> itemList;
            if (parent != null)
            {
                itemList = parent.Items;
            }
            else
            {
                itemList = this.treeView.ItemsSource;
            }
            for (int i = 0; i < itemList.Count; i++)
            {
                result = (CheckableTreeViewData)itemList[i];
                if (result.Caption == itemName)
                {
                    break;
                }
                else
                {
                    result = null;
                }
            }

            return result;
        }
        /// <summary>
        /// Applies a state to a node and updates OK. Any non-false state enables OK, while false
        /// disables it only for '(All)'. SetAllDataState later settles OK from the final '(All)'
        /// state.
        /// </summary>
        public void SetCheckState(CheckableTreeViewData item, bool? state)
        {
            if (state == false)
            {
                if (item == this.allViewData)
                {
                    this.ok.IsEnabled = false;
                }
            }
            else
            {
                this.ok.IsEnabled = true;
            }
            item.SetCheck(state);
        }
        /// <summary>
        /// Routes a state change. '(All)' sets every node in the tree; a node with children
        /// cascades to them; a leaf with a real index records its state. Every ancestor is then
        /// recomputed. A null (mixed) state is never written by this path.
        /// </summary>
        public void OnCheckStatusChange(CheckableTreeViewData item, bool? state)
        {
            if (item == this.allViewData)
            {
                this.AllSetChildState(state);
            }
            if (item.Items != null && item.Items.Count > 0)
            {
                this.SetChildState(item, state);
            }
            else
            {
                if ((int)item.Tag != -1 && state != null)
                {
                    this.filterItemStatus[(int)item.Tag] = (bool)state;
                }
            }
            if (item.Parent != null)
            {
                this.SetParentState(item, state);
            }
        }
        /// <summary>
        /// Sets every descendant to the state, depth first, and records each descendant whose Tag
        /// is not -1. It never looks at sibling states.
        /// </summary>
        public void SetChildState(CheckableTreeViewData item, bool? state)
        {
            if (item.Items != null && item.Items.Count > 0)
            {
                int count = item.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    CheckableTreeViewData childitem = (CheckableTreeViewData)item.Items[i];
                    childitem.SetCheck(state);
                    if ((int)childitem.Tag != -1 && state != null)
                    {
                        this.filterItemStatus[(int)childitem.Tag] = (bool)state;
                    }
                    if (childitem.Items != null)
                    {
                        this.SetChildState(childitem, state);
                    }

                }
            }
        }
        /// <summary>
        /// Walks all nodes after the root in GetNextItem order and sets each one. It records every
        /// node whose Tag is not -1, including the blank node's -2.
        /// </summary>
        private void AllSetChildState(bool? state)
        {
            CheckableTreeViewData child = (CheckableTreeViewData)treeView.GetNextItem(this.treeView.GetRootData());
            while (child != null)
            {
                child.SetCheck(state);
                if ((int)child.Tag != -1)
                {
                    this.filterItemStatus[(int)child.Tag] = (bool)state;
                }

                child = (CheckableTreeViewData)treeView.GetNextItem(child);
            }
        }
        /// <summary>
        /// Gives the parent the state if all its children hold that state, otherwise null, then
        /// repeats one level up with the parent's new state. For example, a month whose three days
        /// are checked, checked and unchecked becomes null, and its year then becomes null too.
        /// </summary>
        public void SetParentState(CheckableTreeViewData item, bool? state)
        {
            if (item.Parent != null)
            {
                CheckableTreeViewData parentitem = (CheckableTreeViewData)item.Parent;
                bool isAllSame = true;
                for (int i = 0; i < parentitem.Items.Count; i++)
                {
                    CheckableTreeViewData childitem = (CheckableTreeViewData)parentitem.Items[i];
                    if (childitem.IsChecked != state)
                    {
                        isAllSame = false;
                        break;
                    }
                }
                if (isAllSame)
                {
                    parentitem.SetCheck(state);
                }
                else
                {
                    parentitem.SetCheck(null);
                }
                if (parentitem.Parent != null)
                {
                    this.SetParentState(parentitem, parentitem.IsChecked);
                }
            }
        }
        /// <summary>
        /// Derives '(All)' from the top-level nodes after index 0. It is true only if all are
        /// checked, false only if all are unchecked, and null for any mix, any mixed node, or no
        /// nodes at all. For example, [true, true] gives true, [true, null] gives null, and a tree
        /// holding only '(All)' gives null with OK left enabled.
        /// </summary>
        public void SetAllDataState()
        {
            bool? result;
            result = null;
            bool isChecked = false;
            bool isUnChecked = false;
            for (int i = 1; i < this.treeView.ItemsSource.Count; i++)
            {

                var item = (CheckableTreeViewData)this.treeView.ItemsSource[i];
                if (item.IsChecked == true)
                {
                    isChecked = true;
                    continue;
                }
                if (item.IsChecked == false)
                {
                    isUnChecked = true;
                    continue;
                }
                if (item.IsChecked == null)
                {
                    isChecked = true;
                    isUnChecked = true;
                    continue;
                }
            }
            if (isChecked == true && isUnChecked == false)
            {
                result = true;
            }
            else if (isChecked == false)
            {
                if (isUnChecked == true)
                {
                    result = false;
                }
            }
            this.allViewData.SetCheck(result);

            // OK is disabled only when '(All)' ends up false.
            if (this.allViewData.IsChecked == false)
            {
                this.ok.IsEnabled = false;
            }
            else
            {
                this.ok.IsEnabled = true;
            }
        }

        /**
        * @brief 搜索框内文本改变时进行搜索操作，并改变树形列表内容
        * @param NULL
        * @note 
        */
        public void OnSearchEditTextChanged()
        {
            // Clears the tree and the date counters first. With text present, it collects every
            // source index whose uppercased text contains the uppercased search text and builds
            // the search tree; empty text rebuilds the full tree. Matching ignores case: 'ab'
            // matches 'CAB'.
            this.treeView.RemoveAllData();
            this.searchList.Clear();
            this.yearCount = 0;
            this.monthCount = 0;
            this.dayCount = 0;
            this.yearItem = null;

            string str = this.searchEdit.Text.ToUpper();

            if (str.Length > 0)
            {
                this.isSearchMode = true;
                int count = (int)this.filterData.GetSrclistCount();
                for (int i = 0; i < count; i++)
                {
                    string tmpName = this.filterData.GetString(i).ToUpper();
                    if (tmpName.Contains(str))
                    {
                        this.searchList.Add(tmpName, i);
                    }
                }
                this.SetTreeViewCtrlForSearch();
                this.searchDelBtn.IsEnabled = true;
            }
            else
            {
                this.isSearchMode = false;
                this.SetTreeViewCtrl();
                this.searchDelBtn.IsEnabled = false;
            }

            /* 根据搜索结果显示内容 */
            if (this.isSearchMode)
            {
                // The no-match panel replaces the tree only when nothing matched and the tree
                // holds just '(All)'. A blank node from a single-space search keeps the tree
                // visible.
                int count = this.searchList.Keys.ToList().Count;
                if (count <= 0 && this.treeView.ItemsCount == 1)
                {
                    this.treeViewNoMatches.Visibility = AttrType.Visibility.Visible;
                    this.treeView.Visibility = AttrType.Visibility.Collapsed;
                }
                else
                {
                    this.treeViewNoMatches.Visibility = AttrType.Visibility.Collapsed;
                    this.treeView.Visibility = AttrType.Visibility.Visible;
                }
            }
            else
            {
                this.treeViewNoMatches.Visibility = AttrType.Visibility.Collapsed;
                this.treeView.Visibility = AttrType.Visibility.Visible;
            }
        }

        /**
        * @brief 执行筛选功能
        * @param type 筛选类型
        * @param actId 筛选方法
        * @param cmdId 记录枚举2中操作类型 
        * @note 
        */
        public void DoAction(int type, int actId, int cmdId)
        {
            // Passes actId and cmdId to filterData.DoAction.
            this.filterData.DoAction(actId, cmdId);
        }

        /// <summary>
        /// Opens the Top 10 dialog modally with this menu's filterData. isSyncBuiltInName is
        /// cleared first, so the close notification reports false.
        /// </summary>
        public void ShowFilterTop10Dlg()
        {
            using (var dlg = new Hcl.Dialog.DataOptionalAutoFilterDlg(Engine, HclDlgApp.CurrentMarker))
            {
                this.isSyncBuiltInName = false;
                dlg.SetFilterData(filterData);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Converts a filter code into the dialog's two operators, starting from Equal and
        /// IsTheSame. Only eRange sets both (GreaterOrEqual and LessOrEqual); other listed codes
        /// set only the first, and unlisted codes keep the defaults. eCustomFt skips SetOperator,
        /// so the dialog opens with its own settings.
        /// </summary>
        public void ShowFilterCustomDlg(int customType)
        {
            int operator1 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.EqualClause;
            int operator2 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.IsTheSameClause;
            switch (customType)
            {
                case eEqual:
                    operator1 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.EqualClause;
                    break;
                case eNotEqual:
                    operator1 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.NotEqualClause;
                    break;
                case eGreater:
                    operator1 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.GreaterClause;
                    break;
                case eGreaterEqual:
                    operator1 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.GreaterOrEqualClause;
                    break;
                case eLess:
                    operator1 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.LessClause;
                    break;
                case eLessEqual:
                    operator1 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.LessOrEqualClause;
                    break;
                case eRange:
                    operator1 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.GreaterOrEqualClause;
                    operator2 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.LessOrEqualClause;
                    break;
                case eBeginsWith:
                    operator1 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.BeginsWithClause;
                    break;
                case eEndsWith:
                    operator1 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.EndsWithClause;
                    break;
                case eContains:
                    operator1 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.ContainsClause;
                    break;
                case eDoesNotContain:
                    operator1 = (int)Hcl.Dialog.DataFilterCustomDlg.Operator.DoesNotContainClause;
                    break;
                default:
                    break;
            }
            using (var dlg = new Hcl.Dialog.DataFilterCustomDlg(Engine, HclDlgApp.CurrentMarker))
            {
                this.isSyncBuiltInName = false;
                dlg.SetFilterData(filterData);
                if (customType != eCustomFt)
                {
                    dlg.SetOperator(operator1, operator2);
                }
                dlg.ShowDialog();
            }
        }
        /**
        * @brief 设置响应事件
        * @param NULL
        * @note 
        */
        private void InitActionId()
        {
            // Registers each action id with its {command, filter code} pair and hooks
            // action_Commanding. IDC_RemoveFilter is added and wired on its own by a menu-wide
            // Find, and the loops below start at 1 to skip the first key. Each other id is looked
            // up recursively in each visible submenu, so IDC_Q1 to IDC_M12 under IDC_AllDate are
            // found too; ids a submenu lacks are skipped.
            this.actionIdDic = new Dictionary<string, Int32[]>();
            this.actionIdDic.Add("IDC_RemoveFilter", new Int32[2] { HclAppModule.ProtoCommand.kComRemoveAutoFilter, -1 });
            // With a single entry in the dictionary, key 0 is IDC_RemoveFilter.
            var itemButton = this.Find(this.actionIdDic.Keys.ToList()[0], false) as Button;
            itemButton.Commanding += new EventHandler(this.action_Commanding);

            this.actionIdDic.Add("IDC_Equal", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterCustom, eEqual });
            this.actionIdDic.Add("IDC_NotEqual", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterCustom, eNotEqual });
            this.actionIdDic.Add("IDC_Greater", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterCustom, eGreater });
            this.actionIdDic.Add("IDC_GreaterOrEqual", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterCustom, eGreaterEqual });
            this.actionIdDic.Add("IDC_Less", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterCustom, eLess });
            this.actionIdDic.Add("IDC_LessOrEqual", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterCustom, eLessEqual });
            this.actionIdDic.Add("IDC_BeginsWith", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterCustom, eBeginsWith });
            this.actionIdDic.Add("IDC_EndsWith", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterCustom, eEndsWith });
            this.actionIdDic.Add("IDC_Contain", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterCustom, eContains });
            this.actionIdDic.Add("IDC_NotContain", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterCustom, eDoesNotContain });
            this.actionIdDic.Add("IDC_Between", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterCustom, eRange });
            this.actionIdDic.Add("IDC_Top10", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterTop10, eTop10Ft });
            this.actionIdDic.Add("IDC_CustomFilter", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterCustom, eCustomFt });
            // Averages, relative periods, quarters and months all share kComAutoFilterAbove. Only
            // the filter code differs, and filterData receives it through DoAction.
            this.actionIdDic.Add("IDC_OverAverage", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eAboveAvg });
            this.actionIdDic.Add("IDC_UnderAverage", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eBelowAvg });
            this.actionIdDic.Add("IDC_Tomorrow", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eTomorrow });
            this.actionIdDic.Add("IDC_Today", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eToday });
            this.actionIdDic.Add("IDC_Yesterday", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eYesterday });
            this.actionIdDic.Add("IDC_NextWeek", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eNextWeek });
            this.actionIdDic.Add("IDC_ThisWeek", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eThisWeek });
            this.actionIdDic.Add("IDC_LastWeek", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eLastWeek });
            this.actionIdDic.Add("IDC_NextMonth", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eNextMonth });
            this.actionIdDic.Add("IDC_ThisMonth", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eThisMonth });
            this.actionIdDic.Add("IDC_LastMonth", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eLastMonth });
            this.actionIdDic.Add("IDC_NextQuarter", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eNextQuarter });
            this.actionIdDic.Add("IDC_ThisQuarter", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eThisQuarter });
            this.actionIdDic.Add("IDC_LastQuarter", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eLastQuarter });
            this.actionIdDic.Add("IDC_NextYear", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eNextYear });
            this.actionIdDic.Add("IDC_ThisYear", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eThisYear });
            this.actionIdDic.Add("IDC_LastYear", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eLastYear });
            this.actionIdDic.Add("IDC_YearToDate", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eYearToDate });
            this.actionIdDic.Add("IDC_Q1", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eQ1 });
            this.actionIdDic.Add("IDC_Q2", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eQ2 });
            this.actionIdDic.Add("IDC_Q3", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eQ3 });
            this.actionIdDic.Add("IDC_Q4", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eQ4 });
            this.actionIdDic.Add("IDC_M1", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eM1 });
            this.actionIdDic.Add("IDC_M2", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eM2 });
            this.actionIdDic.Add("IDC_M3", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eM3 });
            this.actionIdDic.Add("IDC_M4", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eM4 });
            this.actionIdDic.Add("IDC_M5", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eM5 });
            this.actionIdDic.Add("IDC_M6", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eM6 });
            this.actionIdDic.Add("IDC_M7", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eM7 });
            this.actionIdDic.Add("IDC_M8", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eM8 });
            this.actionIdDic.Add("IDC_M9", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eM9 });
            this.actionIdDic.Add("IDC_M10", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eM10 });
            this.actionIdDic.Add("IDC_M11", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eM11 });
            this.actionIdDic.Add("IDC_M12", new Int32[2] { HclAppModule.ProtoCommand.kComAutoFilterAbove, eM12 });
 
            var keys = new List<string>(this.actionIdDic.Keys);
            int count = keys.Count;

            if (this.textFilterBtn.Visibility == AttrType.Visibility.Visible)
            {
                for (int i = 1; i < count; i++)
                {
                    itemButton = this.textFilterBtn.Find(keys[i], true) as Button;
                    if (itemButton != null)
                    {
                        itemButton.Commanding += new EventHandler(this.action_Commanding);

                        // Items that open a dialog get an ellipsis: custom items in the text and
                        // date submenus, and custom and Top 10 items in the number submenu.
                        if (this.actionIdDic[keys[i]][0] == HclAppModule.ProtoCommand.kComAutoFilterCustom)
                        {
                            itemButton.IsElipsis = true;
                        }
                    }
                }
            }
            if (this.numberFilterBtn.Visibility == AttrType.Visibility.Visible)
            {
                for (int i = 1; i < count; i++)
                {
                    itemButton = this.numberFilterBtn.Find(keys[i], true) as Button;
                    if (itemButton != null)
                    {
                        itemButton.Commanding += new EventHandler(this.action_Commanding);
                        if (this.actionIdDic[keys[i]][0] == HclAppModule.ProtoCommand.kComAutoFilterCustom || this.actionIdDic[keys[i]][0] == HclAppModule.ProtoCommand.kComAutoFilterTop10)
                        {
                            itemButton.IsElipsis = true;
                        }
                    }
                }
            }
            if (this.dateFilterBtn.Visibility == AttrType.Visibility.Visible)
            {
                for (int i = 1; i < count; i++)
                {
                    itemButton = this.dateFilterBtn.Find(keys[i], true) as Button;
                    if (itemButton != null)
                    {
                        itemButton.Commanding += new EventHandler(this.action_Commanding);
                        if (this.actionIdDic[keys[i]][0] == HclAppModule.ProtoCommand.kComAutoFilterCustom)
                        {
                            itemButton.IsElipsis = true;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
