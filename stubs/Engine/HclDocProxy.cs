// Stand-in for the host engine's document access (HclAppModule.HclMarker, HclDocProxy): an in-memory
// workbook with sheets, a selection and the document's rights.
using System;
using System.Collections.Generic;
using HncParameterSetModule;

namespace HclAppModule
{
    public partial class HclMarker
    {
        private static readonly Dictionary<IntPtr, HclDocProxy> documents = new Dictionary<IntPtr, HclDocProxy>();
        private readonly IntPtr handle;

        public HclMarker(IntPtr handle)
        {
            this.handle = handle;
        }

        public HclMarker(HclDocProxy doc)
        {
            handle = doc.Handle;
            documents[handle] = doc;
        }

        public IntPtr Handle { get { return handle; } }

        public HclDocProxy GetDocProxy()
        {
            HclDocProxy doc;
            return documents.TryGetValue(handle, out doc) ? doc : null;
        }
    }

    public partial class HclDocProxy
    {
        private static int lastHandle;
        private readonly List<string> sheets;

        public HclDocProxy(string name, params string[] sheetNames)
        {
            Name = name;
            sheets = new List<string>(sheetNames);
            Handle = new IntPtr(++lastHandle);
            if (Active == null)
                Active = this;
        }

        /// <summary>The document the user works in; the rights manager answers for it.</summary>
        public static HclDocProxy Active { get; set; }

        public IntPtr Handle { get; private set; }
        public string Name { get; private set; }
        public IList<string> Sheets { get { return sheets; } }
        public int ActiveSheet { get; set; }

        /// <summary>A document under rights management refuses every command.</summary>
        public bool DRMRestricted { get; set; }

        /// <summary>How many sheets are selected together.</summary>
        public int SelectedSheets { get; set; } = 1;

        /// <summary>Whether panes are frozen in the active window.</summary>
        public bool WindowFixed { get; set; }

        /// <summary>The text of the cell being edited; null when no cell is in edit mode.</summary>
        public string EditText { get; set; }

        /// <summary>Whether the drop-down list of a filter or pivot button is shown.</summary>
        public bool PopListShown { get; private set; }

        public int GetSelectedSheets() { return SelectedSheets; }
        public bool IsWindowFixed() { return WindowFixed; }
        public bool IsEditing() { return EditText != null; }
        public string GetEditText(bool selectedOnly) { return EditText; }

        public void SetShowPopList(bool show, bool syncBuiltInName)
        {
            PopListShown = show;
        }

        /// <summary>The engine draws previews as GDI bitmaps; headless it draws none.</summary>
        public IntPtr GetCellPatternPreviewHBitmap(uint foreColor, uint backColor, int pattern, int width, int height, bool border)
        {
            return IntPtr.Zero;
        }

        public IntPtr GetFontPreviewImage(HncParameterSet set, double width, double height, int accountLineShape, uint accountLineColor)
        {
            return IntPtr.Zero;
        }

        public string GetName() { return Name; }

        /// <summary>The id of the document on the suite's file server, when it was opened from there.</summary>
        public string ServerFileId { get; set; }

        public string GetServerFileId() { return ServerFileId; }
        public int GetActiveSheet() { return ActiveSheet; }
        public string GetSheetName(int index) { if (index == -1) index = ActiveSheet; return index >= 0 && index < sheets.Count ? sheets[index] : null; }
        public int GetSheetIndex(string sheetName) { return sheets.IndexOf(sheetName); }
        public bool ExistSheetByName(string sheetName) { return sheets.Exists(s => string.Equals(s, sheetName, StringComparison.OrdinalIgnoreCase)); }

        /// <summary>Cells of the active sheet that carry a memo, as "row,col".</summary>
        public ISet<string> Memos { get; } = new HashSet<string>();

        /// <summary>The selected cell of the active sheet, 0-based.</summary>
        public int SelectedRow { get; set; }
        public int SelectedCol { get; set; }

