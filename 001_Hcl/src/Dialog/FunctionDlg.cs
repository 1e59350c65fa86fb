/*
 * Runs a function-insertion wizard. The user picks a category and a function, or searches by name,
 * then fills one input row per parameter and sees a live value for each argument, the assembled
 * formula and its result. The shared parameter set `Set` carries all data: the host fills it
 * through the events (GetFuncInfo, GetFuncParamsInfo, LoadRecentFuncList), and the dialog reads
 * function metadata back from it. On OK the dialog writes the function name and the
 * entered-argument count into `Set` and hands it to the document's InsertFunction. After each
 * argument edit the code runs SetParam, UpdateFormula, UpdateCellText and UpdateResult in that
 * order, because the later steps read msFormula, the selection and mnInputedParams that
 * UpdateFormula sets.
 */
using System.Windows;
using System.Windows.Threading;

using Hnc.Controls;
using Hnc.Controls.Media;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Core;
using Hcl.Widgets;
using System.Linq;
using System;
using System.Collections.Generic;
using HclAppModule;
using HncParameterSetModule;
using AttrType = Hnc.Controls.AttrType;


namespace Hcl.Dialog
{
    /// <summary>
    /// A range-pickable dialog that also acts as the function-parameter site: OnInitDialog
    /// registers it with the engine proxy, and OK or Cancel registers null again. Most host events
    /// are invoked without a null check, so they must be subscribed before the dialog initializes.
    /// </summary>
    internal class FunctionDlg : HclRangePickableDlg, IHclFuncParamDialogSiteCli
    {
        /// <summary>
        /// Data-source keys for the function groups, in the same order as the category list after
        /// its first two entries. Category index is array index + 2, because index 0 is the recent
        /// list and 1 is the full list; GetFuncCategory and FillFuncNameList both depend on this
        /// order.
        /// </summary>
        string[] funcGroupDataSource = {
          "IDD_FinanceFunction",
          "IDD_StringFunction",
          "IDD_SearchFunction",
          "IDD_LogicalFunction",
          "IDD_DateTimeFunction",
          "IDD_MathFunction",
          "IDD_TrigonometricFunction",
          "IDD_StatisticFunction",
          "IDD_InformationFunction",
          "IDD_ScienceFunction",
          "IDD_DatabaseFunction"
        };

        /// <summary>
        /// The result comes back through the ref string, and the bool reports success, so a failing
        /// handler can still hand back message text.
        /// </summary>
        public delegate bool GetFormulaResultRef(ref string result, string formula, string activeCell, bool getArrayStr, bool local);
        /// <summary>
        /// Same as GetFormulaResultRef, but it also receives the function name and the zero-based
        /// parameter index, so the host can evaluate the text in the context of that argument.
        /// </summary>
        public delegate bool GetParamFormulaResultRef(ref string result, string szFunc, int nParam, string formula, string activeCell, bool getArrayStr, bool local);

        /// <summary>
        /// The dialog has no function catalog of its own; every lookup, evaluation and editor
        /// update goes through these host callbacks. LoadRecentFuncList is expected to fill the
        /// ID_RecentFuncName array in the set it is given.
        /// </summary>
        public event Action<HncParameterSet> LoadRecentFuncList;
        public event Func<string, int> GetFuncIdFromName;
        /// <summary>
        /// Reads ID_FuncID from the set and, when it returns true, leaves the name, description,
        /// parameter counts, types and names in the same set for SetFunctionInfo to copy.
        /// </summary>
        public event Func<HncParameterSet, bool> GetFuncInfo;
        public event Action<string, int, int> SetEditText;
        /// <summary>
        /// Receives the raw parameter info string, the focused parameter index and the total count,
        /// and returns the text shown for that argument.
        /// </summary>
        public event Func<string, int, int, string> GetFuncParamDesc;
        public event GetFormulaResultRef GetFormulaResult;
        public event GetParamFormulaResultRef GetParamFormulaResult;
        public event Action<HncParameterSet> GetFuncParamsInfo;
        public event Func<HclDocProxy> GetDoc;
        /// <summary>
        /// OnClosed invokes this with false when the dialog did not end with OK.
        /// </summary>
        public event Action<bool> EndEdit;

        /// <summary>
        /// Sorted captions of every group, built once in OnInitDialog; the "all" category and the
        /// search box read this list.
        /// </summary>
        private List<string> allFuncNames;

        /// <summary>
        /// Capacity of every per-parameter array; all rows are allocated up front and reused for
        /// each function.
        /// </summary>
        private const int FUNCWIZ_MAX_PARAMS = 256;
        /// <summary>
        /// Functions with fewer total parameters than this show every row at once
        /// (mIsForceAllShow).
        /// </summary>
        private const int FUNCWIZ_MAX_FIXED_PARAMS = 10;

        private Edit editFuncSearch;

        private Combo listFuncCategory;
        private List listFuncName;

        private Linear linearParams;

        private GroupBox groupFunc;
        private GroupBox leftGroup;
        private GroupBox bottomGroupBox;
        private Edit labelResult;
        private Edit lableFuncDesc;
        private Label labelParams;

        /// <summary>
        /// Index of the parameter row that has focus, or -1 when none does. editParam_GotFocus sets
        /// it; UpdateAll and UpdateDialog reset it.
        /// </summary>
        private int mnCurParam = -1;
        /// <summary>
        /// Selection range inside msFormula that matches the focused argument's selection, computed
        /// by UpdateFormula; -1 when the focused argument is not part of the formula.
        /// </summary>
        private int mnSelStart = -1;
        private int mnSelEnd = -1;

        /// <summary>
        /// Selected category index; it is saved to an app property on OK and Cancel and restored in
        /// SetFormulaInfo.
        /// </summary>
        private int mnFuncGroup;
        /// <summary>
        /// 0 means no valid function is chosen; the OK button is enabled only for values above 0.
        /// </summary>
        private int mnFuncID;
        private string msFuncName;
        private string msFuncDesc;
        private string msParamsInfo;
        private string msHelpString;
        /// <summary>
        /// Shown in the description area while no argument has focus.
        /// </summary>
        private string msPreviewDef;
        /// <summary>
        /// Filled by SetFunctionInfo. Total minus optional gives the mandatory count used to decide
        /// which rows and arguments must appear.
        /// </summary>
        private int mnTotalParams;
        private int mnOptionParams;
        private int mnRepeatParams;
        /// <summary>
        /// The bare function call text, e.g. NAME(a,b), without the editor header and tailer that
        /// UpdateCellText adds.
        /// </summary>
        private string msFormula;
        /// <summary>
        /// Number of arguments prefilled from ID_FuncParams, capped at mnTotalParams.
        /// </summary>
        private int mnUsedParams = -1;
        private string msResult;

        /// <summary>
        /// Parallel arrays indexed by parameter number: the row panel, its input panel, the name
        /// label, the value label and its border, and the type code from the host.
        /// </summary>
        private Linear[] itemParams;
        private PickRangePanel[] editParam;
        private Label[] labelHeader;
        private int[] maParamsTypes;

        private Linear[] borderValue;
        private Label[] labelValue;

