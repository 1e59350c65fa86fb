/*
 * Runs a page setup dialog with page, margin, header/footer and sheet tabs, whose values live in
 * the inherited parameter set Set and are keyed by ItemId. The constructor resets the per-tab
 * state. OnInitFocus then finds each tab's controls and binds them to Set, and OnInitDialog wires
 * the tab strip and command buttons and chooses the opening tab. The host supplies the paper
 * lists, paper sizes, sheet counts and header/footer sections through public events, which are
 * raised as the user changes paper or header choices. On OK, validation runs first and then each
 * tab's apply method in page, margin, header, sheet order, and any failure stops the sequence with
 * isValid false. The print and preview buttons reuse that same OK path.
 */
namespace Hcl.Dialog
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Text;
    using Hcl.Actor.File;
    using Hcl.Widgets;
    using HclAppModule;
    using HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Native;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hnc.Office;
    using Hnc.Office.Dlg;

    /// <summary>
    /// 页面设置对话框
    /// </summary>
    internal class PageSetupDlg : HclRangePickableDlg
    {
        #region Field

        /// <summary>
        /// Set to false at the start of OnOK and to true only after every validation and apply step
        /// has passed. The print and preview handlers read it through GetValid to decide whether to
        /// continue after calling OnOK.
        /// </summary>
        private bool isValid;

        /// <summary>
        /// This field is static, so all instances of the dialog share one value.
        /// OnTabChanged_Commanding stores the last selected tab index here. SetDefaultTab falls
        /// back to it when ID_DefaultTab holds a value other than 1, 2, 4 or 8, so a new dialog can
        /// reopen on the tab used last.
        /// </summary>
        protected static int tabIndex = 0;

        /// <summary> Dlg option </summary>
        private Hnc.Controls.Widgets.Tab tab;

        #region 页面设置选项卡相关变量

        /// <summary> 页面设置选项卡初始化状态 </summary>
        private bool isInitPageTab;

        /// <summary> 纸张大小编号 </summary>
        private ulong paperNumber;

        /// <summary> 纸张类型名称 </summary>
        private string strPaperName;

        #endregion

        #region PageSetupDlg_Page.cs

        //页面设置选项卡上的控件 横向按钮
        private Hnc.Controls.Widgets.Button btnLandScape;

        //页面设置选项卡上的控件 纵向按钮
        private Hnc.Controls.Widgets.Button btnPortrait;

        //页面设置选项卡上的控件 缩放比例或者打印最合适大小单选框
        private Hnc.Controls.Widgets.ISelectEditable selectEditableZoom;

        //页面设置选项卡上的控件 缩放比例数值
        private Hnc.Controls.Widgets.Spin spinPrintScale;

        //页面设置选项卡上的控件 横向最大打印宽度数值框
        private Hnc.Controls.Widgets.Spin spinFitWidth;

        //页面设置选项卡上的控件 纵向最大高度打印宽度数值框
        private Hnc.Controls.Widgets.Spin spinFitHeight;

        //页面设置选项卡上的控件 纸张类型列表控件
        private Hnc.Controls.Widgets.Combo comboPaperName;

        //页面设置选项卡上的控件 打印分辨率列表控件
        private Hnc.Controls.Widgets.Combo comboResolution;

        //页面设置选项卡上的控件 起始页码自动或者手动
        private Hnc.Controls.Widgets.ISelectEditable selectStartPage;

        //页面设置选项卡上的控件 起始页码数值
        private Hnc.Controls.Widgets.Spin spinPageNumber;

        //页面设置选项卡的默认纸张类型
        protected int  m_nDefPaper;

        #endregion

        #region PageSetupDlg_Margin.cs

        #region MarginTab               

        /// <summary> 页面边距选项卡初始化状态 </summary>
        private bool isInitMarginTab;

        /// <summary>
        /// Each margin spin handler and each centring check box handler sets a property on this
        /// preview and then calls InvalidateVisual, so the drawing follows the margin being edited.
        /// </summary>
        private MarginPreview marginPreview;

        /// <summary> 页眉边距数值控件 </summary>
        private Spin spinMarginHeader;

        /// <summary> 上边距数值控件 </summary>
        private Spin spinMarginTop;

        /// <summary> 左边距数值控件 </summary>
        private Spin spinMarginLeft;

        /// <summary> 右边距数值控件 </summary>
        private Spin spinMarginRight;

        /// <summary> 下边距数值控件 </summary>
        private Spin spinMarginBottom;

        /// <summary> 页脚边距数值控件 </summary>
        private Spin spinMarginFooter;

        /// <summary> 水平居中选中状态指示控件 </summary>
        private Check checkHorizAlign;

        /// <summary> 垂直居中选中状态指示控件 </summary>
        private Check checkVertAlign;

        #endregion

        #endregion

        #region PageSetupDlg_Header.cs

        #region HeaderTab

        /// <summary>
        /// Starts false from init_HeaderTab and becomes true once initControl_HeaderTab has run.
        /// OnApply_HeaderTab returns it directly, so OnOK stops at the header stage if the header
        /// controls were never set up.
        /// </summary>
        private bool isInitHeaderTab;

        /// <summary>
        /// Holds the preset header captions, followed when needed by one custom caption. Item i
        /// corresponds to listHeaderCode[i], which holds the format code for that choice.
        /// </summary>
        private Hnc.Controls.Widgets.Combo comboHeader;
        /// <summary>
        /// Shows the raw format code of the current header choice; OnSelectHeaderSetup refreshes
        /// it.
        /// </summary>
        private Hnc.Controls.Widgets.Edit editHeaderText;
        /// <summary>
        /// Footer counterpart of comboHeader: item i corresponds to listFooterCode[i].
        /// </summary>
        private Hnc.Controls.Widgets.Combo comboFooter;
        private Hnc.Controls.Widgets.Edit editFooterText;
        /// <summary>
        /// When true, HeaderFooterComboUpdate replaces the last entry of listHeaderCode instead of
        /// appending one. OnHeaderEditDlg_Commanding turns it on once a custom item exists or the
        /// list has grown past codeSize, so repeated edits keep a single custom entry.
        /// </summary>
        private bool isHeaderUpdate;
        /// <summary>
        /// Footer counterpart of isHeaderUpdate, set by OnFooterEditDlg_Commanding and checked
        /// against listFooterCode.
        /// </summary>
        private bool isFooterUpdate;
        /// <summary>
        /// Number of preset codes. FillFormatCode records it only when the current code matches a
        /// preset, and it stays 0 otherwise. Header and footer share it, so the footer fill, which
        /// runs second, overwrites the header's value when it also matches.
        /// </summary>
        private int codeSize;

        /// <summary>
        /// 左对齐默认定义
        /// </summary>
        private string strLeftDef;
        /// <summary>
        /// 中对齐默认定义
        /// </summary>
        private string strCenterDef;
        /// <summary>
        /// 右对齐默认定义
        /// </summary>
        private string strRightDef;

        /// <summary>
        /// 页眉字符串
        /// </summary>
        private string strHeader;
        /// <summary>
        /// 页脚字符串
        /// </summary>
        private string strFooter;

        /// <summary>
        /// 页眉编码
        /// </summary>
        private string strHeaderResult;
        /// <summary>
        /// 页脚编码
        /// </summary>
        private string strFooterResult;

        /// <summary>
        /// 页眉编码列表
        /// </summary>
        private List<string> listHeaderCode;
        /// <summary>
        /// 页脚编码列表
        /// </summary>
        private List<string> listFooterCode;

        #endregion

        #endregion

        #region PageSetupDlg_Sheet.cs

        /// <summary>
        /// 工作表选项卡初始化状态
        /// </summary>
        private bool isInitSheetTab;

        /// <summary> 打印区域编辑控件 </summary>
        private Hcl.Widgets.PickRangePanel editPrintArea;

        /// <summary> 打印区域输入控件-上边区域 </summary>
        private Hcl.Widgets.PickRangePanel editRepeatRow;

        /// <summary> 打印区域输入控件-左边区域 </summary>
        private Hcl.Widgets.PickRangePanel editRepeatCol;

        /// <summary> 打印行标区域选中状态指示控件 </summary>
        private Check checkPrintIsTitleRow;

        /// <summary> 打印网格线选中状态指示控件 </summary>
        private Check checkPrintIsGridLine;

        /// <summary> 打印行列表头选中状态指示控件 </summary>
        private Check checkPrintIsNoSharp;

        /// <summary> 打印单元格批注选中状态指示控件 </summary>
        private Check checkPrintIsMemo;

        /// <summary> 页顺序行优先按钮 </summary>
        private Hnc.Controls.Widgets.Button btnRowPriority;

        /// <summary> 页顺序列优先按钮 </summary>
        private Hnc.Controls.Widgets.Button btnColPriority;

        #endregion

        /// <summary>
        /// Guards Dispose so that a second call returns before unregistering handlers or calling
        /// the base again.
        /// </summary>
        private bool disposed;

        #endregion

        #region Event

        /// <summary>
        /// 获取纸张类型列表(外部事件)
        /// </summary>
        public event System.Func<string, List<string>, List<int>, bool> GetPaperTypeList;

        /// <summary> 纸张类型名称获取依赖注入方法 </summary>
        public event MakePaperInfoRef MakePaperInfo;

        /// <summary> 外部获取工作表数目依赖注入方法 </summary>
        public event Func<int> GetSheets;

        /// <summary> 外部获取页眉数据依赖注入方法 </summary>
        public event Func<int, bool, string> Get_FilePageSetup_HeadFootString;

        /// <summary> 外部输出页眉数据依赖注入方法 </summary>
        public event Action<int, string, int, bool> Set_FilePageSetup_HeadFootString;

        /// <summary> 预览事件 </summary>
        public event EventHandler ExecutePreview;

        #endregion

        #region Attribute

        /// <summary>
        /// OnInitDialog reads this to hide or wire the print and preview buttons.
        /// initControl_SheetTab reads it to disable the print-area, title-range and memo controls
        /// when it is false. It only has an effect if set before those two methods run.
        /// </summary>
        public bool EnablePreview { get; set; }
        #endregion

        #region Ctor & Default dtor

        /// <summary>
        /// Loads the dialog layout from the named XML resource through the base class, then resets
        /// the page, margin and header state. No control is looked up here; that happens in
        /// OnInitFocus, so the control fields are null until then.
        /// </summary>
        public PageSetupDlg(Hnc.Controls.Engine engine)
            : base(engine, @"hcell_page_setup_dlg.xml")
        {
            // Only the page, margin and header state are reset here. The sheet tab's flag keeps
            // the default false of a bool until initControl_SheetTab sets it.
            this.init_PageTab();
            this.init_MarginTab();
            this.init_HeaderTab();

            this.isValid = false;
        }
                                        
        /// <summary>
        /// 析构函数
        /// </summary>
        /// <param name="disposing">非NULL进行析构</param>
        protected override void Dispose(bool disposing)
        {
            // A repeated Dispose call returns here, skipping both the handler removal and the base
            // call.
            if (disposed)
                return;
            if (disposing)
            {
                // Handlers are removed only on the explicit disposal path, not when Dispose is
                // called with disposing false.
                this.UnregisterEvent();
            }
            base.Dispose(disposing);
            this.disposed = true;
        }

        /// <summary>
        /// 析构对话框相关事件
        /// </summary>
        private void UnregisterEvent()
        {
            GetPaperTypeList.Dispose();
            GetSheets.Dispose();
            Get_FilePageSetup_HeadFootString.Dispose();
            Set_FilePageSetup_HeadFootString.Dispose();
            ExecutePreview.Dispose();
            if (MakePaperInfo != null)
            {
                // GetInvocationList returns an array, so removing each delegate inside the loop
                // does not change the sequence being walked. Afterwards MakePaperInfo holds no
                // handlers.
                foreach (System.Delegate d in MakePaperInfo.GetInvocationList())
                {
                    this.MakePaperInfo -= d as MakePaperInfoRef;
                }
            }
        }

        #endregion

        #region Method

        #region 事件处理

        /// <summary>
        /// Finds and binds the controls in tab order. The page tab comes first because
        /// OnSetActive_MarginTab reads the checked state of btnLandScape, and the margin spins must
        /// exist before it assigns their Min and Max. Calling OnSetActive_MarginTab right away
        /// gives the margin spins limits from the stored paper size before the user opens that tab.
        /// </summary>
        protected override void OnInitFocus()
        {
            base.OnInitFocus();
            this.initControl_PageTab();
            this.initControl_MarginTab();
            this.OnSetActive_MarginTab();
            this.initControl_HeaderTab();
            this.initControl_SheetTab();               
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // The layout must contain IDC_Tab, because its Commanding event is attached without a
            // check. That event keeps tabIndex current and recomputes the margin limits when the
            // margin tab is chosen.
            tab = Find("IDC_Tab", true) as Hnc.Controls.Widgets.Tab;
            tab.Commanding += OnTabChanged_Commanding;

            // Each of the print and preview buttons is either hidden or wired, depending on
            // EnablePreview, and a missing button is skipped.
            Button button1 = Find("IDC_Print", true) as Button;
            if (button1 != null)
            {
                if (!this.EnablePreview)
                {
                    button1.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                }
                else
                {
                    button1.Commanding += btnPrint_Commanding;
                }
            }

            Button button2 = Find("IDC_Preview", false) as Button;
            if (button2 != null)
            {
                if (!this.EnablePreview)
                {
                    button2.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                }
                else
                {
                    button2.Commanding += btnPreview_Commanding;
                }
            }

            // Unlike the print and preview buttons, this button is wired without a null check, so
            // the layout must contain IDC_Option.
            Button button3 = Find("IDC_Option", true) as Button;
            button3.Commanding += btnOption_Commanding;
            
            // 显示默认的选项卡,根据传进来的参数有所变化
            this.SetDefaultTab(); 
        }

        /// <summary>
        /// Maps the power-of-two value in ID_DefaultTab to a tab index: 1 gives 0, 2 gives 1, 4
        /// gives 2 and 8 gives 3. Any other value, such as 3, selects the static tabIndex. A
        /// missing item leaves the tab strip's own selection untouched.
        /// </summary>
        private void SetDefaultTab()
        {
            if (!Set.ItemExist((int)ItemId.ID_DefaultTab))
            {
                return;
            }

            switch (Set.GetInt((int)ItemId.ID_DefaultTab))
            {
                case 1:
                    this.tab.SelectedIndex = 0;
                    break;

                case 2:
                    this.tab.SelectedIndex = 1;
                    break;

                case 4:
                    this.tab.SelectedIndex = 2;
                    break;

                case 8:
                    this.tab.SelectedIndex = 3;
                    break;

                default:
                    this.tab.SelectedIndex = tabIndex;
                    break;
            }
        }

        /// <summary>
        /// Each apply step both validates and writes values into Set, and a false result returns at
        /// once without calling base.OnOK. Steps before the failing one have already written their
        /// values. base.OnOK is reached only after all four steps succeed.
        /// </summary>
        protected override void OnOK()
        {
            // Reset first, so a failed attempt after an earlier successful one does not report
            // success to the print and preview handlers.
            this.isValid = false;
            // 参数验证
            if (!OnCheckValidateValue())
            {
                return;
            }

            // 页面设置选项卡的参数传递
            if (!this.OnApply_PageTab())
            {
                return;
            }

            // 页边距选项卡的参数传递
            if (!this.OnApply_MarginTab())
            {
                return;
            }

            // 页眉/页脚选项卡的参数传递
            if (!this.OnApply_HeaderTab())
            {
                return;
            }

            // 工作表选项卡的参数传递
            if (!OnApply_SheetTab())
            {
                return;
            }
            this.isValid = true;
            base.OnOK();
        }
                             
        /// <summary>
        /// When the sheet tab is the visible one, its range checks run here before the base
        /// validation, so an invalid range stops OnOK before any tab writes values. The same checks
        /// run again in OnOK's sheet step. On any other tab only the base validation applies here.
        /// </summary>
        protected override bool OnCheckValidateValue()
        {
            TabItem sheetTab = this.tab.Find("IDC_SheetTab", false) as TabItem;
            if ((sheetTab == this.tab.SelectedTabItem) && (!OnApply_SheetTab()))
            {
                return false;
            }

            return base.OnCheckValidateValue();
        }

        /// <summary>
        /// The margin limits depend on paper size and orientation, which may have changed on the
        /// page tab, so they are recomputed each time index 1 is selected. The selected index is
        /// then kept in the static tabIndex for SetDefaultTab.
        /// </summary>
        private void OnTabChanged_Commanding(object sender, EventArgs e)
        {
            Tab tabControl = sender as Tab;

            int focusIndex = tabControl.SelectedIndex;

            if (focusIndex == 1)
            {
                this.OnSetActive_MarginTab();
            }

            tabIndex = tabControl.SelectedIndex;
        }

        private bool GetValid()
        {
            return this.isValid;
        }

        /// <summary>
        /// Runs the full OK sequence first. Only if every step succeeded does it write a fixed
        /// command value into the ID_CMDID_INFO item.
        /// </summary>
        private void btnPrint_Commanding(object sender, EventArgs e)
        {
            this.OnOK();

            if (!GetValid())
            {
                return;
            }

            // By this point base.OnOK has already run inside OnOK, so the value is written after
            // the base OK handling.
            Set.SetUInt((int)ItemId.ID_CMDID_INFO, 9, 53280);
        }

        /// <summary>
        /// Runs the full OK sequence, then raises ExecutePreview with null event arguments and
        /// closes the dialog. If OK fails, it returns without raising the event or closing.
        /// </summary>
        private void btnPreview_Commanding(object sender, EventArgs e)
        {
            this.OnOK();

            if (!GetValid())
            {
                return;
            }

            if (ExecutePreview != null)
            {
                ExecutePreview(this, null);
            }

            base.Close();
        }

        /// <summary>
        /// Walks the installed printer names and builds a PrinterSettings for each one to test
        /// IsDefaultPrinter. For the first default printer it asks the printer manager for a proxy
        /// and opens that printer's property dialog, owned by this window. It returns after the
        /// default printer even when no proxy is found, and does nothing when no printer reports
        /// being the default.
        /// </summary>
        private void btnOption_Commanding(object sender, EventArgs e)
        {
            // 取默认的打印机
            foreach (String strPrintName in PrinterSettings.InstalledPrinters)
            {
                PrinterSettings settings = new PrinterSettings();
                settings.PrinterName = strPrintName;
                if (settings.IsDefaultPrinter)
                {
                    HclPrinterProxy pPrinter = HclEngineProxy.GetInstance().GetPrinterManager().FindPrinter(strPrintName);
                    if (pPrinter != null)
                    {
                        pPrinter.DoPrinterPropertyDlg(base.GetHandle(), HclDlgApp.CurrentMarker);
                    }
                    return;
                }
            }
        }
        #endregion

        #region 页面设置选项卡 Page

        /// <summary>
        /// 页面设置选项卡参数初始化
        /// </summary>
        private void init_PageTab()
        {
            // -1 means no paper in the list matched the stored paper size; _InitPaperTypeList
            // overwrites it when an entry matches.
            this.m_nDefPaper = -1;
            this.paperNumber = 0;
            this.strPaperName = "";
            this.isInitPageTab = false;
        }

        /// <summary>
        /// 页面设置选项卡控件初始化
        /// </summary>
        private void initControl_PageTab()
        {
            this.btnLandScape = this.Find("IDC_LandScape", true) as Hnc.Controls.Widgets.Button;
            if (btnLandScape != null)
            {
                // Each control is bound to its Set item through Binder before its handler is
                // attached. The two orientation buttons also get click handlers that keep them
                // mutually exclusive.
                Binder.BindCheck(this.btnLandScape, this.Set, (int)ItemId.IDC_IsLandScape, false);
                btnLandScape.Commanding += OnSettingPageDirectionToLandscape_Commanding;
            }

            this.btnPortrait = this.Find("IDC_Portrait", true) as Hnc.Controls.Widgets.Button;
            if (btnPortrait != null)
            {
                Binder.BindCheck(this.btnPortrait, this.Set, (int)ItemId.IDC_IsPortrait, false);
                btnPortrait.Commanding += OnSettingPageDirectionToPortrait_Commanding;
            }

            this.comboPaperName = this.Find("IDC_PaperName", true) as Hnc.Controls.Widgets.Combo;
            if (comboPaperName != null)
            {
                // The paper list is filled and its selection set before the Commanding handler is
                // attached, so OnSetupSizeOfPaper_Commanding is not yet subscribed during filling.
                this._InitPaperTypeList();
                comboPaperName.Commanding += OnSetupSizeOfPaper_Commanding;
            }

            this.selectEditableZoom = this.Find("IDC_Zoom", true) as Hnc.Controls.Widgets.Radio;
            if (selectEditableZoom != null)
            {
                Binder.BindSelect(selectEditableZoom, Set, (int)ItemId.IDC_IsAutoFit, 9);
                // After the binding comes an explicit check: when IDC_IsAutoFit holds 1, the
                // second radio option is selected; otherwise the bound selection stands.
                if (Set.ItemExist((int)ItemId.IDC_IsAutoFit) && (Set.GetUInt((int)ItemId.IDC_IsAutoFit) == 1))
                {
                    this.selectEditableZoom.SelectedIndex = 1;
                }

                selectEditableZoom.Commanding += OnZoomSelChanged_Commanding;
            }

            this.spinPrintScale = this.Find("IDC_PrintScale", true) as Hnc.Controls.Widgets.Spin;
            if (spinPrintScale != null)
            {
                Binder.BindNumberEdit(spinPrintScale, Set, (int)ItemId.IDC_PrintScale, 9);
               
                spinPrintScale.Commanding += OnChangeScale_Commanding;
            }

            this.spinFitWidth = this.Find("IDC_PaperWidth", true) as Hnc.Controls.Widgets.Spin;
            if (spinFitWidth != null)
            {
                Binder.BindNumberEdit(spinFitWidth, Set, (int)ItemId.IDC_FitWidth, 9);

                spinFitWidth.Commanding += OnChangeAutoFit_Commanding;
                // Typing in either fit spin switches the zoom radio to option 1, so entering a
                // page count selects the fit mode without a separate click.
                spinFitWidth.TextChanged += this.spinFit_TextChanged;
            }

            this.spinFitHeight = this.Find("IDC_PaperHeight", true) as Hnc.Controls.Widgets.Spin;
            if (spinFitHeight != null)
            {
                Binder.BindNumberEdit(spinFitHeight, Set, (int)ItemId.IDC_FitHeight, 9);

                spinFitHeight.Commanding += OnChangeAutoFit_Commanding;
                spinFitHeight.TextChanged += this.spinFit_TextChanged;
            }

            this.comboResolution = Find("IDC_Resolution", true) as Combo;
            if (comboResolution != null)
            {
                this.Init_ResolutionComboList();
            }

            this.spinPageNumber = this.Find("IDC_StartPage", true) as Hnc.Controls.Widgets.Spin;
            if (spinPageNumber != null)
            {
                Binder.BindNumberEdit(spinPageNumber, Set, (int)ItemId.IDC_StartPage, 9);
            }

            this.selectStartPage = this.Find("IDC_StartPageType", true) as Hnc.Controls.Widgets.Radio;
            if (this.selectStartPage != null)
            {
                Binder.BindSelect(this.selectStartPage, Set, (int)ItemId.IDC_IsUserStartPage, 9);

                // The start page spin is enabled only when IDC_IsUserStartPage holds 1; any other
                // stored value selects option 0 and disables it. This branch uses spinPageNumber
                // without a null check, so IDC_StartPage must exist whenever IDC_StartPageType
                // does.
                if (this.Set.ItemExist((int)ItemId.IDC_IsUserStartPage))
                {
                    if (this.Set.GetUInt((int)ItemId.IDC_IsUserStartPage) == 1)
                    {
                        this.selectStartPage.SelectedIndex = 1;
                        this.spinPageNumber.IsEnabled = true;
                    }
                    else
                    {
                        this.selectStartPage.SelectedIndex = 0;
                        this.spinPageNumber.IsEnabled = false;
                    }
                }

                this.selectStartPage.Commanding += OnStartPageSelChanged_Commanding;
            }

            // Marks the page tab as set up; OnApply_PageTab writes this flag into
            // ID_IsInitPageTab.
            this.isInitPageTab = true;
        }

        private void spinFit_TextChanged(object sender, EventArgs e)
        {
            // The selection is changed only when it differs, so keystrokes after the first do not
            // set it again.
            if (selectEditableZoom.SelectedIndex != 1)
            {
                selectEditableZoom.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// 根据传进来的nData找到相应的索引返回
        /// </summary>
        /// <param name="pPagerName">列表控件，意义为纸张类型列表</param>
        /// <param name="nData">要查找的数据</param>
        /// <returns>匹配项的索引，找不到时返回选项数目</returns>
        private int _FindDataIndexInCombo(ref Combo pPagerName, int nData)
        { 
            int nIndex = 0;
            int nCount = pPagerName.ItemsCount;    // 获得所有选项的数目
            for (nIndex = 0; nIndex < nCount; nIndex++)
            {
                // Item data is compared as an int; the paper combo stores the paper number there.
                int nCurData = (int)pPagerName.GetItemData(nIndex);

                if (nCurData == nData)
                {
                    return nIndex;
                }
            }
            // When the loop finishes without a match, nIndex equals ItemsCount, so a miss returns
            // the item count. With item data 9, 1, 5, a search for 5 returns 2 and a search for 7
            // returns 3.
            return nIndex;
        }

        /// <summary>
        /// 初始化打印分辨率列表
        /// </summary>
        private void Init_ResolutionComboList()
        {
            // Each value in ID_PrintQualityList becomes a caption such as "600 dpi" for the value
            // 600. The saved ID_PrintQuality string is matched against these captions as text, so
            // it must be stored in the same form.
            HncParameterArray parray = Set.GetItemArray((int)ItemId.ID_PrintQualityList);
            string strDPI = "";
            for (int index = 0; index < parray.GetCount(); index++)
            {
                strDPI = String.Format("{0} dpi", parray.GetInt(index));
                this.comboResolution.AddItem(new Data(strDPI));
            }

            strDPI = Set.GetString((int)ItemId.ID_PrintQuality);
            if (!String.IsNullOrEmpty(strDPI))
            {
                int nFindIndex = this.comboResolution.GetItemIndex(strDPI);
                // If the saved quality is not in the list, the first item is selected, or nothing
                // when the list is empty.
                if (nFindIndex >= 0)
                {
                    this.comboResolution.SelectedIndex = nFindIndex;
                }
                else
                {
                    // 找不到时选中第一个
                    if (comboResolution.ItemsCount > 0)
                    {
                        this.comboResolution.SelectedIndex = 0;
                    }
                    else
                    {
                        this.comboResolution.SelectedIndex = -1;
                    }
                }
            }
            else
            {
                // 获得打印机默认的分辨率
                strDPI = Set.GetString((int)ItemId.ID_PrintDefaultQuality);
                // When no quality is saved, the printer's default is formatted the same way. It is
                // added as the only item when the list is empty, and then selected by looking up
                // its caption, so on a non-empty list it is selected only if a matching caption
                // exists.
                if (!String.IsNullOrEmpty(strDPI))
                {
                    strDPI = String.Format("{0} dpi", strDPI);
                    if (this.comboResolution.ItemsCount <= 0)
                    {
                        this.comboResolution.AddItem(new Data(strDPI));
                    }

                    int index = this.comboResolution.GetItemIndex(strDPI);
                    this.comboResolution.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// 初始化纸张的类型列表，该列表可供页面设置的纸张类型进行选择
        /// </summary>
        private void _InitPaperTypeList()
        {
            // The printer is the one named in ID_PrintName, or an empty name when that item is
            // absent.
            string printName = "";
            if (Set.ItemExist((int)ItemId.ID_PrintName))
            {
                printName = this.Set.GetString((int)ItemId.ID_PrintName);
            }

            List<int> paperLst = new List<int>();
            List<string> strLst = new List<string>();
            // Raised without a null check, so a handler must be attached before OnInitFocus runs.
            // The handler fills two parallel lists. Each combo item shows strLst[i] and carries
            // paperLst[i] as its data, so paperLst must be at least as long as strLst.
            this.GetPaperTypeList(printName, strLst, paperLst);
            int i = 0;
            int nFocus = -1;
            foreach (string strTemp in strLst)
            {
                this.comboPaperName.AddItem(new Data(strTemp, null, paperLst[i]));
                // An entry whose number equals the stored ID_PaperSize becomes both the current
                // paper and the default paper and is selected. If several entries share that
                // number the last one wins, and with no match nFocus stays -1 so nothing is
                // selected. Example: numbers 9, 1, 9 with a stored size of 9 select index 2.
                if (this.Set.ItemExist((int)ItemId.ID_PaperSize)
                    && (this.Set.GetUInt((int)ItemId.ID_PaperSize) >= 0)
                    && ((this.Set.GetUInt((int)ItemId.ID_PaperSize) == paperLst[i])))
                {
                    this.paperNumber = (ulong)paperLst[i];
                    this.m_nDefPaper = paperLst[i];
                    this.strPaperName = strTemp;
                    nFocus = i;
                }

                i++;
            }

            this.comboPaperName.SelectedIndex = nFocus;
        }

        private bool _MakePaperInfo()
        {
            string printName = "";
            if (Set.ItemExist((int)ItemId.ID_PrintName))
            {
                printName = this.Set.GetString((int)ItemId.ID_PrintName);
            }

            
            string szName = "";
            int nWidth = 0;
            int nHeight = 0;
            bool bFind = false;
            // The host resolves the paper by combo index, not by paper number, so its list order
            // must match the order used to fill comboPaperName; with no selection the index is -1.
            // On success the name is cached and the size goes into ID_PaperWidth and
            // ID_PaperHeight, which OnSetActive_MarginTab uses. On failure nothing changes and
            // false is returned, which makes OnApply_PageTab fail.
            bFind = this.MakePaperInfo(printName, this.comboPaperName.SelectedIndex, ref szName, ref nWidth, ref nHeight);

            if (bFind)
            {
                this.strPaperName = szName;
                this.Set.SetUInt((int)ItemId.ID_PaperWidth, 9, nWidth);
                this.Set.SetUInt((int)ItemId.ID_PaperHeight, 9, nHeight);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 当前的页面比例单选框发生变化时的回调
        /// </summary>
        private void OnZoomSelChanged_Commanding(object sender, EventArgs e)
        {
            // Option 0 focuses the scale spin and option 1 focuses the fit-width spin, each with
            // its text selected so the user can type over it; any other index does nothing.
            int index = (sender as ISelectEditable).SelectedIndex;
            if (index == 0)
            {
                this.OnSetupZoomOfPage(true);
            }
            else if (index == 1)
            {
                this.OnSetupAutoFitOfPage(true);
            }
        }

        /// <summary>
        /// 焦点集中在输入框上操作
        /// </summary>
        private void OnSetupAutoFitOfPage(bool bUpdate)
        {
            if (bUpdate)
            {
                this.spinFitWidth.Focus();
                this.spinFitWidth.SelectAll();
            }
        }

        /// <summary>
        /// 焦点集中在输入框上操作
        /// </summary>
        private void OnSetupZoomOfPage(bool bUpdate)
        {
            if (bUpdate)
            {
                this.spinPrintScale.Focus();
                this.spinPrintScale.SelectAll();
            }
        }
        
        /// <summary>
        /// 页面设置参数保存
        /// </summary>
        /// <returns></returns>
        private bool OnApply_PageTab()
        {
            #region 页面方向

            // Only the landscape flag is written here, and a null IsChecked counts as unchecked,
            // giving 0.
            this.Set.SetUInt((int)ItemId.IDC_IsLandScape, 6,
                                (this.btnLandScape.IsChecked ?? false) ? 1 : 0);
            #endregion

            #region 缩放比例或者打印最合适大小
          
            // Any selection other than 0, including -1, stores 1.
            Set.SetUInt((int)ItemId.IDC_IsAutoFit, 9,
                    this.selectEditableZoom.SelectedIndex == 0 ? 0 : 1);

            #endregion

            #region 纸张
            // A failed paper lookup aborts the page tab and therefore the whole OK. The paper
            // number is written only after the dimensions have been stored, and only when an item
            // is selected.
            if (!this._MakePaperInfo())
            {
                return false;
            }
            if (this.comboPaperName.SelectedIndex > -1)
            {
                Set.SetUInt((int)ItemId.ID_PaperSize, 9, (int)this.comboPaperName.GetItemData(this.comboPaperName.SelectedIndex));
            }
            #endregion

            #region 横向/纵向分页数

            // The don't-care state of each fit spin is stored as 1 or 0, separately from its
            // number.
            this.Set.SetUInt((int)ItemId.ID_FitWidthDonCare, 9,
                                spinFitWidth.IsDontCare ? 1 : 0);
            this.Set.SetUInt((int)ItemId.ID_FitHeightDonCare, 9,
                                spinFitHeight.IsDontCare ? 1 : 0);

            #endregion

            #region 打印质量
            // The stored quality is the visible caption, for example "600 dpi", which is what
            // Init_ResolutionComboList matches against the next time the dialog opens.
            if (this.comboResolution.SelectedIndex > -1)
            {
                this.Set.SetString((int)ItemId.ID_PrintQuality,
                                this.comboResolution.GetItemAt(this.comboResolution.SelectedIndex).Caption);
            }
            #endregion

            // Records whether initControl_PageTab ran, as 1 or 0.
            this.Set.SetUInt((int)ItemId.ID_IsInitPageTab, 6, this.isInitPageTab ? 1 : 0);

            return true;
        }

        /// <summary>
        /// Editing the scale spin selects zoom option 0, and OnChangeAutoFit_Commanding selects
        /// option 1 for the fit spins, so the radio follows the last spin edited.
        /// </summary>
        private void OnChangeScale_Commanding(object sender, EventArgs e)
        {
            this.selectEditableZoom.SelectedIndex = 0;
        }

        private void OnChangeAutoFit_Commanding(object sender, EventArgs e)
        {
            this.selectEditableZoom.SelectedIndex = 1;
        }

        /// <summary>
        /// Both buttons are updated on each click so that exactly one orientation is checked.
        /// OnSetActive_MarginTab relies on the state of btnLandScape to swap width and height.
        /// </summary>
        private void OnSettingPageDirectionToPortrait_Commanding(object sender, EventArgs e)
        {
            // 设置Portrait
            btnPortrait.IsChecked = true;
            btnLandScape.IsChecked = false;
        }

        private void OnSettingPageDirectionToLandscape_Commanding(object sender, EventArgs e)
        {
            // 设置LandScape
            btnPortrait.IsChecked = false;
            btnLandScape.IsChecked = true;
        }

        /// <summary>
        /// 纸张名称改变
        /// </summary>
        private void OnSetupSizeOfPaper_Commanding(object sender, EventArgs e)
        {
            // Reads the paper number from the newly selected item's data, so the combo must have a
            // selection when this fires.
            this.paperNumber = (ulong)this.comboPaperName.GetItemData(this.comboPaperName.SelectedIndex);

            HncParameterSet pSet = null;
            // The number goes into the sub-set 1035 of Set under key 16392. Then _MakePaperInfo
            // refreshes the dimensions, and the paper name is stored under key 16394. The name is
            // written after the refresh so it matches the new paper; if the lookup fails, the
            // previously cached name is written instead.
            pSet = this.Set.GetItemSet(1035);
            if (pSet != null)
            {
                pSet.SetUInt(16392, 9, (int)this.paperNumber);
            }

            this._MakePaperInfo();
            if (pSet != null)
            {
                pSet.SetString(16394, this.strPaperName);
            }
        }

        /// <summary>
        /// Option 0 disables the page-number spin; any other option enables it and focuses it with
        /// its text selected.
        /// </summary>
        private void OnStartPageSelChanged_Commanding(object sender, EventArgs e)
        {
            ISelectEditable radioButton = sender as ISelectEditable;
            if (radioButton.SelectedIndex == 0)
            {
                this.spinPageNumber.IsEnabled = false;
            }
            else
            {
                this.spinPageNumber.IsEnabled = true;
                this.spinPageNumber.Focus();
                this.spinPageNumber.SelectAll();
            }
        }
        #endregion

        #region 页边距选项卡 Margin

        /// <summary>
        /// 页边距选项卡参数初始化
        /// </summary>
        private void init_MarginTab()
        {
            this.isInitMarginTab = false;
        }

        /// <summary>
        /// 页边距选项卡控件初始化
        /// </summary>
        private void initControl_MarginTab()
        {
            this.spinMarginHeader = this.Find("IDC_MarginHeader", true) as Spin;
            if (this.spinMarginHeader != null)
            {
                // Each margin spin is bound to its Set item. Both Commanding and GotFocused go to
                // one handler, so clicking into a spin or tabbing into it moves the highlighted
                // line in marginPreview.
                Binder.BindNumberEdit(this.spinMarginHeader, Set, (int)ItemId.IDC_MarginHeader, 4);

                this.spinMarginHeader.Commanding += OnMarginSpinFocused_Commanding;
                this.spinMarginHeader.GotFocused += OnMarginSpinFocused_Commanding;
            }

            this.spinMarginTop = this.Find("IDC_MarginTop", true) as Spin;
            if (this.spinMarginTop != null)
            {
                Binder.BindNumberEdit(this.spinMarginTop, Set, (int)ItemId.IDC_MarginTop, 4);

                this.spinMarginTop.Commanding += OnMarginSpinFocused_Commanding;
                this.spinMarginTop.GotFocused += OnMarginSpinFocused_Commanding;
            }

            this.spinMarginLeft = this.Find("IDC_MarginLeft", true) as Spin;
            if (this.spinMarginLeft != null)
            {
                Binder.BindNumberEdit(this.spinMarginLeft, Set, (int)ItemId.IDC_MarginLeft, 4);

                this.spinMarginLeft.Commanding += OnMarginSpinFocused_Commanding;
                this.spinMarginLeft.GotFocused += OnMarginSpinFocused_Commanding;
            }

            this.spinMarginRight = this.Find("IDC_MarginRight", true) as Spin;
            if (this.spinMarginRight != null)
            {
                Binder.BindNumberEdit(this.spinMarginRight, Set, (int)ItemId.IDC_MarginRight, 4);

                this.spinMarginRight.Commanding += OnMarginSpinFocused_Commanding;
                this.spinMarginRight.GotFocused += OnMarginSpinFocused_Commanding;
            }

            this.spinMarginBottom = Find("IDC_MarginBottom", true) as Spin;
            if (this.spinMarginBottom != null)
            {
                Binder.BindNumberEdit(this.spinMarginBottom, Set, (int)ItemId.IDC_MarginBottom, 4);

                this.spinMarginBottom.Commanding += OnMarginSpinFocused_Commanding;
                this.spinMarginBottom.GotFocused += OnMarginSpinFocused_Commanding;
            }

            this.spinMarginFooter = this.Find("IDC_MarginFooter", true) as Spin;
            if (this.spinMarginFooter != null)
            {
                Binder.BindNumberEdit(this.spinMarginFooter, Set, (int)ItemId.IDC_MarginFooter, 4);

                this.spinMarginFooter.Commanding += OnMarginSpinFocused_Commanding;
                this.spinMarginFooter.GotFocused += OnMarginSpinFocused_Commanding;
            }

            this.checkHorizAlign = this.Find("IDC_HorizAlign", true) as Check;
            if (this.checkHorizAlign != null)
            {
                // The check boxes are bound to the centring items, and their handlers update only
                // the preview drawing.
                Binder.BindCheck(this.checkHorizAlign, Set, (int)ItemId.IDC_HorzCenter, false);
                this.checkHorizAlign.Commanding += OnHorizAlignCheck_Commanding;
            }

            this.checkVertAlign = this.Find("IDC_VertAlign", true) as Check;
            if (this.checkVertAlign != null)
            {
                Binder.BindCheck(this.checkVertAlign, Set, (int)ItemId.IDC_VertCenter, false);
                this.checkVertAlign.Commanding += OnVertAlignCheck_Commanding;
            }

            this.marginPreview = Find("IDC_Preview", true) as MarginPreview;
            // The preview gets the dialog's marker and starts with centring that matches the two
            // bound check boxes. It reads both check boxes, so they must exist whenever the
            // preview does.
            if (this.marginPreview != null)
            {
                bool bHalign = this.checkHorizAlign.IsChecked ?? false ? true : false;
                bool bValign = this.checkVertAlign.IsChecked ?? false ? true : false;
                this.marginPreview.Marker = base.Marker;
                this.marginPreview.SheetHorizAlign = bHalign ? MarginPreview.SheetAlign.Center : MarginPreview.SheetAlign.None;
                this.marginPreview.SheetVertAlign = bValign ? MarginPreview.SheetAlign.Center : MarginPreview.SheetAlign.None;
                this.marginPreview.InvalidateVisual();
            }

            this.isInitMarginTab = true;
        }
        
        /// <summary>
        /// 根据纸张大小设置页边距控件的取值范围
        /// </summary>
        /// <returns></returns>
        private bool OnSetActive_MarginTab()
        {
            // 从CurSet中获取页面宽度和页面高度
            int nWidth = this.Set.GetUInt((int)ItemId.ID_PaperWidth);
            // The paper dimensions come from Set, as _MakePaperInfo wrote them.
            int nHeigth = this.Set.GetUInt((int)ItemId.ID_PaperHeight);

            //
            // 默认页面为纵向，横向时交换宽度和高度
            //
            int nTmp;
            // In landscape, width and height are swapped so that nWidth is always the horizontal
            // extent used for the left and right limits.
            if (btnLandScape.IsChecked ?? false)
            {
                nTmp = nWidth;
                nWidth = nHeigth;
                nHeigth = nTmp;
            }

            // One unit is kept free: for a 2100 by 2970 portrait page the largest extents are 2099
            // and 2969.
            int nMaxWidth = nWidth - 1;
            int nMaxHeight = nHeigth - 1;

            int nMarginMin = 0;

            // The opposing margins are read from Set, not from the spins, so the limits reflect
            // stored values rather than unsaved edits in the other spins.
            int nMarginHeader = this.Set.GetInt((int)ItemId.IDC_MarginHeader);
            int nMarginTop = this.Set.GetInt((int)ItemId.IDC_MarginTop);
            int nMarginBottom = this.Set.GetInt((int)ItemId.IDC_MarginBottom);
            int nMarginFooter = this.Set.GetInt((int)ItemId.IDC_MarginFooter);
            int nMarginLeft = this.Set.GetInt((int)ItemId.IDC_MarginLeft);
            int nMarginRight = this.Set.GetInt((int)ItemId.IDC_MarginRight);

            // 下面其实就是设置页边距和Spin控件，设置处于最小值和最大值之间
            // 页眉
            this.spinMarginHeader.Min = nMarginMin;
            if (this.spinMarginHeader.Value < nMarginMin)
            {
                this.spinMarginHeader.Value = nMarginMin;
            }
            // Header and footer limit each other, as do top and bottom and left and right. With
            // nMaxHeight at 2969 and a stored footer of 50, the header maximum is 2919. Values
            // below the minimum of 0 are raised to it, but values above the new maximum are not
            // lowered here.
            this.spinMarginHeader.Max = nMaxHeight - nMarginFooter;

            // 上边距
            this.spinMarginTop.Min = nMarginMin;
            if (this.spinMarginTop.Value < nMarginMin)
            {
                this.spinMarginTop.Value = nMarginMin;
            }
            this.spinMarginTop.Max = nMaxHeight - nMarginBottom;

            // 左边距
            this.spinMarginLeft.Min = nMarginMin;
            if (this.spinMarginLeft.Value < nMarginMin)
            {
                this.spinMarginLeft.Value = nMarginMin;
            }
            // The horizontal limits use the swapped width: in landscape a 2100 by 2970 page gives
            // nMaxWidth 2969, so a stored right margin of 100 caps the left margin at 2869.
            this.spinMarginLeft.Max = nMaxWidth - nMarginRight;

            // 右边距
            this.spinMarginRight.Min = nMarginMin;
            if (this.spinMarginRight.Value < nMarginMin)
            {
                this.spinMarginRight.Value = nMarginMin;
            }
            this.spinMarginRight.Max = nMaxWidth - nMarginLeft;

            // 下边距
            this.spinMarginBottom.Min = nMarginMin;
            if (this.spinMarginBottom.Value < nMarginMin)
            {
                this.spinMarginBottom.Value = nMarginMin;
            }
            this.spinMarginBottom.Max = nMaxHeight - nMarginTop;

            // 页脚边距
            this.spinMarginFooter.Min = nMarginMin;
            if (this.spinMarginFooter.Value < nMarginMin)
            {
                this.spinMarginFooter.Value = nMarginMin;
            }
            this.spinMarginFooter.Max = nMaxHeight - nMarginHeader;

            return true;
        }

        /// <summary>
        /// The margin values themselves are not written here; the method only records that the
        /// margin controls were set up. It returns false when initControl_MarginTab never ran,
        /// which stops OnOK before the header and sheet stages.
        /// </summary>
        private bool OnApply_MarginTab()
        {
            if (this.isInitMarginTab)
            {
                this.Set.SetUInt((int)ItemId.ID_IsInitMarginTab, 6, 1);
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Compares the sender with each spin by reference to choose the highlighted line; a sender
        /// that matches none of them only triggers a repaint.
        /// </summary>
        private void OnMarginSpinFocused_Commanding(object sender, EventArgs e)
        {
            if (sender == this.spinMarginHeader)
            {
                this.marginPreview.LinePosition = MarginPreview.Position.Header;
            }
            else if (sender == this.spinMarginTop)
            {
                this.marginPreview.LinePosition = MarginPreview.Position.Top;
            }
            else if (sender == this.spinMarginLeft)
            {
                this.marginPreview.LinePosition = MarginPreview.Position.Left;
            }
            else if (sender == this.spinMarginRight)
            {
                this.marginPreview.LinePosition = MarginPreview.Position.Right;
            }
            else if (sender == this.spinMarginBottom)
            {
                this.marginPreview.LinePosition = MarginPreview.Position.Bottom;
            }
            else if (sender == this.spinMarginFooter)
            {
                this.marginPreview.LinePosition = MarginPreview.Position.Footer;
            }

            this.marginPreview.InvalidateVisual();
        }

        private void OnHorizAlignCheck_Commanding(object sender, EventArgs e)
        {
            // A null check state counts as unchecked, so the preview then shows no horizontal
            // centring.
            bool bHalign = (sender as Check).IsChecked ?? false ? true : false;
            this.marginPreview.SheetHorizAlign = bHalign ? MarginPreview.SheetAlign.Center : MarginPreview.SheetAlign.None;
            this.marginPreview.InvalidateVisual();
        }

        private void OnVertAlignCheck_Commanding(object sender, EventArgs e)
        {
            bool bValign = (sender as Check).IsChecked ?? false ? true : false;
            this.marginPreview.SheetVertAlign = bValign ? MarginPreview.SheetAlign.Center : MarginPreview.SheetAlign.None;
            this.marginPreview.InvalidateVisual();
        }

        #endregion

        #region 页眉/页脚选项卡 Header

        /// <summary>
        /// 页侧页脚控件初始化
        /// </summary>
        private void initControl_HeaderTab()
        {
            this.comboHeader = Find("IDC_Combo_HeaderForm", true) as Combo;
            if (comboHeader != null)
            {
                comboHeader.Commanding += OnHeaderFooterFormChanged_Commanding;
            }

            this.comboFooter = Find("IDC_Combo_FooterForm", true) as Combo;
            if (comboFooter != null)
            {
                comboFooter.Commanding += OnHeaderFooterFormChanged_Commanding;
            }

            // The three section markers must be loaded before any header text is built, because
            // GetHeadFootStr puts them in front of each section and Code2Text searches for them.
            this.strLeftDef = this.Engine.StringManager.GetString("IDS_LeftAlignDef");
            this.strCenterDef = this.Engine.StringManager.GetString("IDS_CenterAlignDef");
            this.strRightDef = this.Engine.StringManager.GetString("IDS_RightAlignDef");

            // The current header and footer codes are rebuilt from the host's section strings and
            // then matched against the preset list to choose a combo item.
            this.strHeader = this.GetHeadFootStr(true);
            this.strFooter = this.GetHeadFootStr(false);

            this.FillFormatCode(ref this.comboHeader, this.strHeader, ref this.listHeaderCode);
            this.FillFormatCode(ref this.comboFooter, this.strFooter, ref this.listFooterCode);

            this.editHeaderText = Find("IDC_Edit_HeaderCode", true) as Edit;
            if (this.editHeaderText != null)
            {
                // Showing the first selection also runs Code2Text, which writes the selected
                // code's sections to every sheet through Set_FilePageSetup_HeadFootString.
                this.OnSelectHeaderSetup();
            }

            this.editFooterText = Find("IDC_Edit_FooterCode", true) as Edit;
            if (this.editFooterText != null)
            {
                this.OnSelectFooterSetup();
            }

            Button button1 = Find("IDC_HeaderEdit", true) as Button;
            if (button1 != null)
            {
                button1.Commanding += OnHeaderEditDlg_Commanding;
            }

            Button button2 = Find("IDC_FooterEdit", true) as Button;
            if (button2 != null)
            {
                button2.Commanding += OnFooterEditDlg_Commanding;
            }
            this.isInitHeaderTab = true;
        }

        /// <summary>
        /// 页侧页脚控件参数初始化
        /// </summary>
        private void init_HeaderTab()
        {
            this.isInitHeaderTab = false;
            this.isHeaderUpdate = false;
            this.isFooterUpdate = false;
            this.codeSize = 0;
            // The code lists must start empty, because FillFormatCode appends to them and relies
            // on their indices matching the combo items.
            this.listHeaderCode = new List<string>();
            this.listFooterCode = new List<string>();
        }
        #endregion

        /// <summary>
        /// 页面页脚选项卡访问共享数据写入参数
        /// </summary>
        /// <returns></returns>
        private bool OnApply_HeaderTab()
        {
            // Header and footer choices reach the sheets as soon as they are selected, so this
            // step only reports whether the tab's controls were set up.
            return this.isInitHeaderTab;
        }
        
        #region 页眉
        /// <summary>
        /// 填充代码组合框
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="strFormatCode"></param>
        /// <param name="listFormatCode"></param>
        private void FillFormatCode(ref Combo combo, string strFormatCode, ref List<string> listFormatCode)
        {
            int nIndex = 0;
            int nResult = -1;
            // The preset table is a single string-table entry made of lines separated by "\n",
            // each in the form caption|code. A line "A|B" gives caption A and code B, and a line
            // without "|" gives an empty code.
            string strHeaderString = Engine.StringManager.GetString("IDS_HeaderString");

            // Date and time placeholders are replaced before splitting, so captions and codes
            // carry the current date and time.
            ConvertDateTimeFormat(ref strHeaderString);
            // The combo is cleared but listFormatCode is only appended to, so the two stay
            // index-aligned only when the list starts empty, as init_HeaderTab leaves it.
            combo.RemoveAll();

            string[] seperator = { "\n" };
            string[] strs1 = strHeaderString.Split(seperator, StringSplitOptions.None);
            string[] strs2;
            string strFormat = "";
            foreach (string strItem in strs1)
            {
                strs2 = strItem.Split('|');
                if (strs2.Length == 0)
                {
                    combo.AddItem(new Data(""));
                    strFormat = "";
                }
                else
                {
                    combo.AddItem(new Data(strs2[0]));
                    strFormat = (strs2.Length == 1) ? "" : strs2[1];
                }
                listFormatCode.Add(strFormat);

                // Matching ignores case and keeps the first hit, so duplicate preset codes select
                // the earlier one.
                if (string.Compare(strFormatCode, strFormat, true) == 0)
                {
                    if (nResult == -1)
                    {
                        nResult = nIndex;
                    }
                }
                nIndex++;
            }

            if (nResult != -1)
            {
                combo.SelectedIndex = nResult;
                // On a match, the preset count is recorded in codeSize for the edit handlers.
                this.codeSize = listFormatCode.Count;
                return;
            }

            // 自定义
            string strCustomHeader = Engine.StringManager.GetString("IDS_CustomHeader");
            // No preset matched, so a custom caption is appended and selected at index
            // listFormatCode.Count. That index equals the new item's index because the combo and
            // the list grew in step, and the current code becomes its list entry. With 5 presets
            // the custom item sits at index 5.
            combo.AddItem(new Data(strCustomHeader));

            combo.SelectedIndex = listFormatCode.Count;
            listFormatCode.Add(strFormatCode);
        }

        /// <summary>
        /// 转换日期时间的格式
        /// </summary>
        /// <param name="strItem">页眉/页脚</param>
        /// <returns>是/否成功转化</returns>
        private bool ConvertDateTimeFormat(ref string strItem)
        {
            // Replaces the token %Y-%m-%d with the current local date in yyyy-MM-dd form and the
            // token %I:%M %p with the 12-hour time and its AM/PM designator. The date and the time
            // come from two separate reads of DateTime.Now. Returns whether the resulting string
            // is non-empty.
            string strDate, strTime;
            DateTime Now = DateTime.Now;
            strDate = Now.ToString("yyyy-MM-dd");
            strTime = System.DateTime.Now.ToString("hh:mm tt");

            strItem = strItem.Replace("%Y-%m-%d", strDate);
            strItem = strItem.Replace("%I:%M %p", strTime);

            if (!strItem.Equals(""))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取页眉/页脚字符串
        /// </summary>
        /// <param name="bHeader">true：页眉，false：页脚</param>
        /// <returns></returns>
        private string GetHeadFootStr(bool bHeader)
        {
            // Builds one code from the host's three sections, indices 0, 1 and 2 for left, center
            // and right, putting the matching marker in front of each non-empty one. With sections
            // "", "P" and "Q" the result is strCenterDef + "P" + strRightDef + "Q". With no
            // handler attached the result is an empty string, never null.
            StringBuilder HeadFootStr = new StringBuilder();

            if (this.Get_FilePageSetup_HeadFootString != null)
            {
                string strLeft = this.Get_FilePageSetup_HeadFootString(0, bHeader);
                string strCenter = this.Get_FilePageSetup_HeadFootString(1, bHeader);
                string strRight = this.Get_FilePageSetup_HeadFootString(2, bHeader);

                // Each returned section must be non-null, since Equals is called on it.
                if (!strLeft.Equals(""))
                {
                    HeadFootStr.Append(this.strLeftDef);
                    HeadFootStr.Append(strLeft);
                }
                if (!strCenter.Equals(""))
                {
                    HeadFootStr.Append(this.strCenterDef);
                    HeadFootStr.Append(strCenter);
                }
                if (!strRight.Equals(""))
                {
                    HeadFootStr.Append(this.strRightDef);
                    HeadFootStr.Append(strRight);
                }
            }
            
            return HeadFootStr.ToString();
        }

        /// <summary>
        /// 选择Header
        /// </summary>
        private void OnSelectHeaderSetup()
        {
            // Copies the selected item's code into strHeaderResult, spreads it over every sheet
            // through Code2Text and shows it in the edit box. With no selection, the previous
            // strHeaderResult is shown and nothing is written to the sheets.
            int nIndex;
            nIndex = this.comboHeader.SelectedIndex;
            if (nIndex != -1)
            {
                this.strHeaderResult = this.listHeaderCode[nIndex];

                if (nIndex < this.comboHeader.ItemsCount)
                {
                    this.Code2Text(true);
                }
            }

            this.editHeaderText.Text = this.strHeaderResult;
        }

        /// <summary>
        /// 选择Footer
        /// </summary>
        private void OnSelectFooterSetup()
        {
            // Footer counterpart of OnSelectHeaderSetup, using listFooterCode and strFooterResult.
            int nIndex;
            nIndex = this.comboFooter.SelectedIndex;
            if (nIndex != -1)
            {
                this.strFooterResult = this.listFooterCode[nIndex];

                if (nIndex < this.comboFooter.ItemsCount)
                {
                    this.Code2Text(false);
                }
            }

            this.editFooterText.Text = this.strFooterResult;
        }

        /// <summary>
        /// 计算页眉/页脚格式代码字符串
        /// </summary>
        /// <param name="bHeader">true：页眉，false：页脚</param>
        private void Code2Text(bool bHeader)
        {
            int af;
            int result = 0;
            string[] strBuffer = new string[3];
            for (af = 0; af < 3; af++)
            {
                strBuffer[af] = "";
            }

            string strTemp = bHeader ? this.strHeaderResult : this.strFooterResult;

            string strTemp1 = strTemp;

            // Searches run on an upper-cased copy while the substrings come from the original, so
            // the section texts keep their case. A marker is found only if its own text is
            // unchanged by upper-casing.
            strTemp = strTemp.ToUpper();

            int nSize;

            if ((af = strTemp.IndexOf(this.strLeftDef)) >= 0)
            {
                nSize = this.strLeftDef.Length;
                // The left text ends at the center marker if one follows, otherwise at the right
                // marker, otherwise at the end of the code. Trace: with markers 2 characters long,
                // left at 0 and center at 5, Substring(2, 5 - 0 - 2) takes the three characters
                // between them.
                if ((result = strTemp.IndexOf(this.strCenterDef, af + 1)) >= 0
                    || (result = strTemp.IndexOf(this.strRightDef, af + 1)) >= 0)
                {
                    strBuffer[0] = strTemp1.Substring(af + nSize, result - af - nSize);
                }
                else
                {
                    strBuffer[0] = strTemp1.Substring(af + nSize);
                }
            }

            if ((af = strTemp.IndexOf(this.strCenterDef)) >= 0)
            {
                nSize = this.strCenterDef.Length;
                // The center text ends at a following right marker or at the end of the code; the
                // right text always runs to the end.
                if ((result = strTemp.IndexOf(this.strRightDef, af + 1)) >= 0)
                {
                    strBuffer[1] = strTemp1.Substring(af + nSize, result - af - nSize);
                }
                else
                {
                    strBuffer[1] = strTemp1.Substring(af + nSize);
                }
            }

            if ((af = strTemp.IndexOf(this.strRightDef)) >= 0)
            {
                strBuffer[2] = strTemp1.Substring(af + this.strRightDef.Length);
            }

            int nSheets = 0;
            // Sections are written for sheet numbers 1 through GetSheets(), each with section
            // index 0, 1 and 2, and a count of 0 writes nothing. A section whose marker is absent
            // is written as an empty string. Both events are raised without null checks.
            int nCount = this.GetSheets();
            for (nSheets = 1; nSheets <= nCount; nSheets++)
            {
                for (af = 0; af < 3; af++)
                {
                    this.Set_FilePageSetup_HeadFootString(nSheets, strBuffer[af], af, bHeader);
                }
            }
        }

        /// <summary>
        /// 组合框更新响应函数
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="strFormatCode"></param>
        /// <param name="listFormatCode"></param>
        /// <param name="bUpdate"></param>
        private void HeaderFooterComboUpdate(Combo combo, string strFormatCode, List<string> listFormatCode, bool bUpdate)
        {
            // A code equal to an existing entry under string.CompareTo, which is case-sensitive,
            // just selects that item and refreshes through the Commanding handler. Otherwise the
            // custom caption is added if missing, and the new code becomes the last list entry. It
            // replaces the previous last entry when bUpdate is true, which keeps a single custom
            // entry aligned with the custom item.
            int nSize = listFormatCode.Count;
            for (int i = 0; i < nSize; i++)
            {
                if (listFormatCode[i].CompareTo(strFormatCode) == 0)
                {
                    combo.SelectedIndex = i;

                    this.OnHeaderFooterFormChanged_Commanding(combo, null);
                    return;
                }
            }

            string strCustomHeader = this.Engine.StringManager.GetString("IDS_CustomHeader");
            if (combo.GetItemIndex(strCustomHeader) == -1)
            {
                combo.AddItem(new Data(strCustomHeader));
            }

            if (bUpdate)
            {
                // Replacing assumes the last list entry belongs to the custom item. With 5 presets
                // and a custom entry at index 5, the old code at index 5 is dropped and the new
                // one takes its place.
                listFormatCode.RemoveAt(listFormatCode.Count - 1);
            }

            listFormatCode.Add(strFormatCode);

            combo.SelectedIndex = combo.GetItemIndex(strCustomHeader);
            // The refresh runs OnSelectHeaderSetup or OnSelectFooterSetup, which writes the new
            // sections to every sheet.
            this.OnHeaderFooterFormChanged_Commanding(combo, null);
        }

        /// <summary>
        /// 获取页眉代码
        /// </summary>
        /// <returns></returns>
        private string GetHeaderCodeString()
        {
            int nIndex;
            string strItem = "";

            nIndex = this.comboHeader.SelectedIndex;

            // Returns the code behind the selected header item, or an empty string when nothing is
            // selected; this is the starting text handed to the header sub-dialog.
            if (nIndex != -1 && nIndex <= this.comboHeader.ItemsCount - 1)
            {
                strItem = this.listHeaderCode[nIndex];
            }

            return strItem;
        }

        /// <summary>
        /// 获取页脚代码
        /// </summary>
        /// <returns></returns>
        private string GetFooterCodeString()
        {
            int nIndex;
            string strItem = "";

            nIndex = this.comboFooter.SelectedIndex;
            // Footer counterpart of GetHeaderCodeString, reading listFooterCode.
            if (nIndex != -1 && nIndex <= this.comboFooter.ItemsCount - 1)
            {
                strItem = this.listFooterCode[nIndex];
            }

            return strItem;
        }

        private void OnHeaderFooterFormChanged_Commanding(object sender, EventArgs e)
        {
            // Chooses the branch by comparing sender references, so HeaderFooterComboUpdate can
            // call this directly with the combo it changed.
            if (sender == this.comboHeader)
            {
                this.OnSelectHeaderSetup();
            }
            else if (sender == this.comboFooter)
            {
                this.OnSelectFooterSetup();
            }
        }

        /// <summary>
        /// 页眉部分设置
        /// </summary>
        private void OnHeaderEditDlg_Commanding(object sender, EventArgs e)
        {
            // Runs the header sub-dialog with the current code, then reads the sections back from
            // the host to rebuild strHeader and update the combo. The actor is disposed
            // afterwards.
            HeaderFooterSubDlgActor pActor = this.Engine.ActorManager.Create("HeaderFooterSubDlg", Marker) as HeaderFooterSubDlgActor;
            pActor.Run(true, GetHeaderCodeString());

            this.strHeader = GetHeadFootStr(true);
            if (this.strHeader != null)
            {
                string strCustom = Engine.StringManager.GetString("IDS_CustomHeader");
                // If the custom item already exists, the update replaces the last code instead of
                // adding another one.
                if (this.comboHeader.GetItemIndex(strCustom) != -1)
                {
                    this.isHeaderUpdate = true;
                }

                this.HeaderFooterComboUpdate(this.comboHeader, this.strHeader, this.listHeaderCode, this.isHeaderUpdate);

                // Once the list has grown past the preset count, later edits also replace. With
                // codeSize 5, the first unmatched edit appends entry 5 and sets the flag, so the
                // next edit overwrites entry 5.
                if (this.codeSize < this.listHeaderCode.Count)
                {
                    this.isHeaderUpdate = true;
                }
            }

            pActor.Dispose();
            pActor = null;
        }

        /// <summary>
        /// 页脚部分设置
        /// </summary>
        private void OnFooterEditDlg_Commanding(object sender, EventArgs e)
        {
            // Footer counterpart of OnHeaderEditDlg_Commanding, with the footer combo, list and
            // flag; codeSize is shared with the header.
            HeaderFooterSubDlgActor pActor = this.Engine.ActorManager.Create("HeaderFooterSubDlg", Marker) as HeaderFooterSubDlgActor;
            pActor.Run(false, GetFooterCodeString());

            this.strFooter = GetHeadFootStr(false);
            if (this.strFooter != null)
            {
                string strCustom = Engine.StringManager.GetString("IDS_CustomHeader");
                if (this.comboFooter.GetItemIndex(strCustom) != -1)
                {
                    this.isFooterUpdate = true;
                }

                this.HeaderFooterComboUpdate(this.comboFooter, this.strFooter, this.listFooterCode, this.isFooterUpdate);

                if (this.codeSize < this.listFooterCode.Count)
                {
                    this.isFooterUpdate = true;
                }
            }

            pActor.Dispose();
            pActor = null;
        }
        #endregion

        #region 工作表选项卡 Sheet
        /// <summary>
        /// 初始化工作表选项卡初始化参数
        /// </summary>
        private void InitSheetTab()
        {
            this.isInitSheetTab = false;
        }

        /// <summary>
        /// 初始化工作表选项卡整个对话框控件
        /// </summary>
        private void initControl_SheetTab()
        {
            //打印范围
            this.editPrintArea = this.Find("IDC_PrintArea", true) as Hcl.Widgets.PickRangePanel;
            if (editPrintArea != null)
            {
                // Each range panel receives this dialog through SetOption, together with a value
                // specific to that panel, and is bound as text to its Set item.
                this.editPrintArea.SetOption(this, 8);
                Binder.BindEdit(this.editPrintArea, this.Set, (int)ItemId.IDC_PrintArea, false);
            }

            //顶端标题行
            this.editRepeatRow = this.Find("IDC_RepeatRow", true) as Hcl.Widgets.PickRangePanel;
            if (editRepeatRow != null)
            {
                this.editRepeatRow.SetOption(this, 264);
                Binder.BindEdit(this.editRepeatRow, this.Set, (int)ItemId.IDC_RepeatRow, false);
            }

            //左端标题列
            this.editRepeatCol = this.Find("IDC_RepeatCol", true) as Hcl.Widgets.PickRangePanel;
            if (editRepeatCol != null)
            {
                this.editRepeatCol.SetOption(this, 520);
                Binder.BindEdit(this.editRepeatCol, this.Set, (int)ItemId.IDC_RepeatCol, false);
            }

            //打印项目
            this.checkPrintIsTitleRow = this.Find("IDC_PrintIsTitleRow", true) as Check;
            if (this.checkPrintIsTitleRow != null)
            {
                Binder.BindCheck(this.checkPrintIsTitleRow, this.Set, (int)ItemId.IDC_PrintIsTitleRow, false);
            }

            this.checkPrintIsGridLine = this.Find("IDC_PrintIsGridLine", true) as Check;
            if (this.checkPrintIsGridLine != null)
            {
                Binder.BindCheck(this.checkPrintIsGridLine, this.Set, (int)ItemId.IDC_PrintIsGridLine, false);
            }

            this.checkPrintIsNoSharp = this.Find("IDC_PrintIsNoSharp", true) as Check;
            if (this.checkPrintIsNoSharp != null)
            {
                Binder.BindCheck(this.checkPrintIsNoSharp, this.Set, (int)ItemId.IDC_PrintIsNoSharp, false);
            }

            this.checkPrintIsMemo = this.Find("IDC_PrintIsMemo", true) as Check;
            if (this.checkPrintIsMemo != null)
            {
                Binder.BindCheck(this.checkPrintIsMemo, this.Set, (int)ItemId.IDC_PrintIsMemo, false);
            }

            // 页顺序
            this.btnRowPriority = this.Find("IDC_RowPriority", true) as Button;
            if (this.btnRowPriority != null)
            {
                // Row and column priority are bound as check buttons and kept mutually exclusive
                // by their click handlers; OnApply_SheetTab writes both states back.
                Binder.BindCheck(this.btnRowPriority, this.Set, (int)ItemId.IDC_RowPriority, false);
                this.btnRowPriority.Commanding += OnPrintRowPriority_Commanding;
            }

            this.btnColPriority = this.Find("IDC_ColPriority", true) as Button;
            if (this.btnColPriority != null)
            {
                Binder.BindCheck(this.btnColPriority, this.Set, (int)ItemId.IDC_ColPriority, false);
                this.btnColPriority.Commanding += OnPrintColPriority_Commanding;
            }

            if (!this.EnablePreview)
            {
                // Without preview enabled, the print area, both title ranges and the memo option
                // are disabled.
                this.editPrintArea.IsEnabled = false;
                this.editRepeatRow.IsEnabled = false;
                this.editRepeatCol.IsEnabled = false;
                this.checkPrintIsMemo.IsEnabled = false;
            }

            this.isInitSheetTab = true;
        }

        private bool OnApply_SheetTab()
        {
            // Checks the three range texts with DocProxy.IsValidRanges and skips any text that is
            // empty. The first invalid text shows a warning, gets its text selected and focus, and
            // the method returns false. Only when all pass are the page-order flags and
            // ID_IsInitSheetTab written. If the tab was never set up, it returns false.
            bool bResult = false;

            if (this.isInitSheetTab)
            {
                if (this.editPrintArea.GetText().Length != 0)
                {
                    if (!DocProxy.IsValidRanges(this.editPrintArea.GetText(), true, true, false, false))
                    {
                        Engine.Framework.WarningMessageUsingKey("IDS_InvalidRef", "");
                        this.editPrintArea.SelectAll();
                        this.editPrintArea.SetFocus();

                        return bResult;
                    }
                }

                List<bool> refRows = new List<bool>();
                bool bRetFlag = false;

                if (this.editRepeatRow.GetText().Length != 0)
                {
                    // For title rows the call also fills refRows. The text is accepted only when
                    // exactly two flags come back, the first true and the second false. Because of
                    // the order of the || checks, refRows is indexed only after the call succeeded
                    // with two flags.
                    bRetFlag = DocProxy.IsValidRanges(this.editRepeatRow.GetText(), true, false, false, false, refRows);
                    if (refRows.Count != 2)
                    {
                        bRetFlag = false;
                    }

                    if (!bRetFlag || (!refRows[0]) || (refRows[1]))
                    {
                        Engine.Framework.WarningMessageUsingKey("IDS_InvalidPrintTitles", "");
                        this.editRepeatRow.SelectAll();
                        this.editRepeatRow.SetFocus();
                        return bResult;
                    }
                }

                if (this.editRepeatCol.GetText().Length != 0)
                {
                    bRetFlag = DocProxy.IsValidRanges(this.editRepeatCol.GetText(), true, false, false, false, refRows);

                    if (refRows.Count != 2)
                    {
                        bRetFlag = false;
                    }

                    // Column titles need the opposite pair of flags: the first false and the
                    // second true.
                    if (!bRetFlag || (refRows[0]) || !refRows[1])
                    {
                        Engine.Framework.WarningMessageUsingKey("IDS_InvalidPrintTitles", "");
                        this.editRepeatCol.SelectAll();
                        this.editRepeatCol.SetFocus();
                        return bResult;
                    }
                }

                bResult = true;
                // A null check state is stored as 0.
                this.Set.SetUInt((int)ItemId.IDC_RowPriority, 6,
                                    (this.btnRowPriority.IsChecked ?? false) ? 1 : 0);
                this.Set.SetUInt((int)ItemId.IDC_ColPriority, 6,
                                    (this.btnColPriority.IsChecked ?? false) ? 1 : 0);

                this.Set.SetUInt((int)ItemId.ID_IsInitSheetTab, 6, 1);
            }

            return bResult;
        }

        #region 页顺序选项响应处理
        /// <summary>
        /// Clicking either page-order button checks it and unchecks the other.
        /// </summary>
        private void OnPrintRowPriority_Commanding(object sender, EventArgs e)
        {
            this.btnRowPriority.IsChecked = true;
            this.btnColPriority.IsChecked = false;
        }

        private void OnPrintColPriority_Commanding(object sender, EventArgs e)
        {
            this.btnRowPriority.IsChecked = false;
            this.btnColPriority.IsChecked = true;
        }
        #endregion
        #endregion

        #endregion

        #region Nested types

        /// <summary>
        /// 参数项编号
        /// </summary>
        public enum ItemId : int
        {
            None = -1,
            /// <summary>
            /// Read by SetDefaultTab, where 1, 2, 4 and 8 select tabs 0 to 3.
            /// </summary>
            ID_DefaultTab = 0,
            /// <summary>
            /// Written by btnPrint_Commanding after a successful OK.
            /// </summary>
            ID_CMDID_INFO = 1,
            ID_PrintName = 2,
            IDC_IsPortrait = 3,
            IDC_IsLandScape = 4,
            ID_PaperSizeNoSupport = 5,
            ID_PaperSize = 6,
            ID_PaperName = 7,
            IDC_PrintScale = 8,
            IDC_IsAutoFit = 9,
            IDC_FitWidth = 10,
            IDC_FitHeight = 11,
            ID_FitWidthDonCare = 12,
            ID_FitHeightDonCare = 13,
            ID_PrintQualityList = 14,
            ID_PrintQuality = 15,
            ID_PrintDefaultQuality = 16,
            IDC_IsUserStartPage = 17,
            IDC_StartPage = 18,
            ID_IsInitPageTab = 19,
            /// <summary>
            /// Written by _MakePaperInfo and read by OnSetActive_MarginTab to set the maximums of
            /// the margin spins.
            /// </summary>
            ID_PaperWidth = 20,
            ID_PaperHeight = 21,
            /// <summary>
            /// OnSetActive_MarginTab reads each margin's opposing value to set that spin's maximum.
            /// </summary>
            IDC_MarginHeader = 22,
            IDC_MarginTop = 23,
            IDC_MarginBottom = 24,
            IDC_MarginFooter = 25,
            IDC_MarginLeft = 26,
            IDC_MarginRight = 27,
            IDC_HorzCenter = 28,
            IDC_VertCenter = 29,
            ID_IsInitMarginTab = 30,
            ID_IsPreView = 31,
            IDC_SheetTab = 32,
            /// <summary>
            /// Range texts for the sheet tab, validated in OnApply_SheetTab before the OK
            /// completes.
            /// </summary>
            IDC_PrintArea = 33,
            IDC_RepeatRow = 34,
            IDC_RepeatCol = 35,
            IDC_PrintIsTitleRow = 36,
            IDC_PrintIsGridLine = 37,
            IDC_PrintIsNoSharp = 38,
            IDC_PrintIsMemo = 39,
            IDC_RowPriority = 40,
            IDC_ColPriority = 41,
            ID_IsInitSheetTab = 42,
        }

        /// <summary>
        /// 纸张信息获取方法
        /// </summary>
        public delegate bool MakePaperInfoRef(string strPrtName, int nIndex, ref string strPaperName, ref int nWidth, ref int nHeight);

        /// <summary>
        /// 参数集编号
        /// </summary>
        public enum SetId : int
        {
            Main = 0,
        }

        #endregion
    }
}