        /// <summary>Whether the selection lies in the data area of a pivot table: the active cell in a data column
        /// of the selected pivot table, below its header.</summary>
        public bool SelectionInPivotData
        {
            get { return PivotLayout.SelectedPivot != null && SelectedPivotColumn(true) >= PivotLayout.SelectedPivot.AreaFields(1).Count; }
        }

        public bool IsSelectionHasMemo() { return Memos.Contains(SelectedRow + "," + SelectedCol); }
        public bool IsRangeInPivotTableData() { return SelectionInPivotData; }

        /// <summary>Today's date or time in one of the simple formats the date/time dialog lists.</summary>
        public string GetSimpleDateList(int kind, int index)
        {
            var formats = kind == 0
                ? new[] { "yyyy-MM-dd", "yyyy/MM/dd", "MM/dd/yyyy", "dd MMMM yyyy" }
                : new[] { "HH:mm", "HH:mm:ss", "h:mm tt", "h:mm:ss tt" };
            return index >= 0 && index < formats.Length ? DateTime.Now.ToString(formats[index], System.Globalization.CultureInfo.InvariantCulture) : "";
        }

        /// <summary>The pivot tables of the document and the one the selection lies in.</summary>
        private CHclPivotLayoutMgrProxy pivotLayout;

        public CHclPivotLayoutMgrProxy PivotLayout { get { return pivotLayout ?? (pivotLayout = NewPivotLayout()); } }

        public CHclPivotLayoutMgrProxy GetPivotLayoutManager() { return PivotLayout; }

        /// <summary>How often the built-in names were brought up to date with the sheets.</summary>
        public int BuiltInNameSyncs { get; private set; }

        public void DoSyncBuiltInName() { BuiltInNameSyncs++; }

