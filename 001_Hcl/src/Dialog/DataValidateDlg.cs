/*
 * Runs a data validation dialog that lets the user pick a value kind and comparison method, edit
 * one or two limit values, set input and error messages, and choose an IME mode, all kept in the
 * dialog's parameter set `Set`. OnInitDialog binds each widget to its `ItemId` slot in `Set` and
 * hooks combo, button and tab-header events. UpdateSettingTab then re-labels, shows and hides the
 * value inputs whenever the kind or method changes. Before the user leaves the settings tab or
 * presses OK, ApplySetting checks the inputs in two passes: first for emptiness, then by type
 * through host-supplied `Func` events. OnOK then writes derived values such as the IME mode, the
 * input count and the forced method back into `Set`.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Hcl.Widgets;
using Hcl.Widgets;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Eup;
using Hnc.Foundation.StringManager;
using Hnc.Office.Dlg;
using Hnc.Office.Native;
using Visibility = Hnc.Controls.AttrType.Visibility;
namespace Hcl.Dialog
{
    /// <summary>
    /// Dialog built on HclRangePickableDlg whose layout comes from the XML file named in the
    /// constructor. Widgets are looked up by name with Find, usually from an `ItemId` name via
    /// ToString, so enum member names must match widget names in that layout.
    /// </summary>
    public class DataValidateDlg : HclRangePickableDlg
    {
        /// <summary>
        /// Korean code pages used only by InitImeModeCombo to decide whether any Korean encoding is
        /// available to the runtime; if none of the three is found, the Korean IME entries are
        /// removed from the mode combo.
        /// </summary>
        enum CodePage
        {
            KorWanSung = 949,       // NS완성
            KorJoHab = 1361,        // 1361: 한글조합형
            KorEUCKR = 51949,       // 51949: EucKR(MainFrame), 949: NS완성(약자등록시)
        }
         //버튼 클릭 이벤트를 받기 위해 변수 선언
        Hnc.Controls.Widgets.Tab tab;

        /// <summary>
        /// Maps an IME combo position to the mode value stored in `Set`: OnOK and Reset read
        /// `imeModeComboList[index]`, so the order filled in the constructor must match the order
        /// of the combo's items in the layout.
        /// </summary>
        List<ImeMode> imeModeComboList = new List<ImeMode>();
        /// <summary>
        /// Values written to and read from the `IDC_Mode` slot of `Set`; InitImeModeCombo turns
        /// each one back into combo index 0 to 4 in the same order as `imeModeComboList`.
        /// </summary>
        enum ImeMode
        {
            Current = 0x00, // 현재
            EnglishJonJa = 0X07,// 영문(전자)
            English = 0X08,// 영문(지정코드)
            HanGulJonJa = 0x09, // 한글(전자)
            HanGul = 0x0A, // 한글(지정코드)
        }

        #region 초기화, 종료

        /// <summary>
        /// Fills `imeModeComboList` in combo order (Current, EnglishJonJa, English, HanGulJonJa,
        /// HanGul), so index 2 maps to English and index 4 to HanGul; the base class receives the
        /// layout file that supplies every widget found later.
        /// </summary>
        public DataValidateDlg(Hnc.Controls.Engine engine)
        : base(engine, "hcell_data_validate_dlg.xml")
        {
            imeModeComboList.Add(ImeMode.Current);
            imeModeComboList.Add(ImeMode.EnglishJonJa);
            imeModeComboList.Add(ImeMode.English);
            imeModeComboList.Add(ImeMode.HanGulJonJa);
            imeModeComboList.Add(ImeMode.HanGul);
        }

        /// <summary>
        /// Set after the first full Dispose so that later calls return at once instead of detaching
        /// handlers and clearing the list a second time.
        /// </summary>
        bool disposed;
        /// <summary>
        /// Releases dialog-owned references on the first call only; when disposing is true it
        /// detaches handlers, empties and drops the IME list and the tab reference, then lets the
        /// base class finish before marking the object disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
                return;
            if (disposing)
            {
                // Must run before `tab` is set to null, because UnregisterEvent walks
                // `tab.Children` to remove the header handlers.
                UnregisterEvent();

                this.imeModeComboList.Clear();
                this.imeModeComboList = null;       

                this.tab = null;
            }
            base.Dispose(disposing);
            this.disposed = true;
        }
        /// <summary>
        /// Calls Dispose on each of the seven host callbacks, then removes the preview mouse
        /// handler from every tab item header that OnInitDialog attached it to; items without an
        /// `Impl` are skipped just as they were when attaching.
        /// </summary>
        private void UnregisterEvent()
        {
            IsValidRanges.Dispose();
            IsFormulaCustom.Dispose();
            CheckDVFormula.Dispose();
            DataValidateCompareValue.Dispose();
            DataValidateIsDate.Dispose();
            DataValidateIsTime.Dispose();
            DataValidateCheckNumber.Dispose();

            // `tab` is null when OnInitDialog never ran, so the header loop is skipped in that
            // case.
            if (tab != null)
            {
                foreach (var widget in tab.Children)
                {
                    var tabItem = widget as Hnc.Controls.Widgets.TabItem;
                    if (tabItem != null && tabItem.Impl != null)
                    {
                        tabItem.Impl.PreviewMouseLeftButtonDown -= Impl_PreviewMouseLeftButtonDown;
                    }
                }
            }
        }

        // 입력된 원본 데이터 범위가 1차원인지 검사
        // 범위가 2차원이면 False, 1차원이면 True
        public event Func<string, bool> IsValidRanges;

        // 범위에 커스텀 수식이 설정 되어 있는지 검사
        // 커스텀이면 True, 커스텀이 아니면 False
        public event Func<string, bool> IsFormulaCustom;

        /// <summary>
        /// Host callback reached through IsFormulaType, which only forwards strings that begin with
        /// "=" and passes them with the "=" still attached.
        /// </summary>
        public event Func<string, bool> CheckDVFormula;

        // 입력된 문자열을 비교
        public event Func<string, string, int> DataValidateCompareValue;

        // 입력된 문자열이 Date 형식 인가
        public event Func<string, bool> DataValidateIsDate;

        // 입력된 문자열이 Time 형식 인가
        public event Func<string, bool> DataValidateIsTime;

        // 입력된 문자열이 Integer(0), Real(1), String(2)을 확인 한다.
        public event Func<string, int> DataValidateCheckNumber;

        #endregion
        #region 메시지 핸들러

        /// <summary>
        /// Sets up the dialog in a fixed order: the base init builds the widgets, then both range
        /// panels get this dialog as their owner, every input is bound to its `Set` slot, command
        /// handlers and tab-header hooks are attached, and finally the icon, IME combo and settings
        /// tab are refreshed so they reflect the values just bound.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            ((this.Find(ItemId.IDC_SubEdit1.ToString(), true) as Hcl.Widgets.PickRangePanel)).PanelDialog = this;
            ((this.Find(ItemId.IDC_SubEdit2.ToString(), true) as Hcl.Widgets.PickRangePanel)).PanelDialog = this;

            // Each Bind call ties one widget to the `Set` slot with the same `ItemId` number, so
            // the widget starts from the stored value and the stored value follows user edits; the
            // id passed must match the widget being found.
            Binder.BindSelect(this.Find(ItemId.IDC_LimitObject.ToString(), true) as ISelectEditable, this.Set, (int)ItemId.IDC_LimitObject, 9);
            Binder.BindSelect(this.Find(ItemId.IDC_LimitMethod.ToString(), true) as ISelectEditable, this.Set, (int)ItemId.IDC_LimitMethod, 9);
            Binder.BindCheck(this.Find(ItemId.IDC_ShowListBox.ToString(), true) as ICheckable, this.Set, (int)ItemId.IDC_ShowListBox, false);
            Binder.BindEdit(this.Find(ItemId.IDC_SubEdit1.ToString(), true) as ITextEditable, this.Set, (int)ItemId.IDC_SubEdit1, false);
            Binder.BindEdit(this.Find(ItemId.IDC_SubEdit2.ToString(), true) as ITextEditable, this.Set, (int)ItemId.IDC_SubEdit2, false);
            Binder.BindCheck(this.Find(ItemId.IDC_ShowMessage.ToString(), true) as ICheckable, this.Set, (int)ItemId.IDC_ShowMessage, false);
            Binder.BindEdit(this.Find(ItemId.IDC_Title.ToString(), true) as ITextEditable, this.Set, (int)ItemId.IDC_Title, false);
            Binder.BindEdit(this.Find(ItemId.IDC_Description.ToString(), true) as ITextEditable, this.Set, (int)ItemId.IDC_Description, false);
            Binder.BindCheck(this.Find(ItemId.IDC_ShowError.ToString(), true) as ICheckable, this.Set, (int)ItemId.IDC_ShowError, false);
            Binder.BindSelect(this.Find(ItemId.IDC_Style.ToString(), true) as ISelectEditable, this.Set, (int)ItemId.IDC_Style, 9);
            Binder.BindEdit(this.Find(ItemId.IDC_ErrorTitle.ToString(), true) as ITextEditable, this.Set, (int)ItemId.IDC_ErrorTitle, false);
            Binder.BindEdit(this.Find(ItemId.IDC_ErrorMsg.ToString(), true) as ITextEditable, this.Set, (int)ItemId.IDC_ErrorMsg, false);

            ((this.Find("IDC_Reset", true) as Hnc.Controls.Widgets.Button)).Commanding += Reset;
            (this.Find(ItemId.IDC_LimitObject.ToString(), true) as Hnc.Controls.Widgets.Combo).Commanding += LimitObject_Commanding;
            (this.Find(ItemId.IDC_LimitMethod.ToString(), true) as Hnc.Controls.Widgets.Combo).Commanding += LimitMethod_Commanding;
            (this.Find(ItemId.IDC_Style.ToString(), true) as Hnc.Controls.Widgets.Combo).Commanding += SelectStyle;

            // Kept in a field so the preview handler can read the current tab and UnregisterEvent
            // can later detach the same handlers.
            tab = this.Find("IDC_Tab", true) as Hnc.Controls.Widgets.Tab;
            foreach (var widget in tab.Children)
            {
                var tabItem = widget as Hnc.Controls.Widgets.TabItem;
                if (tabItem != null && tabItem.Impl != null)
                {
                    // Preview events fire before the tab control switches pages, which lets
                    // Impl_PreviewMouseLeftButtonDown cancel the switch by marking the event
                    // handled.
                    tabItem.Impl.PreviewMouseLeftButtonDown += Impl_PreviewMouseLeftButtonDown;
                }
            }

            // These run after binding so they see the bound values: the icon matches the stored
            // style, the IME combo selects the stored mode, and the value inputs match the stored
            // kind and method.
            UpdateStyleIcon();
            InitImeModeCombo();
            UpdateSettingTab();

            (this.Find(ItemId.IDC_SubEdit2.ToString(), true) as Hcl.Widgets.PickRangePanel).SetOption(this, SelectRangeType.Regular | SelectRangeType.ZeroRegular | SelectRangeType.Name);
        }

        /// <summary>
        /// Validates the settings tab when the user clicks another tab header while settings is
        /// showing; if ApplySetting fails, marking the click handled keeps the user on the settings
        /// tab with the message already shown. Clicks on the settings header itself, or clicks
        /// while another tab is current, are not checked.
        /// </summary>
        private void Impl_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (sender == null)
                return;

            // This local `tab` is the clicked header and hides the field of the same name, so the
            // field is reached through `this.tab`; a sender that is not a TabItemImpl is ignored.
            var tab = sender as Hnc.Controls.Native.TabItemImpl;
            if (tab != null && this.tab.SelectedIndex == (int)TabId.Setting && this.tab.SelectedTabItem.Impl != tab)
            {
                // 범위 체크가 정상적으로 체크 되지 않을 경우 
                if (!ApplySetting())
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Validates, then writes the values that are not bound to a widget, and only then lets the
        /// base class close the dialog; any early return leaves the dialog open with `Set`
        /// unchanged by this method.
        /// </summary>
        protected override void OnOK()
        {
            // 범위 체크가 정상적으로 체크 되지 않을 경우 
            if (!ApplySetting())
                return;

            ISelectEditable select = this.Find(ItemId.IDC_Mode.ToString(), true) as ISelectEditable;
            if (select == null)
                return;

            int selIndex = select.SelectedIndex;
            // With no IME entry selected, OK does nothing and the dialog stays open.
            if (selIndex == -1)
                return;

            // The combo position picks the stored mode, e.g. index 3 gives HanGulJonJa and index 0
            // gives Current.
            var mode = imeModeComboList[selIndex];
            Set.SetUInt((int)ItemId.IDC_Mode, 9, (int)mode);

            // The ignore-space item is written as 1 on every OK; no widget in this dialog sets it.
            Set.SetUInt((int)ItemId.ID_IgnoreSpace, 9, 1);

            int objectId = (this.Find(ItemId.IDC_LimitObject.ToString(), true) as Hnc.Controls.Widgets.Combo).SelectedIndex;
            // The count of value inputs in use is saved as the formula count, e.g. Integer with
            // RangeIn gives 2, Date with ConditionEqual gives 1, List or Custom gives 1 and All
            // gives 0.
            int menuCount = GetSubMenuCount(objectId);

            Set.SetInt((int)ItemId.ID_FormulaCount, 5, menuCount);

            // The method combo is disabled for these kinds, so its `Set` slot is overwritten with
            // a `ValueType` instead of a `MethodId`, and inputs the kind does not use are blanked.
            if (objectId == (int)ObjectId.All)
            {   // 전체            
                // For All, no input is used, so both value slots are emptied even if the widgets
                // still hold old text.
                Set.SetUInt((int)ItemId.IDC_LimitMethod, 9, (int)ValueType.Int);
                Set.SetString((int)ItemId.IDC_SubEdit1, "");
                Set.SetString((int)ItemId.IDC_SubEdit2, "");

            }
            else if (objectId == (int)ObjectId.List || objectId == (int)ObjectId.Custom)
            {   // 목록
                // List and Custom take a single text input, so only the second value slot is
                // cleared.
                Set.SetUInt((int)ItemId.IDC_LimitMethod, 9, (int)ValueType.Text);
                Set.SetString((int)ItemId.IDC_SubEdit2, "");
            }

            // Called last so the base class sees `Set` after all the writes above.
            base.OnOK();
        }

        /// <summary>
        /// A change of kind changes which inputs and captions apply, so the settings tab is
        /// rebuilt.
        /// </summary>
        private void LimitObject_Commanding(object sender, EventArgs e)
        {
            UpdateSettingTab();
        }

        /// <summary>
        /// A change of method switches between one and two inputs and their captions, so the
        /// settings tab is rebuilt.
        /// </summary>
        private void LimitMethod_Commanding(object sender, EventArgs e)
        {
            UpdateSettingTab();
        }

        /// <summary>
        /// Keeps the icon beside the style combo in step with the chosen style.
        /// </summary>
        private void SelectStyle(object sender, EventArgs e)
        {
            UpdateStyleIcon();
        }

        /// <summary>
        /// Restores every tab to its defaults, first through the widgets and then by writing the
        /// same defaults straight into `Set`, so both agree even where the binding would not write
        /// back.
        /// </summary>
        private void Reset(object sender, EventArgs e)
        {
            (this.Find(ItemId.IDC_LimitObject.ToString(), true) as ISelectable).SelectedIndex = (int)ObjectId.All;
            (this.Find(ItemId.IDC_LimitMethod.ToString(), true) as ISelectable).SelectedIndex = (int)MethodId.RangeIn;
            (this.Find(ItemId.IDC_SubEdit1.ToString(), true) as Hcl.Widgets.PickRangePanel).Text = string.Empty;
            (this.Find(ItemId.IDC_SubEdit2.ToString(), true) as Hcl.Widgets.PickRangePanel).Text = string.Empty;
            // Must follow the kind and method reset above, because UpdateSettingTab reads those
            // two combos; with All selected it disables the method combo and hides every value
            // input.
            UpdateSettingTab();      // 설정 탭 초기화

            // 메시지 초기화
            (this.Find(ItemId.IDC_ShowMessage.ToString(), true) as ICheckable).IsChecked = true;
            (this.Find(ItemId.IDC_Title.ToString(), true) as ITextable).Text = string.Empty;
            (this.Find(ItemId.IDC_Description.ToString(), true) as ITextable).Text = string.Empty;

            // 오류 메지시 초기화
            (this.Find(ItemId.IDC_ShowError.ToString(), true) as ICheckable).IsChecked = true;
            (this.Find(ItemId.IDC_Style.ToString(), true) as ISelectable).SelectedIndex = 0;   // 중지
            (this.Find(ItemId.IDC_ErrorTitle.ToString(), true) as ITextable).Text = string.Empty;
            (this.Find(ItemId.IDC_ErrorMsg.ToString(), true) as ITextable).Text = string.Empty;

            // The style was set to 0 in code rather than by the user, so the icon is refreshed
            // here explicitly.
            UpdateStyleIcon();      // 설정 TAB에서 : Alert type

            // IME 모드
            (this.Find(ItemId.IDC_Mode.ToString(), true) as ISelectable).SelectedIndex = 0;

            // These write the same defaults the widgets were given: 0 for the kind is
            // `ObjectId.All`, 0 for the method is `MethodId.RangeIn`, and both message checks are
            // on.
            Set.SetUInt((int)ItemId.IDC_LimitObject, 9, 0);
            Set.SetUInt((int)ItemId.IDC_LimitMethod, 9, 0);
            Set.SetString((int)ItemId.IDC_SubEdit1, "");
            Set.SetString((int)ItemId.IDC_SubEdit2, "");

            Set.SetUInt((int)ItemId.IDC_ShowMessage, 9, 1);
            Set.SetString((int)ItemId.IDC_Title, "");
            Set.SetString((int)ItemId.IDC_Description, "");

            Set.SetUInt((int)ItemId.IDC_ShowError, 9, 1);
            Set.SetUInt((int)ItemId.IDC_Style, 9, 0);
            Set.SetString((int)ItemId.IDC_ErrorTitle, "");
            Set.SetString((int)ItemId.IDC_ErrorMsg, "");

            // `imeModeComboList[0]` is `ImeMode.Current`, matching the combo reset to index 0
            // above.
            Set.SetUInt((int)ItemId.IDC_Mode, 9, (int)imeModeComboList[0]);
        }

        /// <summary>
        /// First validation pass: returns true after showing a keyed message when an input that the
        /// current kind and method require is empty, or, for some cases, plainly invalid; it
        /// returns false when nothing is missing. It does not show a message when it returns false.
        /// </summary>
        private bool IsMinMaxNull()
        {
            int objectId = (this.Find(ItemId.IDC_LimitObject.ToString(), true) as Hnc.Controls.Widgets.Combo).SelectedIndex;
            int subMenuCount = GetSubMenuCount(objectId);
            string str1 = (this.Find(ItemId.IDC_SubEdit1.ToString(), true) as Hcl.Widgets.PickRangePanel).Text;
            string str2 = (this.Find(ItemId.IDC_SubEdit2.ToString(), true) as Hcl.Widgets.PickRangePanel).Text;

            switch (objectId)
            {
                case (int)ObjectId.All:

                    return false;

                case (int)ObjectId.Integer:
                case (int)ObjectId.RealNumber:
                case (int)ObjectId.TextLength:
                    // One input means a single comparison value; otherwise the method is RangeIn
                    // or RangeOut and both a minimum and a maximum are needed.
                    if (subMenuCount == 1)
                    {
                        if (str1 == string.Empty)
                        {
                            this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputValue", "");
                            return true;
                        }
                        string value1 = str1;
                        double num1;
                        // A leading "=" is dropped before parsing, so "=-3" is read as "-3" and
                        // still counts as negative.
                        if (str1.IndexOf("=") == 0)
                        {
                            value1 = str1.Substring(1);
                        }

                        // The parse result is ignored: text that is not a number leaves `num1` at
                        // 0 and passes the sign check here, and the numeric check is left to
                        // CheckNumber in ApplySetting.
                        double.TryParse(value1, out num1);

                        // "텍스트 길이"인 경우, 숫자를 양수로만 입력하기 위해서 확인 함
                        if (objectId == (int)ObjectId.TextLength)
                        {
                            // Only text length must not be negative, e.g. "-1" is rejected for
                            // TextLength but accepted for Integer or RealNumber.
                            if (num1 < 0)
                            {
                                this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputTextLength", "");
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // Both empty gets the general value message; exactly one empty gets the
                        // number message, whichever side it is.
                        if (str1 == string.Empty && str2 == string.Empty)
                        {
                            this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputValue", "");
                            return true;
                        }
                        else if (str1 == string.Empty)
                        {
                            this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputNumber", "");
                            return true;
                        }
                        else if (str2 == string.Empty)
                        {
                            this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputNumber", "");
                            return true;
                        }
                        else
                        {
                            string value1 = str1;
                            string value2 = str2;
                            double num1, num2;
                            if (str1.IndexOf("=") == 0)
                            {
                                value1 = str1.Substring(1);
                            }
                            if (str2.IndexOf("=") == 0)
                            {
                                value2 = str2.Substring(1);
                            }

                            // Both bounds are parsed the same way as the single value, with failed
                            // parses left at 0.
                            double.TryParse(value1, out num1);
                            double.TryParse(value2, out num2);

                            // "텍스트 길이"인 경우, 숫자를 양수로만 입력하기 위해서 확인 함
                            if (objectId == (int)ObjectId.TextLength)
                            {
                                if (num1 < 0 || num2 < 0)
                                {
                                    this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputTextLength", "");
                                    return true;
                                }
                            }
                        }
                    }
                    break;
                // A list needs only its source text in the first input.
                case (int)ObjectId.List:
                    if (str1 == string.Empty)
                    {
                        this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputOriginData", "");
                        return true;
                    }
                    break;
                // For a single date only emptiness is checked here, and the date format is checked
                // later in ApplySetting; for a range both ends must be present and pass IsDate.
                case (int)ObjectId.Date:
                    if (subMenuCount == 1)
                    {
                        if (str1 == string.Empty)
                        {
                            this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputDate", "");
                            return true;
                        }
                    }
                    else
                    {
                        if (str1 == string.Empty && str2 == string.Empty)
                        {
                            this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputDate", "");
                            return true;
                        }
                        else if (str1 == string.Empty || !IsDate(str1))
                        {
                            this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputStartDate", "");
                            return true;
                        }
                        else if (str2 == string.Empty || !IsDate(str2))
                        {
                            this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputEndDate", "");
                            return true;
                        }
                    }
                    break;
                // Same rules as Date, using IsTime and the time message keys.
                case (int)ObjectId.Time:
                    if (subMenuCount == 1)
                    {
                        if (str1 == string.Empty)
                        {
                            this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputTime", "");
                            return true;
                        }
                    }
                    else
                    {
                        if (str1 == string.Empty && str2 == string.Empty)
                        {
                            this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputTime", "");
                            return true;
                        }
                        else if (str1 == string.Empty || !IsTime(str1))
                        {
                            this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputStartTime", "");
                            return true;
                        }
                        else if (str2 == string.Empty || !IsTime(str2))
                        {
                            this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputEndTime", "");
                            return true;
                        }
                    }
                    break;
                // A custom rule needs its formula text in the first input.
                case (int)ObjectId.Custom:
                    if (str1 == string.Empty)
                    {
                        this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInputFormula", "");
                        return true;
                    }
                    break;
            }

            // Also reached for All and for any kind index not listed above, so those never block
            // validation.
            return false;
        }

        /// <summary>
        /// Full check used by OK and by leaving the settings tab: after IsMinMaxNull passes, each
        /// kind is checked through the host callbacks, and the first failing check in a chain picks
        /// one localized message. If a message was picked, it is shown and false is returned;
        /// otherwise the settings are accepted.
        /// </summary>
        private bool ApplySetting()
        {
            if (IsMinMaxNull())
                return false;

            int objectId = (this.Find(ItemId.IDC_LimitObject.ToString(), true) as Hnc.Controls.Widgets.Combo).SelectedIndex;

            int subMenuCount = GetSubMenuCount(objectId);
            string str1 = (this.Find(ItemId.IDC_SubEdit1.ToString(), true) as Hcl.Widgets.PickRangePanel).Text;
            string str2 = (this.Find(ItemId.IDC_SubEdit2.ToString(), true) as Hcl.Widgets.PickRangePanel).Text;
            string errorMessage = string.Empty;

            switch (objectId)
            {
                case (int)ObjectId.List:
                    // Only a list source that begins with "=" is treated as a reference and sent,
                    // without the "=", to IsValidRanges, e.g. "=A1:A5" is sent as "A1:A5". Plain
                    // list text is not checked here.
                    if (str1.IndexOf("=") == 0)
                    {
                        if (!IsValidRanges(str1.Substring(1)))
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_InvalidRef");
                        }
                    }
                    break;
                case (int)ObjectId.Custom:
                    if (str1.IndexOf("=") == 0)
                    {
                        // Unlike the list case, the whole text including the "=" is passed to
                        // IsFormulaCustom; text without a leading "=" is accepted.
                        if (!IsFormulaCustom(str1))
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_InvalidRef");
                        }
                    }
                    break;
                case (int)ObjectId.Integer:
                // Integer and text length share the integer rule: a Real result (1) gets the
                // integer message, and a String result (2) gets the number message.
                case (int)ObjectId.TextLength:
                    if (subMenuCount == 1)
                    {   // 메뉴가 1개인 경우                

                        int checkValue = 0;
                        checkValue = CheckNumber(str1);

                        if (checkValue == 1) // Real
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorConditionInteger");
                        }
                        else if (checkValue == 2) // String
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputNumber");
                        }
                    }
                    else
                    {   // 메뉴가 2개인 경우
                        int checkValue1, checkValue2;
                        checkValue1 = CheckNumber(str1);
                        checkValue2 = CheckNumber(str2);

                        // Real on either side is reported before String on either side, so "1.5"
                        // and "abc" together give the integer message.
                        if (checkValue1 == 1 || checkValue2 == 1) // Real
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorConditionInteger");
                        }
                        else if (checkValue1 == 2) // String
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputNumber");
                        }
                        else if (checkValue2 == 2) // String
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputNumber");
                        }
                        else if (DataValidateCompareValue(str1, str2) > 0) // Max 값이 설정 되었는가..
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorConditionMax");
                        }
                    }
                    break;
                // Real numbers accept both Integer (0) and Real (1) results; only String (2) is
                // rejected.
                case (int)ObjectId.RealNumber:
                    if (subMenuCount == 1)
                    {   // 메뉴가 1개인 경우
                        int checkValue1;
                        checkValue1 = 0;
                        checkValue1 = CheckNumber(str1);

                        if (checkValue1 == 2) // String
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputNumber");
                        }
                    }
                    else
                    {   // 메뉴가 2개인 경우
                        int checkValue1, checkValue2;

                        checkValue1 = CheckNumber(str1);
                        checkValue2 = CheckNumber(str2);

                        if (checkValue1 == 2) // String
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputNumber");
                        }
                        else if (checkValue2 == 2) // String
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputNumber");
                        }
                        else if (DataValidateCompareValue(str1, str2) > 0) // Max 값이 설정 되었는가..
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorConditionMax");
                        }
                    }
                    break;
                // A single date is checked for format only; for a range, the start is checked
                // first, then the end, then their order.
                case (int)ObjectId.Date:
                    if (subMenuCount == 1)
                    {
                        if (!IsDate(str1))
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputStartDate");
                        }
                    }
                    else
                    {
                        if (!IsDate(str1))
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputStartDate");
                        }
                        else if (!IsDate(str2))
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputEndDate");
                        }
                        else if (DataValidateCompareValue(str1, str2) > 0) // Max 값이 설정 되었는가..
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputDateMax");
                        }
                    }
                    break;
                // Same order as Date: start format, end format, then a start later than the end is
                // rejected with the time-specific message.
                case (int)ObjectId.Time:
                    if (subMenuCount == 1)
                    {
                        if (!IsTime(str1))
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputStartTime");
                        }
                    }
                    else
                    {
                        if (!IsTime(str1))
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputStartTime");
                        }
                        else if (!IsTime(str2))
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputEndTime");
                        }
                        else if (DataValidateCompareValue(str1, str2) > 0) // Max 값이 설정 되었는가..
                        {
                            errorMessage = this.Engine.StringManager.GetString("IDS_ErrorInputTimeMax");
                        }
                    }
                    break;
            }

            // At most one message is shown, because each chain stops at the first failing check.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                this.Engine.Framework.InfoMessage(errorMessage, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes the text to the host classifier, whose result ApplySetting compares against these
        /// three codes.
        /// </summary>
        private int CheckNumber(string strValue)
        {
            // 0 : Integer, 1 : Real, 2 : String
            return DataValidateCheckNumber(strValue);
        }

        /// <summary>
        /// Returns false for any text that does not begin with "=", without calling the host;
        /// otherwise the host decides whether the formula is acceptable for validation.
        /// </summary>
        private bool IsFormulaType(string strValue)
        {

            if (strValue.IndexOf("=") != 0)
            {
                return false;
            }

            return CheckDVFormula(strValue);
        }

        /// <summary>
        /// Date format is decided entirely by the host callback.
        /// </summary>
        private bool IsDate(string strDate)
        {
            return DataValidateIsDate(strDate);
        }

        /// <summary>
        /// Time format is decided entirely by the host callback.
        /// </summary>
        private bool IsTime(string strTime)
        {
            return DataValidateIsTime(strTime);
        }

        /// <summary>
        /// Returns how many value inputs the kind and method use: 0 for All, 1 for List and Custom,
        /// and for the other kinds 2 when the method is RangeIn or RangeOut and 1 otherwise. Any
        /// kind index not listed returns 0.
        /// </summary>
        private int GetSubMenuCount(int objectIndex)
        {
            int menuCount = 0;

            switch (objectIndex)
            {
                case (int)ObjectId.All:
                    menuCount = 0;
                    break;
                case (int)ObjectId.List:
                case (int)ObjectId.Custom:
                    menuCount = 1;
                    break;
                case (int)ObjectId.Integer:
                case (int)ObjectId.RealNumber:
                case (int)ObjectId.Date:
                case (int)ObjectId.Time:
                case (int)ObjectId.TextLength:
                    // The method is read from the combo at call time, so the count always reflects
                    // the current selection, not the value stored in `Set`.
                    var type = (this.Find(ItemId.IDC_LimitMethod.ToString(), true) as Hnc.Controls.Widgets.Combo).SelectedIndex;
                    if (type == (int)MethodId.RangeIn || type == (int)MethodId.RangeOut)
                        menuCount = 2;
                    else
                        menuCount = 1;
                    break;
            }

            return menuCount;
        }

        /// <summary>
        /// Shows the skin bitmap for the selected error style (0 stop, 1 warning, 2 information);
        /// it does nothing if the style combo is missing or nothing is selected. An index outside 0
        /// to 2 leaves `image` null, and the label is still given a new image built from it.
        /// </summary>
        private void UpdateStyleIcon()
        {
            ISelectEditable select = this.Find(ItemId.IDC_Style.ToString(), true) as ISelectEditable;
            if (select == null)
                return;

            int selIndex = select.SelectedIndex;
            if (selIndex == -1)
                return;

            System.Windows.Media.Imaging.BitmapSource image = null;
            switch (selIndex)
            {
                case 0: // 중지
                    image = this.Engine.SkinManager.Dic["_MessageBox.Stop"] as BitmapSource;
                    break;
                case 1: // 경고
                    image = this.Engine.SkinManager.Dic["_MessageBox.Warning"] as BitmapSource;
                    break;
                case 2: // 정보
                    image = this.Engine.SkinManager.Dic["_MessageBox.Infomation"] as BitmapSource;
                    break;
            }

            (this.Find("IDC_Icon", true) as Hnc.Controls.Widgets.Label).Image = new Hnc.Controls.Image(this.Engine, image);
        }

        /// <summary>
        /// Selects the combo entry for the mode stored in `Set`; a stored value outside the five
        /// modes leaves the selection as it was. When none of the Korean code pages is available,
        /// it then removes the two entries whose text matches the localized Korean captions.
        /// </summary>
        private void InitImeModeCombo()
        {
            ISelectEditable select = this.Find(ItemId.IDC_Mode.ToString(), true) as ISelectEditable;
            if (select == null)
                return;

            // The stored value is cast straight to `ImeMode`, so only the five declared values
            // reach a case.
            var mode = Set.GetUInt((int)ItemId.IDC_Mode);
            switch ((ImeMode)mode)
            {
                case ImeMode.Current:
                    select.SelectedIndex = 0;
                    break;

                case ImeMode.EnglishJonJa:
                    select.SelectedIndex = 1;
                    break;

                case ImeMode.English:
                    select.SelectedIndex = 2;
                    break;

                case ImeMode.HanGulJonJa:
                    select.SelectedIndex = 3;
                    break;

                case ImeMode.HanGul:
                    select.SelectedIndex = 4;
                    break;
            }

            // 현재 프로그램에 한글 코드가 없으면 한글 관련 메뉴는 나타내지 않음 (IDS_Korean, IDS_KoreanAll)
            bool isKoreanCode = false;
            // The search stops at the first of the three Korean code pages found among the
            // runtime's encodings.
            foreach (EncodingInfo enc in Encoding.GetEncodings())
            {
                if (enc.CodePage == (int)CodePage.KorEUCKR || enc.CodePage == (int)CodePage.KorJoHab || enc.CodePage == (int)CodePage.KorWanSung)
                {
                    isKoreanCode = true;
                    break;
                }
            }
            if (!isKoreanCode)
            {
                string korCaption = this.Engine.StringManager.GetString("IDS_Korean");
                string korCaptionAll = this.Engine.StringManager.GetString("IDS_KoreanAll");

                // If either caption string is missing, no entry is removed, so the combo keeps all
                // of its items.
                if ((string.IsNullOrEmpty(korCaption)) || (string.IsNullOrEmpty(korCaptionAll)))
                    return;

                // Entries are found by their visible text; a caption not present in the combo
                // gives -1 and is skipped. Each removal shifts the positions of the later entries.
                int idx = (select as Hnc.Controls.Widgets.Combo).FindString(korCaption);
                if (idx != -1) (select as Hnc.Controls.Widgets.Combo).RemoveItemAt(idx);

                idx = (select as Hnc.Controls.Widgets.Combo).FindString(korCaptionAll);
                if (idx != -1) (select as Hnc.Controls.Widgets.Combo).RemoveItemAt(idx);
            }
        }

        /// <summary>
        /// Rebuilds the settings tab in three passes whose order matters. The kind switch sets
        /// whether the method combo is enabled, the list-box check visibility and the captions. The
        /// enabled check then shows one or two inputs by method. Finally List and Custom force the
        /// first input visible, and the first picker's accepted range types are set.
        /// </summary>
        private void UpdateSettingTab()
        {
            int idObject = (this.Find(ItemId.IDC_LimitObject.ToString(), true) as Hnc.Controls.Widgets.Combo).SelectedIndex;
            int idMethod = (this.Find(ItemId.IDC_LimitMethod.ToString(), true) as Hnc.Controls.Widgets.Combo).SelectedIndex;

            switch (idObject)
            {
                // All uses no values, so every caption and input is hidden and the method combo is
                // disabled.
                case (int)ObjectId.All:
                    this.Find(ItemId.IDC_LimitMethod.ToString(), true).IsEnabled = false;
                    this.Find(ItemId.IDC_ShowListBox.ToString(), true).Visibility = Visibility.Hidden;
                    this.Find("IDC_SubLabel1", true).Visibility = Visibility.Hidden;
                    this.Find("IDC_Sub1", true).Visibility = Visibility.Hidden;
                    this.Find("IDC_SubLabel2", true).Visibility = Visibility.Hidden;
                    this.Find("IDC_Sub2", true).Visibility = Visibility.Hidden;
                    break;
                case (int)ObjectId.Integer:
                case (int)ObjectId.RealNumber:
                    this.Find(ItemId.IDC_LimitMethod.ToString(), true).IsEnabled = true;
                    this.Find(ItemId.IDC_ShowListBox.ToString(), true).Visibility = Visibility.Hidden;

                    // Captions only; whether the second input is visible is decided by the method
                    // pass below.
                    switch (idMethod)
                    {
                        case (int)MethodId.RangeIn:
                        case (int)MethodId.RangeOut:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_Min");
                            (this.Find("IDC_SubLabel2", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_Max");
                            break;
                        case (int)MethodId.ConditionEqual:
                        case (int)MethodId.ConditionDifferent:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_PasteValue");
                            break;
                        case (int)MethodId.above:
                        case (int)MethodId.over:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_Min");
                            break;
                        case (int)MethodId.under:
                        case (int)MethodId.below:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_Max");
                            break;
                    }
                    break;
                // The list-box checkbox is shown only for List, and the method combo is disabled
                // because a list has a single source.
                case (int)ObjectId.List:
                    this.Find(ItemId.IDC_LimitMethod.ToString(), true).IsEnabled = false;
                    this.Find(ItemId.IDC_ShowListBox.ToString(), true).Visibility = Visibility.Visible;
                    (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_PastSource");
                    this.Find("IDC_SubLabel2", true).Visibility = Visibility.Hidden;
                    this.Find("IDC_Sub2", true).Visibility = Visibility.Hidden;
                    break;
                // Date captions follow the method: both ends for a range, a single date for equal
                // or different, and the start or end date for the one-sided methods.
                case (int)ObjectId.Date:
                    this.Find(ItemId.IDC_LimitMethod.ToString(), true).IsEnabled = true;
                    this.Find(ItemId.IDC_ShowListBox.ToString(), true).Visibility = Visibility.Hidden;
                    switch (idMethod)
                    {
                        case (int)MethodId.RangeIn:
                        case (int)MethodId.RangeOut:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_StartDate");
                            (this.Find("IDC_SubLabel2", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_EndDate");
                            break;
                        case (int)MethodId.ConditionEqual:
                        case (int)MethodId.ConditionDifferent:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_Date");
                            break;
                        case (int)MethodId.above:
                        case (int)MethodId.over:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_StartDate");
                            break;
                        case (int)MethodId.under:
                        case (int)MethodId.below:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_EndDate");
                            break;
                    }
                    break;
                // Time captions follow the same layout as Date, using the time strings.
                case (int)ObjectId.Time:
                    this.Find(ItemId.IDC_LimitMethod.ToString(), true).IsEnabled = true;
                    this.Find(ItemId.IDC_ShowListBox.ToString(), true).Visibility = Visibility.Hidden;
                    switch (idMethod)
                    {
                        case (int)MethodId.RangeIn:
                        case (int)MethodId.RangeOut:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_StartTime");
                            (this.Find("IDC_SubLabel2", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_EndTime");
                            break;
                        case (int)MethodId.ConditionEqual:
                        case (int)MethodId.ConditionDifferent:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_Time");
                            break;
                        case (int)MethodId.above:
                        case (int)MethodId.over:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_StartTime");
                            break;
                        case (int)MethodId.under:
                        case (int)MethodId.below:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_EndTime");
                            break;
                    }
                    break;
                // Text length uses the numeric Min and Max captions, except that equal or
                // different shows a length caption.
                case (int)ObjectId.TextLength:
                    this.Find(ItemId.IDC_LimitMethod.ToString(), true).IsEnabled = true;
                    this.Find(ItemId.IDC_ShowListBox.ToString(), true).Visibility = Visibility.Hidden;
                    switch (idMethod)
                    {
                        case (int)MethodId.RangeIn:
                        case (int)MethodId.RangeOut:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_Min");
                            (this.Find("IDC_SubLabel2", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_Max");
                            break;
                        case (int)MethodId.ConditionEqual:
                        case (int)MethodId.ConditionDifferent:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_Length");
                            break;
                        case (int)MethodId.above:
                        case (int)MethodId.over:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_Min");
                            break;
                        case (int)MethodId.under:
                        case (int)MethodId.below:
                            (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_Max");
                            break;
                    }
                    break;
                // Custom uses one formula input, and the method combo is disabled.
                case (int)ObjectId.Custom:
                    this.Find(ItemId.IDC_ShowListBox.ToString(), true).Visibility = Visibility.Hidden;
                    this.Find(ItemId.IDC_LimitMethod.ToString(), true).IsEnabled = false;
                    (this.Find("IDC_SubLabel1", true) as Hnc.Controls.Widgets.Label).Caption = this.Engine.StringManager.GetString("IDS_Formula");
                    this.Find("IDC_SubLabel2", true).Visibility = Visibility.Hidden;
                    this.Find("IDC_Sub2", true).Visibility = Visibility.Hidden;
                    break;

            }

            // Reads the enabled state set just above, e.g. Date with RangeOut shows both inputs
            // with start and end captions, while Time with over shows only the first input.
            if (this.Find(ItemId.IDC_LimitMethod.ToString(), true).IsEnabled)
            {
                switch (idMethod)
                {

                    case (int)MethodId.RangeIn:
                    case (int)MethodId.RangeOut:
                        this.Find("IDC_SubLabel1", true).Visibility = Visibility.Visible;
                        this.Find("IDC_Sub1", true).Visibility = Visibility.Visible;
                        this.Find("IDC_SubLabel2", true).Visibility = Visibility.Visible;
                        this.Find("IDC_Sub2", true).Visibility = Visibility.Visible;
                        break;

                    // Label 변경 내용을 무조건 한 번은 보이게 해야 한다.
                    default:
                        this.Find("IDC_SubLabel1", true).Visibility = Visibility.Visible;
                        this.Find("IDC_Sub1", true).Visibility = Visibility.Visible;
                        this.Find("IDC_SubLabel2", true).Visibility = Visibility.Hidden;
                        this.Find("IDC_Sub2", true).Visibility = Visibility.Hidden;
                        break;
                }
            }

            // Custom, List는 visible만 처리
            if (idObject == (int)ObjectId.Custom || idObject == (int)ObjectId.List)
            {
                // List and Custom skip the method pass because their method combo is disabled, and
                // an earlier All selection may have hidden these widgets, so they are shown here.
                this.Find("IDC_SubLabel1", true).Visibility = Visibility.Visible;
                this.Find("IDC_Sub1", true).Visibility = Visibility.Visible;
            }

            // 목록일 때만 무조건 사용
            if (idObject == (int)ObjectId.List)
            {
                (this.Find(ItemId.IDC_SubEdit1.ToString(), true) as Hcl.Widgets.PickRangePanel).SetOption(this, SelectRangeType.LimitedName);
            }
            else
            {
                (this.Find(ItemId.IDC_SubEdit1.ToString(), true) as Hcl.Widgets.PickRangePanel).SetOption(this, SelectRangeType.Regular | SelectRangeType.ZeroRegular | SelectRangeType.Name);
            }
        }

        #endregion

        /// <summary>
        /// Integer keys shared by `Set` and the widgets: the numbers address `Set` slots, and the
        /// names, via ToString, are the widget names passed to Find.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            ID_SettingSet = 0,
            IDC_ShowListBox = 1,
            IDC_LimitObject = 2,
            IDC_LimitMethod = 3,
            IDC_SubEdit1 = 4,
            IDC_SubEdit2 = 5,
            /// <summary>
            /// These two slots have no widget; OnOK writes them on every successful OK.
            /// </summary>
            ID_IgnoreSpace = 6,
            ID_FormulaCount = 7,
            ID_MsgSet = 8,
            IDC_ShowMessage = 9,
            IDC_Title = 10,
            IDC_Description = 11,
            ID_ErrorSet = 12,
            IDC_ShowError = 13,
            IDC_Style = 14,
            IDC_ErrorTitle = 15,
            IDC_ErrorMsg = 16,
            ID_ImeSet = 17,
            IDC_Mode = 18,
        }

        /// <summary>
        /// The items as the actor's converter names them: each is the dialog's item of the same meaning.
        /// </summary>
        public enum Fields
        {
            CompDlg = (int)ItemId.ID_SettingSet,
            CheckBoxAllow = (int)ItemId.IDC_ShowListBox,
            CombType = (int)ItemId.IDC_LimitObject,
            Invalid_style_Type = (int)ItemId.IDC_LimitMethod,
            TxtMin = (int)ItemId.IDC_SubEdit1,
            TxtMax = (int)ItemId.IDC_SubEdit2,
            CheckBoxBlankValue = (int)ItemId.ID_IgnoreSpace,
            CheckBoxInvalidDataValue = (int)ItemId.ID_FormulaCount,
            TimesDlg = (int)ItemId.ID_MsgSet,
            CheckBoxSpeciaValue = (int)ItemId.IDC_ShowMessage,
            TxtSpeciaValue = (int)ItemId.IDC_Title,
            TxtTipData = (int)ItemId.IDC_Description,
            ErrorStopDlg = (int)ItemId.ID_ErrorSet,
            CheckBoxMon0029 = (int)ItemId.IDC_ShowError,
            ErrorStyleType = (int)ItemId.IDC_Style,
            TxtTitle = (int)ItemId.IDC_ErrorTitle,
            TxtErrorData = (int)ItemId.IDC_ErrorMsg,
            HyperlinkDlg = (int)ItemId.ID_ImeSet,
            CheckBoxHyperlinkValidGroup = (int)ItemId.IDC_Mode,
        }

        /// <summary>
        /// Compared directly with the method combo's SelectedIndex, so the order must match the
        /// combo's items; RangeIn and RangeOut are the only methods that use two inputs.
        /// </summary>
        enum MethodId
        {
            RangeIn = 0,
            RangeOut = 1,
            ConditionEqual = 2,
            ConditionDifferent = 3,
            above = 4,
            under = 5,
            over = 6,
            below = 7,
        }

        /// <summary>
        /// Compared directly with the kind combo's SelectedIndex, so the order must match the
        /// combo's items, and 0 (All) is the value Reset restores.
        /// </summary>
        enum ObjectId
        {
            All = 0,
            Integer = 1,
            RealNumber = 2,
            List = 3,
            Date = 4,
            Time = 5,
            TextLength = 6,
            Custom = 7,
        }

        public enum SetId
        {
            Main = 0,
        }

        /// <summary>
        /// Setting (0) is compared with the tab control's SelectedIndex, so the settings page must
        /// be the first tab.
        /// </summary>
        enum TabId
        {
            Setting = 0,
            InfoMessage = 1,
            ErrorMessage = 2,
            ImeMode = 3,
        }

        /// <summary>
        /// Written by OnOK into the method slot of `Set` when the kind leaves the method combo
        /// disabled: Int for All, and Text for List and Custom.
        /// </summary>
        enum ValueType
        {
            Int = 0,
            RealNum = 1,
            Text = 2,
            Formula = 3,
        }
    }
}