        /// <summary>
        /// One more than the index of the last non-empty argument, so trailing blanks don't count.
        /// Example: arguments "A1", "", "3", "" give 3.
        /// </summary>
        private int mnInputedParams;
        /// <summary>
        /// Only stored and reported through SetActionFocus and IsActionFocused; OnInitDialog starts
        /// it as true.
        /// </summary>
        private bool mbActionFocused;

        private Scroll vscroll;
        private Button buttonOk;

        private bool disposed;

        private const int leftMargin = 6;

        #region 함수 인자 유형 상수

        /// <summary>
        /// Type codes the host places in ID_FunctionParamsTypes. SetParam maps them to placeholder
        /// captions, and NUMBER and LOGICAL are the types never wrapped in quotes.
        /// </summary>
        private const int FPD_PARAMTYPE_NUMBER = 0;
        private const int FPD_PARAMTYPE_STRING = 1;
        private const int FPD_PARAMTYPE_LOGICAL = 2;
        private const int FPD_PARAMTYPE_RANGEREF = 3;
        private const int FPD_PARAMTYPE_ARRAY = 4;
        private const int FPD_PARAMTYPE_ALL = 9;

        #endregion

        #region 파라미터 셋 항목 상수

        /// <summary>
        /// Item keys in the parameter set shared with the host; they must match the keys the host
        /// reads and writes.
        /// </summary>
        private const uint ID_FuncID = 16385;
        private const uint ID_FuncName = 16386;
        private const uint ID_FuncParams = 16387;
        private const uint ID_FuncLastInputedParams = 16388;
        private const uint ID_FunctionFormula = 16389;
        private const uint ID_EditHeader = 16390;
        private const uint ID_EditTailer = 16391;
        private const uint ID_RecentFuncName = 16396;
        private const uint ID_FunctionDesc = 16398;
        private const uint ID_FunctionParamsInfo = 16399;
        private const uint ID_FunctionParamIndex = 16400;
        private const uint ID_FunctionContext = 16404;
        private const uint ID_FunctionParamsTypes = 16405;
        private const uint ID_FunctionParamsNames = 16406;
        private const uint ID_FunctionParamsTotal = 16407;
        private const uint ID_FunctionParamsOptional = 16408;
        private const uint ID_FunctionParamsRepeated = 16409;
        private const uint ID_FunctionHelpString = 16410;
        private const uint ID_FunctionPreviewDef = 16411;
        private const uint ID_FunctionArgSeparator = 16412;
        private const uint ID_GroupDialog = 1090;
        private const uint EA_MulCategoryIndexInFuncMagic = 132;
        private const int EA_AutoSizeByText = 34;
        private const int FC_GetParamInfo = 1;
        private const int VT_INT = 5;
        private const int VT_UINT = 9;

        #endregion

        /// <summary>
        /// The layout comes from the named XML file; controls are looked up by ID in OnInitDialog.
        /// </summary>
        public FunctionDlg(Engine engine)
            : base(engine, "hcell_insert_function_dlg.xml")
        {
        }

        /// <summary>
        /// The disposed flag makes repeated calls no-ops. Managed cleanup runs only when disposing:
        /// host handlers are detached, code-created row controls are disposed, and controls found
        /// in the layout are only dropped from their fields.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                UnregisterEvent();

                this.editFuncSearch = null;

                this.listFuncCategory = null;
                this.listFuncName = null;

                this.linearParams = null;

                this.groupFunc = null;
                this.leftGroup = null;
                this.bottomGroupBox = null;
                this.labelResult = null;
                this.lableFuncDesc = null;
                this.labelParams = null;

                // These rows and their children are created in CreateDynamicControls rather than
                // by the layout, so each array is walked and every non-null element disposed.
                if (this.itemParams != null)
                {
                    foreach (var item in itemParams)
                    {
                        if (item != null) { item.Dispose(); }
                    }

                    this.itemParams = null;
                }

                if (this.editParam != null)
                {
                    foreach (var item in editParam)
                    {
                        if (item != null) { item.Dispose(); }
                    }

                    this.editParam = null;
                }

                if (this.labelHeader != null)
                {
                    foreach (var item in labelHeader)
                    {
                        if (item != null) { item.Dispose(); }
                    }

                    this.labelHeader = null;
                }

                if (this.labelValue != null)
                {
                    foreach (var item in labelValue)
                    {
                        if (item != null) { item.Dispose(); }
                    }

                    this.labelValue = null;
                }

                if (this.borderValue != null)
                {
                    foreach (var item in borderValue)
                    {
                        if (item != null) { item.Dispose(); }
                    }

                    this.borderValue = null;
                }


                this.vscroll = null;
                this.buttonOk = null;

                // The list is cleared before the field is dropped so no other holder of the list
                // keeps the names alive.
                if (this.allFuncNames != null)
                {
                    this.allFuncNames.Clear();
                    this.allFuncNames = null;
                }

                this.msFuncName = null;
                this.msFuncDesc = null;
                this.msParamsInfo = null;
                this.msHelpString = null;
                this.msPreviewDef = null;
                this.msFormula = null;
                this.msResult = null;

                this.maParamsTypes = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

        void UnregisterEvent()
        {
            if (LoadRecentFuncList != null)
                LoadRecentFuncList.Dispose();
            if (GetFuncIdFromName != null)
                GetFuncIdFromName.Dispose();
            if (GetFuncInfo != null)
                GetFuncInfo.Dispose();
            if (SetEditText != null)
                SetEditText.Dispose();
            if (GetFuncParamDesc != null)
                GetFuncParamDesc.Dispose();
            if (GetFuncParamsInfo != null)
                GetFuncParamsInfo.Dispose();
            if (GetDoc != null)
                GetDoc.Dispose();
            if (EndEdit != null)
                EndEdit.Dispose();

            // The two ref-result events are detached one handler at a time from a snapshot of
            // their invocation list; the field becomes null after the last removal.
            if (GetFormulaResult != null)
            {
                foreach (var handler in GetFormulaResult.GetInvocationList())
                {
                    this.GetFormulaResult -= handler as GetFormulaResultRef;
                }
            }
            
            if (GetParamFormulaResult != null)
            {
                foreach (var handler in GetParamFormulaResult.GetInvocationList())
                {
                    this.GetParamFormulaResult -= handler as GetParamFormulaResultRef;
                }
            }
        }
        
        /// <summary>
        /// The order matters: controls must be found before handlers are attached to them, and the
        /// name list and proxy registration must exist before InitDialog fills the lists and may
        /// call UpdateAll. Every ID looked up here must exist in the layout, or the handler hookups
        /// below dereference null.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            this.leftGroup = this.Find("IDC_LeftGroupBox", true) as GroupBox;
            this.bottomGroupBox = this.Find("IDC_BottomGroupBox", true) as GroupBox;
            this.editFuncSearch = this.Find("IDC_FunctionSearch", true) as Edit;
            this.listFuncCategory = this.Find("IDC_FunctionCategory", true) as Combo;
            this.listFuncName = this.Find("IDC_Funtions", true) as List;
            this.linearParams = this.Find("IDC_FuntionParams", true) as Linear;
            this.groupFunc = this.Find("IDC_FunctionTitle", true) as GroupBox;
            this.labelResult = this.Find("IDC_FunctionResult", true) as Edit;
            this.lableFuncDesc = this.Find("IDC_FunctionDesc", true) as Edit;
            this.buttonOk = this.Find("IDC_Ok", true) as Button;
            this.vscroll = this.Find("IDC_VScrollParams", true) as Scroll;