        /// <summary>Fills an action's set with the values the document holds for it.</summary>
        public virtual void FillDefault(int actionId, HncParameterSet set)
        {
            switch (actionId)
            {
                case 53920: // row height
                    set.SetDouble(PVALUE.VALUE, GetRowHeight(SelectedRow));
                    break;
                case 53924: // column width
                    set.SetDouble(PVALUE.VALUE, GetColWidth(SelectedCol));
                    break;
                case 53936: // sheet name
                    set.SetString(PSTRING.VALUE, GetSheetName(ActiveSheet));
                    break;
                case 45780: // chart data, as its dialog opens and as its edits go
                case 45809:
                    FillChartData(actionId, set);
                    break;
                case 55649: // sparkline group
                    FillSparklineGroup(set);
                    break;
                case 55650: // one sparkline
                    FillSparkline(set);
                    break;
                case 53928: // standard column width
                case 53938: // hidden sheets
                case 53398: // document security level
                case 54019: // sheet protection
                case 54022: // book protection
                case 54018: // the options the sheet was last protected with
                case 54024: // allow-edit ranges
                case 54028: // the allow-edit range of the selection
                case 54194: // group
                case 54196: // ungroup
                    FillRowsColsSheets(actionId, set);
                    break;
                case 53779: // define a name
                    FillDefineNameDefault(set);
                    break;
                case 53575: // go to
                    FillGotoDefault(set);
                    break;
                case 53716: // zoom
                    FillZoomDefault(set);
                    break;
                case 53358: // document information
                    FillDocInfoDefault(set);
                    break;
                case 53777: // function wizard
                    FillFunctionDefault(set);
                    break;
                case 53559: // remove cells; insert cells, edit cells, insert copied cells
                case 53760:
                case 53814:
                case 53772:
                    FillRemoveDefault(set);
                    break;
                case 54088: // formula stepping: the active cell
                    set.SetInt(16385, SelectedRow);
                    set.SetInt(16386, SelectedCol);
                    set.SetInt(16387, ActiveSheet);
                    break;
                case 53889: // value format of the cell format dialog
                case 53890: // cell format
                    FillCellFormat(set);
                    break;
                case 53620: // the find and replace formats: the one kept, else a plain cell's
                case 53633:
                    set.Merge((actionId == 53620 ? FindFormat : ReplaceFormat) ?? DefaultCellFormat());
                    break;
                case 54226: // edit the imported query of the selection
                    FillEditQuery(set);
                    break;
                case 54160: // sort
                    FillSortDefault(set);
                    break;
                case 54166: // subtotal
                    FillSubtotalDefault(set);
                    break;
                case 54167: // data validation
                    FillValidationDefault(set);
                    break;
                case 54174: // remove duplicates
                    FillRemoveDuplicatesDefault(set);
                    break;
                case 54179: // advanced filter
                    FillAdvancedFilterDefault(set);
                    break;
                case 33781: // the selected form control's properties
                    FillFormWidget(set);
                    break;
                case 53280: // print
                    FillPrintDefault(set);
                    break;
                case 53264: // page setup, on each of its tabs
                case 53697:
                case 54849:
                case 53292:
                case 53294:
                    FillPageSetupDefault(set);
                    break;
                case 53265: // the header/footer editor run as its own command, and its font
                case 53952:
                    FillHeaderFooterDefault(actionId, set);
                    break;
                case 53527: // paste special
                    FillPasteSpecialDefault(set);
                    break;
                case 53795: // hyperlink
                case 55105:
                    FillHyperlinkDefault(actionId, set);
                    break;
                case 53778: // unit convert
                    FillUnitConvertDefault(set);
                    break;
                case 53541: // fill series
                    FillSeriesDefault(set);
                    break;
                case 53944: // cell styles
                case 53838: // date and time formats
                    FillFormatCells2(actionId, set);
                    break;
                case 54171: // consolidate
                case 54032: // scenarios: the list, add, edit, the changing cells' values
                case 54034:
                case 54035:
                case 54036:
                case 54038:
                case (int)ActionId.IDM_SCENARIO_EDIT:
                case 54258: // record form
                case 55312: // make a table
                case 55314: // resize a table
                    FillDataAnalysisDefault(actionId, set);
                    break;
                case 54108: // options
                case 54110: // custom lists
                case 54111: // lists imported from a range
                case 54311: // version information
                    FillOptions(actionId, set);
                    break;
                case 54208: // pivot tables: new, wizard, options, field settings, advanced, groups, calculated fields
                case 54354:
                case 54360:
                case 54359:
                case 34832:
                case TdActions.TD_GET_PIVOT_INFO:
                case TdActions.TD_GET_NUMBER_GROUP_VALUE:
                case 54370:
                case 54356:
                case 54361: // the pivot filter menu's field
                    FillPivot(actionId, set);
                    break;
                case 34263: // repeat the last find
                    set.Merge(lastFind);
                    break;
            }
        }

