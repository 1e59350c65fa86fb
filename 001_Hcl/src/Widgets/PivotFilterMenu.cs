/*
 * Shows a drop-down filter for one pivot table field. Each time it opens it fills a field combo
 * and a checkable tree from the defaults of a filter action. On OK or Enter it writes the tree's
 * check states back into that parameter set and executes the action. The sort buttons build and
 * run their own sort actions instead. OLAP pivot tables take a separate path: their items come
 * from pivotObj, child members load when a node is expanded, and hidden or filter member sets of
 * unique names are pushed to pivotObj before the action runs. Init must run first, then
 * InitCtrlData on each open, because DoFilterAction reuses the set and arrays that InitCtrlData
 * loads.
 */
namespace Hcl.Widgets
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Media;

    using HclAppModule;

    using Hnc.Controls;
    using Hnc.Controls.Panels;
    using Hnc.Controls.Widgets;

    using HncParameterSetModule;
    using Hnc.Controls.Native;

    /// <summary>
    /// Context menu whose controls are looked up by id in InitCtrl and InitCtrlAction. Its state is
    /// shared through the fields below rather than passed between methods.
    /// </summary>
    public class PivotFilterMenu : Hnc.Controls.Views.ContextMenu
    {
        /// <summary>
        /// Must be assigned before the menu opens, since InitCtrlData and InsertItem call
        /// IsOLAPPivotTable on it. For OLAP tables it also supplies and receives member
        /// information.
        /// </summary>
        public HclAppModule.CHclPivotObjProxy pivotObj { get; set; }

        /// <summary>
        /// The numeric values match the states stored in aryItemChk and those returned by
        /// GetCheckState. DONTCARE corresponds to an indeterminate (null) check.
        /// </summary>
        enum CheckState
        {
            UNCHECKED = 0,
            CHECKED = 1,
            DONTCARE = 2
        }

        #region Constants

        /// <summary>
        /// Ids of the action buttons; action_Commanding compares the sender's Id with these to
        /// choose what to do.
        /// </summary>
        private const string ID_OK = "IDC_Ok";

        private const string ID_SORT_ASC = "IDC_AscedingSort";

        private const string ID_SORT_DESC = "IDC_DescedingSort";

        private const string ID_REMOVE_FILTER = "IDC_RemoveFilter";

        /// <summary>
        /// At most this many items get tree nodes. At or above this count the message hyperlink is
        /// shown, and in SetTreeViewCtrl the extra items are recorded as unchecked without nodes.
        /// </summary>
        private const int TREEVIEWDATAMAXCOUNT = 10000;      // [ToolTip] Max existence expression when item expression in filter dlg

        /// <summary>
        /// Axis flags compared with mAxis; they are distinct bits so they can be combined.
        /// </summary>
        private const int PIVOTFIELD_NONE = 0;

        private const int PIVOTFIELD_ROW = 1;

        private const int PIVOTFIELD_COLUMN = 2;

        private const int PIVOTFIELD_PAGE = 4;

        private const int PIVOTFIELD_DATA = 8;

        private const int PIVOTFIELD_IGNORE = 16;

        /// <summary>
        /// Row, column and page combined: 1 | 2 | 4 = 7.
        /// </summary>
        private const int PIVOTFIELD_ALL_NDATA = PIVOTFIELD_ROW | PIVOTFIELD_COLUMN | PIVOTFIELD_PAGE;

        /// <summary>
        /// Every axis flag combined: 1 | 2 | 4 | 8 = 15.
        /// </summary>
        private const int PIVOTFIELD_ALL = PIVOTFIELD_ROW | PIVOTFIELD_COLUMN | PIVOTFIELD_PAGE | PIVOTFIELD_DATA;

        /// <summary>
        /// Action ids passed to HclActionManager.CreateAction for the filter and for the two sort
        /// directions.
        /// </summary>
        private const int ACTION_PIVOT_FILTER = 54361;

        private const int ACTION_PIVOT_SORT_ASC = 54376;

        private const int ACTION_PIVOT_SORT_DESC = 54377;

        /// <summary>
        /// Id of the parameter set that DoSortAction builds for sorting.
        /// </summary>
        private const int SET_PIVOT_COMMAND = 1361;

        /// <summary>
        /// Type tags passed with every SetInt and SetUInt call.
        /// </summary>
        private const int PARAM_TYPE_INT = 5;

        private const int PARAM_TYPE_UINT = 9;

        /// <summary>
        /// Keys of the filter action's parameter set, read in InitCtrlData and written in
        /// DoFilterAction and _OLAPAxisFieldSetting.
        /// </summary>
        private const int PARAM_ITEM_STRING_ARRAY = 16391;

        private const int PARAM_ITEM_CHECK_ARRAY = 16392;

        private const int PARAM_AXIS = 16393;

        private const int PARAM_FIELD_INDEX = 16394;

        private const int PARAM_SINGLE_MEMBER_INDEX = 16395;

        private const int PARAM_FILTER_ITEM_COUNT = 16396;

        private const int PARAM_PIVOT_ID = 16397;

        private const int PARAM_SHEET = 16398;

        private const int PARAM_ITEM_COUNT = 16400;

        private const int PARAM_FIELD_INDEX_ARRAY = 16401;

        private const int PARAM_FIELD_NAME_ARRAY = 16402;

        private const int PARAM_ITEM_INDEX_ARRAY = 16403;

        /// <summary>
        /// Keys of the sort parameter set; they are written only into the separate set created in
        /// DoSortAction.
        /// </summary>
        private const int SORT_PARAM_SORT_TYPE = 16385;

        private const int SORT_PARAM_TABLE_ITEM_INDEX = 16386;

        private const int SORT_PARAM_FIELD_INDEX = 16393;

        private const int SORT_PARAM_PIVOT_ID = 16394;

        private const int SORT_PARAM_SHEET = 16395;

        /// <summary>
        /// Sent as the table item index in every sort request; 65535 is the largest 16-bit unsigned
        /// value.
        /// </summary>
        private const int INVALID_PIVOT_MEMBER_INDEX = 65535;

        /// <summary>
        /// Values written under SORT_PARAM_SORT_TYPE for ascending and descending sorts.
        /// </summary>
        private const int SORT_TYPE_ASC = 1;

        private const int SORT_TYPE_DESC = 2;
        #endregion Constants

        #region Fields

        /// <summary>
        /// Guards Dispose so that a second call returns at once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Sheet and pivot id written into both the filter and the sort parameter sets.
        /// </summary>
        private int mSheet;

        private int mPivotID;

        /// <summary>
        /// Index of the field being filtered. It is sent to GetDefault and to every pivotObj call,
        /// and fieldCombo_Commanding changes it.
        /// </summary>
        private int mField;

        /// <summary>
        /// Axis flag of the field, read from the set in InitCtrlData. For OLAP tables
        /// GetItemsShowHideInfo may also overwrite it by ref.
        /// </summary>
        private int mAxis;

        /// <summary>
        /// Reset to false on each load and set to true by OnCheckStatusChange. OK and Enter run the
        /// filter only while it is true.
        /// </summary>
        private bool mChanged;

        /// <summary>
        /// True only while searchEdit_GotFocus calls SetFocus, so that PivotFilterMenu_Closing
        /// keeps the menu open instead of returning focus to the frame.
        /// </summary>
        private bool CallSetFocus;

        /// <summary>
        /// Created once in Init, executed on every apply, and disposed in Dispose.
        /// </summary>
        private HncAction filterAction;

        /// <summary>
        /// Rebuilt on each InitCtrlData and filled by GetDefault. DoFilterAction then amends it and
        /// passes it to filterAction.Execute.
        /// </summary>
        private HncParameterSet set;

        /// <summary>
        /// Per-item check states. They are read when the menu opens and rewritten before the action
        /// executes.
        /// </summary>
        private HncParameterArray aryItemChk;

        /// <summary>
        /// Item captions by position. OnSearchEditTextChanged searches them, and the non-OLAP tree
        /// is built from them.
        /// </summary>
        private HncParameterArray aryItemString;

        /// <summary>
        /// Parallel to aryFieldNames: combo position i maps to the field index stored at position
        /// i.
        /// </summary>
        private HncParameterArray aryFieldIndexs;

        private HncParameterArray aryFieldNames;

        /// <summary>
        /// Item index for each position. It becomes the tree node's Tag and the key in
        /// filterItemStatus.
        /// </summary>
        private HncParameterArray aryItemIndexes;

        private Button removeFilter;

        private Button ascSort;

        private Button descSort;

        private Button ok;

        private Button cancel;

        private Combo fieldCombo;

        private TreeView treeView;

        private Scroll treeViewNoMatches;

        private Edit searchEdit;

        private Button searchDelBtn;

        private Hyperlink TreeViewMsgHlk;

        private Check multiSelectChk;

        /// <summary>
        /// The "all items" node, with Tag -1. It is added first, so loops over ItemsSource start at
        /// 1 to skip it.
        /// </summary>
        private CheckableTreeViewData allData;

        /// <summary>
        /// Search matches: the key is the position as a string and the value is the same position
        /// in aryItemString.
        /// </summary>
        private Dictionary<string,int> searchList;

        /// <summary>
        /// Checked state by item index. For non-OLAP tables DoFilterAction builds the check array
        /// from it.
        /// </summary>
        private Dictionary<int, bool> filterItemStatus;

        /// <summary>
        /// Check states as loaded. The OLAP path of DoFilterAction compares the tree against them
        /// to detect a change.
        /// </summary>
        private List<int> mChangeChkArray;

        /// <summary>
        /// Unique names of checked members on an OLAP page field, pushed through
        /// SetFilterMemberSet.
        /// </summary>
        private List<string> mCheckMembers;

        /// <summary>
        /// OLAP unique names indexed by node Tag. Names of lazily loaded children are appended.
        /// </summary>
        private List<string> mUniqueNames;

        /// <summary>
        /// One list of hidden unique names per tree level, exchanged with pivotObj for OLAP row and
        /// column fields.
        /// </summary>
        private List<List<string>> mHiddenMembers;

        /// <summary>
        /// One list per level of unique names whose nodes are indeterminate, filled by TraceTree.
        /// </summary>
        private List<List<string>> mDonCareMembers;

        /// <summary>
        /// True while the search box holds text, which makes the tree show only matches.
        /// </summary>
        private bool isSearchMode;

        /// <summary>
        /// Caption used for items whose text is empty.
        /// </summary>
        private string emptyStr;

        #endregion Fields

        #region Constructors and Destructor

        public PivotFilterMenu(Engine engine)
            : base(engine)
        {
            // Lets the user resize the menu in both directions.
            ResizeType = ResizeType.Both;
        }

        #endregion Constructors and Destructor

        #region Protected Methods

        /// <summary>
        /// Unhooks handlers, then disposes the action, the parameter set and the controls, and
        /// clears the dictionaries. The base class is disposed last, and the flag is set so a
        /// repeated call does nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Runs while the control fields are still set; UnregisterEvent skips any field
                // that is null.
                UnregisterEvent();

                if (filterAction != null)
                {
                    filterAction.Dispose();
                    filterAction = null;
                }

                if (set != null)
                {
                    set.Dispose();
                    set = null;
                }

                if (searchList != null)
                {
                    searchList.Clear();
                    searchList = null;
                }

                if (filterItemStatus != null)
                {
                    filterItemStatus.Clear();
                    filterItemStatus = null;
                }

                if (removeFilter != null)
                {
                    removeFilter.Dispose();
                    removeFilter = null;
                }

                if (ascSort != null)
                {
                    ascSort.Dispose();
                    ascSort = null;
                }

                if (descSort != null)
                {
                    descSort.Dispose();
                    descSort = null;
                }

                if (ok != null)
                {
                    ok.Dispose();
                    ok = null;
                }

                if (cancel != null)
                {
                    cancel.Dispose();
                    cancel = null;
                }

                if (fieldCombo != null)
                {
                    // The combo's items are removed before the combo itself is disposed.
                    fieldCombo.RemoveAll();
                    fieldCombo.Dispose();
                    fieldCombo = null;
                }

                if (searchEdit != null)
                {
                    searchEdit.Dispose();
                    searchEdit = null;
                }

                if (searchDelBtn != null)
                {
                    searchDelBtn.Dispose();
                    searchDelBtn = null;
                }

                if (TreeViewMsgHlk != null)
                {
                    TreeViewMsgHlk.Dispose();
                    TreeViewMsgHlk = null;
                }

                if (multiSelectChk != null)
                {
                    multiSelectChk.Dispose();
                    multiSelectChk = null;
                }

                if (treeView != null)
                {
                    treeView.Dispose();
                    treeView = null;
                }

                if (treeViewNoMatches != null)
                {
                    treeViewNoMatches.Dispose();
                    treeViewNoMatches = null;
                }
            }

            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Init hooks the open and close events and binds the controls. The data is not loaded here
        /// but on every Opened event.
        /// </summary>
        protected override void OnInitContextMenu()
        {
            base.OnInitContextMenu();
            Init();
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Removes the handlers added in InitCtrl and InitCtrlAction. OK, Remove Filter and both
        /// sort buttons share action_Commanding.
        /// </summary>
        private void UnregisterEvent()
        {
            if (ascSort != null)
            {
                ascSort.Commanding -= action_Commanding;
            }

            if (descSort != null)
            {
                descSort.Commanding -= action_Commanding;
            }

            if (searchEdit != null)
            {
                searchEdit.TextChanged -= searchEdit_TextChanged;
                searchEdit.PreviewKeyDown -= searchEdit_PreviewKeyDown;
                searchEdit.GotFocus -= searchEdit_GotFocus;
            }

            if (searchDelBtn != null)
            {
                searchDelBtn.Commanding -= searchDelBtn_Commanding;
            }

            if (multiSelectChk != null)
            {
                multiSelectChk.Commanding -= multiSelectChk_Commanding;
            }

            if (TreeViewMsgHlk != null)
            {
                TreeViewMsgHlk.Commanding -= TreeViewMsgHlk_Commanding;
            }

            if (fieldCombo != null)
            {
                fieldCombo.Commanding -= fieldCombo_Commanding;
            }

            if (cancel != null)
            {
                cancel.Commanding -= cancel_Commanding;
            }

            if (ok != null)
            {
                ok.Commanding -= action_Commanding;
            }

            if (removeFilter != null)
            {
                removeFilter.Commanding -= action_Commanding;
            }
        }

        /// <summary>
        /// Creates the filter action for the current marker, hooks the menu's lifecycle events,
        /// then binds the controls and the action buttons. Returns true in every case.
        /// </summary>
        private bool Init()
        {
            filterAction = HclActionManager.GetInstance().CreateAction(HclDlgApp.CurrentMarker, ACTION_PIVOT_FILTER);

            Closed += PivotFilterMenu_Closed;
            Opened += PivotFilterMenu_Opened;
            Closing += PivotFilterMenu_Closing;

            InitCtrl();

            InitCtrlAction();

            return true;
        }

        /// <summary>
        /// Reloads all data on each open, so the tree reflects the pivot's current state.
        /// </summary>
        void PivotFilterMenu_Opened(object sender, RoutedEventArgs e)
        {
            InitCtrlData();
        }

        /// <summary>
        /// When the close was not triggered by the search box taking focus, focus goes back to the
        /// current frame's window. Otherwise the menu is reopened by setting IsOpen again.
        /// </summary>
        void PivotFilterMenu_Closing(object sender, RoutedEventArgs e)
        {
            if (!CallSetFocus)
            {
                IntPtr hWnd = base.Engine.FrameSite.CurrentFrame.GetWindowHandle(true);
                if (hWnd != System.IntPtr.Zero)
                {
                    NativeMethods.SetFocus(hWnd);
                }
            }
            else
            {
                if (!IsOpen)
                {
                    IsOpen = true;
                }
            }
        }

        /// <summary>
        /// Tells the document proxy to stop showing its pop list once the menu has closed.
        /// </summary>
        void PivotFilterMenu_Closed(object sender, RoutedEventArgs e)
        {
            HclDocProxy oDocProxy = HclDlgApp.CurrentMarker.GetDocProxy();
            if (oDocProxy != null)
            {
                oDocProxy.SetShowPopList(false, true);
            }
        }

        /// <summary>
        /// Gives Win32 focus to the window hosting the search box. The flag is raised around
        /// SetFocus so that a Closing event raised during the call keeps the menu open.
        /// </summary>
        void searchEdit_GotFocus(object sender, RoutedEventArgs e)
        {
            HwndSource hWndSource = (HwndSource)PresentationSource.FromVisual((Visual)searchEdit.GetNativeImpl());

            CallSetFocus = true;
            NativeMethods.SetFocus(hWndSource.Handle);
            CallSetFocus = false;

            // Selecting all lets typing replace the previous search text.
            if (searchEdit != null)
            {
                searchEdit.SelectAll();
            }
        }

        #region Control Init

        /// <summary>
        /// Creates the collections, reads the empty-item caption, then finds each control by id and
        /// hooks its events. A control that is not found is simply left unhooked.
        /// </summary>
        private void InitCtrl()
        {
            searchList = new Dictionary<string, int>();
            filterItemStatus = new Dictionary<int, bool>();
            mChangeChkArray = new List<int>();
            mUniqueNames = new List<string>();
            mCheckMembers = new List<string>();
            mHiddenMembers = new List<List<string>>();
            mDonCareMembers = new List<List<string>>();

            isSearchMode = false;
            emptyStr = Engine.StringManager.GetString("IDS_PIVOT_EMPTY_STRING");

            //IDC_SearchEdit
            searchEdit = Find("IDC_SearchEdit", true) as Edit;
            if (searchEdit != null)
            {
                searchEdit.TextChanged += searchEdit_TextChanged;
                searchEdit.PreviewKeyDown += searchEdit_PreviewKeyDown;
                searchEdit.GotFocus += searchEdit_GotFocus;
            }

            //IDC_SearchButton            
            searchDelBtn = Find("IDC_SearchButton", true) as Button;
            if (searchDelBtn != null)
            {
                searchDelBtn.Commanding += searchDelBtn_Commanding;
                // Starts disabled. OnSearchEditTextChanged enables it whenever the search text is
                // not empty.
                searchDelBtn.IsEnabled = false;
            }
            
            //IDC_FieldCombo
            fieldCombo = Find("IDC_FieldCombo", true) as Combo;
            if (fieldCombo != null)
            {
                fieldCombo.Commanding += fieldCombo_Commanding;
            }

            //IDC_FilterContents
            treeView = Find("IDC_FilterContents", true) as TreeView;
            if (treeView != null)
            {
                // Virtualizing container, since the tree can hold up to TREEVIEWDATAMAXCOUNT
                // items.
                treeView.ContainerType = Hnc.Controls.ContainerType.VirtualizingTreeView;
            }

            //IDC_FilterContentsNoMatches

            treeViewNoMatches = Find("IDC_FilterContentsNoMatches", true) as Scroll;
            if (treeViewNoMatches != null)
            {
                // Hidden until a search finds no match.
                treeViewNoMatches.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
            }
            
            //IDC_FilterTreeViewMsg
            TreeViewMsgHlk = Find("IDC_FilterTreeViewMsg", true) as Hyperlink;
            if (TreeViewMsgHlk != null)
            {
                // Hidden until the item count reaches TREEVIEWDATAMAXCOUNT. Clicking it shows a
                // warning.
                TreeViewMsgHlk.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                TreeViewMsgHlk.Commanding += TreeViewMsgHlk_Commanding;
            }

            //IDC_MultiSelectCheck
            multiSelectChk = Find("IDC_MultiSelectCheck", true) as Check;
            if (multiSelectChk != null)
            {
                multiSelectChk.Commanding += multiSelectChk_Commanding;
            }

            // Cancel only closes the menu. OK shares action_Commanding, which tells the buttons
            // apart by Id.
            cancel = Find("IDC_Cancel", true) as DialogButton;
            if (cancel != null)
            {
                cancel.Commanding += cancel_Commanding;
            }

            ok = Find(ID_OK, true) as DialogButton;
            if (ok != null)
            {
                ok.Commanding += action_Commanding;
            }
        }

        #endregion Control Init

        #region Control Events

        /// <summary>
        /// Shows the warning explaining that the tree lists only part of the items.
        /// </summary>
        void TreeViewMsgHlk_Commanding(object sender, EventArgs e)
        {
            Engine.Framework.WarningMessageUsingKey("IDS_FilterTreeViewError");
        }

        /// <summary>
        /// Enter applies the filter only when a check changed. Escape closes the whole menu when
        /// the search box is empty; otherwise it clears the text and rebuilds the tree immediately.
        /// Other keys are left alone.
        /// </summary>
        private void searchEdit_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (mChanged)
                {
                    DoFilterAction();
                }

                return;
            }

            if (e.Key == Key.Escape)
            {
                if (String.IsNullOrEmpty(searchEdit.Text))
                {
                    Edit edt = sender as Edit;
                    MenuItemBaseImpl.CloseRootMenu(edt.GetNativeImpl());
                }
                else
                {
                    searchEdit.Text = "";
                    OnSearchEditTextChanged();
                }

                return;
            }
        }

        /// <summary>
        /// bCheck is true only when IsChecked is true; null and false both give single-select mode.
        /// </summary>
        private void multiSelectChk_Commanding(object sender, EventArgs e)
        {
            bool bCheck = multiSelectChk.IsChecked.GetValueOrDefault() && multiSelectChk.IsChecked.HasValue;
            setModeTreeView(bCheck);

            // Re-enabled because SetCheckState and SetAllDataState may have disabled OK during an
            // earlier load.
            if (ok.IsEnabled == false)
            {
                ok.IsEnabled = true;
            }
        }

        /// <summary>
        /// Switches the tree between single selection and checkboxes. Going to multi mode checks
        /// every item when the root was selected, otherwise only the selected item. Going to single
        /// mode selects the first checked item. Example: with 5 items and item 3 selected, multi
        /// mode gives checkCnt 1, which differs from 5, so the root becomes indeterminate.
        /// </summary>
        private void setModeTreeView(bool isMultiMode)
        {
            int checkCnt = 0;
            // The root is the first added node, allData, and is skipped in the loop.
            CheckableTreeViewData root = (CheckableTreeViewData)treeView.GetRootData();

            foreach (CheckableTreeViewData data in treeView.ItemsSource)
            {
                if (root == data)
                {
                    continue;
                }

                if (isMultiMode)
                {
                    if (root.IsSelected)
                    {
                        data.SetCheck(true);
                        // filterItemStatus is set together with SetCheck so the status map stays
                        // in step with the tree.
                        filterItemStatus[(int)data.Tag] = true;
                        checkCnt++;
                    }
                    else
                    {
                        if (data.IsSelected)
                        {
                            data.SetCheck(true);
                            filterItemStatus[(int)data.Tag] = true;
                            checkCnt++;
                        }
                        else
                        {
                            data.SetCheck(false);
                            filterItemStatus[(int)data.Tag] = false;
                        }
                    }
                }
                else
                {
                    // In single mode only the first checked item is selected; the rest are just
                    // counted.
                    if (data.IsChecked.GetValueOrDefault() && data.IsChecked.HasValue)
                    {
                        if (checkCnt == 0)
                        {
                            treeView.SelectItem(data);
                        }

                        checkCnt++;
                    }
                }
            }

            if (isMultiMode)
            {
                // ItemsSource.Count - 1 is the number of items without the root: none checked
                // gives false, all checked gives true, anything between gives indeterminate.
                treeView.Style = TreeViewItemStyle.Check;

                if (checkCnt > 0 && checkCnt != treeView.ItemsSource.Count - 1)
                {
                    root.SetCheck(null);
                }
                else if (checkCnt == 0)
                {
                    root.SetCheck(false);
                }
                else
                {
                    root.SetCheck(true);
                }
            }
            else
            {
                // With zero or several checked items, single mode falls back to selecting the
                // root.
                treeView.Style = TreeViewItemStyle.Normal;

                if (checkCnt != 1)
                {
                    treeView.SelectItem(root);
                }
            }
        }

        #endregion Control Events

        #region Control Data & Action

        /// <summary>
        /// Rebuilds the whole menu for mField. It loads defaults into a new set, fills the combo
        /// with the axis fields, configures the controls by axis and table type, builds the tree,
        /// and restores the single selection on page fields. It runs on every open and on every
        /// change of field.
        /// </summary>
        private void InitCtrlData()
        {
            int nAxisFieldCount, i, nItemCount = 0;

            mChanged = false;

            // A fresh set per load keeps values written by an earlier execute or field out of the
            // new request.
            if (set != null)
            {
                set = null;
            }

            set = new HncParameterSet(filterAction.GetSetId());
            set.SetUInt(PARAM_FIELD_INDEX, PARAM_TYPE_UINT, mField);

            // When GetDefault returns false, the axis and arrays keep their values from the
            // previous load and nItemCount stays 0.
            if (filterAction.GetDefault(set))
            {
                mAxis = set.GetUInt(PARAM_AXIS);
                aryItemChk = set.GetItemArray(PARAM_ITEM_CHECK_ARRAY);
                aryItemString = set.GetItemArray(PARAM_ITEM_STRING_ARRAY);
                aryFieldIndexs = set.GetItemArray(PARAM_FIELD_INDEX_ARRAY);
                aryFieldNames = set.GetItemArray(PARAM_FIELD_NAME_ARRAY);
                nItemCount = set.GetUInt(PARAM_ITEM_COUNT);
                aryItemIndexes = set.GetItemArray(PARAM_ITEM_INDEX_ARRAY);
            }

            // The combo is refilled in the order of aryFieldNames, so combo position i pairs with
            // aryFieldIndexs position i.
            fieldCombo.RemoveAll();

            nAxisFieldCount = 0;
            if (aryFieldNames != null)
            {
                nAxisFieldCount = aryFieldNames.GetCount();
            }

            for (i = 0; i < nAxisFieldCount; i++)
            {
                string cstrAxisFieldName = aryFieldNames.GetString(i);

                // A null or empty field name is shown as a single space.
                if (cstrAxisFieldName == null || cstrAxisFieldName == "")
                {
                    cstrAxisFieldName = " ";
                }

                fieldCombo.AddItem(new Data(cstrAxisFieldName, (Hnc.Controls.Image)null, (object)null));

                // Whichever entry's field index equals mField becomes the combo selection.
                if (mField == aryFieldIndexs.GetUInt(i))
                {
                    fieldCombo.SelectedIndex = i;
                }
            }

            // The tree is cleared here because SetTreeViewCtrl only adds nodes.
            treeView.RemoveAllData();

            bool bCheckAll = false;

            // Defaults to multi-select; the page-axis branch and, for OLAP page fields,
            // _GetItemsShowHideInfo may change this.
            multiSelectChk.IsChecked = true;
            multiSelectChk.Visibility = Hnc.Controls.AttrType.Visibility.Visible;

            // OLAP tables get no search box or clear button.
            if (pivotObj.IsOLAPPivotTable())
            {
                searchEdit.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                searchDelBtn.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
            }

            // The combo stays disabled on page fields. It is enabled on other axes only when more
            // than one field exists and the item count is non-zero.
            fieldCombo.IsEnabled = false;
            if (mAxis == PIVOTFIELD_PAGE)
            {
                SetVisibilityMenuInPageArea();

                // Counts the unchecked items. If any item is unchecked, multi-select is turned on;
                // if all are checked, the menu starts in single mode. Example: states 1, 0, 1 give
                // a count of 1, so the checkbox is checked.
                int nItemSize = aryItemChk.GetCount();

                int nCheckCount = 0;
                for (i = 0; i < nItemSize; i++)
                {
                    if (aryItemChk.GetUInt(i) == (int)CheckState.UNCHECKED)
                    {
                        nCheckCount++;
                    }
                }

                if (nCheckCount > 0)
                {
                    bCheckAll = true;
                }

                multiSelectChk.IsChecked = bCheckAll;
            }
            else
            {
                if (nAxisFieldCount > 1 && nItemCount != 0)
                {
                    fieldCombo.IsEnabled = true;
                }

                // Other axes hide the checkbox but leave it checked, so the tree uses checkbox
                // style.
                multiSelectChk.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
            }

            // For OLAP page fields this call can reset multiSelectChk, and the checks below then
            // use that value.
            SetTreeViewCtrl();

            // When the all-items node is fully checked, no filter is active, so Remove Filter is
            // disabled.
            if (allData.IsChecked.GetValueOrDefault() && allData.IsChecked.HasValue)
            {
                EnableMenuItem("IDC_RemoveFilter", false);
            }

            // In single mode on a page field, the node whose Tag equals the stored single-member
            // index is selected.
            if (mAxis == PIVOTFIELD_PAGE && multiSelectChk.IsChecked == false)
            {
                int nPivotMemberIndex = set.GetUInt(PARAM_SINGLE_MEMBER_INDEX);
                int nTreeItemSize = treeView.ItemsSource.Count;

                for (i = 0; i < nTreeItemSize; i++)
                {
                    if ((int)treeView.ItemsSource[i].Tag == nPivotMemberIndex)
                    {
                        treeView.ItemsSource[i].IsSelected = true;
                        break;
                    }
                }
            }
        }

        /* 액션 등록 */
        private void InitCtrlAction()
        {
            // Remove Filter and both sort buttons share action_Commanding with OK; the handler
            // dispatches on the sender's Id.
            removeFilter = Find(ID_REMOVE_FILTER, true) as Button;
            if (removeFilter != null)
            {
                removeFilter.Commanding += action_Commanding;
            }

            ascSort = Find(ID_SORT_ASC, true) as Button;
            if (ascSort != null)
            {
                ascSort.Commanding += action_Commanding;
            }

            descSort = Find(ID_SORT_DESC, true) as Button;
            if (descSort != null)
            {
                descSort.Commanding += action_Commanding;
            }
        }

        /// <summary>
        /// Page fields show the multi-select checkbox but hide Remove Filter, both sorts, their
        /// separators, the field label and the field combo.
        /// </summary>
        private void SetVisibilityMenuInPageArea()
        {
            multiSelectChk.Visibility = Hnc.Controls.AttrType.Visibility.Visible;

            HideMenuItem(ID_REMOVE_FILTER, true);
            HideMenuItem(ID_SORT_ASC, true);
            HideMenuItem(ID_SORT_DESC, true);

            (Find("IDC_RemoveFilterSep", true) as Separator).Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
            (Find("IDC_SortSep", true) as Separator).Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;

            (Find("IDC_ComboAreaSep", true) as Separator).Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
            (Find("IDC_SelectFieldLabel", true) as Label).Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
            fieldCombo.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
        }
        #endregion Control Data & Action

        #region Customize

        /// <summary>
        /// Filters the visible items by the search text. Both sides are upper-cased, so matching
        /// ignores case. Matching positions go into searchList and SetTreeViewCtrlForSearch builds
        /// the tree from them; empty text restores the full tree through SetTreeViewCtrl. Finally
        /// the tree or the no-matches panel is shown.
        /// </summary>
        public void OnSearchEditTextChanged()
        {
            treeView.RemoveAllData();
            searchList.Clear();

            string searchText = searchEdit.Text.ToUpper();

            if (searchText.Length > 0)
            {
                isSearchMode = true;

                for (int i = 0; i < aryItemString.GetCount(); i++)
                {
                    string itemText = aryItemString.GetString(i).ToUpper();

                    if (itemText.Contains(searchText))
                    {
                        searchList.Add(i.ToString(), i);
                    }
                    else if (i == aryItemString.GetCount() - 1 && itemText == "")
                    {
                        searchList.Add(i.ToString(), i);
                    }
                }

                SetTreeViewCtrlForSearch();
                searchDelBtn.IsEnabled = true;
            }
            else
            {
                isSearchMode = false;
                SetTreeViewCtrl();
                searchDelBtn.IsEnabled = false;
            }

            // The no-matches panel replaces the tree only when a search found nothing.
            if (isSearchMode)
            {
                int nCount = searchList.Keys.ToList().Count;

                if (nCount <= 0)
                {
                    treeViewNoMatches.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                    treeView.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                }
                else
                {
                    treeViewNoMatches.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                    treeView.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                }
            }
            else
            {
                treeViewNoMatches.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                treeView.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
            }
        }

        /// <summary>
        /// Rebuilds the tree from searchList. Every status is reset to false first, so items
        /// outside the search end up unchecked, and each match is inserted checked. The all-items
        /// node is added only in multi-select mode.
        /// </summary>
        public void SetTreeViewCtrlForSearch()
        {
            // Example: statuses A true, B false, C true with only B matching give A false, B true,
            // C false.
            List<int> keys = filterItemStatus.Keys.ToList();
            for (int i = 0; i < keys.Count; i++)
            {
                filterItemStatus[keys[i]] = false;
            }

            //AllItem create
            if (multiSelectChk.IsChecked.GetValueOrDefault() && multiSelectChk.IsChecked.HasValue)
            {
                allData = new CheckableTreeViewData((string)null, (Hnc.Controls.Image)null, (object)null);
                allData.Caption = Engine.StringManager.GetString("IDS_AllItemVisible");
                allData.Tag = -1;
                allData.IsExpanded = false;
                ((CheckableTreeViewData)allData).Commanding += new System.ComponentModel.PropertyChangedEventHandler(treeViewData_Commanding);

                treeView.AddItem(allData);
            }

            // Only the first TREEVIEWDATAMAXCOUNT matches are inserted, and the message link is
            // shown when that limit is reached.
            CheckableTreeViewData hChk = null;

            List<string> searchkeys = searchList.Keys.ToList();
            int nCount = searchkeys.Count;

            //메시지 출력 처리
            {
                if (nCount >= TREEVIEWDATAMAXCOUNT)
                {
                    nCount = TREEVIEWDATAMAXCOUNT;

                    TreeViewMsgHlk.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                }
                else
                {
                    TreeViewMsgHlk.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                }
            }
            
            for (int i = 0; i < nCount; i++)
            {
                int Idx = searchList[searchkeys[i]];

                // The node's Tag and the status key are the item index from aryItemIndexes, not
                // the position in the search list.
                hChk = InsertItem((int)aryItemIndexes.GetUInt(Idx), aryItemString.GetString(Idx));
                SetCheckState(hChk, 1);
                filterItemStatus[(int)aryItemIndexes.GetUInt(Idx)] = true;

                // OnCheckStatusChange sets mChanged, so a search alone is enough for OK or Enter
                // to apply the filter.
                OnCheckStatusChange(hChk, hChk.IsChecked);
            }

            // Page fields with matches select the root node.
            if (mAxis == PIVOTFIELD_PAGE && nCount > 0)
            {
                CheckableTreeViewData tmp = (CheckableTreeViewData)treeView.GetRootData();
                treeView.SelectItem(tmp);
            }

            SetAllDataState();

            // Expands every top-level node and all of its descendants.
            for (int i = 0; i < treeView.ItemsSource.Count; i++)
            {
                ExpandAllDepth((CheckableTreeViewData)treeView.ItemsSource[i]);
            }
        }

        /// <summary>
        /// Builds the full tree. Statuses and loaded states are cleared, item data comes from
        /// _GetItemsShowHideInfo, the all-items node is added first, and items are inserted with
        /// their loaded states up to the limit. Callers clear the tree beforehand.
        /// </summary>
        public void SetTreeViewCtrl()
        {
            filterItemStatus.Clear();
            mChangeChkArray.Clear();
            List<string> ItemNameArry = new List<string>();
            List<int> ItemIndexArry = new List<int>();

            // Fills mChangeChkArray, the names and the indexes as parallel lists; index i of each
            // refers to the same item.
            _GetItemsShowHideInfo(ref mChangeChkArray, ref ItemNameArry, ref ItemIndexArry);

            // Checkbox style only when the multi-select checkbox is exactly true.
            treeView.Style = multiSelectChk.IsChecked.GetValueOrDefault() && multiSelectChk.IsChecked.HasValue ? TreeViewItemStyle.Check : TreeViewItemStyle.Normal;

            // A new all-items node is built on each rebuild, with Tag -1 so the status updates
            // skip it.
            allData = new CheckableTreeViewData((string)null, (Hnc.Controls.Image)null, (object)null);
            allData.Caption = Engine.StringManager.GetString("IDS_AllItemVisible");
            allData.Tag = -1;
            allData.IsExpanded = false;
            allData.Commanding += new System.ComponentModel.PropertyChangedEventHandler(treeViewData_Commanding);            

            treeView.AddItem(allData);

            int origCount = ItemNameArry.Count;
            CheckableTreeViewData hChk = null;
            
            //메시지 출력 처리
            {
                if (origCount >= TREEVIEWDATAMAXCOUNT)
                {
                    TreeViewMsgHlk.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                }
                else
                {
                    TreeViewMsgHlk.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                }
            }

            for (int i = 0; i < origCount; i++)
            {
                if (i < TREEVIEWDATAMAXCOUNT)
                {
                    hChk = InsertItem((int)ItemIndexArry[i], ItemNameArry[i]);
                    // A state of 0 gives unchecked, 1 gives checked and any other value gives
                    // indeterminate (see SetCheckState).
                    SetCheckState(hChk, (int)mChangeChkArray[i]);
                    // Item indexes must be distinct, since Dictionary.Add throws on a repeated
                    // key.
                    filterItemStatus.Add((int)ItemIndexArry[i], (mChangeChkArray[i] == 1 ? true : false));

                    OnCheckStatusChange(hChk, hChk.IsChecked);
                }
                else
                {
                    // Items beyond the limit have no node and are recorded as unchecked, so the
                    // non-OLAP DoFilterAction sends 0 for them.
                    filterItemStatus.Add((int)ItemIndexArry[i], false);
                }
            }

            // Sets the all-items node from the top-level items and enables or disables OK to
            // match.
            SetAllDataState();
        }

        /// <summary>
        /// Fills three parallel lists: states, captions and indexes. Non-OLAP tables copy them from
        /// the parameter arrays. OLAP tables read them from pivotObj, which may also update mAxis.
        /// Row and column fields load the hidden sets, and page fields load the checked filter
        /// members.
        /// </summary>
        public void _GetItemsShowHideInfo(ref List<int> ShowHideInfo, ref List<string> ItemNames, ref List<int> ItemIndexes)
        {
            if(pivotObj.IsOLAPPivotTable())
            {
                mUniqueNames.Clear();
                List<string> cstrItemString = new List<string>();
                List<string> cstrUniqueName = new List<string>();

                // mAxis is passed by ref, so the branches below test the axis as pivotObj reports
                // it.
                pivotObj.GetItemsShowHideInfo(mField, ref mAxis, ref ShowHideInfo, ref cstrItemString, ref cstrUniqueName);
                if (mAxis == PIVOTFIELD_COLUMN || mAxis == PIVOTFIELD_ROW)
                {
                    // The loop below removes every top-level unique name from each level's hidden
                    // list. OLAP items are indexed by position, 0 to n-1.
                    pivotObj.GetHiddenMembersSet(mField, ref mHiddenMembers);

                    int nSize = cstrItemString.Count;

                    for (int nCnt = 0; nCnt < nSize; nCnt++)
                    {
                        mUniqueNames.Add(cstrUniqueName[nCnt]);

                        int nHiddenSize = mHiddenMembers.Count;

                        for (int nHiddenCnt = 0; nHiddenCnt < nHiddenSize; nHiddenCnt++)
                        {
                            List<string> HiddenMemberArr = mHiddenMembers[nHiddenCnt];
                            int nOneHiddenMemberSize = HiddenMemberArr.Count;

                            List<int> removeIndex = new List<int>();

                            for (int nOneHiddenCnt = 0; nOneHiddenCnt < nOneHiddenMemberSize; nOneHiddenCnt++)
                            {
                                if (HiddenMemberArr[nOneHiddenCnt].Equals(cstrUniqueName[nCnt]))
                                {
                                    removeIndex.Add(nOneHiddenCnt);
                                }
                            }

                            int nRemoveSize = removeIndex.Count;

                            for (int nRemoveCnt = 0; nRemoveCnt < nRemoveSize; nRemoveCnt++)
                            {
                                HiddenMemberArr.RemoveAt(removeIndex[nRemoveCnt]);
                            }
                        }

                        ItemNames.Add(cstrItemString[nCnt]);
                        ItemIndexes.Add(nCnt);
                    }
                }
                else if (mAxis == PIVOTFIELD_PAGE)
                {
                    bool bCheckAll = false;
                    pivotObj.GetFilterMemberSet(mField, ref mCheckMembers, ref bCheckAll);

                    // Runs before SetTreeViewCtrl reads the checkbox to choose the tree style, so
                    // this value decides between check and normal style.
                    multiSelectChk.IsChecked = bCheckAll;

                    int nSize = cstrItemString.Count;

                    for (int nCnt = 0; nCnt < nSize; nCnt++)
                    {
                        mUniqueNames.Add(cstrUniqueName[nCnt]);
                        if (string.IsNullOrEmpty(cstrItemString[nCnt]))
                        {
                            // Same resource string as the emptyStr field; page captions are
                            // replaced here, whereas other items are replaced in InsertItem.
                            string emptyStr = Engine.StringManager.GetString("IDS_PIVOT_EMPTY_STRING");
                            ItemNames.Add(emptyStr);
                        }
                        else
                        {
                            ItemNames.Add(cstrItemString[nCnt]);
                        }
                        ItemIndexes.Add(nCnt);
                    }
                }
            }
            else
            {
                // Straight copy; an array that is null leaves its list empty.
                int nSize = 0;
                int i = 0;

                if (aryItemString != null)
                {
                    nSize = aryItemString.GetCount();
                    for (i = 0; i < nSize; i++)
                    {
                        ItemNames.Add(aryItemString.GetString(i));
                    }
                }

                if (aryItemChk != null)
                {
                    nSize = aryItemChk.GetCount();
                    for (i = 0; i < nSize; i++)
                    {
                        ShowHideInfo.Add((int)aryItemChk.GetUInt(i));
                    }
                }

                if (aryItemIndexes != null)
                {
                    nSize = aryItemIndexes.GetCount();
                    for (i = 0; i < nSize; i++)
                    {
                        ItemIndexes.Add((int)aryItemIndexes.GetUInt(i));
                    }
                }
            }
        }

        /// <summary>
        /// Expands the node, then each descendant, depth first.
        /// </summary>
        public void ExpandAllDepth(CheckableTreeViewData item)
        {
            item.IsExpanded = true;
            if (item.Items != null && item.Items.Count > 0)
            {
                for (int i = 0; i < item.Items.Count; i++)
                {
                    ExpandAllDepth((CheckableTreeViewData)item.Items[i]);
                }
            }
        }



        /// <summary>
        /// Creates a top-level node whose Tag is the item index, hooks its check and expand events,
        /// and adds it to the tree.
        /// </summary>
        public CheckableTreeViewData InsertItem(int idx, string strItem)
        {
            CheckableTreeViewData hChk = null;

            hChk = new CheckableTreeViewData((string)null, (Hnc.Controls.Image)null, (object)null);
            hChk.Tag = idx;
            // An empty caption is shown with the empty-item string.
            hChk.Caption = strItem == "" ? emptyStr : strItem;
            hChk.Commanding += new System.ComponentModel.PropertyChangedEventHandler(treeViewData_Commanding);

            // OLAP nodes get a dummy child with Tag -1 so they can be expanded.
            // treeViewData_Commanding clears it when the real children load.
            if (pivotObj.IsOLAPPivotTable())
            {
                CheckableTreeViewData dummy = new CheckableTreeViewData((string)null, (Hnc.Controls.Image)null, (object)null);
                dummy.Tag = -1;
                hChk.AddItem(dummy);
            }

            treeView.AddItem(hChk);

            return hChk;
        }

        /// <summary>
        /// Maps 0 to unchecked, 1 to checked and any other value to indeterminate. Any state other
        /// than 0 enables OK, and unchecking the all-items node disables it. Unchecking another
        /// item leaves OK unchanged.
        /// </summary>
        public void SetCheckState(CheckableTreeViewData item, int state)
        {
            if (state == (int)CheckState.UNCHECKED)
            {
                if (item == allData)
                {
                    ok.IsEnabled = false;
                }
            }
            else
            {
                ok.IsEnabled = true;
            }

            bool? checkedVal = null;

            if (state == (int)CheckState.UNCHECKED)
            {
                checkedVal = false;
            }
            else if (state == (int)CheckState.CHECKED)
            {
                checkedVal = true;
            }

            item.SetCheck(checkedVal);
        }

        /// <summary>
        /// Propagates a check change. A change on the all-items node reaches every top-level item
        /// and its children. The node's own children follow its state, and a leaf records its state
        /// in filterItemStatus. The parent is recomputed, and mChanged is set in every case.
        /// </summary>
        public void OnCheckStatusChange(CheckableTreeViewData item, bool? state)
        {
            // Starts at index 1 to skip the all-items node itself.
            if (item == allData)
            {
                for (int i = 1; i < treeView.ItemsSource.Count; i++)
                {
                    CheckableTreeViewData data = (CheckableTreeViewData)treeView.ItemsSource[i];
                    data.SetCheck(state);

                    if (data.Items != null && data.Items.Count > 0)
                    {
                        SetChildState((CheckableTreeViewData)treeView.ItemsSource[i], state);
                    }
                    else
                    {
                        filterItemStatus[(int)data.Tag] = (bool)state;
                    }
                }
            }

            if (item.Items != null && item.Items.Count > 0)
            {
                SetChildState(item, state);
            }
            else
            {
                // Nodes tagged -1 (all-items and dummies) and null states are not recorded.
                if ((int)item.Tag != -1)
                {
                    if (state != null)
                    {
                        filterItemStatus[(int)item.Tag] = (bool)state;
                    }
                }
            }

            if (item.Parent != null)
            {
                SetParentState(item, state);
            }

            // Set even when the state did not really change, which makes the apply paths run.
            mChanged = true;
        }

        /// <summary>
        /// Gives every descendant the same state, depth first. Dummy nodes get the check but no
        /// status, and a null state leaves the statuses untouched.
        /// </summary>
        public void SetChildState(CheckableTreeViewData item, bool? state)
        {
            if (item.Items != null && item.Items.Count > 0)
            {
                int iCount = item.Items.Count;

                for (int i = 0; i < iCount; i++)
                {
                    CheckableTreeViewData subItem = (CheckableTreeViewData)item.Items[i];
                    subItem.SetCheck(state);

                    if ((int)subItem.Tag != -1)
                    {
                        if (state != null)
                        {
                            filterItemStatus[(int)subItem.Tag] = (bool)state;
                        }
                    }

                    if (subItem.Items != null)
                    {
                        SetChildState(subItem, state);
                    }
                }
            }
        }

        /// <summary>
        /// The parent takes the state when every sibling has it and becomes indeterminate
        /// otherwise; the check then climbs while a grandparent exists. Example: siblings true,
        /// true, false with state true make the parent null.
        /// </summary>
        public void SetParentState(CheckableTreeViewData item, bool? state)
        {
            if (item.Parent != null)
            {
                CheckableTreeViewData parent = (CheckableTreeViewData)item.Parent;

                bool allChecked = true;
                for (int i = 0; i < parent.Items.Count; i++)
                {
                    bool? sub = ((CheckableTreeViewData)parent.Items[i]).IsChecked;

                    if (sub != state)
                    {
                        allChecked = false;
                        break;
                    }
                }

                if (allChecked)
                {
                    parent.SetCheck(state);
                }
                else
                {
                    parent.SetCheck(null);
                }

                if (parent.Parent != null)
                {
                    SetParentState(parent, parent.IsChecked);
                }
            }
        }

        /// <summary>
        /// Sets the all-items node from the top-level items: all checked gives true, all unchecked
        /// gives false, and a mix or any indeterminate item gives null. With no items it stays
        /// null. OK is disabled only when the result is false. Example: true and false items give
        /// null, so OK stays enabled.
        /// </summary>
        public void SetAllDataState()
        {
            bool? allDataCheck = null;

            bool trueCheck = false;
            bool falseCheck = false;

            for (int i = 1; i < treeView.ItemsSource.Count; i++)
            {
                CheckableTreeViewData item = (CheckableTreeViewData)treeView.ItemsSource[i];
                if (item.IsChecked.GetValueOrDefault() && item.IsChecked.HasValue)
                {
                    trueCheck = true;
                }
                else if (item.IsChecked == false)
                {
                    falseCheck = true;
                }
                else if (item.IsChecked == null)
                {
                    trueCheck = falseCheck = true;
                }
            }

            if (trueCheck && !falseCheck)
            {
                allDataCheck = true;
            }
            else if (!trueCheck)
            {
                if (falseCheck)
                {
                    allDataCheck = false;
                }
            }

            allData.SetCheck(allDataCheck);

            if (allData.IsChecked == false)
            {
                ok.IsEnabled = false;
                return;
            }

            ok.IsEnabled = true;
        }

        /// <summary>
        /// Builds a new sort parameter set for this sheet, pivot and field, picks the ascending or
        /// descending action and sort type, executes it and disposes the action. The local set is
        /// separate from the filter set.
        /// </summary>
        public void DoSortAction(bool isAscend)
        {
            HncAction act;
            HncParameterSet set = new HncParameterSet(SET_PIVOT_COMMAND);

            set.SetInt(SORT_PARAM_SHEET, PARAM_TYPE_INT, mSheet);
            set.SetInt(SORT_PARAM_PIVOT_ID, PARAM_TYPE_INT, mPivotID);
            set.SetInt(SORT_PARAM_FIELD_INDEX, PARAM_TYPE_INT, mField);
            set.SetInt(SORT_PARAM_TABLE_ITEM_INDEX, PARAM_TYPE_INT, INVALID_PIVOT_MEMBER_INDEX);

            if (isAscend)
            {
                act = HclActionManager.GetInstance().CreateAction(HclDlgApp.CurrentMarker, ACTION_PIVOT_SORT_ASC);
                set.SetInt(SORT_PARAM_SORT_TYPE, PARAM_TYPE_INT, SORT_TYPE_ASC);
            }
            else
            {
                act = HclActionManager.GetInstance().CreateAction(HclDlgApp.CurrentMarker, ACTION_PIVOT_SORT_DESC);
                set.SetInt(SORT_PARAM_SORT_TYPE, PARAM_TYPE_INT, SORT_TYPE_DESC);
            }

            act.Execute(set);
            act.Dispose();
        }

        /// <summary>
        /// Applies the filter using the set loaded by InitCtrlData. Non-OLAP tables rebuild the
        /// check array from filterItemStatus and always execute. OLAP tables first push member sets
        /// through _OLAPAxisFieldSetting; when that returns false they validate the checks and
        /// execute only when the tree differs from the loaded states. Page fields always execute.
        /// </summary>
        public void DoFilterAction()
        {
            bool bExecute = false;
            set.SetUInt(PARAM_SHEET, PARAM_TYPE_UINT, mSheet);
            set.SetUInt(PARAM_PIVOT_ID, PARAM_TYPE_UINT, mPivotID);
            set.SetUInt(PARAM_AXIS, PARAM_TYPE_UINT, mAxis);
            set.SetUInt(PARAM_FIELD_INDEX, PARAM_TYPE_UINT, mField);

            if (pivotObj.IsOLAPPivotTable() == false)
            {
                int nCnt = 0;

                List<int> keys = filterItemStatus.Keys.ToList();

                int nItemSize = keys.Count;

                // One entry per status key, written in the order of filterItemStatus.Keys.
                aryItemChk.SetCount((int)nItemSize);

                for (nCnt = 0; nCnt < nItemSize; nCnt++)
                {
                    int nStatus = filterItemStatus[keys[nCnt]] ? 1 : 0;

                    // A page field in single mode sends every item as checked; the choice travels
                    // as the single-member index instead.
                    if (mAxis == PIVOTFIELD_PAGE)
                    {
                        if (multiSelectChk.IsChecked == false)
                        {
                            nStatus = 1;
                        }
                    }

                    aryItemChk.SetUInt(nCnt, PARAM_TYPE_UINT, nStatus);
                }

                // -1 means no single member unless single mode on a page field overrides it below.
                set.SetUInt(PARAM_SINGLE_MEMBER_INDEX, PARAM_TYPE_UINT, -1);
                int ItemCount = 0;

                if (multiSelectChk.IsChecked.GetValueOrDefault() && multiSelectChk.IsChecked.HasValue)
                {
                    if (isSearchMode)
                    {
                        List<string> searchkeys = searchList.Keys.ToList();
                        int nSearchItemCount = searchkeys.Count;

                        // Sends 1 when the matches are fewer than all items. Example: 3 matches
                        // out of 10 give 1, while 10 out of 10 give 0.
                        ItemCount = nSearchItemCount < filterItemStatus.Count ? 1 : 0;
                    }
                    else
                    {
                        // Multi mode without search sends 0 when everything is checked and 1
                        // otherwise.
                        ItemCount = allData.IsChecked.GetValueOrDefault() && allData.IsChecked.HasValue  ? 0 : 1;
                    }
                }
                else
                {
                    // In single mode on a page field, the selected node's Tag becomes the single
                    // member; selecting the all-items node (-1) leaves -1.
                    if (mAxis == PIVOTFIELD_PAGE)
                    {
                        CheckableTreeViewData selectData = treeView.SelectedData as CheckableTreeViewData;
                        if (selectData != null)
                        {
                            int nSelectTopIndex = (int)selectData.Tag;
                            if (nSelectTopIndex != -1)
                            {
                                //각 행(라인)을 누른 경우..
                                set.SetUInt(PARAM_SINGLE_MEMBER_INDEX, PARAM_TYPE_UINT, nSelectTopIndex);
                            }
                        }
                    }
                }

                set.SetUInt(PARAM_FILTER_ITEM_COUNT, PARAM_TYPE_UINT, ItemCount);
                set.SetItemArray(PARAM_ITEM_CHECK_ARRAY, aryItemChk);

                bExecute = true;
            }
            else
            {
                int nCheckCount;
                int nTreeCount;
                int nCnt;
                int nCheckState;

                // A true result means the member sets were already pushed, so the action executes
                // directly. A false result leads into the checks below.
                bool bAllCheck = _OLAPAxisFieldSetting();

                if (bAllCheck == false)
                {
                    // Number of real items after the root, excluding nodes tagged -1.
                    nTreeCount = CheckItemCount(); //컨트롤상 All 제외된 CheckCount 개수 구하기
                    nCheckCount = 0;

                    CheckableTreeViewData item = (CheckableTreeViewData)treeView.GetNextItem(treeView.GetRootData());
                    while (item != null)
                    {
                        if ((int)item.Tag != -1)
                        {
                            if (item.IsChecked.GetValueOrDefault() && item.IsChecked.HasValue)
                            {
                                nCheckCount += 1;
                            }
                        }
                        item = (CheckableTreeViewData)treeView.GetNextItem(item);
                    }

                    // With no checked item a warning is shown and nothing executes.
                    if (nCheckCount <= 0)
                    {
                        Engine.Framework.WarningMessageUsingKey("IDS_PTABLE_NOTICE");
                        return;
                    }

                    int nHiddenMemberSize = 0;

                    switch (mAxis)
                    {
                        // The page case sends -1 as the single-member index.
                        case PIVOTFIELD_PAGE:
                            {
                                int nIndex = -1;
                                treeView.Style = TreeViewItemStyle.Check;

                                if (treeView.Style != TreeViewItemStyle.Check)
                                {
                                    CheckableTreeViewData selectData = treeView.SelectedData as CheckableTreeViewData;
                                    if (selectData != null)
                                    {
                                        if (selectData != (CheckableTreeViewData)treeView.GetRootData())
                                        {
                                            nIndex = (int)selectData.Tag;
                                        }
                                    }
                                }

                                set.SetUInt(PARAM_SINGLE_MEMBER_INDEX, PARAM_TYPE_UINT, nIndex);
                            }
                            break;
                        case PIVOTFIELD_ROW:
                        case PIVOTFIELD_COLUMN:
                            {
                                // Row and column: the array is resized to the real item count and
                                // each determinate node writes 0 or 1 in traversal order. The
                                // filter item count becomes 1 when any node is unchecked, else 0.
                                aryItemChk.SetCount((int)nTreeCount);
                                nCnt = 0;

                                CheckableTreeViewData item1 = (CheckableTreeViewData)treeView.GetRootData();
                                while (item1 != null) 
                                {
                                    if ((int)item1.Tag > -1)
                                    {
                                        if (item1.IsChecked != null)
                                        {
                                            nCheckState = ((item1.IsChecked.GetValueOrDefault() && item1.IsChecked.HasValue) == true) ? 1 : 0;

                                            if (multiSelectChk.IsChecked == false)
                                            {
                                                if (mAxis == PIVOTFIELD_PAGE)
                                                {
                                                    nCheckState = 1;
                                                }
                                            }

                                            if (nCheckState == (int)CheckState.UNCHECKED)
                                            {
                                                nHiddenMemberSize = 1;
                                            }

                                            aryItemChk.SetUInt(nCnt++, PARAM_TYPE_UINT, nCheckState);
                                        }
                                    }

                                    item1 = (CheckableTreeViewData)treeView.GetNextItem(item1);
                                }

                                set.SetUInt(PARAM_FILTER_ITEM_COUNT, PARAM_TYPE_UINT, nHiddenMemberSize);
                            }
                            break;
                        // Combined flags, such as 8 | 1 = 9 for a data field on rows, send the
                        // tree count and write the states in traversal order.
                        case PIVOTFIELD_DATA | PIVOTFIELD_ROW:
                        case PIVOTFIELD_DATA | PIVOTFIELD_COLUMN:
                        case PIVOTFIELD_DATA | PIVOTFIELD_PAGE:
                            {
                                set.SetUInt(PARAM_FILTER_ITEM_COUNT, PARAM_TYPE_UINT, nTreeCount);
                                nCnt = 0;
                                CheckableTreeViewData item2 = (CheckableTreeViewData)treeView.GetRootData();

                                while (item2 != null)
                                {
                                    if ((int)item2.Tag > -1)
                                    {
                                        if (item2.IsChecked != null)
                                        {
                                            nCheckState = ((item2.IsChecked.GetValueOrDefault() && item2.IsChecked.HasValue) == true) ? 1 : 0;

                                            aryItemChk.SetUInt(nCnt++, PARAM_TYPE_UINT, nCheckState);
                                        }
                                    }

                                    item2 = (CheckableTreeViewData)treeView.GetNextItem(item2);
                                }
                            }
                            break;
                        default:
                            break;
                    }

                    // Walks the determinate nodes in order and compares each with mChangeChkArray;
                    // the first difference allows the execute. Example: loaded 1, 1, 0 against
                    // current 1, 0, 0 differ at the second node.
                    nCnt = 1;
                    {
                        CheckableTreeViewData item3 = (CheckableTreeViewData)treeView.GetRootData();
                        while (item3 != null)
                        {
                            if ((int)item3.Tag > -1)
                            {
                                if (item3.IsChecked != null)
                                {
                                    nCheckState = ((item3.IsChecked.GetValueOrDefault() && item3.IsChecked.HasValue) == true) ? 1 : 0;

                                    if (mChangeChkArray[nCnt - 1] != nCheckState)
                                    {
                                        bExecute = true;
                                        break;
                                    }
                                    else
                                    {
                                        nCnt += 1;
                                    }
                                }
                            }

                            item3 = (CheckableTreeViewData)treeView.GetNextItem(item3);
                        }
                    }
                }
                else
                {
                    bExecute = true;
                }
            }

            {
                // Page fields execute even when nothing changed; other axes need bExecute.
                if (mAxis == PIVOTFIELD_PAGE || bExecute == true)
                {
                    filterAction.Execute(set);
                }
            }
        }

        /// <summary>
        /// OLAP으로 만들어진 PivotTable일경우, Page영역을 관리하기위해 기존에 DoFilterAction 처리로직에서 axis 관련된 처리로직을 분리
        /// </summary>
        private bool _OLAPAxisFieldSetting()
        {
            // Single mode on a page field: the selected node decides. The all-items node gives an
            // empty member set and index -1, any other node gives its unique name as the only
            // member. The set is pushed to pivotObj, and true is returned even when nothing is
            // selected.
            if (mAxis == PIVOTFIELD_PAGE)
            {
                if ((multiSelectChk.IsChecked.GetValueOrDefault() && multiSelectChk.IsChecked.HasValue) == false)//Page일 때, single viewer 상태라면..
                {
                    mCheckMembers.Clear();

                    CheckableTreeViewData selectData = treeView.SelectedData as CheckableTreeViewData;

                    if (selectData != null)
                    {
                        if ((int)selectData.Tag == -1)
                        {
                            mCheckMembers.Clear();
                            set.SetUInt(PARAM_SINGLE_MEMBER_INDEX, PARAM_TYPE_UINT, -1);
                            pivotObj.SetFilterMemberSet(mField, mCheckMembers, multiSelectChk.IsChecked.GetValueOrDefault() && multiSelectChk.IsChecked.HasValue);
                        }
                        else
                        {
                            mCheckMembers.Add(mUniqueNames[(int)selectData.Tag]);
                            set.SetUInt(PARAM_SINGLE_MEMBER_INDEX, PARAM_TYPE_UINT, (int)selectData.Tag);
                            pivotObj.SetFilterMemberSet(mField, mCheckMembers, multiSelectChk.IsChecked.GetValueOrDefault() && multiSelectChk.IsChecked.HasValue);
                        }
                    }

                    return true;
                }
            }

            // Writes each determinate node's state into aryItemChk in traversal order; the array
            // keeps the size it had.
            int nCheckCount = 0;
            int nCtrlCheckState;
            int nAllField;

            CheckableTreeViewData item = (CheckableTreeViewData)treeView.GetRootData();

            while (item != null)
            {
                if ((int)item.Tag > -1)
                {
                    if (item.IsChecked != null)
                    {
                        nCtrlCheckState = ((item.IsChecked.GetValueOrDefault() && item.IsChecked.HasValue) == true) ? 1 : 0;
                        aryItemChk.SetUInt(nCheckCount++, PARAM_TYPE_UINT, nCtrlCheckState);
                    }
                }

                item = (CheckableTreeViewData)treeView.GetNextItem(item);
            }

            // 0 when the all-items node is fully checked, otherwise 1.
            nAllField = (allData.IsChecked.GetValueOrDefault() && allData.IsChecked.HasValue) ? 0 : 1;
            set.SetUInt(PARAM_FILTER_ITEM_COUNT, PARAM_TYPE_UINT, nAllField);
            
            // A data-axis field falls through and returns false.
            if (mAxis != PIVOTFIELD_DATA)
            {
                if (mAxis == PIVOTFIELD_COLUMN || mAxis == PIVOTFIELD_ROW)
                {
                    // Collects hidden and indeterminate names from level 1 downwards, then drops
                    // names already hidden at a shallower level.
                    TraceTree((CheckableTreeViewData)treeView.GetNextItem(treeView.GetRootData()), 1);
                    ConfirmHiddenMems();

                    int nTreeCount = CheckItemCount(); //컨트롤상 All 제외된 CheckCount 개수 구하기

                    // TraceTree guarantees a list at index 1. If its hidden count equals the item
                    // count, a warning is shown and false is returned.
                    if (mHiddenMembers[1].Count == nTreeCount)
                    {
                        Engine.Framework.WarningMessageUsingKey("IDS_PTABLE_NOTICE");
                        return false;
                    }
                    
                    pivotObj.SetHiddenMembersSet(mField, ref mHiddenMembers, ref mDonCareMembers);
                }
                else if (mAxis == PIVOTFIELD_PAGE)
                {
                    // A fully checked root sends no members and index -1. Otherwise the checked
                    // unique names are collected, and an empty result gives a warning and false.
                    CheckableTreeViewData rootItem = (CheckableTreeViewData)treeView.GetRootData( );

                    if (GetCheckState(rootItem) == (int)CheckState.CHECKED)
                    {
                        mCheckMembers.Clear();
                        set.SetUInt(PARAM_SINGLE_MEMBER_INDEX, PARAM_TYPE_UINT, -1);
                    }
                    else
                    {
                        TracePageFieldTree((CheckableTreeViewData)treeView.GetNextItem(treeView.GetRootData()));

                        if (mCheckMembers.Count == 0)
                        {
                            Engine.Framework.WarningMessageUsingKey("IDS_PTABLE_NOTICE");
                            return false;
                        }
                    }

                    // The checked members and the multi-select flag are pushed even when the root
                    // was checked and the list is empty.
                    pivotObj.SetFilterMemberSet(mField, mCheckMembers, multiSelectChk.IsChecked.GetValueOrDefault() && multiSelectChk.IsChecked.HasValue);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes every name hidden at level i from the hidden lists of each deeper level k &gt;
        /// i. Removal runs backwards so the stored indexes stay valid. Example: level 1 ["X"] and
        /// level 2 ["X", "Y"] leave level 2 as ["Y"].
        /// </summary>
        private void ConfirmHiddenMems()
        {
            int nLevelSize = mHiddenMembers.Count;

            for (int i = 0; i < nLevelSize;i++)
            {
                List<string> HiddenLevelMemberArr = mHiddenMembers[i]; 
                int nLevelMemberSize = HiddenLevelMemberArr.Count;

                for (int j = 0; j < nLevelMemberSize; j++)
                {
                    for (int k = i + 1; k < nLevelSize; k++)
                    {
                        List<string> DonCareLevelMemberArr = mHiddenMembers[k];
                        int nnLevelMemberSize = DonCareLevelMemberArr.Count;

                        List<int> removeIndex = new List<int>();

                        for (int l = 0; l < nnLevelMemberSize; l++)
                        {
                            if (DonCareLevelMemberArr[l].Equals(HiddenLevelMemberArr[j]))
                            {
                                removeIndex.Add(l);
                            }
                        }

                        int nRemoveSize = removeIndex.Count;

                        for (int nRemoveCount = nRemoveSize - 1; nRemoveCount >= 0; nRemoveCount--)
                        {
                            DonCareLevelMemberArr.RemoveAt(removeIndex[nRemoveCount]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts the nodes reached by GetNextItem after the root whose Tag is greater than -1, so
        /// the all-items node and dummies are excluded.
        /// </summary>
        private int CheckItemCount()
        {
            int nTreeCount = 0;
            CheckableTreeViewData item = (CheckableTreeViewData)treeView.GetNextItem(treeView.GetRootData());
            while (item != null)
            {
                if ((int)item.Tag > -1)
                {
                    nTreeCount += 1;
                }

                item = (CheckableTreeViewData)treeView.GetNextItem(item);
            }
            return nTreeCount;
        }

        /// <summary>
        /// Walks the nodes at one level through GetNextItem. Indeterminate nodes add their unique
        /// name to the don't-care list and recurse into their first child at the next level.
        /// Unchecked nodes add their name to the hidden list, and checked nodes remove the first
        /// matching name from it. Example: A unchecked, B checked at level 1 give hidden[1] =
        /// ["A"].
        /// </summary>
        private void TraceTree(CheckableTreeViewData hCurrItem, int nLevel)
        { 
            // When the level has no list yet, the whole list is cleared and nLevel + 1 empty
            // levels are created; the don't-care list is handled the same way below.
            if (nLevel >= mHiddenMembers.Count)
            {
                mHiddenMembers.Clear();
                for (int i = 0; i < nLevel + 1; i++)
                {
                    mHiddenMembers.Add(new List<string>());
                }
            }
            
            while (hCurrItem != null)
            {
                if ((int)hCurrItem.Tag > -1)
                {
                    if (hCurrItem.IsChecked == null)
                    {
                        if (nLevel >= mDonCareMembers.Count)
                        {
                            mDonCareMembers.Clear();
                            for (int i = 0; i < nLevel+1; i++)
                            {
                                mDonCareMembers.Add(new List<string>());
                            }
                        }
                        
                        mDonCareMembers[nLevel].Add(mUniqueNames[(int)hCurrItem.Tag]);

                        if (hCurrItem.Items != null && hCurrItem.Items.Count > 0)
                        {
                            TraceTree((CheckableTreeViewData)hCurrItem.Items[0], nLevel + 1);
                        }
                    }
                    else
                    {
                        int checkState = GetCheckState(hCurrItem);
                        if (checkState == (int)CheckState.UNCHECKED)
                        {
                            List<string> hiddenArr = mHiddenMembers[nLevel];

                            hiddenArr.Add(mUniqueNames[(int)hCurrItem.Tag]);
                        }
                        else if (checkState == (int)CheckState.CHECKED)
                        {
                            List<string> hiddenArr = mHiddenMembers[nLevel];
                            int idx = hiddenArr.Count;
                            int n = -1;
                            for (int m = 0; m < idx; m++)
                            {
                                if (hiddenArr[m].Equals( mUniqueNames[(int)hCurrItem.Tag] ))
                                {
                                    n = m;
                                    break;
                                }
                            }

                            if (n > -1)
                            {
                                hiddenArr.RemoveAt(n);
                            }
                        }
                    }
                }

                hCurrItem = (CheckableTreeViewData)treeView.GetNextItem(hCurrItem);
            }
        }

        /// <summary>
        /// Returns 2 for null, 1 for true and 0 for false.
        /// </summary>
        private int GetCheckState(CheckableTreeViewData item)
        {
            if (item.IsChecked == null)
            {
                return (int)CheckState.DONTCARE;
            }

            if (item.IsChecked.GetValueOrDefault() && item.IsChecked.HasValue)
            {
                return (int)CheckState.CHECKED;
            }

            return (int)CheckState.UNCHECKED;
        }

        /// <summary>
        /// Collects the unique names of checked nodes into mCheckMembers. An indeterminate node
        /// with children contributes only through its children, and unchecked nodes are skipped.
        /// </summary>
        private void TracePageFieldTree(CheckableTreeViewData item)
        {
            int nCheckState = 0;

            for (; item != null; item = (CheckableTreeViewData)treeView.GetNextItem(item))
            {
                if ((int)item.Tag > -1)
                {
                    nCheckState = GetCheckState(item);

                    if (item.Items.Count > 0)
                    {
                        if (item.IsChecked == null)
                        {
                            int nCount = item.Items.Count;
                            for (int i = 0; i < nCount; i++)
                            {
                                TracePageFieldTree((CheckableTreeViewData)item.Items[i]);
                            }
                            continue;
                        }
                    }

                    if (nCheckState == (int)CheckState.CHECKED)
                    {
                        mCheckMembers.Add(mUniqueNames[(int)item.Tag]);
                    }
                }
            }
        }


        #endregion Customize

        #region Button Event

        /// <summary>
        /// Closes the whole menu first, then acts on the button's Id. OK filters when something
        /// changed. Remove Filter checks everything and filters, since OnCheckStatusChange always
        /// sets mChanged. The sort buttons run DoSortAction.
        /// </summary>
        void action_Commanding(object sender, EventArgs e)
        {
            Hnc.Controls.Widgets.Button btn = sender as Hnc.Controls.Widgets.Button;
            MenuItemBaseImpl.CloseRootMenu(btn.GetNativeImpl());

            if (btn.Id == ID_OK)
            {
                if (mChanged)
                {
                    DoFilterAction();
                }
            }
            else if (btn.Id == ID_REMOVE_FILTER)
            {
                allData.SetCheck(true);
                OnCheckStatusChange(allData, true);

                if (mChanged)
                {
                    DoFilterAction();
                }
            }
            else if (btn.Id == ID_SORT_ASC)
            {
                DoSortAction(true);
            }
            else if (btn.Id == ID_SORT_DESC)
            {
                DoSortAction(false);
            }
        }

        /// <summary>
        /// Closes the menu without applying anything; the next Opened event reloads the controls
        /// from the pivot.
        /// </summary>
        private void cancel_Commanding(object sender, EventArgs e)
        {
            Hnc.Controls.Widgets.Button btn = sender as Hnc.Controls.Widgets.Button;
            MenuItemBaseImpl.CloseRootMenu(btn.GetNativeImpl());
        }

        #endregion Button Event

        #region Control Events

        /// <summary>
        /// Rebuilds the tree on every text change.
        /// </summary>
        private void searchEdit_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            OnSearchEditTextChanged();
        }

        /// <summary>
        /// Clears the search text and restores the full tree.
        /// </summary>
        private void searchDelBtn_Commanding(object sender, EventArgs e)
        {
            searchEdit.Text = "";
            OnSearchEditTextChanged();
        }

        /// <summary>
        /// Maps the combo position to a field index through aryFieldIndexs, and reloads everything
        /// only when that index differs from mField.
        /// </summary>
        private void fieldCombo_Commanding(object sender, EventArgs e)
        {
            if (aryFieldIndexs != null)
            {
                if (aryFieldIndexs.GetCount() > fieldCombo.SelectedIndex)
                {
                    int nSelectIndex = (int)aryFieldIndexs.GetUInt(fieldCombo.SelectedIndex);

                    if (nSelectIndex != mField)
                    {
                        mField = nSelectIndex;

                        InitCtrlData();
                    }
                }
            }
        }

        /// <summary>
        /// Handles property changes on tree nodes. A check change propagates and refreshes the
        /// all-items node. An expand change on an OLAP row, column or data field reloads the node's
        /// children from pivotObj; page fields and non-OLAP tables ignore it.
        /// </summary>
        private void treeViewData_Commanding(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsChecked")
            {
                CheckableTreeViewData data = sender as CheckableTreeViewData;
                OnCheckStatusChange(data, data.IsChecked);
                SetAllDataState();
            }
            else if (e.PropertyName == "IsExpanded")
            {
                if (mAxis == PIVOTFIELD_PAGE || !pivotObj.IsOLAPPivotTable())
                {
                    return;
                }

                CheckableTreeViewData hItem = sender as CheckableTreeViewData;

                // Runs on any IsExpanded change, collapse included. Clearing drops the dummy child
                // added by InsertItem.
                hItem.Items.Clear();

                CheckableTreeViewData pItem = (CheckableTreeViewData)hItem.Parent;
                List<int> paths = new List<int>();

                // The path starts with 0, then the node's Tag, then each ancestor's Tag going up.
                // Example: a node tagged 3 under a node tagged 1 that has no parent gives [0, 3,
                // 1].
                paths.Add(0);
                paths.Add((int)hItem.Tag);

                while (pItem != null)
                {
                    paths.Add((int)pItem.Tag);
                    pItem = (CheckableTreeViewData)pItem.Parent;
                }

                List<int> arrCheckStatus = new List<int>();
                List<string> arrItemStrings = new List<string>();
                List<string> arrUniqueNames = new List<string>();

                pivotObj.GetChildMemberInfo(mField, paths, ref arrCheckStatus, ref arrItemStrings, ref arrUniqueNames);
                int nSize = arrItemStrings.Count;

                for (int i = 0; i < nSize; i++)
                {
                    // Child unique names are appended to mUniqueNames.
                    mUniqueNames.Add(arrUniqueNames[i]);

                    // Row and column fields drop each child's unique name from every hidden list,
                    // as _GetItemsShowHideInfo does for top-level items.
                    if (mAxis == PIVOTFIELD_COLUMN || mAxis == PIVOTFIELD_ROW)
                    {
                        int nHiddenSize = mHiddenMembers.Count;

                        for (int nHiddenCnt = 0; nHiddenCnt < nHiddenSize; nHiddenCnt++)
                        {
                            List<string> HiddenMemberArr = mHiddenMembers[nHiddenCnt];
                            int nOneHiddenMemberSize = HiddenMemberArr.Count;

                            List<int> removeIndex = new List<int>();

                            for (int nOneHiddenCnt = 0; nOneHiddenCnt < nOneHiddenMemberSize; nOneHiddenCnt++)
                            {
                                if (HiddenMemberArr[nOneHiddenCnt].Equals(arrUniqueNames[i]))
                                {
                                    removeIndex.Add(nOneHiddenCnt);
                                }
                            }

                            int nRemoveSize = removeIndex.Count;

                            for (int nRemoveCnt = 0; nRemoveCnt < nRemoveSize; nRemoveCnt++)
                            {
                                HiddenMemberArr.RemoveAt(removeIndex[nRemoveCnt]);
                            }
                        }
                    }
                    

                    CheckableTreeViewData childData = new CheckableTreeViewData((string)null, (Hnc.Controls.Image)null, (object)null);
                    // The child's Tag is its position among these children, starting at 1.
                    childData.Tag = i + 1;
                    childData.Caption = arrItemStrings[i];

                    // A checked or unchecked parent forces the child's state. An indeterminate
                    // parent lets the child take the state pivotObj reports, and other reported
                    // values leave IsChecked unset.
                    int nParentState = GetCheckState(hItem);
                    int nItemState = arrCheckStatus[i];

                    if (nParentState == (int)CheckState.UNCHECKED)
                    {
                        childData.IsChecked = false;
                    }
                    else if (nParentState == (int)CheckState.CHECKED)
                    {
                        childData.IsChecked = true;
                    }
                    else if (nItemState == (int)CheckState.UNCHECKED)
                    {
                        childData.IsChecked = false;
                    }
                    else if (nItemState == (int)CheckState.CHECKED)
                    {
                        childData.IsChecked = true;
                    }
                    else if (nItemState == (int)CheckState.DONTCARE)
                    {
                        childData.IsChecked = null;
                    }

                    hItem.AddItem(childData);
                }
            }
        }

        #endregion Control Events

        #endregion Private Methods
    }
}