            listFuncCategory.Commanding += new System.EventHandler(listFuncCategory_Commanding);
            listFuncName.Commanding += new System.EventHandler(listFuncName_Commanding);
            editFuncSearch.TextChanged += new System.Windows.Controls.TextChangedEventHandler(editFuncSearch_TextChanged);
            editFuncSearch.LostFocus += new RoutedEventHandler(editFuncSearch_LostFocus);
            vscroll.ScrollChanged += new System.Windows.Controls.ScrollChangedEventHandler(vscroll_ScrollChanged);

            // Built before InitDialog so that restoring the "all" category in SetFormulaInfo has
            // names to show.
            CollectAllFuncNames();

            mbActionFocused = true;

            // From here until OK or Cancel, the engine proxy holds this dialog as its
            // function-parameter dialog.
            HclEngineProxy.GetInstance().SetFuncParamDlg(this);

            InitDialog();
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
        }

        /// <summary>
        /// mIsShowAll records that every row has already been revealed for the current layout;
        /// Reset and Create clear it. mIsForceAllShow is true for functions with fewer than
        /// FUNCWIZ_MAX_FIXED_PARAMS parameters.
        /// </summary>
        bool mIsShowAll;
        bool mIsForceAllShow;
        /// <summary>
        /// Once the parameter area has a visible vertical scrollbar, outside range-pick mode and
        /// while an argument has focus, every row is revealed so the user can scroll to optional
        /// arguments.
        /// </summary>
        void vscroll_ScrollChanged(object sender, System.Windows.Controls.ScrollChangedEventArgs e)
        {
            if (sender != null && sender is System.Windows.Controls.ScrollViewer)
            {
                if (((System.Windows.Controls.ScrollViewer)sender).ComputedVerticalScrollBarVisibility == System.Windows.Visibility.Visible && !IsPickRangeMode && mnCurParam != -1)
                {
                    ShowAllitemParams();
                }
            }
        }

        /// <summary>
        /// Each visibility change is queued on the dispatcher at Loaded priority, so it runs after
        /// the current layout work instead of inside the scroll event. The flag is set at once,
        /// before the queued updates run, so repeated scroll events queue nothing more.
        /// </summary>
        private void ShowAllitemParams()
        {
            if (mIsShowAll)
                return;
            foreach (Hnc.Controls.Panels.Linear item in this.linearParams.Children)
            {
                GetNativeImpl().Dispatcher.BeginInvoke(new Action(() =>
                {
                    item.Visibility = AttrType.Visibility.Visible;
                }), DispatcherPriority.Loaded, null);
            }
            mIsShowAll = true;
        }
        protected override void OnOK()
        {
            // 버그10019 = 마지막으로 입력한 함수 인자의 값을 보정하기 위해 필요
            UpdateFormula(false);
            // Pushes the final formula into the cell editor before the name and count below are
            // stored; UpdateFormula also recomputes mnInputedParams, which is written next.
            UpdateCellText(false);

            // 통합문서의 InsertFunction에서 사용할 정보를 set에 추가
            // 1. 함수 이름
            Set.SetString(ID_FuncName, msFuncName);
            // 2. 입력된 인자 개수 - 버그10019
            Set.SetInt(ID_FuncLastInputedParams, VT_INT, mnInputedParams);

            // FunctionDlg에서 사용하는 대화상자 연계 대해 파괴
            HclEngineProxy.GetInstance().SetFuncParamDlg(null);

            // 함수마법사 카테고리 정보 저장 - 2010.08.12 ADD
            HclDlgApp.Instance.AppProperty.SetProperty(EA_MulCategoryIndexInFuncMagic, mnFuncGroup);

            // InsertFunction reads the name and argument count just written, so it must come after
            // those writes and before the base closes the dialog.
            this.GetDocument().InsertFunction(this.Set);

            base.OnOK();
        }

        /// <summary>
        /// Does the same cleanup as OnOK but leaves the document untouched; the category is still
        /// saved so the next open restores it.
        /// </summary>
        protected override void OnCancel()
        {
            // FunctionDlg에서 사용하는 대화상자 연계 대해 파괴
            HclEngineProxy.GetInstance().SetFuncParamDlg(null);

            // 함수마법사 카테고리 정보 저장 - 2010.08.12 ADD
            HclDlgApp.Instance.AppProperty.SetProperty(EA_MulCategoryIndexInFuncMagic, mnFuncGroup);

            base.OnCancel();
        }

        /// <summary>
        /// A null or false result covers Cancel and any other non-OK close; EndEdit must have a
        /// subscriber because it is called without a null check.
        /// </summary>
        protected override void OnClosed()
        {
            if (DialogResult == null || DialogResult == false)
                EndEdit(false);

            base.OnClosed();
        }

        /// <summary>
        /// The category items must exist before SetFormulaInfo sets SelectedIndex, and the row
        /// controls must exist before UpdateAll writes argument text and header captions.
        /// </summary>
        void InitDialog()
        {
            
            FillFuncCategoryList();
            CreateDynamicControls();

            SetFormulaInfo(true);
        }

        /// <summary>
        /// Concatenates the captions of each group's data source and sorts them with the default
        /// string comparer. The result feeds the "all" category and the search filter.
        /// </summary>
        private void CollectAllFuncNames()
        {
            allFuncNames = new List<string>();

            for (int i = 0; i < this.funcGroupDataSource.Count(); i++)
            {
                var dataSouce = HclDlgApp.DataSourceManager.GetAt(funcGroupDataSource[i]);

                for (int j = 0; j < dataSouce.Count; j++)
                {
                    var data = dataSouce.GetAt(j);

                    allFuncNames.Add(data.Caption);
                }

            }

            allFuncNames.Sort();
        }

        /// <summary>
        /// Choosing the search-result entry stores its index, but FillFuncNameList returns early
        /// for it, so the current result list stays.
        /// </summary>
        private void listFuncCategory_Commanding(object sender, System.EventArgs e)
        {
            this.mnFuncGroup = this.listFuncCategory.SelectedIndex;
            this.FillFuncNameList(this.mnFuncGroup);
        }

        /// <summary>
        /// The ID is reset to 0 so that UpdateAll resolves it again from the chosen name. With
        /// nothing selected the name is empty, no lookup happens, and the host is asked about ID 0.
        /// </summary>
        private void listFuncName_Commanding(object sender, System.EventArgs e)
        {
            this.mnFuncID = 0;
            this.msFuncName = this.listFuncName.SelectedItem != null ? listFuncName.SelectedItem.Caption : "";

            Set.SetString(ID_FuncName, msFuncName);

            UpdateAll(true);
        }

        /// <summary>
        /// Index of the temporary "search result" category. Thirteen is the fixed list length:
        /// recent, all and the 11 groups, so an item count of exactly 13 means the entry is not
        /// there yet.
        /// </summary>
        private const int FIND_RESULT_INDEX = 13;