        /// <summary>Takes the change an action makes, where the document keeps what it changes; false when the
        /// document refuses it.</summary>
        public virtual bool ApplyAction(int actionId, HncParameterSet set)
        {
            switch (actionId)
            {
                case 45768: // chart data: direction, range, categories, series, the dialog closing
                case 45780:
                case 45809:
                case 45810:
                case 45811:
                case 45812:
                case 45813:
                case 45814:
                case 45816:
                case 45817:
                    ApplyChartAction(actionId, set);
                    break;
                case (int)HclEngineProxy.CmdFindReplace.CMD_FIND_EXECUTE:
                case (int)HclEngineProxy.CmdFindReplace.CMD_REPLACE_EXECUTE:
                case (int)HclEngineProxy.CmdFindReplace.CMD_REPLACE_ALL:
                case (int)HclEngineProxy.CmdFindReplace.CMD_FIND_ALL:
                    ApplyFindReplace(actionId, set);
                    break;
                case 53620: // the find and replace formats: set and removed
                case 53621:
                case 53633:
                case 53634:
                    ApplyFindReplaceFormat(actionId, set);
                    break;
                case 54224: // import a query, new or edited
                case 54225:
                case 54226:
                    ApplyExternalData(actionId, set);
                    break;
                case 53507: // cut, copy, hyperlinks
                case 53508:
                case 53795:
                case 55105:
                case 55106:
                    ApplyEditInsertAction(actionId, set);
                    break;
                case 53944: // the chosen cell style goes on the selection
                    ApplyCellStyle(set);
                    break;
                case 53890: // the cell format goes on the selection
                    ApplyCellFormat(set);
                    break;
                case 54613: // conditional format rules deleted from the selection or the sheet
                case 54614:
                    DeleteConditions(actionId == 54613);
                    break;
                case 33781: // the selected form control's properties
                    ApplyFormWidget(set);
                    break;
                case 53273: // print area set and cleared; page setup, on each of its tabs
                case 53274:
                case 53264:
                case 53697:
                case 54849:
                case 53292:
                case 53294:
                    ApplyPageSetup(actionId, set);
                    break;
                case 54171: // consolidate
                case 54034: // scenarios: add, edit, save and commit the values, delete
                case 54035:
                case 54038:
                case 54039:
                case (int)ActionId.IDM_SCENARIO_SAVE:
                case (int)ActionId.IDM_SCENARIO_EDIT:
                case (int)HclCommandId.AddRecordAction:
                case (int)HclCommandId.UpdateRecordAction:
                case (int)HclCommandId.RemoveRecordAction:
                case 55312: // make or resize a table
                case 55314:
                case (int)HclCommandId.BenfordAnalysisAction:
                    return ApplyDataAnalysis(actionId, set);
                case 54167: // data validation
                    return ApplyValidation(set);
                case 54108: // options, custom lists
                case 54110:
                case 54111:
                    ApplyOptions(actionId, set);
                    break;
                case 53937: // sheets: hide, unhide, rename, standard width; protection: sheet, book, allow-edit ranges
                case 53938:
                case 53936:
                case 53928:
                case 54018:
                case 54019:
                case 54021:
                case 54022:
                case 54024:
                    return ApplyRowsColsSheets(actionId, set);
                case 53731: // freeze panes, unfreeze
                case 53732:
                    WindowFixed = actionId == 53731;
                    break;
                case 54049: // macros: record, options, the selected object's macro
                case 54055:
                case 54056:
                    ApplyMacro(actionId, set);
                    break;
                case 34263: // repeat the last find from the active cell
                    FindNext(set);
                    break;
                case 53575: // go to
                    return ApplyGoto(set);
            }
            return true;
        }

        public const double DefaultRowHeight = 16.5;
        public const double DefaultColWidth = 8.5;

        /// <summary>Row heights and column widths of the active sheet that differ from the default.</summary>
        public IDictionary<int, double> RowHeights { get; } = new Dictionary<int, double>();
        public IDictionary<int, double> ColWidths { get; } = new Dictionary<int, double>();

        public double GetRowHeight(int row) { double h; return RowHeights.TryGetValue(row, out h) ? h : DefaultRowHeight; }
        public double GetColWidth(int col) { double w; return ColWidths.TryGetValue(col, out w) ? w : DefaultColWidth; }
    }
}

namespace HclEngineWrapper
{
    using HclAppModule;

    public partial class HclDRMManagerProxy
    {
        private static readonly HclDRMManagerProxy instance = new HclDRMManagerProxy();

        public static HclDRMManagerProxy Instance { get { return instance; } }

        private static bool Allowed()
        {
            return HclDocProxy.Active == null || !HclDocProxy.Active.DRMRestricted;
        }

        public bool CheckActionExecute(int actionId) { return Allowed(); }
        public bool CheckActionExecute(string commandName, IntPtr windowHandle) { return Allowed(); }
        public bool CheckActionEnable(int actionId) { return Allowed(); }
        public bool CheckActionEnable(string commandName, IntPtr windowHandle) { return Allowed(); }
    }
}
