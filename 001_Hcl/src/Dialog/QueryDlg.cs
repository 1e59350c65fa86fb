/*
 * Runs a multi-step dialog that builds a new database query or edits a stored one, and on OK
 * writes the query name, connection string and query text into the dialog's parameter set. All
 * database work goes through the public events, which the owner subscribes. A query manager proxy
 * holds the chosen columns, filter conditions, sort orders and query text from one level to the
 * next. The current level and an ordered step list (wizard, plain editing, or editing a stored
 * query) decide what Prev and Next do. UpdateWizard shows a level and loads its widgets,
 * PrevMoveToNext checks and stores a level's input before Next leaves it, and MoveToPrev clears
 * manager data when stepping back. Filter and sort rows are built at run time, and each row's
 * widgets are kept in a parallel list so that event handlers can find the row that sent them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Data.Odbc;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls.AttrType;
using Hncc = Hnc.Controls;
using Hnccv = Hnc.Controls.Widgets;
using Hnccp = Hnc.Controls.Panels;
using HPSM = HncParameterSetModule;
using ValueType = System.UInt32;
using Hcl.FileDialog;
namespace Hcl.Dialog
{
    /// <summary>
    /// The mode is fixed in OnInitDialog. A parameter set without the query item starts a new query
    /// at Start. A set with it edits that query, starting at Edit.
    /// </summary>
    public class QueryDlg : HclParameterSetDlg
    {
        #region Enum
        public enum ItemId
        {
            None = -1,
        }
        public enum SetId
        {
            Main = 0,
        }

        /// <summary>
        /// Levels are listed in the order of their tab pages: UpdateWizard selects child panel
        /// (value - 1) for Start through Finish. The Prev and Next handlers compare levels by these
        /// numbers. GetPrevOrNextLevel returns None when the current level is not in the step list,
        /// and UpdateWizard ignores None.
        /// </summary>
        public enum QueryLevel
        {
            None = 0,
            Start = 1,
            SelectCol = 2,
            Edit = 3,
            DataFilter = 4,
            Sort = 5,
            Finish = 6,
        }
        #endregion

        #region Event
        /// <summary>
        /// The dialog reaches the database only through these events. Most of them are invoked
        /// without a null check, so they must be subscribed before the levels that use them run;
        /// OnOK is the one place that tests GetConnect for null first.
        /// </summary>
        public event Func<List<string>, bool> GetDataSourceList;
        public event Func<string> GetDBLastErrMsg;
        public event Func<string, string, bool, bool> OpenDataBase;
        public event Action CloseDatabase;
        public event Func<bool> IsDBOpened;
        public event Func<List<string>, bool> GetTableNameList;
        /// <summary>
        /// The bool chooses the shape of the list: false gives six entries per column, as read by
        /// UpdateColListView, and true gives entries that the tree uses directly as column names.
        /// </summary>
        public event Func<List<string>, string, bool, bool> GetColDataList;
        public event Func<string, bool> IsValidQuery;
        public event Func<string, int, List<string>, bool> GetExecuteQueryValues;
        public event Func<string, List<List<string>>, List<string>, bool> GetExecuteQueryResult;
        public event Func<string> GetConnect;
        #endregion

        #region Member Var
        /// <summary>
        /// Keys of the parameter set items that OnOK writes: the query name (for a new query only),
        /// the connection string and the query text. OnInitDialog chooses the dialog's mode by
        /// whether queryItemId exists.
        /// </summary>
        private const int queryNameItemId = 16385;
        private const int connectItemId = 16386;
        private const int queryItemId = 16387;

        /// <summary>
        /// Keeps the query under construction across levels: selected columns, per-column filter
        /// conditions, sort entries and the final text. It is created in the constructor and
        /// disposed in OnClosed.
        /// </summary>
        private HclAppModule.HclQueryManagerProxy queryManager;
        private Hnccp.TabPanel tabPanel;
        /// <summary>
        /// curLevel is the level on screen. queryStep is the ordered list that Prev and Next walk,
        /// and is one of the three static step lists at the end of the class.
        /// </summary>
        private QueryLevel curLevel;
        private List<QueryLevel> queryStep;

        private DialogButton prevButton;
        private DialogButton nextButton;
        private DialogButton okButton;

        private ICheckable useWizardCheck;
        private ListView dataListView;

        private ISelectEditable tableNameCombo;
        private ListView colListView;
        private ListView selectedColListView;
        private ICheckable insertButton;
        private ICheckable insertAllButton;
        private ICheckable removeButton;
        private ICheckable removeAllButton;

        /// <summary>
        /// Parallel lists that InitTableColumns refills from the query manager when DataFilter
        /// opens. Index i of each list describes the same selected column, and the filter and sort
        /// levels look columns up by that index.
        /// </summary>
        private List<string> selectedDataTables;
        private List<string> selectedDataColumns;
        private List<int> selectedDataTypes;

        private ListView filteringColumnsWidget;
        private Hnc.Controls.Widgets.Edit selectedColumnWidget;
        private ListView rowConditionsWidget;
        /// <summary>
        /// One entry per row of rowConditionsWidget, in row order. Each entry holds the widgets
        /// AddCondition created for that row at indexes 0 to 6: condition combo, value combo, And
        /// radio, Or radio, the two line panels and the row panel.
        /// </summary>
        private List<List<Widget>> widgetsInConditions;

        private ListView sortOrdersWidget;
        /// <summary>
        /// Works like widgetsInConditions but for sortOrdersWidget. Each entry holds, at indexes 0
        /// to 7: the number label, sort combo, spacer label, ascending and descending radios, the
        /// combo line, the radio group box and the row panel.
        /// </summary>
        private List<List<Widget>> widgetsInOrders;

        private ListView queryDataPreviewWidget;

        private Hnccv.Button viewQueryWidget;
        private Hnccv.Button saveQueryWidget;

        /// <summary>
        /// Follows the check box: true selects wizardStep and false selects normalStep. At Finish
        /// it also decides whether the manager assembles the query from the wizard data.
        /// </summary>
        private bool useWizard = true;

        /// <summary>
        /// Pixel sizes for the condition rows built at run time: the width of the single widget
        /// column, each combo's width, and the margin above and below each row.
        /// </summary>
        private readonly int rowConditionsHeaderWidth = 320;
        private readonly int rowConditionsComboWidth = 145;
        private readonly int rowConditionsItemTopBottom = 14;

        /// <summary>
        /// The same kind of sizes for the sort rows, plus the left margin used both for a row and
        /// for its radio group.
        /// </summary>
        private readonly int sortOrdersHeaderWidth = 520;
        private readonly int sortOrdersComboWidth = 360;
        private readonly int sortOrdersItemLeft = 15;
        private readonly int sortOrdersItemTopBottom = 11;

        /// <summary>
        /// Codes compared with a column's nullability entry in UpdateColListView: sqlNoNulls shows
        /// as N, sqlNullable below shows as Y, and any other code as U.
        /// </summary>
        private readonly int sqlNoNulls = 0;
        /// <summary>
        /// dataTypeList holds the data type code for each row of colListView, and
        /// selectedDataTypeList does the same for selectedColListView, each at the row's index. The
        /// insert and remove handlers move entries between the two lists along with their rows so
        /// this pairing holds. At DataFilter, InitTableColumns refills selectedDataTypeList to
        /// match the rows of the filter column list.
        /// </summary>
        private List<int> dataTypeList;
        private List<int> selectedDataTypeList;

        private ITextEditable queryEdit;
        private Hnccv.List keywordList;
        private Hnccv.TreeView tableColumnTreeView;

        /// <summary>
        /// True when the dialog opened on a stored query. It disables Prev at Edit, makes Edit
        /// reopen the stored connection, skips MakeQuery at Finish and keeps the stored name in
        /// OnOK.
        /// </summary>
        private bool isEditQuery;
        /// <summary>
        /// InitSortDatas sets this: false when every stored sort entry still names a selected
        /// column, so that UpdateSortOrders keeps the existing rows, and true to make it rebuild
        /// them. It starts true so the first visit builds the rows.
        /// </summary>
        private bool isRenewSortOrders = true;
        private readonly int sqlNullable = 1;
        private bool disposed;
        #endregion

        #region constructor, destructor
        /// <summary>
        /// Starts with the wizard steps and empty type lists. OnInitDialog reads the parameter set,
        /// chooses the mode and may replace queryStep.
        /// </summary>
        public QueryDlg(Hnc.Controls.Engine engine)
            : base(engine, @"hcell_query_dlg.xml")
        {
            this.queryStep = wizardStep;
            dataTypeList = new List<int>();
            selectedDataTypeList = new List<int>();
            queryManager = new HclAppModule.HclQueryManagerProxy();
        }
        #endregion
        #region
        /// <summary>
        /// Runs once: the disposed flag makes repeated calls return early. The events are released
        /// through UnregisterEvent only on an explicit dispose, and before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed == true)
            {
                return;
            }
            if (disposing == true)
            {
                this.UnregisterEvent();
            }
            base.Dispose(disposing);
            this.disposed = true;
        }

        /// <summary>
        /// Passes the current delegate of each of the eleven public events to
        /// Hcl.ExtensionMethods.Dispose.
        /// </summary>
        private void UnregisterEvent()
        {
            Hcl.ExtensionMethods.Dispose(this.GetDataSourceList);
            Hcl.ExtensionMethods.Dispose(this.GetDBLastErrMsg);
            Hcl.ExtensionMethods.Dispose(this.OpenDataBase);
            Hcl.ExtensionMethods.Dispose(this.CloseDatabase);
            Hcl.ExtensionMethods.Dispose(this.IsDBOpened);
            Hcl.ExtensionMethods.Dispose(this.GetTableNameList);
            Hcl.ExtensionMethods.Dispose(this.GetColDataList);
            Hcl.ExtensionMethods.Dispose(this.IsValidQuery);
            Hcl.ExtensionMethods.Dispose(this.GetExecuteQueryValues);
            Hcl.ExtensionMethods.Dispose(this.GetExecuteQueryResult);
            Hcl.ExtensionMethods.Dispose(this.GetConnect);
        }
        #endregion
        #region override
        /// <summary>
        /// Finds the widgets of the dialog layout by id and wires their handlers. Any lookup may
        /// return null, so a handler is attached only when its widget was found. The filter and
        /// sort list views each get one hidden column of type Widget, so that a row can hold a
        /// panel built at run time.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // UpdateWizard uses tabPanel and the Prev, Next and OK buttons without null checks, so
            // the layout must provide all four.
            this.tabPanel = this.Find("IDC_TabPanel", true) as TabPanel;
            
            this.prevButton = this.Find("IDC_Prev", true) as DialogButton;
            if (this.prevButton != null)
            {
                this.prevButton.Commanding+= new EventHandler(QueryDlg_PrevButton_Commanding);
            }
            this.nextButton = this.Find("IDC_Next", true) as DialogButton;
            if (this.nextButton != null)
            {
                this.nextButton.Commanding+= new EventHandler(QueryDlg_NextButton_Commanding);
            }
            this.okButton = this.Find("IDC_Ok", true) as DialogButton;

            this.useWizardCheck = this.Find("IDC_UseQueryManager", true) as ICheckable;
            if (this.useWizardCheck != null)
            {
                this.useWizardCheck.Commanding+= new EventHandler(QueryDlg_UseWizardCheck_Commanding);
            }



            this.dataListView = this.Find("IDC_OriginDataList", true) as ListView;
            if (this.dataListView != null)
            {
                this.dataListView.ItemDbClicked+=new RoutedEventHandler(QueryDlg_DataListView_ItemDbCliked);
            }
            this.tableNameCombo = this.Find("IDC_TableNameCombo", true) as ISelectEditable;
            if (this.tableNameCombo != null)
            {
                this.tableNameCombo.Commanding+= new EventHandler(QueryDlg_TableNameCombo_Commanding);
            }
            this.colListView = this.Find("IDC_ColListView", true) as ListView;
            if (this.colListView != null)
            {
                this.colListView.SelectionMode = Hnccv.ListSelectionMode.Single;
                // Both column lists share one selection handler, which only refreshes the four
                // insert and remove buttons. Double-clicking a row does what the insert or remove
                // button does for that list.
                this.colListView.SelectionChanged+= new System.Windows.Controls.SelectionChangedEventHandler(QueryDlg_ColListView_SelectedChanged);
                this.colListView.ItemDbClicked += new RoutedEventHandler(QueryDlg_InsertButton_Commanding);
            }
            this.selectedColListView = this.Find("IDC_SelectedColListView", true) as ListView;
            if (this.selectedColListView != null)
            {
                this.selectedColListView.SelectionMode = Hnccv.ListSelectionMode.Single;
                this.selectedColListView.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(QueryDlg_ColListView_SelectedChanged);
                this.selectedColListView.ItemDbClicked += new RoutedEventHandler(QueryDlg_RemoveButton_Commanding);
            }
            this.insertButton = this.Find("IDC_InsertButton", true) as ICheckable;
            if (this.insertButton != null)
            {
                this.insertButton.Commanding+= new EventHandler(QueryDlg_InsertButton_Commanding);
            }
            this.insertAllButton = this.Find("IDC_InsertAllButton", true) as ICheckable;
            if (this.insertAllButton != null)
            {
                this.insertAllButton.Commanding+= new EventHandler(QueryDlg_InsertAllButton_Commanding);
            }
            this.removeButton = this.Find("IDC_RemoveButton", true) as ICheckable;
            if (this.removeButton != null)
            {
                this.removeButton.Commanding+= new EventHandler(QueryDlg_RemoveButton_Commanding);
            }
            this.removeAllButton = this.Find("IDC_RemoveAllButton", true) as ICheckable;
            if (this.removeAllButton != null)
            {
                this.removeAllButton.Commanding+= new EventHandler(QueryDlg_RemoveAllButton_Commanding);
            }

            this.queryEdit = this.Find("IDC_QueryEdit", true) as ITextEditable;
            this.keywordList = this.Find("IDC_KeywordList", true) as Hnccv.List;
            if (this.keywordList != null)
            {
                this.keywordList.ItemDoubleClick+=new System.Windows.Input.MouseButtonEventHandler(QueryDlg_KeywordList_ItemDoubleClick);
            }
            Hnccv.Button openSQLButton = this.Find("IDC_OpenSQLButton", true) as Hnccv.Button;
            if (openSQLButton != null)
            {
                openSQLButton.Commanding+= new EventHandler(QueryDlg_OpenSqlButton_Commanding);
            }
            this.tableColumnTreeView = this.Find("IDC_TableColumnTreeView", true) as Hnccv.TreeView;
            if (this.tableColumnTreeView != null)
            {
                this.tableColumnTreeView.Commanding+= new EventHandler(QueryDlg_TableColumnTreeView_Commanding);
            }

            // Appends the second label's caption to the first on a new line and collapses the
            // second label, so the message shows as one block. The sort level labels are joined
            // the same way below.
            Hnccv.Label dataFilterMsg1 = this.Find("IDC_Label_DataFilterMsg1", true) as Hnccv.Label;
            Hnccv.Label dataFilterMsg2 = this.Find("IDC_Label_DataFilterMsg2", true) as Hnccv.Label;
            if (dataFilterMsg1 != null && dataFilterMsg2 != null)
            {
                dataFilterMsg1.Caption += "\n";
                dataFilterMsg1.Caption += dataFilterMsg2.Caption;
                dataFilterMsg2.Caption = "";
                dataFilterMsg2.Visibility = Hncc.AttrType.Visibility.Collapsed;
            }
            this.filteringColumnsWidget = this.Find("IDC_ListView_FilteringColumns", true) as Hnccv.ListView;
            if (this.filteringColumnsWidget != null)
            {
                this.filteringColumnsWidget.SelectionChanged+= new System.Windows.Controls.SelectionChangedEventHandler(QueryDlg_FilteringColumnsWidget_SelectionChanged);
            }
            this.selectedColumnWidget = this.Find("IDC_Edit_SelectedColumn", true) as Hncc.Widgets.Edit;
            this.rowConditionsWidget = this.Find("IDC_ListView_RowConditions", true) as Hnccv.ListView;
            if (this.rowConditionsWidget != null)
            {
                // One Widget-typed column named condition, with its header hidden, makes each row
                // a holder for the panel that AddCondition supplies.
                System.Collections.ObjectModel.ObservableCollection<Hnc.Controls.Native.ListViewHeaderData> header = new System.Collections.ObjectModel.ObservableCollection<Hnc.Controls.Native.ListViewHeaderData>();
                header.Add(new Hnc.Controls.Native.ListViewHeaderData("condition", "condition", Hnc.Controls.Native.ListViewItemStyle.WidgetList, (double)rowConditionsHeaderWidth, TextAlignment.Left));
                this.rowConditionsWidget.Header = header;
                DataTable dataSource = new DataTable();
                dataSource.Columns.Add(new DataColumn("condition", typeof(Hnccv.Widget)));
                this.rowConditionsWidget.dataTable = dataSource;
                this.rowConditionsWidget.HeaderVisibility = false;
                this.rowConditionsWidget.SelectionChanged+= new System.Windows.Controls.SelectionChangedEventHandler(QueryDlg_RowConditionsWidget_SelectionChanged);
            }

            Hnccv.Label sortOrderMsg1 = this.Find("IDC_Label_SortOrderMsg1", true) as Hnccv.Label;
            Hnccv.Label sortOrderMsg2 = this.Find("IDC_Label_SortOrderMsg2", true) as Hnccv.Label;
            if (sortOrderMsg1 != null && sortOrderMsg2 != null)
            {
                sortOrderMsg1.Caption += "\n";
                sortOrderMsg1.Caption += sortOrderMsg2.Caption;
                sortOrderMsg2.Caption = "";
                sortOrderMsg2.Visibility = Hncc.AttrType.Visibility.Collapsed;
            }
            this.sortOrdersWidget = this.Find("IDC_ListView_SortOrder", true) as Hnccv.ListView;
            if (this.sortOrdersWidget != null)
            {
                System.Collections.ObjectModel.ObservableCollection<Hnc.Controls.Native.ListViewHeaderData> header = new System.Collections.ObjectModel.ObservableCollection<Hnc.Controls.Native.ListViewHeaderData>();
                header.Add(new Hnc.Controls.Native.ListViewHeaderData("order", "order", Hnc.Controls.Native.ListViewItemStyle.WidgetList, (double)sortOrdersHeaderWidth, TextAlignment.Left));
                this.sortOrdersWidget.Header = header;
                DataTable dataSource = new DataTable();
                dataSource.Columns.Add(new DataColumn("order", typeof(Hnccv.Widget)));
                this.sortOrdersWidget.dataTable = dataSource;
                this.sortOrdersWidget.HeaderVisibility = false;
                this.sortOrdersWidget.SelectionChanged+= new System.Windows.Controls.SelectionChangedEventHandler(QueryDlg_SortOrdersWidget_SelectionChanged);
            }

            this.queryDataPreviewWidget = this.Find("IDC_ListView_QueryDataPreview", true) as Hnccv.ListView;

            this.viewQueryWidget = this.Find("IDC_Button_ViewQuery", true) as Hnccv.Button;
            if (this.viewQueryWidget != null)
            {
                this.viewQueryWidget.Commanding+= new EventHandler(QueryDlg_ViewQueryWidget_Commanding);
            }
            this.saveQueryWidget = this.Find("IDC_Button_SaveQuery", true) as Hnccv.Button;
            if (this.saveQueryWidget != null)
            {
                this.saveQueryWidget.Commanding+= new EventHandler(QueryDlg_SaveQueryWidget_Commanding);
            }

            // Without a stored query, start a new query at Start using the wizard steps. With one,
            // edit it using editStep, where Edit is the first level and Finish the second.
            if (this.Set.ItemExist(queryItemId) == false)
            {
                this.isEditQuery = false;

                this.curLevel = QueryLevel.Start;
                this.UpdateWizard(this.curLevel);
            }
            else
            {
                this.isEditQuery = true;
                this.queryStep = editStep;
                this.curLevel = QueryLevel.Edit;
                this.UpdateWizard(this.curLevel);
            }
        }
        /// <summary>
        /// Closes the database if it is still open and disposes the query manager, then lets the
        /// base class finish closing. IsDBOpened is invoked directly, so it must be subscribed.
        /// </summary>
        protected override void OnClosed()
        {
            if (this.IsDBOpened() == true)
                this.CloseDatabase(); 
            if (this.queryManager != null)
            {
                this.queryManager.Dispose();
            }
            base.OnClosed();
        }

        /// <summary>
        /// Writes the results into the parameter set. A new query gets the default name, so an
        /// edited query keeps its own. The connection string comes from GetConnect, or is empty
        /// when nothing is subscribed. The query text is whatever the manager holds now. When the
        /// set or the manager is missing, nothing is written and the base OK is not called.
        /// </summary>
        protected override void OnOK()
        {
            if (this.Set == null || this.queryManager == null)
            {
                return;
            }
            if (this.isEditQuery == false)
            {
                this.Set.SetString(queryNameItemId, this.Engine.StringManager.GetString("IDS_QueryDefaultName"));
            }
            this.Set.SetString(connectItemId, this.GetConnect != null ? this.GetConnect() : "");
            this.Set.SetString(queryItemId, this.queryManager.GetQuery());
            base.OnOK();
        }
        /// <summary>
        /// In edit mode the dialog opens on the Edit level, so focus goes to the query text box.
        /// </summary>
        protected override void OnInitFocus()
        {
            if (this.isEditQuery == true)
            {
                (this.queryEdit as Hncc.Widgets.Edit).Focus();
            }
        }
        #endregion

        #region Widget Notify
        /// <summary>
        /// Only changes which step list Prev and Next follow from now on; the current level stays.
        /// If the current level is not in the new list, GetPrevOrNextLevel returns None and the
        /// level does not change, but the leave steps in the Prev and Next handlers still run.
        /// </summary>
        private void QueryDlg_UseWizardCheck_Commanding(object sender, EventArgs e)
        {
            this.useWizard = this.useWizardCheck.IsChecked == true;
            this.queryStep = this.useWizard == true ? wizardStep : normalStep;
        }
        /// <summary>
        /// Going back first lets MoveToPrev clear what the current level stored in the manager,
        /// then steps one entry back in queryStep and shows that level. The guard refuses Prev on
        /// Start, which is the first entry of the wizard and normal lists. Example: in normalStep
        /// at Finish (index 2), Prev goes to Edit.
        /// </summary>
        private void QueryDlg_PrevButton_Commanding(object sender, EventArgs e)
        {
            if (this.curLevel <= QueryLevel.Start)
            {
                return;
            }
            this.MoveToPrev();
            this.UpdateWizard(this.GetPrevOrNextLevel(true));
        }
        /// <summary>
        /// Moves forward only when PrevMoveToNext accepts the current level's input. Example: in
        /// the wizard at SelectCol, the chosen columns are stored, then index 1 of wizardStep
        /// becomes 2, which is DataFilter.
        /// </summary>
        private void QueryDlg_NextButton_Commanding(object sender, EventArgs e)
        {
            if (QueryLevel.Finish <= this.curLevel)
            {
                return;
            }
            if (this.PrevMoveToNext() == true)
            {
                this.UpdateWizard(this.GetPrevOrNextLevel(false));
            }
        }
        /// <summary>
        /// Double-clicking a data source opens it and steps forward from curLevel without pressing
        /// Next. The step is taken only when OpenDB succeeds.
        /// </summary>
        private void QueryDlg_DataListView_ItemDbCliked(object sender, RoutedEventArgs e)
        {
            if (this.OpenDB() == true)
            {
                this.UpdateWizard(this.GetPrevOrNextLevel(false));
            }
        }
        /// <summary>
        /// Choosing another table lists that table's columns, leaving out those already chosen, and
        /// refreshes the buttons.
        /// </summary>
        private void QueryDlg_TableNameCombo_Commanding(object sender, EventArgs e)
        {
            this.UpdateColListView();
            this.UpdateInsertRemoveButton();
        }
        private void QueryDlg_ColListView_SelectedChanged(object sender, RoutedEventArgs e)
        {
            this.UpdateInsertRemoveButton();
        }
        /// <summary>
        /// Copies each selected column of the current table, with its data type, into the selected
        /// list, then removes it from the source list. Also runs on double-click in colListView.
        /// Single selection is set on this list, so there is at most one index.
        /// </summary>
        private void QueryDlg_InsertButton_Commanding(object sender, EventArgs e)
        {
            if (this.tableNameCombo == null || this.colListView == null || this.selectedColListView == null)
            {
                return;
            }
            var indexes = this.colListView.SelectedIndexes;
            if (indexes.Count <= 0)
            {
                return;
            }
            int index = this.tableNameCombo.SelectedIndex;
            if (index == -1)
            {
                this.Engine.Framework.InfoMessageUsingKey("IDS_SelectTable");
                return;
            }
            // The table name comes from the selected combo item, so each inserted column carries
            // the table it came from.
            string tableName = this.tableNameCombo.GetItemAt(index).ToString();
            for (int i = 0; i < indexes.Count; i++)
            {
                int col = indexes[i];
                this.selectedColListView.AddRow(new object[] { tableName, this.colListView.GetItem(col).ToString() });
                this.selectedDataTypeList.Add(this.dataTypeList[col]);
            }
            // Removes from the last index down, so that a removal does not shift the positions of
            // the indexes still to remove when they are in ascending order.
            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                int col = indexes[i];
                this.colListView.RemoveRow(col);
                this.dataTypeList.RemoveAt(col);
            }
            this.UpdateInsertRemoveButton();
            this.UpdateNextButton();
        }
        /// <summary>
        /// Moves every remaining column of the current table at once. Clearing both source lists
        /// afterwards keeps the row and type pairing without removing rows one by one.
        /// </summary>
        private void QueryDlg_InsertAllButton_Commanding(object sender, EventArgs e)
        {
            if (this.tableNameCombo == null || this.colListView == null || this.selectedColListView == null)
            {
                return;
            }
            int index = this.tableNameCombo.SelectedIndex;
            if (index == -1)
            {
                this.Engine.Framework.InfoMessageUsingKey("IDS_SelectTable");
                return;
            }
            string tableName = this.tableNameCombo.GetItemAt(index).ToString();
            if (string.IsNullOrEmpty(tableName))
            {
                return;
            }
            for (int i = 0; i < this.colListView.RowCount; i++)
            {
                this.selectedColListView.AddRow(new object[] { tableName, this.colListView.GetItem(i).ToString() });
                this.selectedDataTypeList.Add(this.dataTypeList[i]);
            }
            this.colListView.Clear();
            this.dataTypeList.Clear();

            this.UpdateInsertRemoveButton();
            this.UpdateNextButton();
        }
        /// <summary>
        /// Removes the selected entries with their types, from the last index down, then rebuilds
        /// colListView from the database for the current table. The rebuild leaves out only columns
        /// that are still selected, so a removed column of the current table shows up again there;
        /// a column of another table shows up when that table is picked again. Nothing happens
        /// while the table combo's text is empty.
        /// </summary>
        private void QueryDlg_RemoveButton_Commanding(object sender, EventArgs e)
        {
            if (this.tableNameCombo == null || this.colListView == null || this.selectedColListView == null)
            {
                return;
            }
            var indexes = this.selectedColListView.SelectedIndexes;
            if (indexes.Count <= 0)
            {
                return;
            }
            string tableName = (this.tableNameCombo as Hncc.Widgets.Combo).Text;
            if (string.IsNullOrEmpty(tableName))
            {
                return;
            }
            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                int col = indexes[i];
                this.selectedColListView.RemoveRow(col);
                this.selectedDataTypeList.RemoveAt(col);
            }
            this.UpdateColListView();
            this.UpdateInsertRemoveButton();
            this.UpdateNextButton();
        }
        /// <summary>
        /// Clears the selection and its types, then reloads the source list so that all of the
        /// current table's columns return.
        /// </summary>
        private void QueryDlg_RemoveAllButton_Commanding(object sender, EventArgs e)
        {
            if (this.selectedColListView == null)
            {
                return;
            }
            this.selectedColListView.Clear();
            this.selectedDataTypeList.Clear();

            this.UpdateColListView();
            this.UpdateInsertRemoveButton();
            this.UpdateNextButton();
        }
        /// <summary>
        /// Appends the double-clicked keyword and a space to the end of the query text, whatever
        /// the caret position, and gives focus back to the editor. Example: double-clicking SELECT
        /// and then FROM in an empty editor gives "SELECT FROM ".
        /// </summary>
        private void QueryDlg_KeywordList_ItemDoubleClick(object sender, RoutedEventArgs e)
        {
            if (this.keywordList == null || this.queryEdit == null)
            {
                return;
            }
            var item = this.keywordList.SelectedItem;
            if (item == null)
            {
                return;
            }
            string query = item.Caption;
            if (string.IsNullOrEmpty(query))
            {
                return;
            }
            ITextable queryTable = (ITextable)this.queryEdit;
            queryTable.Text += query + " ";
            var editWidget = this.queryEdit as Hncc.Widgets.Edit;
            editWidget.Focus();
        }
        /// <summary>
        /// Loads query text from a file chosen in an open dialog. The text replaces the editor
        /// content only when IsValidQuery accepts it; an invalid query is dropped with no message
        /// here. A null from GetQueryFromFile shows a file error message. The file dialog is
        /// disposed on every way out.
        /// </summary>
        private void QueryDlg_OpenSqlButton_Commanding(object sender, EventArgs e)
        {
            if (this.queryEdit == null)
            {
                return;
            }
            var dialog = new HncBaseModule.ExplorerStyleFileDlg(
                            HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.OPEN,
                            this.Engine.Framework as HncBaseModule.IStringSiteCli);
            dialog.SetFilter(this.Engine.StringManager.GetString("IDS_QuerySQLFilter"));
            dialog.SetFilterIndex(0);

            if (dialog.ShowDialog(base.GetHandle()) == true)
            {
                string selectedDirPath = dialog.GetPathName();
                if (string.IsNullOrEmpty(selectedDirPath))
                {
                    dialog.Dispose(); dialog = null;
                    return;
                }
                string query = this.queryManager.GetQueryFromFile(selectedDirPath);
                if (query == null)
                {
                    this.Engine.Framework.InfoMessageUsingKey("IDS_QueryFileOpenError");
                    dialog.Dispose(); dialog = null;
                    return;
                }
                if (this.IsValidQuery(query) == true)
                {
                    (this.queryEdit as ITextable).Text = query;
                }
            }
            dialog.Dispose(); dialog = null;
        }
        /// <summary>
        /// Appends the chosen tree item to the query text after a space. A column under a table is
        /// appended as table.column, and a top-level table name on its own. A name with a space, or
        /// one that IsAlNum rejects, is wrapped in backticks. Example: column Unit Price under
        /// table Orders gives " Orders.`Unit Price`" when IsAlNum accepts Orders.
        /// </summary>
        private void QueryDlg_TableColumnTreeView_Commanding(object sender, EventArgs e)
        {
            if (this.tableColumnTreeView == null || this.queryEdit == null)
            {
                return;
            }
            var selectedItem = this.tableColumnTreeView.SelectedItem;
            if (selectedItem == null)
            {
                return;
            }
            string query = string.Empty;
            string column = selectedItem.Caption;
            if (string.IsNullOrEmpty(column))
            {
                return;
            }
            if (column.IndexOf(" ") != -1 || this.queryManager.IsAlNum(column, column.Length) == false)
            {
                column = @"`" + column + @"`";
            }
            query = string.Format(" {0}", column);
            string table = string.Empty;
            var parent = selectedItem.GetParent();
            if (parent != null)
            {
                table = parent.Caption;
                if (string.IsNullOrEmpty(table))
                {
                    return;
                }
                if (table.IndexOf(" ") != -1 || this.queryManager.IsAlNum(table, table.Length) == false)
                {
                    table = @"`" + table + @"`";
                }
                query = string.Format(" {0}.{1}", table, column);
            }
            var queryEdit = this.queryEdit as ITextable;
            queryEdit.Text += query;
        }

        /// <summary>
        /// Choosing another column to filter rebuilds the condition rows for that column from the
        /// manager.
        /// </summary>
        private void QueryDlg_FilteringColumnsWidget_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.UpdateRowConditions(this.filteringColumnsWidget.SelectedIndex);
        }
        /// <summary>
        /// Clears any row selection at once, so that rows act only as holders for their embedded
        /// combos and radios. The sort list does the same below.
        /// </summary>
        private void QueryDlg_RowConditionsWidget_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.rowConditionsWidget.SelectedIndex = -1;
        }
        /// <summary>
        /// After a condition is picked, works out again which rows may be edited. An empty
        /// selection (-1) changes nothing.
        /// </summary>
        private void QueryDlg_ConditionCombo_Commanding(object sender, EventArgs e)
        {
            Hncc.Widgets.Combo combo = sender as Hncc.Widgets.Combo;
            if (combo == null)
            {
                return;
            }
            if (combo.SelectedIndex == -1)
            {
                return;
            }
            this.EnbleNextConditionCombo(this.rowConditionsWidget);
        }
        /// <summary>
        /// Stores And (code 0) for the row of the sending radio, for the selected filter column.
        /// GetWidgetsListIndex finds the row. The radio update follows only when the manager
        /// accepts the change.
        /// </summary>
        private void QueryDlg_AndRadio_Commanding(object sender, EventArgs e)
        {
            Hncc.Widgets.Radio radio = sender as Hncc.Widgets.Radio;
            if (radio == null || this.filteringColumnsWidget == null || this.rowConditionsWidget == null)
            {
                return;
            }
            int columnsIndex = this.filteringColumnsWidget.SelectedIndex;
            int conditionListIndex = this.GetWidgetsListIndex(this.rowConditionsWidget, this.widgetsInConditions, radio);
            if (columnsIndex < 0 || conditionListIndex < 0)
            {
                return;
            }
            if (this.queryManager == null)
            {
                return;
            }
            if (this.queryManager.SetConditionDataCondition(columnsIndex, conditionListIndex, 0) == false)
            {
                return;
            }
            this.UpdateConditionRadio(this.widgetsInConditions, conditionListIndex, true);
        }
        /// <summary>
        /// Fills the value combo with the column's distinct values when it opens. A combo with more
        /// than one item counts as filled; a restored row seeded by UpdateCondition has one item,
        /// so it still loads. The text shown before is selected again through SelectComboIndex, or
        /// the selection is cleared if the new list lacks it. Loading also requires the type list
        /// to match the filter column rows and the manager to allow conditions for the column's
        /// data type.
        /// </summary>
        private void QueryDlg_ValueCombo_DropDownOpened(object sender, EventArgs e)
        {
            Hncc.Widgets.Combo valueCombo = sender as Hncc.Widgets.Combo;
            if (valueCombo == null || this.filteringColumnsWidget == null || this.queryManager == null)
            {
                return;
            }
            if (1 < valueCombo.ItemsCount)
            {
                return;
            }
            string backup = valueCombo.Text;
            if (this.selectedDataTypeList.Count != this.filteringColumnsWidget.RowCount)
            {
                return;
            }
            if (this.filteringColumnsWidget.SelectedIndex == -1)
            {
                return;
            }
            if (this.queryManager.IsEnableConditionDataType(this.selectedDataTypeList[(int)this.filteringColumnsWidget.SelectedIndex]) == false)
            {
                return;
            }
            this.InitValueCombo(this.filteringColumnsWidget, valueCombo);
            this.SelectComboIndex(valueCombo, backup);
        }
        /// <summary>
        /// Keeps the manager's condition values in step with typing. A row below the stored count
        /// updates its entry. The trailing blank row, at index count, adds a new entry and another
        /// blank row. Example: with two stored conditions, typing a in row 2 adds a third entry and
        /// row 3; the next keystroke finds index 2 &lt; count 3, so entry 2 gets the new text. Rows
        /// above count are ignored.
        /// </summary>
        private void QueryDlg_valueCombo_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            Hncc.Widgets.Combo valueCombo = sender as Hncc.Widgets.Combo;
            if (valueCombo == null || this.filteringColumnsWidget == null || this.rowConditionsWidget == null)
            {
                return;
            }
            int columnsIndex = this.filteringColumnsWidget.SelectedIndex;
            int conditionListIndex = this.GetWidgetsListIndex(this.rowConditionsWidget, this.widgetsInConditions, valueCombo);
            if (columnsIndex < 0 || conditionListIndex < 0)
            {
                return;
            }
            if (this.queryManager == null)
            {
                return;
            }
            var conditionCombo = this.widgetsInConditions[conditionListIndex][0] as Hncc.Widgets.Combo;
            if (conditionCombo == null)
            {
                return;
            }
            int count = this.queryManager.GetConditionDataCount(columnsIndex);
            if (conditionListIndex == count)
            {
                if (this.queryManager.AddConditionData(columnsIndex, valueCombo.EditingText, conditionCombo.SelectedIndex) == false)
                {
                    return;
                }
                this.AddCondition(this.rowConditionsWidget, this.widgetsInConditions);
            }
            else if (count < conditionListIndex || this.queryManager.SetConditionDataValue(columnsIndex, conditionListIndex, valueCombo.EditingText) == false)
            {
                return;
            }
            this.EnbleNextConditionCombo(this.rowConditionsWidget);
        }
        /// <summary>
        /// Same as the And handler, but stores code 1 and marks Or.
        /// </summary>
        private void QueryDlg_OrRadio_Commanding(object sender, EventArgs e)
        {
            Hncc.Widgets.Radio radio = sender as Hncc.Widgets.Radio;
            if (radio == null || this.filteringColumnsWidget == null || this.rowConditionsWidget == null)
            {
                return;
            }
            int columnsIndex = this.filteringColumnsWidget.SelectedIndex;
            int conditionListIndex = this.GetWidgetsListIndex(this.rowConditionsWidget, this.widgetsInConditions, radio);
            if (columnsIndex < 0 || conditionListIndex < 0)
            {
                return;
            }
            if (this.queryManager == null)
            {
                return;
            }
            if (this.queryManager.SetConditionDataCondition(columnsIndex, conditionListIndex, 1) == false)
            {
                return;
            }
            this.UpdateConditionRadio(this.widgetsInConditions, conditionListIndex, false);
        }

        private void QueryDlg_SortOrdersWidget_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.sortOrdersWidget.SelectedIndex = -1;
        }
        /// <summary>
        /// Rebuilds the sort combo's choices each time it opens, since other rows may have taken or
        /// released columns, then selects its current text again.
        /// </summary>
        private void QueryDlg_OrderCombo_DropDownOpened(object sender, EventArgs e)
        {
            Hncc.Widgets.Combo wdtCmbo = sender as Hncc.Widgets.Combo;
            if (wdtCmbo == null)
            {
                return;
            }
            string backup = wdtCmbo.Text;
            this.UpdateOrderComboList(wdtCmbo);
            this.SelectComboIndex(wdtCmbo, backup);
        }
        /// <summary>
        /// Adds or updates the sort entry for the sending row, the way the condition value handler
        /// does: an index equal to the stored count adds, a smaller index replaces, and a larger
        /// one is ignored. A new blank row is appended while there are fewer sort entries than
        /// selected columns and the last row has a column chosen. Example: with three selected
        /// columns, picking in row 0 stores entry 0 and adds row 1; once row 2 is filled the count
        /// is 3 and no row is added.
        /// </summary>
        private void QueryDlg_OrderCombo_Commanding(object sender, EventArgs e)
        {
            Hncc.Widgets.Combo wdtCmbo = sender as Hncc.Widgets.Combo;
            if (wdtCmbo == null || this.sortOrdersWidget == null)
            {
                return;
            }
            if (wdtCmbo.SelectedIndex == -1)
            {
                return;
            }
            int index = this.GetWidgetsListIndex(this.sortOrdersWidget, this.widgetsInOrders, wdtCmbo);
            if (index < 0)
            {
                return;
            }
            if (this.queryManager == null || this.selectedDataTables == null)
            {
                return;
            }
            int count = this.queryManager.GetSortDataCount();
            if (index == count)
            {
                if (this.queryManager.AddSortData(wdtCmbo.Text) == false)
                {
                    return;
                }
            }
            else if (count < index || this.queryManager.SetSortData(index, wdtCmbo.Text) == false)
            {
                return;
            }
            if (this.queryManager.GetSortDataCount() < this.selectedDataTables.Count && this.IsValidLastOrder(this.widgetsInOrders))
            {
                this.AddOrder(this.sortOrdersWidget, this.widgetsInOrders);
            }
            this.EnbleNextOrderGroup(this.sortOrdersWidget, this.widgetsInOrders);
        }
        /// <summary>
        /// Stores ascending (code 0) for the row of the sending radio. The Descending handler below
        /// stores code 1.
        /// </summary>
        private void QueryDlg_AscendingRadio_Commanding(object sender, EventArgs e)
        {
            Hncc.Widgets.Radio radio = sender as Hncc.Widgets.Radio;   // 선택된 sorting의 라디오 버튼
            if (radio == null || this.sortOrdersWidget == null)
            {
                return;
            }
            int index = this.GetWidgetsListIndex(this.sortOrdersWidget, this.widgetsInOrders, radio);
            if (index < 0)
            {
                return;
            }
            if (this.queryManager == null)
            {
                return;
            }
            if (this.queryManager.SetSortData(index, 0) == false)
            {
                return;
            }
            this.UpdateOrderRadio(this.widgetsInOrders, index, true);
        }
        private void QueryDlg_DescendingRadio_Commanding(object sender, EventArgs e)
        {
            Hncc.Widgets.Radio radio = sender as Hncc.Widgets.Radio;    //선택된 radio
            if (radio == null || this.sortOrdersWidget == null)
            {
                return;
            }
            int index = this.GetWidgetsListIndex(this.sortOrdersWidget, this.widgetsInOrders, radio);
            if (index < 0)
            {
                return;
            }
            if (this.queryManager == null)
            {
                return;
            }
            if (this.queryManager.SetSortData(index, 1) == false)
            {
                return;
            }
            this.UpdateOrderRadio(this.widgetsInOrders, index, false);
        }

        /// <summary>
        /// Shows the manager's current query text in a ViewSqlDlg, passed as item 0 of a new
        /// parameter set. Nothing is shown while the manager returns null.
        /// </summary>
        private void QueryDlg_ViewQueryWidget_Commanding(object sender, EventArgs e)
        {
            if (this.queryManager == null)
            {
                return;
            }
            string query = this.queryManager.GetQuery();
            if (query == null)
            {
                return;
            }
            var set = new HncParameterSetModule.HncParameterSet(0);
            set.SetString(0, query);
            
            var dlg = new ViewSqlDlg(this.Engine, this.Marker);
            if (dlg == null)
            {
                return;
            }
            dlg.Set = set;
            dlg.ShowDialog();
            
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// Saves the manager's query, with the connection string, to a file picked in a save
        /// dialog. The dialog opens in the folder of the last save, which the static field shares
        /// across instances, or in the user's documents folder the first time. After saving, the
        /// folder is kept by cutting the path after its last backslash: D:\work\q1.sql becomes
        /// D:\work\.
        /// </summary>
        private void QueryDlg_SaveQueryWidget_Commanding(object sender, EventArgs e)
        {
            if (this.queryManager == null)
            {
                return;
            }
            string selectedPath = s_RecentOpenedPath;
            if (selectedPath == null)
            {
                selectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            var info = new FileDlgInfo(false,
                this.Engine.StringManager.GetString("IDS_SaveAsDlg", Hnc.Controls.ContainerType.Form, false),
                this.Engine.StringManager.GetString("IDS_QueryFileExt", Hnc.Controls.ContainerType.Form, false),
                selectedPath,
                this.Engine.StringManager.GetString("IDS_QueryDefaultFileName", Hnc.Controls.ContainerType.Form, false)
                );
            if (info == null)
            {
                return;
            }
            if (this.ShowFileDlg(info) == true)
            {
                if (string.IsNullOrEmpty(info.returnPath))
                {
                    return;
                }
                this.queryManager.SaveQueryFile(info.returnPath, this.GetConnect());
                s_RecentOpenedPath = info.returnPath.Substring(0, info.returnPath.LastIndexOf('\\') + 1);
            }
        }
        #endregion

        #region Wizard Level
        /// <summary>
        /// Shows a level: sets the caption, selects the tab at position level - 1, sets which of
        /// Prev, Next and OK are enabled, then loads the level's widgets. OK is enabled only on
        /// Finish. SelectCol then narrows Next to having at least one chosen column. This does not
        /// change curLevel; the callers set it first.
        /// </summary>
        private void UpdateWizard(QueryLevel level)
        {
            switch (level)
            {
                case QueryLevel.Start:
                    this.Caption = this.Engine.StringManager.GetString("IDS_FristSelectOriginData");
                    this.tabPanel.SelectChildPanel(0);
                    this.prevButton.IsEnabled = false;
                    this.nextButton.IsEnabled = true;
                    this.okButton.IsEnabled = false;
                    this.UpdateStartLvl();
                    break;
                case QueryLevel.SelectCol:
                    this.Caption = this.Engine.StringManager.GetString("IDS_TwoStepSelectColumn");
                    this.tabPanel.SelectChildPanel(1);
                    this.prevButton.IsEnabled = true;
                    this.nextButton.IsEnabled = true;
                    this.okButton.IsEnabled = false;
                    this.UpdateSelectColLvl();
                    break;
                case QueryLevel.Edit:
                    this.Caption = this.Engine.StringManager.GetString("IDS_TwoStepQueryEdit");
                    this.tabPanel.SelectChildPanel(2);
                    // Only Edit and Finish set a help page; the other levels keep the last one
                    // set.
                    this.Help = "/menu/data/query_edit.htm";
                    // Editing a stored query starts at Edit, so there is no earlier level to go
                    // back to.
                    if (this.isEditQuery == true)
                    {
                        this.prevButton.IsEnabled = false;
                    }
                    else
                    {
                        this.prevButton.IsEnabled = true;
                    }
                    this.nextButton.IsEnabled = true;
                    this.okButton.IsEnabled = false;
                    this.UpdateEditLvl();
                    break;
                case QueryLevel.DataFilter:
                    this.Caption = this.Engine.StringManager.GetString("IDS_TriStepDataFilter");
                    this.tabPanel.SelectChildPanel(3);
                    this.prevButton.IsEnabled = true;
                    this.nextButton.IsEnabled = true;
                    this.okButton.IsEnabled = false;
                    // Refills the filter column list and selectedDataTypeList from the manager's
                    // selection, then selects the first column and builds its condition rows.
                    this.InitTableColumns(this.filteringColumnsWidget, this.selectedDataTypeList);
                    if (this.filteringColumnsWidget != null)
                    {
                        this.filteringColumnsWidget.SelectedIndex = 0;
                        this.UpdateRowConditions((int)this.filteringColumnsWidget.SelectedIndex);
                    }
                    break;
                case QueryLevel.Sort:
                    this.Caption = this.Engine.StringManager.GetString("IDS_FourStepDataFilter");
                    this.tabPanel.SelectChildPanel(4);
                    this.prevButton.IsEnabled = true;
                    this.nextButton.IsEnabled = true;
                    this.okButton.IsEnabled = false;
                    // Drops stored sort entries whose column is no longer selected before the rows
                    // are shown.
                    this.InitSortDatas(this.selectedDataTables, this.selectedDataColumns);
                    this.UpdateSortOrders();
                    break;
                case QueryLevel.Finish:
                    this.Caption = this.Engine.StringManager.GetString("IDS_LastStepDataFilter");
                    this.tabPanel.SelectChildPanel(5);
                    this.Help = "/menu/data/make_new_query.htm";
                    this.prevButton.IsEnabled = true;
                    this.nextButton.IsEnabled = false;
                    this.okButton.IsEnabled = true;
                    // Only a new query made through the wizard is assembled from the stored
                    // columns, conditions and sorts. In the other modes the text stored at Edit is
                    // used as it is.
                    if (this.useWizard == true && this.isEditQuery == false)
                    {
                        this.queryManager.MakeQuery();
                    }
                    this.InitQueryDataPreview(this.queryDataPreviewWidget);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Checks and stores the current level's input before Next moves on. Start opens the chosen
        /// data source, SelectCol copies the chosen columns into the manager, and Edit checks and
        /// stores the text. DataFilter and Sort have nothing to check, because their handlers write
        /// to the manager as the user works. Any other level returns false.
        /// </summary>
        private bool PrevMoveToNext()
        {
            bool result = false;
            switch (this.curLevel)
            {
                case QueryLevel.Start:
                    result = this.OpenDB();
                    break;
                case QueryLevel.SelectCol:
                    result = this.SetSelectedDataList();
                    break;
                case QueryLevel.Edit:
                    result = this.SetQuery();
                    break;
                case QueryLevel.DataFilter:
                case QueryLevel.Sort:
                    result = true;
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// Undoes what a level stored when the user goes back from it: the columns chosen at
        /// SelectCol, or all conditions from DataFilter. Sort entries are kept, and InitSortDatas
        /// prunes them when Sort is shown again.
        /// </summary>
        private void MoveToPrev()
        {
            switch (this.curLevel)
            {
                case QueryLevel.SelectCol:
                    this.queryManager.ClearDataSelected();
                    break;
                case QueryLevel.DataFilter:
                    this.queryManager.ClearAllCondition();
                    break;
                case QueryLevel.Sort:
                case QueryLevel.Start:
                case QueryLevel.Edit:
                default:
                    break;
            }
        }
        /// <summary>
        /// Moves curLevel one entry along queryStep and returns it. When the current level is not
        /// in the list, it returns None and leaves curLevel as it is. Example: in normalStep at
        /// Edit (index 1), Next gives index 2, Finish. The Prev and Next handlers refuse to move at
        /// Start and at Finish.
        /// </summary>
        private QueryLevel GetPrevOrNextLevel(bool isPrev)
        {
            int index = this.queryStep.IndexOf(this.curLevel);
            if(index != -1)
            {
                this.curLevel = (isPrev == true)? this.queryStep[--index] : this.queryStep[++index];
                return this.curLevel;
            }
            return QueryLevel.None;
        }
        #endregion
        #region Common Function
        /// <summary>
        /// Clears a list view and its parallel widget list together, so that row i and entry i keep
        /// matching.
        /// </summary>
        private void ResetPair(Hnccv.ListView listView, List<List<Widget>> widgetsList)
        {
            if (listView == null)
            {
                return;
            }
            listView.Clear();
            if (widgetsList == null)
            {
                return;
            }
            widgetsList.Clear();
        }
        private bool IsValidIndex(List<List<Widget>> widgetsList, int index)
        {
            if (widgetsList == null)
            {
                return false;
            }
            if (index < 0 || widgetsList.Count <= index)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Selects the first item whose text equals text, or clears the selection when none
        /// matches. Example: with items A and B, the text B selects index 1.
        /// </summary>
        private void SelectComboIndex(Hncc.Widgets.Combo combo, string text)
        {
            if (combo == null)
            {
                return;
            }
            for (int srcSize = 0; srcSize < combo.ItemsCount; ++srcSize)
            {
                if (combo.GetItemAt(srcSize).ToString() == text)
                {
                    combo.SelectedIndex = (int)srcSize;
                    return;
                }
            }
            combo.SelectedIndex = -1;
        }
        /// <summary>
        /// Finds the row that owns a widget by searching each row's widget list. It returns -1 for
        /// a null argument, for no match, or for a match beyond the list view's row count, and the
        /// handlers then ignore the widget.
        /// </summary>
        private int GetWidgetsListIndex(Hncc.Widgets.ListView listView, List<List<Widget>> widgetsList, Widget widget)
        {
            if (listView == null || widgetsList == null || widget == null)
            {
                return -1;
            }
            for (int i = 0; i < widgetsList.Count; i++)
            {
                if (widgetsList[i].Contains(widget) == true)    // 그 widget이 몇번째인지 체크(condition, value, and or 부분)
                {
                    if (i < listView.RowCount)
                    {
                        return i;
                    }
                    return -1;
                }
            }
            return -1;
        }

        /// <summary>
        /// Quotes an identifier for SQL with backticks when it has a space or IsAlNum rejects it,
        /// doubling any backtick inside. Example: Unit Price becomes `Unit Price`, and a`b becomes
        /// `a``b`. Null text, or a missing manager, returns the text unchanged.
        /// </summary>
        private string GetSurroundQueryText(string text)
        {
            if (this.queryManager == null || text == null)
            {
                return text;
            }
            if (text.Contains(" ") || this.queryManager.IsAlNum(text, text.Length) == false)
            {
                return string.Format(@"`{0:s}`", text.Replace("`", "``"));
            }
            return text;
        }
        /// <summary>
        /// Joins table and column as table.column, quoting each part through GetSurroundQueryText
        /// when isSurround is true. Returns null if either part is null or empty. Sort entries
        /// store and compare the quoted form, while the unquoted form only labels the selected
        /// filter column.
        /// </summary>
        private string GetTableColumnText(string table, string column, bool isSurround)
        {
            if(string.IsNullOrEmpty(table) || string.IsNullOrEmpty(column))
            {
                return null;
            }
            return string.Format(@"{0:s}.{1:s}",
                isSurround == true ? GetSurroundQueryText(table) : table,
                isSurround == true ? GetSurroundQueryText(column) : column);
        }
        #endregion
        #region Start Level
        /// <summary>
        /// Coming back to Start closes any open database, so that OpenDB can open a data source
        /// again.
        /// </summary>
        private void UpdateStartLvl()
        {
            if (this.IsDBOpened() == true)
            {
                this.CloseDatabase();
            }
            this.UpdateDataListView();
        }
        /// <summary>
        /// Reloads the data source list and keeps the selected row position. GetDataSourceList
        /// returns name and user pairs flattened into one list, so each pass of the loop takes two
        /// entries: [a, u1, b, u2] gives rows (a, u1) and (b, u2). On failure the last database
        /// error, if any, is shown and the list stays empty.
        /// </summary>
        private void UpdateDataListView()
        {
            int index = 0;
            // The old selection is read before Clear and applied again only if the new list has
            // that many rows.
            if (0 < this.dataListView.RowCount && this.dataListView.SelectedIndex < this.dataListView.RowCount)
            {
                index = (int)this.dataListView.SelectedIndex;
            }
            this.dataListView.Clear();
            List<string> srcList = new List<string>();
            bool bResult = this.GetDataSourceList(srcList);
            if (bResult == false)
            {
                string errorMessage = this.GetDBLastErrMsg();
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    this.Engine.Framework.InfoMessage(errorMessage);
                }
                return;
            }
            for (int i = 0; i < srcList.Count; ++i)
            {
                this.dataListView.AddRow(new object[] { srcList[i], srcList[++i] });
            }
            if (index < this.dataListView.RowCount)
            {
                this.dataListView.SelectedIndex = index;
            }
        }
        /// <summary>
        /// Opens the selected data source through OpenDataBase, passing the name prefixed with DSN=
        /// and the second column as the user id. With no selection, or an empty name or id, it
        /// returns false without calling the event.
        /// </summary>
        private bool OpenDB()
        {
            int index = this.dataListView.SelectedIndex;
            if (index == -1)
            {
                return false;
            }
            string selected = this.dataListView.GetItem(index).ToString();
            string userID = this.dataListView.GetItem(index, 1).ToString();
            if (string.IsNullOrEmpty(selected) || string.IsNullOrEmpty(userID))
            {
                return false;
            }
            return this.OpenDataBase("DSN=" + selected, userID, true);
        }
        #endregion
        #region Select Col Level
        /// <summary>
        /// Order matters: the selected list is restored from the manager first, so that
        /// UpdateColListView, which runs after the table combo is refilled, can leave out columns
        /// already chosen.
        /// </summary>
        private void UpdateSelectColLvl()
        {
            this.UpdateSelectedColListView();
            this.UpdateTableNameCombo();
            this.UpdateColListView();
            this.UpdateInsertRemoveButton();
            this.UpdateNextButton();
        }
        /// <summary>
        /// Refills the table combo and selects the first table. With no tables a message is shown
        /// and the combo stays empty.
        /// </summary>
        private void UpdateTableNameCombo()
        {
            if (this.tableNameCombo == null)
            {
                return;
            }
            (this.tableNameCombo as Hncc.Widgets.Combo).RemoveAll();
            List<string> tableNames = new List<string>();
            bool bResult = this.GetTableNameList(tableNames);
            if (bResult == false)
            {
                return;
            }
            foreach (string item in tableNames)
            {
                (this.tableNameCombo as Hncc.Widgets.Combo).AddItem(new Hnc.Controls.Widgets.Data(item));
            }
            if ((this.tableNameCombo as Hncc.Widgets.Combo).ItemsCount > 0)
            {
                this.tableNameCombo.SelectedIndex = 0;
            }
            else
            {
                this.Engine.Framework.InfoMessageUsingKey("IDS_QueryNotTable");
            }
        }
        /// <summary>
        /// Lists the columns of the table named in the combo text that are not already selected.
        /// GetColDataList returns six entries per column: entries 0 to 3 are shown, entry 4 is a
        /// nullability code shown as N, Y or U, and entry 5 is the data type, stored in
        /// dataTypeList at the row's index. Columns with an empty code or type are left out.
        /// </summary>
        private void UpdateColListView()
        {
            if (this.colListView == null || this.tableNameCombo == null)
            {
                return;
            }
            this.colListView.Clear();
            this.dataTypeList.Clear();
            string tableName = (this.tableNameCombo as Hncc.Widgets.Combo).Text;
            if (string.IsNullOrEmpty(tableName))
            {
                return;
            }
            // Stride of the flat list: column k's entries sit at positions 6k to 6k+5.
            uint fieldCount = 6;
            List<string> srcList = new List<string>();
            this.GetColDataList(srcList, tableName, false);
            for (int i = 0; i < srcList.Count; i += (int)fieldCount)
            {
                if (this.isSelectedData(tableName, srcList[i]) == false)
                {
                    string nullable = srcList[i+4];
                    string dataType = srcList[i+5];
                    if (!string.IsNullOrEmpty(nullable) && !string.IsNullOrEmpty(dataType))
                    {
                        // Example: a code equal to sqlNoNulls (0) shows N, sqlNullable (1) shows
                        // Y, and 2 shows U.
                        if (Convert.ToInt32(nullable) == this.sqlNoNulls)
                            nullable = "N";
                        else if (Convert.ToInt32(nullable) == this.sqlNullable)
                            nullable = "Y";
                        else
                            nullable = "U";
                        this.colListView.AddRow(new object[] { srcList[i], srcList[i + 1], srcList[i + 2], srcList[i + 3], nullable });
                        this.dataTypeList.Add(Convert.ToInt32(dataType));
                    }
                }
            }
        }
        /// <summary>
        /// True when selectedColListView already has a row with the same table and field name,
        /// compared exactly.
        /// </summary>
        private bool isSelectedData(string tableName, string fieldName)
        {
            if (this.selectedColListView == null)
            {
                return false;
            }
            for (int i = 0; i < this.selectedColListView.RowCount; ++i)
            {
                string selectedTableName = this.selectedColListView.GetItem(i).ToString();
                string selectedFieldName = this.selectedColListView.GetItem(i, 1).ToString();
                if (!string.IsNullOrEmpty(selectedTableName) && !string.IsNullOrEmpty(selectedFieldName) &&
                    tableName.Equals(selectedTableName) && fieldName.Equals(selectedFieldName))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Insert All and Remove All need a non-empty list; Insert and Remove need a selected row
        /// in their own list. Nothing changes unless all six widgets exist.
        /// </summary>
        private void UpdateInsertRemoveButton()
        {
            if (this.insertButton == null ||
                this.insertAllButton == null ||
                this.removeButton == null ||
                this.removeAllButton == null ||
                this.colListView == null ||
                this.selectedColListView == null)
            {
                return;
            }
            this.insertAllButton.IsEnabled = this.colListView.RowCount > 0;
            this.removeAllButton.IsEnabled = this.selectedColListView.RowCount > 0;
            this.insertButton.IsEnabled = this.colListView.SelectedIndex == -1 ? false : true;
            this.removeButton.IsEnabled = this.selectedColListView.SelectedIndex == -1 ? false : true;
        }
        /// <summary>
        /// Next at SelectCol needs at least one chosen column.
        /// </summary>
        private void UpdateNextButton()
        {
            if (this.nextButton == null || this.selectedColListView == null)
            {
                return;
            }
            this.nextButton.IsEnabled = this.selectedColListView.RowCount > 0;
        }
        /// <summary>
        /// Replaces the manager's selection with the rows of selectedColListView in order, each
        /// with the data type at the same index of selectedDataTypeList.
        /// </summary>
        private bool SetSelectedDataList()
        {
            if (this.selectedColListView == null)
            {
                return false;
            }
            int length = (int)this.selectedColListView.RowCount;
            this.queryManager.ClearDataSelected();
            for(int i = 0; i < length; ++i)
            {
                string tableName = this.selectedColListView.GetItem(i).ToString();
                string fieldName = this.selectedColListView.GetItem(i, 1).ToString();
                int index = this.selectedDataTypeList[i];
                queryManager.SetDataSelected(tableName, fieldName, index);
            }
            return true;
        }
        /// <summary>
        /// Restores the selected list from the manager, so returning to SelectCol shows the earlier
        /// choices. If the manager's three lists differ in length, the view and the type list stay
        /// empty and false is returned.
        /// </summary>
        private bool UpdateSelectedColListView()
        {
            if (this.selectedColListView == null)
            {
                return false;
            }
            this.selectedColListView.Clear();
            this.selectedDataTypeList.Clear();
            List<string> tables = new List<string>();
            List<string> columns = new List<string>();
            List<int> typeList = new List<int>();
            this.queryManager.GetSelectedDataList(tables, columns, typeList);
            if(tables.Count != columns.Count || columns.Count != typeList.Count || tables.Count != typeList.Count )
            {
                return false;
            }
            for(int i = 0; i < tables.Count; ++i)
            {
                this.selectedColListView.AddRow(new object[] { tables[i], columns[i] });
                this.selectedDataTypeList.Add(typeList[i]);
            }
            return true;
        }
        #endregion

        #region Edit Level
        /// <summary>
        /// In edit mode the stored connection is opened first, before the tree is filled. Then the
        /// keyword list, the query text and the table tree are filled, and the whole text is
        /// selected.
        /// </summary>
        private void UpdateEditLvl()
        {
            if (this.isEditQuery == true)
            {
                this.InitDB();
            }
            this.InitKeywordList();
            this.InitQueryEdit();
            this.InitTableColumnTreeView();
            (this.queryEdit as Hncc.Widgets.Edit).SelectAll();
        }
        #region Initialize
        /// <summary>
        /// Passes the stored connection string as both arguments of OpenDataBase. Its result is not
        /// checked here.
        /// </summary>
        private void InitDB()
        {
            string userID = this.Set.GetString(connectItemId);
            this.OpenDataBase(userID, userID, true);
        }
        /// <summary>
        /// Adds the SQL keywords once. When the list already holds as many items as there are
        /// keywords, a return to Edit adds nothing.
        /// </summary>
        private void InitKeywordList()
        {
            if (this.keywordList == null)
            {
                return;
            }
            if (this.keywordList.ItemsCount == keywords.Count)
            {
                return;
            }
            foreach (string item in keywords)
            {
                this.keywordList.AddItem(new Hnc.Controls.Widgets.Data(item));
            }
        }
        /// <summary>
        /// Builds a two-level tree: one node per table, and under it one node per entry that
        /// GetColDataList returns when its last argument is true. When the table list cannot be
        /// read the tree is left as it is; otherwise it is cleared first, so coming back to Edit
        /// does not duplicate nodes.
        /// </summary>
        private void InitTableColumnTreeView()
        {
            if (this.tableColumnTreeView == null)
            {
                return;
            }
            List<string> srcList = new List<string>();
            if (this.GetTableNameList(srcList) == false)
            {
                return;
            }
            this.tableColumnTreeView.RemoveAllItem();
            foreach (string item in srcList)
            {
                var table = new Hncc.Widgets.TreeViewItem(this.tableColumnTreeView.Engine);
                table.Style = Hncc.Widgets.TreeViewItemStyle.Image;
                table.Caption = item;
                this.tableColumnTreeView.AddItem(table);
                List<string> subList = new List<string>();
                if (this.GetColDataList(subList, item, true) == true)
                {
                    foreach (string subItem in subList)
                    {
                        var field = new Hncc.Widgets.TreeViewItem(this.tableColumnTreeView.Engine);
                        field.Style = Hncc.Widgets.TreeViewItemStyle.Image;
                        field.Caption = subItem;
                        table.AddItem(field);
                    }
                }
            }
        }
        /// <summary>
        /// Chooses the text to show. The manager's query comes first, so moving back and forth
        /// keeps edits. Otherwise the stored query is used when the set holds a connection item.
        /// Otherwise the editor stays empty.
        /// </summary>
        private void InitQueryEdit()
        {
            if (this.queryEdit == null)
            {
                return;
            }
            (this.queryEdit as ITextable).Text = string.Empty;
            string query = this.queryManager.GetQuery();
            if (!string.IsNullOrEmpty(query))
            {
                (this.queryEdit as ITextable).Text = query;
                return;
            }
            if (this.Set.ItemExist(connectItemId))
            {
                query = this.Set.GetString(queryItemId);                
            }
            if (string.IsNullOrEmpty(query))
            {
                return;
            }
            (this.queryEdit as ITextable).Text = query;
        }
        #endregion

        /// <summary>
        /// Accepts the editor text only if it is non-empty and IsValidQuery passes. On failure it
        /// shows the fixed prompt, or the last database error if there is one, and the user stays
        /// on Edit.
        /// </summary>
        private bool SetQuery()
        {
            if (this.queryEdit == null)
            {
                return false;
            }
            string query = (this.queryEdit as ITextable).Text;
            if (string.IsNullOrEmpty(query))
            {
                this.Engine.Framework.InfoMessageUsingKey("IDS_MustWriteQuery");
                return false;
            }
            if (this.IsValidQuery(query) == false)
            {
                string errorMessage = this.GetDBLastErrMsg();
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    this.Engine.Framework.InfoMessage(errorMessage);
                }
                return false;
            }
            this.queryManager.SetQuery(query);

            return true;
        }
        #endregion
        #region DataFilter Level
        /// <summary>
        /// Refills the three selected lists from the manager and mirrors them in listView, one
        /// table and column row per entry, appending the types to dataTypes. If the manager call
        /// fails or the lists differ in length, it returns with the view empty. At the end the row
        /// selection is cleared.
        /// </summary>
        private void InitTableColumns(Hncc.Widgets.ListView listView, List<int> dataTypes)
        {
            if (listView == null || dataTypes == null || this.queryManager == null)
            {
                return;
            }
            listView.Clear();
            dataTypes.Clear();
            if (this.selectedDataTables == null)
            {
                this.selectedDataTables = new List<string>();
            }
            else
            {
                this.selectedDataTables.Clear();
            }
            if (this.selectedDataColumns == null)
            {
                this.selectedDataColumns = new List<string>();
            }
            else
            {
                this.selectedDataColumns.Clear();
            }
            if (this.selectedDataTypes == null)
            {
                this.selectedDataTypes = new List<int>();
            }
            else
            {
                this.selectedDataTypes.Clear();
            }
            if (this.queryManager.GetSelectedDataList(this.selectedDataTables, this.selectedDataColumns, this.selectedDataTypes) == false)
            {
                return;
            }
            if (this.selectedDataTables.Count != this.selectedDataColumns.Count || this.selectedDataColumns.Count != this.selectedDataTypes.Count)
            {
                return;
            }
            for(int i = 0; i < this.selectedDataTables.Count; ++i)
            {
                listView.AddRow(new object[] { this.selectedDataTables[i], this.selectedDataColumns[i] });
                dataTypes.Add(this.selectedDataTypes[i]);
            }
            listView.SelectedIndex = -1;
        }
        /// <summary>
        /// Rebuilds the condition rows for the filter column at selectedIndex. An index out of
        /// range returns early and leaves the rows as they were. After the checks one blank row is
        /// added, and with -1 it is shown disabled. Otherwise each stored condition fills a row,
        /// and when any exist a trailing blank row follows for the next one. Example: two stored
        /// conditions give filled rows 0 and 1 and a blank row 2.
        /// </summary>
        private void UpdateRowConditions(int selectedIndex)
        {
            if (this.selectedDataTables == null || this.selectedDataColumns == null || this.rowConditionsWidget == null)
            {
                return;
            }
            if(this.selectedDataTables.Count != this.selectedDataColumns.Count || this.selectedDataTables.Count == 0)
            {
                return;
            }
            if (this.selectedColumnWidget != null)
            {
                this.selectedColumnWidget.Text = "";
            }
            if (selectedIndex < -1 || this.selectedDataTables.Count <= selectedIndex)
            {
                return;
            }
            if (this.selectedColumnWidget != null && selectedIndex != -1)
            {
                // Shows the column unquoted, for display only.
                this.selectedColumnWidget.Text = this.GetTableColumnText(this.selectedDataTables[selectedIndex], this.selectedDataColumns[selectedIndex], false);
            }
            if (this.widgetsInConditions == null)
            {
                this.widgetsInConditions = new List<List<Widget>>();
            }
            ResetPair(this.rowConditionsWidget, this.widgetsInConditions);
            this.AddCondition(this.rowConditionsWidget, this.widgetsInConditions);
            if (selectedIndex == -1)
            {
                this.rowConditionsWidget.SelectedIndex = -1;
                this.rowConditionsWidget.IsEnabled = false;
                return;
            }
            this.rowConditionsWidget.IsEnabled = true;
            var count = queryManager.GetConditionDataCount(selectedIndex);
            string value = "";
            int condition = -1;
            int selectCondition = -1;
            // An entry that GetConditionData fails to read leaves its row unfilled. The rows after
            // it still land at their own indexes, because a row is added whenever the index
            // reaches the row count.
            for (int i = 0; i < count; i++)
            {
                if (this.queryManager.GetConditionData(selectedIndex, i, ref value, ref condition, ref selectCondition) == true)
                {
                    if (this.rowConditionsWidget.RowCount <= i)
                    {
                        this.AddCondition(this.rowConditionsWidget, this.widgetsInConditions);
                    }
                    this.UpdateCondition(i, condition, value, selectCondition);
                }
            }
            if(0 < count)
            {
                this.AddCondition(this.rowConditionsWidget, this.widgetsInConditions);
            }
            this.EnbleNextConditionCombo(this.rowConditionsWidget);
            this.rowConditionsWidget.SelectedIndex = -1;
        }
        /// <summary>
        /// Fills row index from stored data. The condition combo's index is set from the second
        /// argument. The value combo gets the stored value as its only item, selected; a later
        /// drop-down then loads the full list. The radio update follows.
        /// </summary>
        private void UpdateCondition(int index, int selectCondition, string value, int condition)
        {
            var conditionCombo = this.GetConditionCombo(this.widgetsInConditions, index);
            var valueCombo = this.GetValueCombo(this.widgetsInConditions, index);
            if(conditionCombo == null || valueCombo == null)
            {
                return;
            }
            conditionCombo.SelectedIndex = (int)selectCondition;
            valueCombo.AddItem(new Hnc.Controls.Widgets.Data(value));
            valueCombo.SelectedIndex = 0;
            this.UpdateConditionRadio(this.widgetsInConditions, index, (condition == 1) == false);
        }
        /// <summary>
        /// Reads a combo through the row's native visual tree: child 0 or child 1 of the row panel,
        /// chosen by isFirst, then that panel's first child. The row count check uses listView,
        /// while the item itself is read from rowConditionsWidget.
        /// </summary>
        private System.Windows.Controls.ComboBox GetConditionCombo(Hncc.Widgets.ListView listView, int index, bool isFirst)
        {
            if (listView == null)
            {
                return null;
            }
            if (listView.RowCount <= index)
            {
                return null;
            }
            var panel = this.rowConditionsWidget.GetItem(index, 0, false) as System.Windows.Controls.Panel;
            if (panel == null)
            {
                return null;
            }
            var subPanel = panel.Children[isFirst ? 0 : 1] as System.Windows.Controls.Panel;
            if (subPanel == null)
            {
                return null;
            }
            var conditionCombo = subPanel.Children[0] as System.Windows.Controls.ComboBox;
            if (conditionCombo == null)
            {
                return null;
            }
            return conditionCombo;
        }
        /// <summary>
        /// Returns entry 0 of a condition row's widget list, or null when the row or the combo is
        /// missing.
        /// </summary>
        private Hncc.Widgets.Combo GetConditionCombo(List<List<Widget>> widgetsList, int index)
        {
            if (this.IsValidIndex(widgetsList, index) == false)
            {
                return null;
            }
            if (widgetsList[index].Count < 1)
            {
                return null;
            }
            var combo = widgetsList[index][0] as Hncc.Widgets.Combo;
            if (combo == null)
            {
                return null;
            }
            return combo;
        }
        /// <summary>
        /// Returns entry 1 of a condition row's widget list, the value combo, or null when it is
        /// missing.
        /// </summary>
        private Hncc.Widgets.Combo GetValueCombo(List<List<Widget>> widgetsList, int index)
        {
            if (this.IsValidIndex(widgetsList, index) == false)
            {
                return null;
            }
            if (widgetsList[index].Count < 2)
            {
                return null;
            }
            var combo = widgetsList[index][1] as Hncc.Widgets.Combo;
            if (combo == null)
            {
                return null;
            }
            return combo;
        }
        private void UpdateConditionRadio(List<List<Widget>> widgetsList, int index, bool isAnd)
        {
            if (this.IsValidIndex(widgetsList, index) == false)
            {
                return;
            }
            if (widgetsList[index].Count < 4)
            {
                return;
            }
        }
        /// <summary>
        /// Appends one condition row: a line with the condition and value combos above a line with
        /// And and Or radios, all in one vertical panel added to listView. The value combo starts
        /// disabled and editable, and becomes enabled once a condition is chosen. Both radios start
        /// disabled and become enabled once a value is chosen. And is checked by default. The row's
        /// widgets go into widgetsList in the order the Get helpers index them.
        /// </summary>
        private void AddCondition(Hncc.Widgets.ListView listView, List<List<Widget>> widgetsList)
        {
            #region add widget
            if (listView == null)
            {
                return;
            }
            List<Widget> widget = new List<Widget>();
            Hncc.Panels.Linear conditionPart = new Hnc.Controls.Panels.Linear(this.Engine);
            Hncc.Widgets.Combo conditionCombo = new Hnc.Controls.Widgets.Combo(this.Engine);
            Hncc.Widgets.Combo valueCombo = new Hnc.Controls.Widgets.Combo(this.Engine);
            conditionPart.Vert = false;
            conditionPart.Add(conditionCombo);
            conditionPart.Add(valueCombo);
            conditionPart.HorizAlign = Hncc.AttrType.HorizAlign.Left;
            conditionCombo.Width = this.rowConditionsComboWidth;
            conditionCombo.ContainerType = Hnc.Controls.ContainerType.Form;
            valueCombo.IsEnabled = false;
            valueCombo.IsEditable = true;
            valueCombo.Width = this.rowConditionsComboWidth;
            valueCombo.ContainerType = Hnc.Controls.ContainerType.Form;
            valueCombo.DropDownOpened += new System.EventHandler(this.QueryDlg_ValueCombo_DropDownOpened);
            valueCombo.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.QueryDlg_valueCombo_TextChanged);
            conditionCombo.Commanding+= new EventHandler(this.QueryDlg_ConditionCombo_Commanding);
            widget.Add(conditionCombo);
            widget.Add(valueCombo);

            Hncc.Panels.Linear radioPart = new Hncc.Panels.Linear(this.Engine);
            Hncc.Widgets.Radio andRadio = new Hncc.Widgets.Radio(this.Engine);
            Hncc.Widgets.Radio orRadio = new Hncc.Widgets.Radio(this.Engine);
            radioPart.Vert = false;
            radioPart.Add(andRadio);
            radioPart.Add(orRadio);
            radioPart.HorizAlign = Hncc.AttrType.HorizAlign.Left;
            radioPart.IsRadioOwner = true;
            andRadio.Caption = this.Engine.StringManager.GetString("IDS_And");
            andRadio.IsEnabled = false;
            orRadio.Caption = this.Engine.StringManager.GetString("IDS_Or");
            orRadio.IsEnabled = false;
            widget.Add(andRadio);
            widget.Add(orRadio);
            orRadio.Commanding+= new EventHandler(this.QueryDlg_OrRadio_Commanding);
            andRadio.Commanding += new EventHandler(this.QueryDlg_AndRadio_Commanding);
            // These anonymous handlers run alongside the named ones attached above. They only
            // change enabled and checked states inside this row, and the And and Or radios uncheck
            // each other.
            conditionCombo.Commanding+= new EventHandler(delegate(object param0, EventArgs param1)
            {
                valueCombo.IsEnabled = true;
                return;
            });
            valueCombo.Commanding+= new EventHandler(delegate(object param0, EventArgs param1)
            {
                andRadio.IsEnabled = true;
                orRadio.IsEnabled = true;
                return;
            });
            andRadio.Commanding+= new EventHandler(delegate(object param0, EventArgs param1)
            {
                orRadio.IsChecked = new System.Nullable<bool>(false);
                return;
            });
            orRadio.Commanding+= new EventHandler(delegate(object param0, EventArgs param1)
            {
                andRadio.IsChecked = new System.Nullable<bool>(false);
                return;
            });

            Hncc.Panels.Linear partForConditionRow = new Hncc.Panels.Linear(this.Engine);
            partForConditionRow.HorizAlign = Hncc.AttrType.HorizAlign.Left;
            partForConditionRow.Vert = true;
            partForConditionRow.Add(conditionPart);
            partForConditionRow.Add(radioPart);
            partForConditionRow.Margin = new System.Windows.Thickness(0, this.rowConditionsItemTopBottom, 0, this.rowConditionsItemTopBottom);
            widget.Add(conditionPart);
            widget.Add(radioPart);
            listView.AddRow(new object[] { partForConditionRow });
            // Without a widget list the row is still added to the view, but GetWidgetsListIndex
            // cannot find it, so its handlers do nothing.
            if (widgetsList != null)
            { 
                widget.Add(partForConditionRow);
                widgetsList.Add(widget);
            }
            else
            {
                widget.Clear();
            }
            this.InitConditionCombo(conditionCombo);
            andRadio.IsChecked = true;
            #endregion
        }
        /// <summary>
        /// Fills the combo from a semicolon-separated resource string. One trailing semicolon is
        /// removed first, so Split gives no empty last item. Example: a;b;c; gives a, b, c. An
        /// item's position is the condition code that the value handler passes to AddConditionData.
        /// </summary>
        private void InitConditionCombo(Hncc.Widgets.Combo combo)
        {
            if (combo == null)
            {
                return;
            }
            string condition = this.Engine.StringManager.GetString("IDS_Conditions");
            if (condition[condition.Length - 1] == ';')
                condition = condition.Remove(condition.Length - 1);
            string[] conditionList = condition.Split(';');
            for (int i = 0; i < conditionList.Length; i++)
            {
                combo.AddItem(new Hnc.Controls.Widgets.Data(conditionList[i]));
            }
        }
        /// <summary>
        /// Loads the distinct values of the filter column selected in listView into the combo,
        /// sorted ascending. Example: table Sales Data and column Amount give SELECT DISTINCT
        /// `Sales Data`.Amount FROM `Sales Data` ORDER BY `Sales Data`.Amount ASC, if IsAlNum
        /// accepts Amount. On failure the last database error is shown and the items stay as they
        /// were. The caller has already made sure a column is selected.
        /// </summary>
        private void InitValueCombo(Hncc.Widgets.ListView listView, Hncc.Widgets.Combo combo)
        {
            #region initializing combolist
            if (listView == null || combo == null)
            {
                return;
            }
            string currentTable = listView.GetItem((int)listView.SelectedIndex).ToString();
            string currentColumn = listView.GetItem((int)listView.SelectedIndex, 1).ToString();
            string activeColumn = this.GetTableColumnText(currentTable, currentColumn, true);
            if (string.IsNullOrEmpty(activeColumn))
            {
                return;
            }
            string searchString = "SELECT DISTINCT " + activeColumn + " FROM " + this.GetSurroundQueryText(currentTable) + " ORDER BY " + activeColumn + " ASC";
            List<string> values = new List<string>();
            if (this.GetExecuteQueryValues(searchString, 0, values) == true)
            {
                #region making dataSource
                DataSource dtSrc = new DataSource(this.Engine);
                for (int i = 0; i < values.Count; ++i)
                {
                    dtSrc.Add(values[i]);
                }
                combo.ItemsSource = dtSrc;
                #endregion
            }
            else
            {
                string errorMessage = this.GetDBLastErrMsg();
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    this.Engine.Framework.InfoMessage(errorMessage);
                }
            }
            #endregion
        }
        /// <summary>
        /// Walks the rows in order to decide which may be edited. The first row's condition combo
        /// is enabled, and each later one only when the row before it is complete: a condition
        /// chosen, its condition combo enabled, and non-empty value text. A row's value combo
        /// follows whether its condition is chosen, and its radios follow completeness. Example:
        /// row 0 filled and row 1 without a condition leave row 1's combo enabled and row 2's
        /// disabled.
        /// </summary>
        private void EnbleNextConditionCombo(Hncc.Widgets.ListView listView)
        {
            if (listView == null)
            {
                return;
            }
            listView.IsEnabled = true;
            int length = listView.RowCount;
            bool onComplete = false;
            bool isEnabledValueCombo = false;
            for (int i = 0; i < length; i++)
            {
                System.Windows.Controls.Panel mainPanel = listView.GetItem(i, 0, false) as System.Windows.Controls.Panel;
                if (mainPanel != null)
                {
                    System.Windows.Controls.Panel conditionPart = mainPanel.Children[0] as System.Windows.Controls.Panel;
                    System.Windows.Controls.ComboBox conditionCombo = null;
                    if (conditionPart != null)
                    {
                        conditionCombo = conditionPart.Children[0] as System.Windows.Controls.ComboBox;
                        if (conditionCombo != null)
                        {
                            if (i == 0 || onComplete)
                            {
                                conditionCombo.IsEnabled = true;
                            }
                            else
                            {
                                conditionCombo.IsEnabled = false;
                            }
                        }
                    }
                    // In the order AddCondition adds them, child 1 of the row panel is the line
                    // holding the And and Or radios. EnableConditionRadio toggles its first two
                    // children together.
                    System.Windows.Controls.Panel valuePart = mainPanel.Children[1] as System.Windows.Controls.Panel;
                    if (valuePart != null)
                    {
                        // The value combo is read from the first line, next to the condition
                        // combo, not from valuePart.
                        System.Windows.Controls.ComboBox valueCombo = conditionCombo != null ? conditionPart.Children[1] as System.Windows.Controls.ComboBox : null;
                        if (conditionCombo != null && valueCombo != null)
                        {
                            if (-1 < (int)conditionCombo.SelectedIndex)
                            {
                                valueCombo.IsEnabled = true;
                                isEnabledValueCombo = conditionCombo.IsEnabled == true && valueCombo.Text.Length > 0;
                                onComplete = isEnabledValueCombo;
                                this.EnableConditionRadio(valuePart, valuePart, isEnabledValueCombo);
                            }
                            else
                            {
                                valueCombo.IsEnabled = false;
                                onComplete = false;
                                this.EnableConditionRadio(valuePart, valuePart, false);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Enables child 0 of the first panel and child 1 of the second.
        /// </summary>
        private void EnableConditionRadio(System.Windows.Controls.Panel firstPart, System.Windows.Controls.Panel secondPart, bool enable)
        {
            if(firstPart == null || secondPart == null)
            {
                return;
            }
            var firstRadio = firstPart.Children[0];
            if (firstRadio != null)
            {
                firstRadio.IsEnabled = enable;
            }
            var secondRadio = secondPart.Children[1];
            if (secondRadio != null)
            {
                secondRadio.IsEnabled = enable;
            }
            return;
        }
        #endregion
        #region Sort Level
        /// <summary>
        /// Removes stored sort entries whose text matches none of the selected columns in quoted
        /// table.column form. The walk runs from the last entry down, so deleting entry i does not
        /// shift entries still to be checked. isRenewSortOrders ends true if any entry had no match
        /// and false otherwise. With no stored entries it is left untouched.
        /// </summary>
        private void InitSortDatas(List<string> tables, List<string> columns)
        {
            if (this.queryManager == null)
            {
                return;
            }
            if (tables == null || columns == null || tables.Count != columns.Count || tables.Count == 0)
            {
                return;
            }
            var count = this.queryManager.GetSortDataCount();
            if (count == 0)
            {
                return;
            }
            int size = tables.Count;
            string value = "";
            int order = -1;
            bool isFounded = false;
            this.isRenewSortOrders = false;
            for (int i = count - 1; 0 <= i; --i)
            {
                if (this.queryManager.GetSortData(i, ref value, ref order) == true)
                {
                    for (int j = 0; j < size; ++j)
                    {
                        if (value == this.GetTableColumnText(tables[j], columns[j], true))
                        {
                            isFounded = true;
                            break;
                        }
                    }
                    if (isFounded == false)
                    {
                        this.isRenewSortOrders = true;
                        if(this.queryManager.DeleteSortData(i) == false)
                        {
                            continue;
                        }
                    }
                    isFounded = false;
                }
            }
        }
        /// <summary>
        /// When no entry was pruned, the rows are kept and only the trailing blank row is adjusted.
        /// Example with three selected columns: four rows lose the last one, and two rows gain one
        /// if the last is filled. Otherwise the rows are rebuilt: a first blank row, one filled row
        /// per stored entry, and one more blank row while some columns are still unsorted.
        /// </summary>
        private void UpdateSortOrders()
        {
            if (this.sortOrdersWidget == null || this.selectedDataTables == null)
            {
                return;
            }
            if (this.widgetsInOrders == null)
            {
                this.widgetsInOrders = new List<List<Widget>>();
            }
            if (this.isRenewSortOrders == false)
            {
                if (this.selectedDataTables.Count + 1 == this.sortOrdersWidget.RowCount)
                {
                    this.sortOrdersWidget.RemoveRow((int)this.sortOrdersWidget.RowCount - 1);
                }
                else if (this.selectedDataTables.Count - 1 == this.sortOrdersWidget.RowCount && this.IsValidLastOrder(this.widgetsInOrders))
                {
                    this.AddOrder(this.sortOrdersWidget, this.widgetsInOrders);
                }
                return;
            }
            ResetPair(this.sortOrdersWidget, this.widgetsInOrders);
            this.AddOrder(this.sortOrdersWidget, this.widgetsInOrders);
            this.sortOrdersWidget.IsEnabled = true;
            var count = this.queryManager.GetSortDataCount();
            string value = "";
            int order = -1;
            for (int i = 0; i < count; i++)
            {
                if (this.queryManager.GetSortData(i, ref value, ref order) == true)
                {
                    if (this.sortOrdersWidget.RowCount <= i)
                    {
                        this.AddOrder(this.sortOrdersWidget, this.widgetsInOrders);
                    }
                    this.UpdateOrder(i, value, order);
                }
            }
            if(0 < count && count != this.selectedDataTables.Count)
            {
                this.AddOrder(this.sortOrdersWidget, this.widgetsInOrders);
            }
            this.EnbleNextOrderGroup(this.sortOrdersWidget, this.widgetsInOrders);
            this.sortOrdersWidget.SelectedIndex = -1;
        }
        /// <summary>
        /// True when the last order row's sort combo has text, which is the condition for adding
        /// another row.
        /// </summary>
        private bool IsValidLastOrder(List<List<Widget>> widgetsList)
        {
            if (widgetsList == null && widgetsList.Count == 0)
            {
                return false;
            }
            var combo = this.GetSortCombo(widgetsList, widgetsList.Count - 1);
            if (combo == null || combo.Text == "")
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Restores row index. The stored table.column text becomes the combo's only item,
        /// selected, and the radio follows the order code: 1 means descending, any other value
        /// ascending.
        /// </summary>
        private void UpdateOrder(int index, string tableColumn, int order)
        {
            var sortCombo = this.GetSortCombo(this.widgetsInOrders, index);
            if (sortCombo == null)
            {
                return;
            }
            sortCombo.AddItem(new Hnc.Controls.Widgets.Data(tableColumn));
            sortCombo.SelectedIndex = 0;
            this.UpdateOrderRadio(this.widgetsInOrders, index, (order == 1) == false);
        }
        /// <summary>
        /// Returns entry 1 of an order row's widget list, the sort combo, or null when it is
        /// missing.
        /// </summary>
        private Hncc.Widgets.Combo GetSortCombo(List<List<Widget>> widgetsList, int index)
        {
            if (this.IsValidIndex(widgetsList, index) == false)
            {
                return null;
            }
            if (widgetsList[index].Count < 2)
            {
                return null;
            }
            var combo = widgetsList[index][1] as Hncc.Widgets.Combo;
            if (combo == null)
            {
                return null;
            }
            return combo;
        }
        /// <summary>
        /// Returns entry 6 of an order row's widget list, the group box holding the ascending and
        /// descending radios.
        /// </summary>
        private Hncc.Panels.GroupBox GetSortGroup(List<List<Widget>> widgetsList, int index)
        {
            if(this.IsValidIndex(widgetsList, index) == false)
            {
                return null;
            }
            if(widgetsList[index].Count < 7)
            {
                return null;
            }
            var groupBox = widgetsList[index][6] as Hncc.Panels.GroupBox;
            if(groupBox == null)
            {
                return null;
            }
            return groupBox;
        }
        /// <summary>
        /// When entry 3 of the row's widgets is ISelectable, sets its SelectedIndex to 0 for
        /// ascending and 1 for descending.
        /// </summary>
        private void UpdateOrderRadio(List<List<Widget>> widgetsList, int index, bool isAscending)
        {
            if (this.IsValidIndex(widgetsList, index) == false)
            {
                return;
            }
            if (widgetsList[index].Count < 4)
            {
                return;
            }
            var condition = widgetsList[index][3] as ISelectable;
            if (condition != null)
            {
                condition.SelectedIndex = isAscending ? 0 : 1;
            }
        }
        /// <summary>
        /// Appends one sort row: a number label, the sort combo and a spacer on the left, with an
        /// ascending and descending radio group on the right. The label uses the resource format
        /// with the new row's 1-based number, so the first row shows 1. Ascending is checked by
        /// default. The widgets are stored in the order GetSortCombo and GetSortGroup index them.
        /// </summary>
        private void AddOrder(Hncc.Widgets.ListView listView, List<List<Widget>> widgetsList)
        {
            #region add widget
            if (listView == null)
            {
                return;
            }
            List<Widget> widget = new List<Widget>();
            Hncc.Panels.Linear orderPart = new Hnc.Controls.Panels.Linear(this.Engine);
            Hncc.Widgets.Label numberingLabel = new Hnc.Controls.Widgets.Label(this.Engine);
            Hncc.Widgets.Combo sortCombo = new Hnc.Controls.Widgets.Combo(this.Engine);
            Hncc.Widgets.Label dummyLabel = new Hnc.Controls.Widgets.Label(this.Engine);
            orderPart.Add(numberingLabel);
            orderPart.Add(sortCombo);
            orderPart.Add(dummyLabel);
            string numberingFormat = this.Engine.StringManager.GetFormatString("IDS_SortOrderNumbering", Hnc.Controls.ContainerType.Global);
            numberingLabel.Caption = string.Format(numberingFormat, listView.RowCount + 1);
            sortCombo.Width = this.sortOrdersComboWidth;
            sortCombo.ContainerType = Hnc.Controls.ContainerType.Form;
            dummyLabel.Caption = "";
            widget.Add(numberingLabel);
            widget.Add(sortCombo);
            widget.Add(dummyLabel);
            sortCombo.Commanding+= new EventHandler(this.QueryDlg_OrderCombo_Commanding);
            sortCombo.DropDownOpened+= new EventHandler(this.QueryDlg_OrderCombo_DropDownOpened);

            Hncc.Panels.GroupBox radioPart = new Hncc.Panels.GroupBox(this.Engine);
            Hncc.Widgets.Radio ascendingRadio = new Hncc.Widgets.Radio(this.Engine);
            Hncc.Widgets.Radio descendingRadio = new Hncc.Widgets.Radio(this.Engine);
            radioPart.HasSeparator = false;
            radioPart.Vert = true;
            radioPart.Add(ascendingRadio);
            radioPart.Add(descendingRadio);
            radioPart.Margin = new System.Windows.Thickness(this.sortOrdersItemLeft, 0, 0, 0);
            radioPart.VertAlign = VertAlign.Top;
            radioPart.IsRadioOwner = true;
            ascendingRadio.VertAlign = VertAlign.Bottom;
            descendingRadio.VertAlign = VertAlign.Center;
            ascendingRadio.Caption = this.Engine.StringManager.GetString("IDS_AscendingSort");
            descendingRadio.Caption = this.Engine.StringManager.GetString("IDS_DescendingSort");
            widget.Add(ascendingRadio);
            widget.Add(descendingRadio);
            ascendingRadio.Commanding+= new EventHandler(this.QueryDlg_AscendingRadio_Commanding);
            descendingRadio.Commanding+= new EventHandler(this.QueryDlg_DescendingRadio_Commanding);

            Hncc.Panels.Linear main = new Hncc.Panels.Linear(this.Engine);
            main.Vert = false;
            main.Add(orderPart);
            main.Add(radioPart);
            main.Margin = new System.Windows.Thickness(this.sortOrdersItemLeft, this.sortOrdersItemTopBottom, 0, this.sortOrdersItemTopBottom);
            widget.Add(orderPart);
            widget.Add(radioPart);
            listView.AddRow(new object[] { main });
            if (widgetsList != null)
            { 
                widget.Add(main);
                widgetsList.Add(widget);
            }
            else
            {
                widget.Clear();
            }
            ascendingRadio.IsChecked = true;
            #endregion
        }
        /// <summary>
        /// Offers every selected column, in quoted table.column form, that no order row has chosen
        /// yet, plus the combo's own current choice. Example: columns A, B and C with A chosen in
        /// row 0; opening an empty row 1 offers B and C, and opening row 0 offers A, B and C.
        /// </summary>
        private void UpdateOrderComboList(Hncc.Widgets.Combo combo)
        {
            if (combo == null || this.selectedDataTables == null || this.selectedDataColumns == null || this.widgetsInOrders == null)
            {
                return;
            }
            if (this.selectedDataTables.Count != this.selectedDataColumns.Count || this.selectedDataTables.Count == 0)
            {
                return;
            }
            DataSource dtSrc = new DataSource(this.Engine);
            for (int i = 0; i < this.selectedDataTables.Count; i++)
            {
                string data = this.GetTableColumnText(this.selectedDataTables[i], this.selectedDataColumns[i], true);
                if (combo.Text == data || this.IsContainSortText(this.widgetsInOrders, data) == false)
                {
                    dtSrc.Add(new Hnc.Controls.Widgets.Data(data));
                }
            }
            combo.ItemsSource = dtSrc;
        }
        /// <summary>
        /// True when any row's sort combo shows exactly this text.
        /// </summary>
        private bool IsContainSortText(List<List<Widget>> widgetsList, string text)
        {
            if (widgetsList == null)
            {
                return false;
            }
            for (int i = 0; i < widgetsList.Count; i++)
            {
                Hncc.Widgets.Combo combo = this.GetSortCombo(widgetsList, i);
                if (combo != null && text == combo.Text)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Enables each row's ascending and descending group only when its sort combo has a
        /// selection. Does nothing if the view's row count differs from the widget list's count.
        /// </summary>
        private void EnbleNextOrderGroup(Hncc.Widgets.ListView listView, List<List<Widget>> widgetsList)
        {
            if (listView == null || widgetsList == null)
            {
                return;
            }
            if (listView.RowCount != widgetsList.Count)
            {
                return;
            }
            listView.IsEnabled = true;
            int renderSize = (int)listView.RowCount;
            for (int i = 0; i < renderSize; i++)
            {
                Hncc.Widgets.Combo sortCombo = this.GetSortCombo(widgetsList, i);
                if (sortCombo != null)
                {
                    Hncc.Panels.GroupBox orderGroupBox = this.GetSortGroup(widgetsList, i);
                    if (orderGroupBox != null)
                    {
                        orderGroupBox.IsEnabled = sortCombo.SelectedIndex != -1 ? true : false;
                    }
                }
            }
        }
        #endregion
        #region Finish Level
        /// <summary>
        /// Runs the current query and shows the result with a leading row-number column.
        /// GetExecuteQueryResult returns the field names and the data by column: result[i] holds
        /// column i's values, so the cell at row r, view column i+1, is result[i][r]. Rows are
        /// created from the first column's length. Example: fields Name and Age with result [[x,
        /// y], [30, 40]] give the rows 1 x 30 and 2 y 40. Data column names add the 1-based
        /// position (Name1, Age2), so repeated field names stay distinct. On failure an error
        /// message, if any, is shown, OK is disabled, and only the number column remains.
        /// </summary>
        private void InitQueryDataPreview(Hncc.Widgets.ListView listView)
        {
            if (listView == null || this.queryManager == null)
            {
                return;
            }
            string query = this.queryManager.GetQuery();

            System.Collections.ObjectModel.ObservableCollection<Hnc.Controls.Native.ListViewHeaderData> header = new System.Collections.ObjectModel.ObservableCollection<Hnc.Controls.Native.ListViewHeaderData>();
            header.Add(new Hnc.Controls.Native.ListViewHeaderData("", "numbering0", Hnc.Controls.Native.ListViewItemStyle.String, double.NaN, TextAlignment.Left));
            DataTable dataSource = new DataTable();
            dataSource.Columns.Add(new DataColumn("numbering0", typeof(int)));
            List<List<string>> result = new List<List<string>>();
            List<string> field = new List<string>();
            if (this.GetExecuteQueryResult(query, result, field) == true)
            {
                for (int i = 0; i < field.Count; ++i)
                {
                    header.Add(new Hnc.Controls.Native.ListViewHeaderData(field[i], field[i] + (i + 1).ToString(), Hnc.Controls.Native.ListViewItemStyle.String, double.NaN, TextAlignment.Left));
                    dataSource.Columns.Add(new DataColumn(field[i] + (i + 1).ToString(), typeof(string)));
                }
            }
            else
            {
                string errorMessage = this.GetDBLastErrMsg();
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    this.Engine.Framework.InfoMessage(errorMessage);
                    this.okButton.IsEnabled = false;
                }
            }
            listView.Header = header;
            listView.dataTable = dataSource;
            int renderSize = 0;
            if (0 < result.Count)
            {
                // renderSize is increased inside Add, so the rows are numbered 1 to n.
                for (renderSize = 0; renderSize < result[0].Count;)
                {
                    listView.dataTable.Rows.Add(new object[] { ++renderSize });
                }
                for (int i = 0; i < result.Count; ++i)
                {
                    for (renderSize = 0; renderSize < result[i].Count; ++renderSize)
                    {
                        listView.dataTable.Rows[renderSize][i + 1] = result[i][renderSize];
                    }
                }
            }
        }
        #endregion
        #region FileDlgInfo
        /// <summary>
        /// Carries the dialog settings into ShowFileDlg and brings the chosen path back out in
        /// returnPath.
        /// </summary>
        private class FileDlgInfo
        {
            public string title;
            public string filter;
            public string folder;
            public string fileName;
            public string returnPath;
            public bool isOpen = true;
            public FileDlgInfo(bool isOpen, string title, string filter, string folder, string fileName)
            {
                this.isOpen = isOpen;
                this.title = title;
                this.filter = filter;
                this.folder = folder;
                this.fileName = fileName;
            }
        }
        /// <summary>
        /// Shows an open or a save dialog according to isOpen, and applies only a non-empty title
        /// and a non-blank filter, folder and file name. returnPath is set only when the dialog
        /// returns true. Returns false without showing anything when the framework is not an
        /// IStringSiteCli.
        /// </summary>
        private bool ShowFileDlg(FileDlgInfo info)
        {
            if (info == null || this.Engine.Framework == null)
            {
                return false;
            }
            var stringSite = this.Engine.Framework as HncBaseModule.IStringSiteCli;
            if (stringSite == null)
            {
                return false;
            } 
            var dlg = new Hcl.FileDialog.HclImageFileOpenDialog(info.isOpen == true ? HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.OPEN : HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.SAVE, stringSite);
            if (dlg == null)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(info.title))
            {
                dlg.SetTitle(info.title);
            }
            if (!string.IsNullOrWhiteSpace(info.filter))
            {
                dlg.SetFilter(info.filter);
            }
            if (!string.IsNullOrWhiteSpace(info.folder))
            {
                dlg.SetFolder(info.folder);
            }
            if (!string.IsNullOrWhiteSpace(info.fileName))
            {
                dlg.SetFileName(info.fileName);
            }
            bool bResult = dlg.ShowDialog(this.GetHandle());
            if (bResult == true)
            {
                info.returnPath = dlg.GetPathName();
            }
            dlg.Dispose(); dlg = null;
            return bResult;
        }
        #endregion
        #region Member Variable
        /// <summary>
        /// Items of the keyword list at the Edit level; double-clicking one appends it to the
        /// query.
        /// </summary>
        private static readonly List<string> keywords = new List<string>()
        {
            @"SELECT",
            @"FROM",
            @"WHERE",
            @"GROUP BY",
            @"HAVING",
            @"UNION",
            @"ORDER BY",
            @"ASC",
            @"DESC",
        };
        /// <summary>
        /// Level order for a new query built with the wizard. Edit is not part of it.
        /// </summary>
        private static readonly List<QueryLevel> wizardStep = new List<QueryLevel>()
        {
            QueryLevel.Start,
            QueryLevel.SelectCol,
            QueryLevel.DataFilter,
            QueryLevel.Sort,
            QueryLevel.Finish,
        };
        /// <summary>
        /// Level order without the wizard: choose a data source, write the query, preview the
        /// result.
        /// </summary>
        private static readonly List<QueryLevel> normalStep = new List<QueryLevel>()
        {
            QueryLevel.Start,
            QueryLevel.Edit,
            QueryLevel.Finish,
        };
        /// <summary>
        /// Level order for editing a stored query. Prev is disabled on Edit, its first entry.
        /// </summary>
        private static readonly List<QueryLevel> editStep = new List<QueryLevel>()
        {
            QueryLevel.Edit,
            QueryLevel.Finish,
        };
        /// <summary>
        /// Folder of the last query file saved. It is static, so later instances of the dialog in
        /// the same process start there.
        /// </summary>
        private static string s_RecentOpenedPath = null;
        #endregion
    }
}