        /// <summary>
        /// Only reacts while the search box has focus, so text set from code does not start a
        /// search. Non-empty text shows the search category and a case-insensitive substring match;
        /// empty text restores the saved category.
        /// </summary>
        void editFuncSearch_TextChanged(object sender, RoutedEventArgs e)
        {
            if (!editFuncSearch.IsFocused)
                return;

            listFuncName.RemoveAll();

            var strFind = Engine.StringManager.GetString("IDS_SearchResult");
            if (listFuncCategory.ItemsCount == FIND_RESULT_INDEX)
                listFuncCategory.AddItem(new Data(strFind, null, null));

            var searchText = editFuncSearch.Text;

            if (searchText.Length > 0)
            {
                listFuncCategory.SelectedIndex = FIND_RESULT_INDEX;
                var containFuncName = allFuncNames.FindAll((funcName) =>
                {
                    return funcName.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0;
                });
              
                if (containFuncName.Count > 0)
                {
                    // Sorts by match position first, then by shorter name. Example for "SUM": SUM
                    // (0, length 3), then SUMIF (0, 5), then DSUM (1, 4).
                    containFuncName.Sort((x, y) => {
                        var xLen = x.IndexOf(searchText, StringComparison.OrdinalIgnoreCase);
                        var yLen = y.IndexOf(searchText, StringComparison.OrdinalIgnoreCase);

                        var ret = xLen - yLen;

                        if (ret == 0)
                        {
                            ret =  x.Length - y.Length;
                        }

                        return ret;
                    });

                    foreach (var item in containFuncName)
                    {
                        listFuncName.AddItem(new Data(item, null, null));
                    }
                }
              }
            else
            {
                // Once the saved group is selected again, FillFuncNameList's ClearSearchResult
                // call removes the search category, because it is no longer selected.
                listFuncCategory.SelectedIndex = this.mnFuncGroup;
                FillFuncNameList(this.mnFuncGroup);
            }
        }

        /// <summary>
        /// Leaving an empty search box drops the leftover search category; a non-empty search keeps
        /// its results.
        /// </summary>
        void editFuncSearch_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.editFuncSearch.Text.Length == 0)
            {
                ClearSearchResult();
            }
        }

        /// <summary>
        /// Runs on each change of an argument's text. It refreshes that argument's value, rebuilds
        /// the formula, writes it to the cell editor with the caret collapsed, and recomputes the
        /// result. When mnCurParam is -1, as during prefilling in UpdateAll, nothing is updated.
        /// </summary>
        void editParam_TextChanged(object sender, RoutedEventArgs e)
        {
            if (sender == null || !(sender is Edit))
                return;

            Edit edit = sender as Edit;

            if (mnCurParam != -1)
            {
                // A false return means the text could not be evaluated; the value caption SetParam
                // just wrote is then blanked.
                if (!SetParam(mnCurParam, edit.Text, false))
                {
                    this.labelValue[this.mnCurParam].Caption = "";
                }

                UpdateFormula(false);
                UpdateCellText(false);
                UpdateResult();
            }
        }

        /// <summary>
        /// The sender is the inner edit of a PickRangePanel, so rows are matched through
        /// GetPickRangeEdit. If no row matches, mnCurParam stays -1 and the description falls back
        /// to the preview definition.
        /// </summary>
        void editParam_GotFocus(object sender, RoutedEventArgs e)
        {
            if (sender == null || !(sender is Edit))
                return;

            Edit edit = sender as Edit;

            this.mnCurParam = -1;

            for (int i = 0; i < mnTotalParams; i++)
            {
                if (edit.Equals(editParam[i].GetPickRangeEdit()))
                {
                    this.mnCurParam = i;

                    // Reveals the next row so the user can go on to a following, possibly
                    // optional, argument without scrolling.
                    if (i + 1 < mnTotalParams)
                    {
                        var item = this.linearParams.GetAt(i + 1);

                        if (item != null && item.Visibility == AttrType.Visibility.Collapsed)
                        {
                            item.Visibility = AttrType.Visibility.Visible;
                        }
                    }
                    break;
                }
            }

            UpdateCurParamDesc(); // 파라미터 편집시 해당 인수 설명 표시되도록 함
        }

        /// <summary>
        /// Finalizes an argument on leaving it. The text is evaluated as a range or formula, then
        /// as an argument of the function; when both fail and the type is neither number nor
        /// logical, the text is wrapped in quotes and shown as is.
        /// </summary>
        void editParam_LostFocus(object sender, RoutedEventArgs e)
        {
            if (sender == null || !(sender is Edit))
                return;

            string strResult = "";

            Edit edit = sender as Edit;

            if (edit.Text.Length != 0)
            {
                if (this.mnCurParam != -1)
                {
                    if (this.maParamsTypes.Length > this.mnCurParam)
                    {
                        if (!GetRangeValue(edit.Text, ref strResult))
                        {
                            if (GetParamResultValue(this.mnCurParam, edit.Text, ref strResult) == false)
                            {
                                if ((int)this.maParamsTypes.GetValue(this.mnCurParam) != FPD_PARAMTYPE_NUMBER && (int)this.maParamsTypes.GetValue(this.mnCurParam) != FPD_PARAMTYPE_LOGICAL && edit.Text.IndexOf('\"') == -1)
                                {
                                    edit.Text = "\"" + edit.Text + "\"";
                                    this.labelValue[this.mnCurParam].Caption = "= " + edit.Text;
                                }
                                else
                                {
                                    this.labelValue[this.mnCurParam].Caption = "= " + strResult;
                                }
                            }
                            else
                            {
                                this.labelValue[this.mnCurParam].Caption = "= " + strResult;
                            }
                        }
                        else
                        {
                            this.labelValue[this.mnCurParam].Caption = "= " + strResult;
                        }
                        // Quotes text arguments whose text has no quote anywhere. If the step
                        // above already added quotes, IndexOf finds them and no second pair is
                        // added. Example: hello in a text row that fails to evaluate becomes
                        // "hello" once.
                        if ((int)this.maParamsTypes[this.mnCurParam] == FPD_PARAMTYPE_STRING && edit.Text.IndexOf('"') == -1)
                        {
                            edit.Text = "\"" + edit.Text + "\"";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Item order must match FillFuncNameList: 0 recent, 1 all, then one entry per element of
        /// funcGroupDataSource.
        /// </summary>
        void FillFuncCategoryList()
        {
            var dataSource = HclDlgApp.DataSourceManager.GetAt("IDD_FunctionClassification");

            for (int i = 0; i < dataSource.Count; i++)
            {
                var data = dataSource.GetAt(i);

                listFuncCategory.AddItem(new Data(data.Caption, null, null));
            }
        }

        /// <summary>
        /// Returns the category index of the first group whose data source contains the name, using
        /// the +2 offset, or 0 (recent) when no group has it. Example: a name found in the second
        /// group, at i = 1, gives 3.
        /// </summary>
        private int GetFuncCategory(string funcName)
        {
            for (int i = 0; i < this.funcGroupDataSource.Count(); i++)
            {
                var dataSouce = HclDlgApp.DataSourceManager.GetAt(funcGroupDataSource[i]);

                if (dataSouce.GetIndex(funcName) >= 0)
                {
                    return i + 2;
                }
            }

            return 0;
        }

        /// <summary>
        /// Does nothing for the search-result index, so the search results stay listed. Otherwise
        /// it drops a stale search category, then refills the name list; an index beyond the groups
        /// leaves the list empty.
        /// </summary>
        void FillFuncNameList(int nGroupIndex)
        {
            if (nGroupIndex == FIND_RESULT_INDEX)
                return;

            ClearSearchResult();

            this.listFuncName.RemoveAll();
            switch (nGroupIndex)
            {
                case 0: // 검사 기록
                    {
                        // The host fills ID_RecentFuncName in Set, which is read back right after.
                        LoadRecentFuncList(Set);

                        HncParameterArray paramArray = Set.GetItemArray(ID_RecentFuncName);
                        int nSize = paramArray.GetCount();

                        for (int i = 0; i < nSize; i++)
                        {
                            string szFuncName = paramArray.GetString(i);
                            this.listFuncName.AddItem(new Data(szFuncName, null, null));
                        }
                    }
                    break;
                case 1: // 모두
                    {
                        if (this.allFuncNames != null)
                        {
                            for (int i = 0; i < this.allFuncNames.Count; i++)
                            {
                                string szFuncName = this.allFuncNames.ElementAt(i);

                                this.listFuncName.AddItem(new Data(szFuncName, null, null));
                            }
                        }
                    }
                    break;
                default:
                    if (nGroupIndex >= 2 && (nGroupIndex - 2) < this.funcGroupDataSource.Count())
                    {
                        var dataSouce = HclDlgApp.DataSourceManager.GetAt(funcGroupDataSource[nGroupIndex - 2]);

                        for (int j = 0; j < dataSouce.Count; j++)
                        {
                            var data = dataSouce.GetAt(j);

                            listFuncName.AddItem(new Data(data.Caption, null, null));
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// True when no row up to mnTotalParams has text, or when the rows have not been created
        /// yet.
        /// </summary>
        bool IsParamsEmpty()
        {
            if (this.editParam != null)
            {
                for (int i = 0; i < this.mnTotalParams; i++)
                {
                    if (this.editParam[i] != null && editParam[i].Text.Length > 0)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The entry is removed only when it exists and is not the current selection, so an active
        /// result list keeps its category.
        /// </summary>
        private void ClearSearchResult()
        {
            if (this.listFuncCategory.ItemsCount > FIND_RESULT_INDEX
              && listFuncCategory.SelectedIndex != FIND_RESULT_INDEX)
                listFuncCategory.RemoveItemAt(FIND_RESULT_INDEX);
        }

        /// <summary>
        /// Rebuilds the parameter area for the current function. A message label replaces the rows
        /// when there is no function or the function has no parameters; otherwise rows 0 to total-1
        /// are added. msFuncName must not be null, and labelParams must already exist from
        /// CreateDynamicControls.
        /// </summary>
        void ResetDynamicControls()
        {
            if (this.linearParams == null)
                return;

            this.linearParams.DetachAll();
            if (this.msFuncName.Length == 0)
            {
                this.labelParams.Caption = Engine.StringManager.GetString("IDS_FunctionEmpty");
                this.linearParams.Add(this.labelParams);
            }
            else if (this.mnTotalParams == 0)
            {
                this.labelParams.Caption = Engine.StringManager.GetString("IDS_FunctionNoParam");
                this.linearParams.Add(this.labelParams);
            }
            else
            {
                for (int m_NParm = 0; m_NParm < this.mnTotalParams; m_NParm++)
                {
                    // Unless every row is forced visible, rows past index total - optional start
                    // collapsed. Example: total 30 and optional 28 give a limit of 2, so rows 0 to
                    // 2 (both mandatory ones and the first optional) show and rows 3 to 29 are
                    // hidden.
                    if (!mIsForceAllShow && m_NParm > this.mnTotalParams - this.mnOptionParams)
                    {
                        this.itemParams[m_NParm].Visibility = AttrType.Visibility.Collapsed;
                    }
                    else
                    {
                        this.itemParams[m_NParm].Visibility = AttrType.Visibility.Visible;
                    }
                    this.linearParams.Add(this.itemParams[m_NParm]);
                }
            }
            // Cleared so the scroll handler may reveal every row again for the new function.
            mIsShowAll = false;

            #region 입력 편집 컨트롤 초기화
            for (int m_NParm = 0; m_NParm < FUNCWIZ_MAX_PARAMS; m_NParm++)
            {
                if (editParam[m_NParm] != null)
                {
                    editParam[m_NParm].GetPickRangeEdit().IsEventLock = true; // 빈 문자열 지정할 때 TextChanged 이벤트 방지
                    editParam[m_NParm].Text = "";
                    editParam[m_NParm].GetPickRangeEdit().IsEventLock = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Allocates all FUNCWIZ_MAX_PARAMS rows once. Each row holds a right-aligned name label, a
        /// pick-range input and a value label in a fixed-width border. Handlers are attached only
        /// when a row is created, so a second call adds no duplicates; every row is then collapsed
        /// and its text cleared.
        /// </summary>
        void CreateDynamicControls()
        {
            if (this.linearParams == null)
                return;

            if (this.labelParams == null)
            {
                this.labelParams = new Label(Engine);
                this.labelParams.CaptionVisibility = true;
            }

            #region 컨트롤 필드 생성

            if (this.itemParams == null)
            {
                this.itemParams = new Linear[FUNCWIZ_MAX_PARAMS];

                this.editParam = new PickRangePanel[FUNCWIZ_MAX_PARAMS];
                this.labelHeader = new Label[FUNCWIZ_MAX_PARAMS];
                this.labelValue = new Label[FUNCWIZ_MAX_PARAMS];
                this.borderValue = new Linear[FUNCWIZ_MAX_PARAMS];

                this.maParamsTypes = new int[FUNCWIZ_MAX_PARAMS];
            }

            #region item 필드
            // Each row is laid out horizontally: header, input, then value.
            for (int m_NParm = 0; m_NParm < FUNCWIZ_MAX_PARAMS; m_NParm++)
            {
                if (this.itemParams[m_NParm] == null)
                {
                    this.itemParams[m_NParm] = new Linear(Engine);
                    this.itemParams[m_NParm].Width = -2; // 남는 너비 확장
                    this.itemParams[m_NParm].Vert = false;

                    // 피연산자 레이블
                    this.labelHeader[m_NParm] = new Label(Engine);
                    this.labelHeader[m_NParm].Width = -1;
                    this.labelHeader[m_NParm].Multiline = false; // 여러 줄 입력 금지
                    this.labelHeader[m_NParm].TextAlign = System.Windows.TextAlignment.Right; // 우측정렬
                    this.labelHeader[m_NParm].VertAlign = AttrType.VertAlign.Center; // 세로 가운데 정렬
                    this.labelHeader[m_NParm].MinWidth = 95; // labelHeader의 최소폭을 95
                    this.itemParams[m_NParm].Add(this.labelHeader[m_NParm]);

                    // 피연산자 콤보 박스
                    this.editParam[m_NParm] = new PickRangePanel(Engine);
                    this.editParam[m_NParm].ContainerType = (ContainerType)FIND_RESULT_INDEX;
                    this.editParam[m_NParm].SetOption(this, EA_AutoSizeByText);
                    this.editParam[m_NParm].Width = -2; // 남는 너비 확장
                    this.editParam[m_NParm].TextChanged += new RoutedEventHandler(editParam_TextChanged);
                    this.editParam[m_NParm].GotFocus += new RoutedEventHandler(editParam_GotFocus);
                    this.editParam[m_NParm].LostFocus += new RoutedEventHandler(editParam_LostFocus);
                    this.editParam[m_NParm].VertAlign = AttrType.VertAlign.Center; // 세로 가운데 정렬
                    this.editParam[m_NParm].Margin = new Thickness(leftMargin, 0, 0, 0);
                    this.itemParams[m_NParm].Add(this.editParam[m_NParm]);

                    // 값
                    this.borderValue[m_NParm] = new Linear(Engine);
                    this.borderValue[m_NParm].Width = 100;
                    this.borderValue[m_NParm].Vert = false;
                    this.borderValue[m_NParm].VertAlign = AttrType.VertAlign.Center;
                    this.labelValue[m_NParm] = new Label(Engine);
                    this.labelValue[m_NParm].Multiline = false;
                    this.labelValue[m_NParm].DefaultWidth = 100;
                    this.labelValue[m_NParm].Width = -2; // 남는 너비 확장
                    this.labelValue[m_NParm].VertAlign = AttrType.VertAlign.Center;
                    this.borderValue[m_NParm].Add(this.labelValue[m_NParm]);
                    this.itemParams[m_NParm].Add(this.borderValue[m_NParm]);

                }
                // Applied to new and existing rows alike, so nothing is shown until
                // ResetDynamicControls chooses the visible rows.
                this.itemParams[m_NParm].Visibility = AttrType.Visibility.Collapsed;
            }
            #endregion

            #endregion

            mIsShowAll = false;
            #region 입력 편집 컨트롤 초기화
            for (int m_NParm = 0; m_NParm < FUNCWIZ_MAX_PARAMS; m_NParm++)
            {
                if (editParam[m_NParm] != null)
                {
                    editParam[m_NParm].GetPickRangeEdit().IsEventLock = true; // 빈 문자열 지정할 때 TextChanged 이벤트 방지
                    editParam[m_NParm].Text = "";
                    editParam[m_NParm].GetPickRangeEdit().IsEventLock = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Reloads everything for the current function: it resolves the ID from the name if needed,
        /// enables OK, loads metadata and rows, prefills arguments from ID_FuncParams, refreshes
        /// every value, then rebuilds formula, editor text, result and description in that order.
        /// </summary>
        void UpdateAll(bool bUpdateCellText)
        {
            this.mnTotalParams = 0;
            this.mnCurParam = -1;

            if (mnFuncID == 0 && msFuncName.Length != 0)
            {
                mnFuncID = GetFuncIdFromName(msFuncName);
            }

            if (this.buttonOk != null)
            {
                // Set before SetFunctionInfo, so it reflects the ID found by name, not the one the
                // host may return.
                this.buttonOk.IsEnabled = (this.mnFuncID > 0);
            }
            SetFunctionInfo();

            if (Set.ItemExist(ID_FuncParams))
            {
                HncParameterArray param = Set.GetItemArray(ID_FuncParams);
                if (param != null && param.GetCount() > 0)
                {
                    // Example: the host passes 5 arguments for a function with 3 parameters, so
                    // only 3 are copied. Any TextChanged raised by these assignments finds
                    // mnCurParam at -1 and skips its update branch.
                    this.mnUsedParams = Math.Min(param.GetCount(), this.mnTotalParams);

                    for (int i = 0; i < this.mnUsedParams; i++)
                    {
                        if (i >= FUNCWIZ_MAX_PARAMS)
                            break;
                        var val = param.GetString(i);
                        this.editParam[i].Text = val;
                        this.itemParams[i].Visibility = AttrType.Visibility.Visible;
                    }
                }
            }

            // Gives every row a value caption; an empty row gets its type placeholder.
            for (int i = 0; i < this.mnTotalParams; i++)
            {
                if (this.editParam[i] != null)
                {
                    SetParam(i, this.editParam[i].Text, false);
                }
            }

            UpdateFormula(false);
            if (bUpdateCellText)
                UpdateCellText(false);
            UpdateResult();

            UpdateCurParamDesc();
        }

        /// <summary>
        /// Writes the ID and a get-parameter-info request into Set, then asks the host. On success
        /// the function's text, counts and per-parameter types and names are copied into fields and
        /// rows; on failure every field is zeroed so the area shows the no-function message.
        /// </summary>
        void SetFunctionInfo()
        {
            // 함수 작업을 수행할 Context에 차수 설정
            Set.SetUInt(ID_FuncID, VT_UINT, mnFuncID);
            Set.SetUInt(ID_FunctionContext, VT_UINT, FC_GetParamInfo);
            Set.SetUInt(ID_FunctionParamIndex, VT_UINT, 0);

            labelResult.Text = ""; // 속보용결과

            if (GetFuncInfo(Set))
            {
                this.mnFuncID = Set.GetUInt(ID_FuncID);
                this.msFuncName = Set.GetString(ID_FuncName);
                this.msFuncDesc = Set.GetString(ID_FunctionDesc);
                this.msParamsInfo = Set.GetString(ID_FunctionParamsInfo);
                this.msHelpString = Set.GetString(ID_FunctionHelpString);
                this.msPreviewDef = Set.GetString(ID_FunctionPreviewDef);

                this.mnTotalParams = Set.GetInt(ID_FunctionParamsTotal);
                this.mnOptionParams = Set.GetInt(ID_FunctionParamsOptional);
                this.mnRepeatParams = Set.GetInt(ID_FunctionParamsRepeated);

                
                // Example: a function with 3 parameters is below FUNCWIZ_MAX_FIXED_PARAMS, so all
                // 3 rows are shown at once.
                mIsForceAllShow = mnTotalParams < FUNCWIZ_MAX_FIXED_PARAMS;

                if (!string.IsNullOrEmpty(msHelpString))
                    this.Help = msHelpString.ToLower();

                #region 함수 파라마터 표출 및 입력 영역 초기화
                // Runs before the header captions are set below. It clears row text, but it leaves
                // captions as they are.
                ResetDynamicControls();
                #endregion

                #region 함수 파라미터 표출 컨트롤 설정
                if (Set.ItemExist(ID_FunctionParamsTypes) && Set.ItemExist(ID_FunctionParamsNames))
                {
                    HncParameterArray arrParamsTypes = Set.GetItemArray(ID_FunctionParamsTypes);
                    HncParameterArray arrParamsNames = Set.GetItemArray(ID_FunctionParamsNames);

                    // The names array is read with the same index, so it must be at least as long
                    // as the types array, and neither may have more than FUNCWIZ_MAX_PARAMS
                    // entries.
                    for (int i = 0, size = arrParamsTypes.GetCount(); i < size; i++)
                    {
                        this.maParamsTypes[i] = arrParamsTypes.GetInt(i);

                        if (this.labelHeader[i] != null)
                            this.labelHeader[i].Caption = arrParamsNames.GetString(i);
                    }
                }
                #endregion
            }
            else
            {
                this.mnFuncID = 0;
                this.msFuncName = "";
                this.msFuncDesc = "";
                this.msParamsInfo = "";
                this.msHelpString = "";
                this.msPreviewDef = "";

                this.mnTotalParams = 0;
                this.mnRepeatParams = 0;
                this.mnOptionParams = 0;

                ResetDynamicControls();
            }
        }

        /// <summary>
        /// Builds msFormula from the arguments and records where the focused argument's selection
        /// falls in it. With bIncludeFocusedParam, the focused argument is included even when it
        /// and the ones before it are empty. The group title is updated last in every case; when no
        /// function is valid, msFormula is left as it was.
        /// </summary>
        public void UpdateFormula(bool bIncludeFocusedParam)
        {
            string strFormula = "";

            this.mnInputedParams = 0;

            this.mnSelStart = this.mnSelEnd = -1;
          
            {
                int nParam, nParamsToInclude;
                string strParam;

                if (this.mnFuncID > 0)
                {
                    var strArgSep = Set.GetString(ID_FunctionArgSeparator);

                    for (nParam = 0; nParam < this.mnTotalParams; nParam++)
                    {
                        if (this.editParam[nParam].Text.Length > 0)
                            this.mnInputedParams = nParam + 1;
                    }

                    // At least every mandatory argument is written, empty ones included. Example:
                    // total 4, optional 2, arguments "A1","","","": inputed is 1 and mandatory is
                    // 2, so 2 arguments give NAME(A1,) with the host's separator; with focus on
                    // index 3 and the flag set, 4 give NAME(A1,,,).
                    nParamsToInclude = Math.Max(this.mnInputedParams, this.mnTotalParams - this.mnOptionParams);
                    if (bIncludeFocusedParam && nParamsToInclude <= this.mnCurParam)
                        nParamsToInclude = this.mnCurParam + 1;

                    if (nParamsToInclude > 0)
                    {
                        this.msFormula = this.msFuncName + "(";

                        for (nParam = 0; nParam < nParamsToInclude; nParam++)
                        {
                            strParam = this.editParam[nParam].Text;
                            if (nParam > 0)
                                this.msFormula += strArgSep;
                            if (nParam == this.mnCurParam && this.mnCurParam >= 0 && this.mnCurParam < this.mnTotalParams)
                            {
                                // The offset is taken after the separator and before the argument
                                // text. Example: with "F(A1," (length 5) and the caret at 2 in the
                                // second argument, mnSelStart is 7.
                                mnSelStart = msFormula.Length + editParam[mnCurParam].SelectionStart;
                                mnSelEnd = mnSelStart + editParam[mnCurParam].SelectionLength;
                            }

                            this.msFormula += strParam;
                        }

                        this.msFormula += ")";

                        strFormula = this.msFormula;
                    }
                    else
                    {
                        // No argument is required or entered, so the call is written with empty
                        // parentheses.
                        this.msFormula = this.msFuncName + "()";
                        strFormula = this.msPreviewDef;
                    }
                }
                else
                {
                    strFormula = this.msPreviewDef;
                }
            }
            
            // 함수 마법사 상단 제목 부분에 표현 될 함수 이름
            String funcName = this.msFuncName;
            groupFunc.Caption = funcName;
        }


        /// <summary>
        /// Wraps msFormula in the host's header and tailer text and moves the selection by the
        /// header length. Example: a one-character header turns caret 6 into 7. A selection of -1
        /// is not moved. With bSetEditSel false, the end equals the start, so only a caret is
        /// placed.
        /// </summary>
        public void UpdateCellText(bool bSetEditSel)
        {
            string strFormula = "";
            int nSelStart = this.mnSelStart;
            int nSelEnd = bSetEditSel ? this.mnSelEnd : this.mnSelStart;
            {
                if (Set.ItemExist(ID_EditHeader))
                {
                    strFormula += Set.GetString(ID_EditHeader);
                    if (nSelStart >= 0)
                    {
                        nSelStart += strFormula.Length;
                        nSelEnd += strFormula.Length;
                    }
                }

                strFormula += this.msFormula;

                if (Set.ItemExist(ID_EditTailer))
                {
                    strFormula += Set.GetString(ID_EditTailer);
                }
            }

            // 수식 편집기 부분 업데디트 및 커서 위치 부착
            SetEditText(strFormula, nSelStart, nSelEnd);
        }

        /// <summary>
        /// Evaluates the formula only when some argument is entered or no argument is mandatory;
        /// otherwise only the header is shown. When no function is valid, only msResult is cleared;
        /// the label is not written here.
        /// </summary>
        public void UpdateResult()
        {
            if (this.mnFuncID > 0)
            {
                var strHeader = Engine.StringManager.GetString("IDS_FunctionResultHeader");

                if (this.mnInputedParams > 0 || this.mnTotalParams - this.mnOptionParams < 1)
                {
                    var strResult = "";

                    this.msResult = strHeader;

                    // On failure the handler's text or the invalid-formula message is appended, so
                    // the label always shows something after the header.
                    GetResultValue(this.msFormula, ref strResult);
                    this.msResult += strResult;
                }
                else
                {
                    this.msResult = strHeader;
                }

                this.labelResult.Text = this.msResult;
            }
            else
            {
                this.msResult = "";
            }
        }

        /// <summary>
        /// Writes "= value" to the row's value label and returns false only when evaluation fails
        /// and bUpdateParam is false. Every call in this class passes false. Empty text shows a
        /// placeholder for the row's type; unknown type codes fall back to the number placeholder.
        /// </summary>
        bool SetParam(int nParam, string sParam, bool bUpdateParam)
        {
            bool bRetVal = true;
            string sResult = "";
            if (string.IsNullOrEmpty(sParam))
            {
                int valType = this.maParamsTypes[nParam];
                int i = valType;
                switch (i)
                {
                    case FPD_PARAMTYPE_NUMBER:
                        sResult = Engine.StringManager.GetString("IDFS_PARAMTYPE_NUMBER");
                        break;
                    case FPD_PARAMTYPE_STRING:
                        sResult = Engine.StringManager.GetString("IDFS_PARAMTYPE_TEXT");
                        break;
                    case FPD_PARAMTYPE_LOGICAL:
                        sResult = Engine.StringManager.GetString("IDFS_PARAMTYPE_LOGICAL");
                        break;
                    case FPD_PARAMTYPE_RANGEREF:
                        sResult = Engine.StringManager.GetString("IDFS_PARAMTYPE_RANGEREF");
                        break;
                    case FPD_PARAMTYPE_ARRAY:
                        sResult = Engine.StringManager.GetString("IDFS_PARAMTYPE_ARRAY");
                        break;
                    case FPD_PARAMTYPE_ALL:
                        sResult = Engine.StringManager.GetString("IDFS_PARAMTYPE_ALL");
                        break;
                    default:
                        sResult = Engine.StringManager.GetString("IDFS_PARAMTYPE_NUMBER");
                        break;
                }
            }
            else
            {
                // Evaluation is tried first as a range or formula, then as an argument of this
                // function.
                if (!GetRangeValue(sParam, ref sResult))
                {
                    if (GetParamResultValue(nParam, sParam, ref sResult) == false)
                    {
                        if (bUpdateParam)
                        {
                            // Quotes only the local copy for display; the row's text itself is not
                            // changed.
                            if ((int)maParamsTypes[nParam] != FPD_PARAMTYPE_NUMBER && (int)maParamsTypes[nParam] != FPD_PARAMTYPE_LOGICAL && sParam.IndexOf("\"") != 0)
                            {
                                sParam = "\"" + sParam + "\"";
                                sResult = sParam;
                            }
                        }
                        else
                        {
                            bRetVal = false;
                        }
                    }

                    // Text-type values are shown quoted unless they already start with a quote.
                    // Example: a text argument that evaluates to abc shows = "abc".
                    if ((int)this.maParamsTypes[nParam] == FPD_PARAMTYPE_STRING && sResult.IndexOf("\"") != 0)
                    {
                        sResult = "\"" + sResult + "\"";
                    }
                }
            }

            sResult = "= " + sResult;
            labelValue[nParam].Caption = sResult;
            return bRetVal;
        }

        /// <summary>
        /// Loads the formula, ID and name from Set and restores the saved category. When a name is
        /// present, the picker column is hidden and the name selected; if the saved category lacks
        /// it, the dialog switches to the name's own category first. Without a name, the picker
        /// stays visible for the user to choose.
        /// </summary>
        void SetFormulaInfo(bool bUpdateCellText)
        {
            if (Set.ItemExist(ID_FunctionFormula))
                msFormula = Set.GetString(ID_FunctionFormula);
            mnFuncID = Set.GetUInt(ID_FuncID);
            if (Set.ItemExist(ID_FuncName))
                msFuncName = Set.GetString(ID_FuncName);

            // 함수마법사 정보 저장 카테고리 정보 추가
            HclDlgApp.Instance.AppProperty.GetProperty(EA_MulCategoryIndexInFuncMagic, ref mnFuncGroup);
            // The name list is filled before the name is searched for in it.
            this.listFuncCategory.SelectedIndex = this.mnFuncGroup;
            this.FillFuncNameList(this.mnFuncGroup);

             if (!string.IsNullOrEmpty(msFuncName))
            {
                leftGroup.Visibility = AttrType.Visibility.Collapsed;
                this.listFuncName.SelectedIndex = this.listFuncName.GetFirstItemIndex(msFuncName);
                if (listFuncName.SelectedIndex < 0)
                {
                    mnFuncGroup = GetFuncCategory(msFuncName);
                    this.listFuncCategory.SelectedIndex = this.mnFuncGroup;
                    this.FillFuncNameList(this.mnFuncGroup);

                    this.listFuncName.SelectedIndex = this.listFuncName.GetFirstItemIndex(msFuncName);
                }

                UpdateAll(bUpdateCellText);
            }
            else
            {
                leftGroup.Visibility = AttrType.Visibility.Visible;
            }

            if (this.buttonOk != null)
            {
                this.buttonOk.IsEnabled = this.mnFuncID > 0;
            }
        }

        // [20070122] 함수 도움말에 사용되는 문자 부분
        public void UpdateCurParamDesc()
        {
            // With an argument focused, it shows the formula, the function description and the
            // host's text for that argument; otherwise the preview definition and the description.
            string paramDesc = "";

            if (this.mnCurParam >= 0)
            {
                paramDesc = this.msFormula + "\n\n" + this.msFuncDesc + "\n\n";
                paramDesc += GetFuncParamDesc(this.msParamsInfo, this.mnCurParam, mnTotalParams);
            }
            else
            {
                paramDesc = this.msPreviewDef + "\n\n" + this.msFuncDesc + "\n\n";
            }

            lableFuncDesc.Text = paramDesc;
        }


        //-----------------------------------------------
        // Support Function

        bool GetRangeValue(string sRange, ref string sResult)
        {
            // 버그 3932 처리
            if (!GetFormulaResult(ref sResult, sRange, "", true, true))
            {
                // The handler's partial output is cleared so callers see an empty value on
                // failure.
                sResult = "";
                return false;
            }

            return true;
        }

        bool GetResultValue(string sFormula, ref string sResult)
        {
            // The handler's own error text is kept; the generic message is used only when the
            // handler left the result empty. Both failure cases return false.
            if (!GetFormulaResult(ref sResult, sFormula, "", true, true))
            {
                if (string.IsNullOrEmpty(sResult))
                {
                    sResult = Engine.StringManager.GetString("IDFS_INVALID_FORMULA");
                }

                return false;
            }

            return true;
        }

        bool GetParamResultValue(int nParam, string sFormula, ref string sResult)
        {
            // Counts as failure only when the handler returns false and leaves the result empty. A
            // false return that comes with text is treated as success, so that text is shown as
            // the argument's value.
            if (!GetParamFormulaResult(ref sResult, msFuncName, nParam, sFormula, "", true, true) && string.IsNullOrEmpty(sResult))
            {
                sResult = Engine.StringManager.GetString("IDFS_INVALID_FORMULA");

                return false;
            }

            return true;
        }
        #region Doc/View 인터페이스 지원

        // 문서 변경 시 대화상자 초기화
        void UpdateDialog(bool bUpdateCellText)
        {
            // Clears the function text and counts but keeps the ID and formula fields, which
            // SetFormulaInfo reloads from Set.
            this.msFuncName = "";
            this.msFuncDesc = "";
            this.msParamsInfo = "";
            this.msPreviewDef = "";

            mnTotalParams = mnRepeatParams = mnOptionParams = 0;

            this.mnCurParam = -1;

            SetFormulaInfo(bUpdateCellText);
        }

        public HclAppModule.HclDocProxy GetDocument()
        {
            // Returns whatever the host's GetDoc handler provides; OnOK calls InsertFunction on it
            // without a null check.
            return this.GetDoc() as HclAppModule.HclDocProxy;
        }

        /// <summary>
        /// Does nothing unless both Set and a GetFuncParamsInfo handler exist. It removes the
        /// ID_GroupDialog entries, lets the host refill Set, then reinitializes without rewriting
        /// the cell editor text.
        /// </summary>
        public void UpdateDialog()
        {
            // before dialog activate -> app func call
            if (Set != null && this.GetFuncParamsInfo != null)
            {
                Set.RemoveAll(ID_GroupDialog);
                GetFuncParamsInfo(Set);
                UpdateDialog(false);
            }
        }

        /// <summary>
        /// Unlike the overload above, passes true so the cell editor text is rewritten as well,
        /// after the dialog takes focus.
        /// </summary>
        public void UpdateDialog(HncParameterSet set)
        {
            set.Clone(this.Set);

            this.SetFocus();

            UpdateDialog(true);
        }

        /// <summary>
        /// Includes the focused argument even when it is empty and keeps the whole selection, so
        /// the editor highlights the current argument.
        /// </summary>
        public void ApplyFormulaText()
        {
            UpdateFormula(true);
            UpdateCellText(true);
        }


        public void SetFocus()
        {
            this.Focus();
        }

        public void SetActionFocus(bool bSet)
        {
            mbActionFocused = bSet;
        }

        public bool IsActionFocused()
        {
            return mbActionFocused;
        }

        /// <summary>
        /// Picking a range counts as exclusive editing; otherwise the dialog reports that it is not
        /// in that mode.
        /// </summary>
        public bool IsExclusiveEditingMode()
        {
            return IsPickRangeMode;
        }
        #endregion
    }
}
