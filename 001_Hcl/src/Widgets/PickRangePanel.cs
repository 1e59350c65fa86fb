/*
 * A range-picking input: an edit box and an image button in a two-column grid, built on the first
 * call to GetNativeImpl. The panel keeps a reference selection (refSelStart/refSelEnd), the span
 * of text that the next picked range replaces, and the key, mouse and focus handlers keep it in
 * step with the edit's caret. Focus on the edit or button enables the owning dialog natively and
 * starts picking through an HclPickRangeProxy; losing focus ends picking. ReplaceRefSel writes a
 * picked range string into the text, following the option bits. PanelDialog (usually via
 * SetOption) must be set first, because it creates the proxy.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Controls.Manager;
using Hnc.Controls.Native;
using HclAppModule;
using Hcl.Dialog;

namespace Hcl.Widgets
{
    public class PickRangePanel : Widget, ITextEditable, ITextable, IEventLocker, IHclPickRangeSiteCli
    {
        /// <summary>
        /// Root container; it stays null until GetNativeImpl builds the controls, so that null
        /// check doubles as the "already built" flag.
        /// </summary>
        private Linear mainLinear;
        private Grid pickRangeGrid;
        private Edit pickRangeEdit;
        private Hnc.Controls.Widgets.Button pickRangeButton;

        private HclRangePickableDlg parentDlg;
        /// <summary>
        /// Reference span of the text the next pick replaces; -1 in both means there is none.
        /// </summary>
        private int refSelStart;
        private int refSelEnd;
        /// <summary>
        /// True until the edit is first focused after each loss of focus; Edit_GetFocus uses it to
        /// apply the select-all rule once.
        /// </summary>
        private bool firstFocus;
        private HclPickRangeProxy pickRange;

        /// <summary>
        /// Counts ReplaceRefSel calls made during a mouse drag; while non-zero, PreviewKeyDown
        /// swallows every key.
        /// </summary>
        private int m_nMouseMove;
        
        /// <summary>
        /// Flipped on each button command; ReplaceRefSel checks it to skip the closing OnPick when
        /// a drag ends.
        /// </summary>
        public bool m_bButtonEvent;

        /// <summary>
        /// Set when first focus selected the whole text, so the next left-button release drops that
        /// select-all and puts the caret at the end.
        /// </summary>
        private bool isFirstSelectAllLeftButtonDown = false;
        private bool disposed;
        public event RoutedEventHandler PickRangeUpdate;
        /// <summary>
        /// Takes only the first dialog assigned; later assignments are ignored while one is held.
        /// Assigning a non-null dialog also creates the proxy from its DocProxy.
        /// </summary>
        public HclRangePickableDlg PanelDialog
        {
            get { return parentDlg; }
            set
            {
                if (parentDlg == null)
                {
                    parentDlg = value;
                    if (parentDlg != null)
                    {
                        pickRange = new HclPickRangeProxy(parentDlg.DocProxy, this);
                    }
                }
            }
        }

        public Linear MainLinear
        {
            get { return mainLinear; }
        }

        /// <summary>
        /// Runs once; handlers are detached before the child controls are disposed, so none of them
        /// calls back into this panel while it is torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing)
            {
                UnregisterEvent();
                if (mainLinear != null)
                {
                    mainLinear.Clear();
                    mainLinear.Dispose();
                    mainLinear = null;
                }

                if (pickRangeGrid != null)
                {
                    pickRangeGrid.Clear();
                    pickRangeGrid.Dispose();
                    pickRangeGrid = null;
                }

                if (pickRangeEdit != null)
                {
                    pickRangeEdit.Dispose();
                    pickRangeEdit = null;
                }

                if (pickRangeButton != null)
                {
                    pickRangeButton.Dispose();
                    pickRangeButton = null;
                }

                if (parentDlg != null)
                {
                    parentDlg = null;
                }

                if (pickRange != null)
                {
                    pickRange.Dispose();
                    pickRange = null;
                }
            }

            base.Dispose(disposing);
            disposed = true;        //Edit.InnerText_FocusChanged 에서 포커스에 문제 생길때 InvalidOperationException 예외 발생 처리
        }

        private void UnregisterEvent()
        {
            if (pickRangeEdit != null)
            {
                pickRangeEdit.InnerTextChanged -= Edit_TextChanged;
                pickRangeEdit.GotFocus -= Edit_GetFocus;
                pickRangeEdit.LostFocus -= Edit_LostFocus;
                pickRangeEdit.KeyDown -= PickRangePanel_PickRangeEdit_KeyDown;
                pickRangeEdit.PreviewKeyDown -= PickRangePanel_PickRangeEdit_PreviewKeyDown;
                pickRangeEdit.Commanding -= Edit_Commanding;
                pickRangeEdit.GetNativeImpl().PreviewMouseLeftButtonUp -= PickRangePanel_PickRangeEdit_PreviewMouseLeftButtonUp;
            }

            if (pickRangeButton != null)
            {
                pickRangeButton.Commanding -= PickRangePanel_PickRangeButton_Commanding;
                pickRangeButton.GetNativeImpl().GotFocus -= PickRangePanel_PickRangeButton_GotFocus;
                pickRangeButton.GetNativeImpl().LostFocus -= PickRangePanel_PickRangeButton_LostFocus;
                pickRangeButton.GetNativeImpl().Loaded -= PickRangePanel_PickRangeButton_Loaded;
            }

            TextChanged.Dispose();
            GotFocus.Dispose();
            LostFocus.Dispose();
            PreviewKeyDown.Dispose();
            Commanding.Dispose();
            BindCommanding.Dispose();
            PickRangeUpdate.Dispose();
        }

        public PickRangePanel(Engine engine)
            : base(engine)
        {
        }

        /// <summary>
        /// Relies on GetNativeImpl having built mainLinear first.
        /// </summary>
        public override Hnc.Controls.Views.IView Find(string id, bool descendant)
        {
            return mainLinear.Find(id, descendant);
        }

        /// <summary>
        /// Hidden panels skip the update entirely.
        /// </summary>
        public override void Update(int flag)
        {
            if (Visibility != Hnc.Controls.AttrType.Visibility.Visible)
                return;

            mainLinear.Update(flag);
        }

        /// <summary>
        /// When first called, it builds the controls and registers events
        /// </summary>
        public override System.Windows.FrameworkElement GetNativeImpl()
        {
            if (mainLinear == null)
            {
                // Starts with no reference span and with the first-focus rule armed.
                refSelStart = -1;
                refSelEnd = -1;
                firstFocus = true;

                mainLinear = new Linear(Engine);
                mainLinear.Vert = false;
                mainLinear.Width = -2;
                pickRangeGrid = new Grid(Engine);
                pickRangeGrid.Width = -2;
                // Column 0 holds the edit and column 1 holds the button.
                pickRangeGrid.AddCol(-2, true, 0);
                pickRangeGrid.AddCol(-1, true, 0);
                pickRangeGrid.AddRow(-2, true, 0);

                pickRangeEdit = new Edit(Engine);
                pickRangeEdit.Width = -2;
                pickRangeEdit.InnerTextChanged += Edit_TextChanged;
                pickRangeEdit.GotFocus += Edit_GetFocus;
                pickRangeEdit.LostFocus += Edit_LostFocus;
                pickRangeEdit.KeyDown += PickRangePanel_PickRangeEdit_KeyDown;
                pickRangeEdit.PreviewKeyDown += PickRangePanel_PickRangeEdit_PreviewKeyDown;
                pickRangeEdit.Commanding += Edit_Commanding;
                pickRangeEdit.GetNativeImpl().PreviewMouseLeftButtonUp += PickRangePanel_PickRangeEdit_PreviewMouseLeftButtonUp;
                pickRangeEdit.VertAlign = Hnc.Controls.AttrType.VertAlign.Center;
                pickRangeEdit.AllowDragDrop = false;
                pickRangeButton = new Hnc.Controls.Widgets.Button(Engine);
                pickRangeButton.Image = Engine.ImageManager.GetImage("dlg_table_range.png");
                
                pickRangeButton.Commanding += PickRangePanel_PickRangeButton_Commanding;
                pickRangeButton.GetNativeImpl().GotFocus += PickRangePanel_PickRangeButton_GotFocus;
                pickRangeButton.GetNativeImpl().LostFocus += PickRangePanel_PickRangeButton_LostFocus;
                //버튼 ContainerType 설정하기위해서 처리.
                pickRangeButton.GetNativeImpl().Loaded += PickRangePanel_PickRangeButton_Loaded;
                pickRangeButton.GetNativeImpl().Focusable = false;

                pickRangeGrid.Add(pickRangeEdit, 0, 0, 1, 1, 0);
                pickRangeGrid.Add(pickRangeButton, 0, 1, 1, 1, 0);
                mainLinear.Add(pickRangeGrid);
            }
            return mainLinear.GetNativeImpl();
        }

        /// <summary>
        /// Mnemonic activation moves focus into the edit, which runs Edit_GetFocus.
        /// </summary>
        public override IMnemonicContainer DoMnemonic()
        {
            if (pickRangeEdit != null)
            {
                pickRangeEdit.Focus();
            }
            return base.DoMnemonic();
        }


        /// <summary>
        /// Bit flags OR'ed into the int passed to SetOption and tested through IsOnOption.
        /// </summary>
        public const int PICKRANGE_OPTION_NONE = 0x00000000;
        public const int PICKRANGE_WITH_EQUAL = 0x00000001;
        public const int PICKRANGE_CONCAT_WITH_PLUS = 0x00000002;
        public const int PICKRANGE_WITH_SHEETNAME = 0x00000004;
        public const int PICKRANGE_CUR_SHEET_ONLY = 0x00000008;
        public const int PICKRANGE_OVERWRITE_FIRST = 0x00000010;
        public const int PICKRANGE_RELATIVE_REF = 0x00000020;
        public const int PICKRANGE_PICK_ROW = 0x00000100;
        public const int PICKRANGE_PICK_COLUMN = 0x00000200;
        public const int PICKRANGE_USED_RANGE_OF_ENTIRE = 0x00000400;
        public const int PICKRANGE_UNUSED_CONVERT_NAME = 0x00000800;
        /// <summary>
        /// Combines the '=' and '+' bits, value 3.
        /// </summary>
        public const int PICKRANGE_FORMULA = (PICKRANGE_CONCAT_WITH_PLUS | PICKRANGE_WITH_EQUAL);

        /// <summary>
        /// Named options: a range of any sheet, with its sheet name, or cells of the current sheet only.
        /// </summary>
        public enum PickingRangeOption
        {
            WholeArea = PICKRANGE_WITH_SHEETNAME,
            BellowArea = PICKRANGE_CUR_SHEET_ONLY,
        }

        #region ITextEditable 멤버

        /// <summary>
        /// When true, OnCommanding skips the actor run and the Commanding event but still raises
        /// BindCommanding.
        /// </summary>
        public override bool IsEventLock
        {
            get;
            set;
        }

        /// <summary>
        /// Copied onto the button once the button's native element has loaded.
        /// </summary>
        public Hnc.Controls.ContainerType ContainerType { get; set; }

        public bool Editable
        {
            get
            {
                return pickRangeEdit.IsEditable;
            }
            set
            {
                pickRangeEdit.IsEditable = value;
            }
        }
        bool ITextEditable.IsEventLock { get { return IsEventLock; } set { IsEventLock = value; } }
        bool ITextEditable.IsEnabled { get; set; }
        object ITextEditable.BindTag { get; set; }

        #endregion

        private void PickRangePanel_PickRangeButton_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            pickRangeButton.ContainerType = this.ContainerType;
        }

        #region VisibleRangeButtonControl

        /// <summary>
        /// SetFocus only selects all the text, so the text is selected before OnPick (on every
        /// other press) and always after it.
        /// </summary>
        private void PickRangePanel_PickRangeButton_Commanding(object sender, EventArgs e)
        {
            if (parentDlg == null)
            {
                return;
            }

            m_bButtonEvent = !m_bButtonEvent;

            if (m_bButtonEvent == true)
            {
                this.SetFocus();
            }

            parentDlg.OnPick(this);

            this.SetFocus();
        }

        /// <summary>
        /// Does the same as the edit's focus handler, without the first-focus selection: it enables
        /// the dialog, starts picking and hands the proxy the current text.
        /// </summary>
        private void PickRangePanel_PickRangeButton_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            if (parentDlg != null)
            {
                parentDlg.SetNativeEnabled(true);
            }

            if (pickRange != null)
            {
                pickRange.StartPickRange();
                pickRange.SetText(this.Text);
                pickRange.UpdatePickRange();
            }
        }

        private void PickRangePanel_PickRangeButton_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // The native disable is skipped while the dialog is closing.
            if (parentDlg != null && parentDlg.m_bClosing == false)
            {
                parentDlg.SetNativeEnabled(false);
            }

            if (pickRange != null)
            {
                pickRange.EndPickRange();
            }
        }

        #endregion

        public string Text
        {
            get
            {
                return pickRangeEdit.Text;
            }
            set
            {
                pickRangeEdit.Text = value;
            }
        }

        public double EditWidth
        {
            get
            {
                return pickRangeEdit.Width;
            }

            set
            {
                pickRangeEdit.Width = value;
            }
        }

        public event RoutedEventHandler TextChanged;
        public event RoutedEventHandler GotFocus;
        public event RoutedEventHandler LostFocus;

        public event KeyEventHandler PreviewKeyDown;
        public event EventHandler Commanding;
        public event EventHandler BindCommanding;

        private void Edit_TextChanged(object sender, RoutedEventArgs e)
        {
            if (TextChanged != null)
            {
                TextChanged(sender, e);
            }
        }

        /// <summary>
        /// The selection rule runs only on the first focus after a loss of focus; later focus
        /// events just record the edit's current selection as the reference span.
        /// </summary>
        private void Edit_GetFocus(object sender, RoutedEventArgs e)
        {
            if (parentDlg == null)
            {
                return;
            }

            parentDlg.SetNativeEnabled(true);
            if (firstFocus)
            {
                // The whole text becomes the span, so a pick replaces it, unless '+' concatenation
                // is on without overwrite-first. Example: text "A1:B2" with no options gives span
                // 0..5, all of it selected.
                if (IsOnOption(PICKRANGE_CONCAT_WITH_PLUS) == false || IsOnOption(PICKRANGE_OVERWRITE_FIRST))
                {
                    refSelStart = 0;
                    refSelEnd = Text.Length;
                    Select(refSelStart, refSelEnd - refSelStart);
                    isFirstSelectAllLeftButtonDown = true;
                }
                firstFocus = false;
            }
            else
            {
                refSelStart = SelectionStart;
                refSelEnd = SelectionStart + SelectionLength;
            }

            // Reached only with parentDlg set, so the proxy already exists.
            pickRange.StartPickRange();
            pickRange.SetText(Text);
            pickRange.UpdatePickRange();

            if (GotFocus != null)
            {
                GotFocus(sender, e);
            }
        }

        private void Edit_LostFocus(object sender, RoutedEventArgs e)
        {
            if (parentDlg == null)
            {
                return;
            }

            if (parentDlg.m_bClosing == false)
            {
                parentDlg.SetNativeEnabled(false);
            }
            pickRange.EndPickRange();

            // Re-arms the first-focus rule for the next time the edit gets focus.
            firstFocus = true;

            if (LostFocus != null)
            {
                LostFocus(sender, e);
            }
            // Commits on every loss of focus, even with no Commanding subscriber, unlike
            // Edit_Commanding.
            OnCommanding(e);
        }

        /// <summary>
        /// F4 asks the proxy to convert the referenced span (ChangeAbsRel), then widens the span to
        /// the whole reference token between operators and selects it. If the text doesn't change,
        /// the handler returns without touching the span. Any other key just re-checks the span.
        /// </summary>
        private void PickRangePanel_PickRangeEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F4)
            {
                // Without keyboard focus, the stored span is used as it stands.
                if (pickRangeEdit.IsFocused == true)
                {
                    refSelStart = SelectionStart;
                    refSelEnd = SelectionStart + SelectionLength;
                }

                string origExpr = GetText();
                // Example: "=A1+B2" with span 1..3; if the result is "=$A$1+B2", the start stays
                // at 1 (index 0 is '='), the end becomes 3+2=5, and the forward walk stops at '+',
                // so "$A$1" ends up selected.
                string convExpr = pickRange.ChangeAbsRel(GetText(), refSelStart, refSelEnd);

                if (!string.Equals(origExpr, convExpr))
                {
                    // Moves the start left to just after the nearest operator, or to 0.
                    while (0 < refSelStart)
                    {
                        if (!IsOperator(origExpr[refSelStart - 1]))
                        {
                            refSelStart--;
                        }
                        else
                        {
                            break;
                        }
                    }

                    refSelEnd += (convExpr.Length - origExpr.Length);
                    // Reads the edit's selection from before the text is replaced; a lone selected
                    // operator pushes the end one character further.
                    if (1 == GetSelText().Length && IsOperator(GetSelText().ToCharArray()[0]))
                    {
                        refSelEnd++;
                    }

                    // Keeps the end between the start and the new text length, so Select gets a
                    // valid, non-negative length.
                    if (refSelEnd < refSelStart)
                    {
                        refSelEnd = refSelStart;
                    }

                    if (convExpr.Length < refSelEnd)
                    {
                        refSelEnd = convExpr.Length;
                    }

                    // Extends the end to the next operator, or to the end of the text.
                    while (refSelEnd < convExpr.Length)
                    {
                        if (!IsOperator(convExpr[refSelEnd]))
                        {
                            refSelEnd++;
                        }
                        else
                        {
                            break;
                        }
                    }

                    Edit editEx = pickRangeEdit as Edit;
                    editEx.Text = convExpr;
                    editEx.Select(refSelStart, refSelEnd - refSelStart);
                }
                else
                {
                    return;
                }
            }

            UpdateRefSelection();
        }
        
        /// <summary>
        /// The outer subscriber runs first and can claim the key. During a mouse drag every key is
        /// swallowed. Otherwise the key's virtual-key code goes to the proxy.
        /// </summary>
        private void PickRangePanel_PickRangeEdit_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (PreviewKeyDown != null)
            {
                PreviewKeyDown(sender, e);
                if (e.Handled)
                {
                    return;     // Argument에서 핸들러가 처리했다고 설정되면 이후 처리하지 않고 종료
                }
            }
            
            // mouse move에 의한 범위지정, e.g.) A1 + 'Mouse Move' ( + D1 ), @
            if (m_nMouseMove > 0)
            {
                e.Handled = true;
                return;
            }

            if (pickRange != null)
            {
                if (pickRange.PickRangeWithKey((UInt32)KeyInterop.VirtualKeyFromKey(e.Key)) == true)
                {
                    // When the proxy takes the key and the span is non-empty, the caret collapses
                    // to the span's end and the key counts as handled.
                    if (GetSelStart() < GetSelEnd())
                    {
                        Select(GetSelEnd(), 0);
                        e.Handled = true;
                    }
                }

                // Back and Delete drop the reference span, so the next pick inserts at the caret.
                if (e.Key == Key.Back || e.Key == Key.Delete)
                {
                    refSelStart = refSelEnd = -1;
                    if (pickRange != null)
                    {
                        pickRange.UpdatePickRange();
                    }
                }
                else
                {
                    // This is a preview handler, so the check sees the caret from before the key
                    // is applied.
                    UpdateRefSelection();
                }
            }
        }

        public void OnPickRangeUpdate()
        {
            // The handler is copied to a local first, so a subscriber leaving between the check
            // and the call can't null it; it is raised with null args.
            RoutedEventHandler handler = PickRangeUpdate;
            if (handler != null) handler(this, null);
        }

        /// <summary>
        /// Forwards only when Commanding has subscribers, so the actor run and BindCommanding also
        /// wait for one.
        /// </summary>
        private void Edit_Commanding(object sender, EventArgs e)
        {
            if (Commanding != null)
            {
                OnCommanding(e);
            }
        }

        /// <summary>
        /// Order: the actor run (only when a CommandRef is set), then BindCommanding (always), then
        /// Commanding; IsEventLock holds back the first and last.
        /// </summary>
        private void OnCommanding(EventArgs e)
        {
            if (IsEventLock == false && CommandRef != null)
            {
                Engine.ActorManager.Run(this, null);
            }

            if (BindCommanding != null)
            {
                BindCommanding(this, e);
            }

            if (IsEventLock == false)
            {
                if (Commanding != null)
                {
                    Commanding(this, e);
                }
            }
        }

        /// <summary>
        /// With the whole text selected (empty text counts), the reference span is cleared. On the
        /// release after the first-focus select-all, the caret also moves to the end and the proxy
        /// is not refreshed; on later releases the proxy is refreshed.
        /// </summary>
        private void PickRangePanel_PickRangeEdit_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (GetSelText().Equals(GetText()))
            {
                if (isFirstSelectAllLeftButtonDown == true)
                {
                    Select(GetText().Length, 0);
                }
                refSelStart = refSelEnd = -1;
                if (isFirstSelectAllLeftButtonDown == false && pickRange != null)
                {
                    pickRange.UpdatePickRange();
                }
            }
            else
            {
                UpdateRefSelection();
            }
            isFirstSelectAllLeftButtonDown = false;
        }

        /// <summary>
        /// Moves only the edit's selection; the reference span is unchanged.
        /// </summary>
        public void Select(int start, int length)
        {
            pickRangeEdit.Select(start, length);
        }

        public int SelectionLength
        {
            get
            {
                return pickRangeEdit.SelectionLength;
            }
        }

        public int SelectionStart
        {
            get
            {
                return pickRangeEdit.SelectionStart;
            }
        }


        /// <summary>
        /// Because PanelDialog keeps only the first dialog, the options reach the proxy only once
        /// some non-null dialog has been set.
        /// </summary>
        public void SetOption(HclRangePickableDlg panelDialog, int nOption)
        {
            PanelDialog = panelDialog;
            if (pickRange != null)
            {
                pickRange.SetOption(nOption);
            }
        }

        public void SetOption(HclRangePickableDlg panelDialog, PickingRangeOption option)
        {
            SetOption(panelDialog, (int)option);
        }

        /// <summary>
        /// The cast is unchecked, so values above int.MaxValue become negative with their bits
        /// kept.
        /// </summary>
        public void SetOption(HclRangePickableDlg panelDialog, uint nOption)
        {
            SetOption(panelDialog, (int)nOption);
        }

        public void SelectAll()
        {
            pickRangeEdit.SelectAll();
        }


        #region IEdit Member Function
        string Hnc.Controls.Widgets.ITextable.Text
        {
            get
            {
                return pickRangeEdit.Text;
            }
            set
            {
                pickRangeEdit.Text = value;
            }
        }

        /// <summary>
        /// Get Text
        /// </summary>
        /// <returns></returns>
        public string GetText()
        {
            return pickRangeEdit.Text;
        }

        /// <summary>
        /// Get Select Text
        /// </summary>
        /// <returns></returns>
        public string GetSelText()
        {
            return pickRangeEdit.SelectedText;
        }
        
        /// <summary>
        /// 선택 범위 시작
        /// </summary>
        /// <returns></returns>
        public int GetSelStart()
        {
            return refSelStart;
        }

        /// <summary>
        /// 선택 범위 끝
        /// </summary>
        /// <returns></returns>
        public int GetSelEnd()
        {
            return refSelEnd;
        }

        /// <summary>
        ///  Is Available Document
        /// </summary>
        /// <returns></returns>
        public bool IsAvailable()
        {
            return pickRangeEdit.IsEnabled;
        }

        /// <summary>
        /// Splices a picked range into the text and makes the inserted text the new reference span.
        /// The first call of a drag and the call that ends it notify the dialog through OnPick, the
        /// latter unless m_bButtonEvent is set. Null dialogs and empty ranges are ignored.
        /// </summary>
        public void ReplaceRefSel(string newRange, bool bInMouseMove)
        {
            if (parentDlg == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(newRange))
            {
                return;
            }

            if (bInMouseMove == true)
            {
                m_nMouseMove++;
                parentDlg.IsPickRangeMode = !bInMouseMove;

                if (m_nMouseMove == 1)
                {
                    parentDlg.OnPick(this);
                }
            }
            else if (m_nMouseMove > 0 && bInMouseMove == false)
            {
                m_nMouseMove = 0;
                parentDlg.IsPickRangeMode = !bInMouseMove;

                if (m_bButtonEvent == false)
                {
                    parentDlg.OnPick(this);
                }
            }

            // With neither '=' nor '+' set, the whole text is selected, so a pick replaces
            // everything.
            if (IsOnOption(PICKRANGE_WITH_EQUAL) || IsOnOption(PICKRANGE_CONCAT_WITH_PLUS))
            {
            }
            else
            {
                SelectAll();
            }

            int start = SelectionStart;
            int end = SelectionStart + SelectionLength;

            string existText = GetText();
            // A collapsed caret at the span's end means an earlier pick is being redone. Example:
            // "=A1+B2" with span 4..6 and the caret at 6; a new pick "B2:C3" replaces from 4 and
            // gives "=A1+B2:C3".
            if (start < 0 && IsOnOption(PICKRANGE_CONCAT_WITH_PLUS) == false)
            {
                start = 0;
                end = existText.Length;
            }
            else if (start == end && end == refSelEnd)
            {
                start = refSelStart;
            }

            // When the replacement starts at 0, the existing text is dropped and becomes "=" +
            // range. Example: "A1" fully selected gives start 1 and end 3; the end is clamped to
            // 1, so the result is "=B5".
            if (start == 0 && IsOnOption(PICKRANGE_WITH_EQUAL) == true)
            {
                existText = "=";
                start++;
                end++;
            }
            else if (0 < start && IsOnOption(PICKRANGE_CONCAT_WITH_PLUS) == true && IsOperator(existText.ElementAt(start - 1)) == false)
            {
                existText += "+";
                start = existText.Length;
                end = existText.Length;
            }

            // Clamps the end (and the start) to the text, which may now be just "=".
            if (existText.Length < end)
            {
                end = existText.Length;
                if (end < start)
                {
                    start = end;
                }
            }
            
            existText = existText.Remove(start, end - start);
            existText = existText.Insert(start, newRange);
            end = start + newRange.Length;

            SetText(existText);
            pickRangeEdit.Select(end, 0);
            refSelStart = end - newRange.Length;
            refSelEnd = end;
        }

        /// <summary>
        /// True only when every bit of the mask is set, so PICKRANGE_FORMULA needs both '=' and
        /// '+'. The proxy must exist.
        /// </summary>
        private bool IsOnOption(int pickRangeOption)
        {
            return ((pickRange.GetOption() & pickRangeOption) == pickRangeOption);
        }

        /// <summary>
        /// Separators for reference tokens; ':' is among them, so in "A1:B2" the F4 walk stops at
        /// A1 or at B2.
        /// </summary>
        private bool IsOperator(char ch)
        {
            char[] operators = { '+', '-', '%', '*', '/', '^', '&', '<', '=', '>', ' ', ',', ':', '(', '!' };

            foreach (char c in operators)
            {
                if (c == ch)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Selects all the text and doesn't move keyboard focus.
        /// </summary>
        public void SetFocus()
        {
            SelectAll();
        }

        public void SetText(string str)
        {
            pickRangeEdit.Text = str;
        }

        public Edit GetPickRangeEdit()
        {
            return pickRangeEdit;
        }

        public Hnc.Controls.Widgets.Button GetPickRangeButton()
        {
            return pickRangeButton;
        }

        /// <summary>
        /// Counts the characters IsOperator accepts; for example, "A1+B2:C3" gives 2.
        /// </summary>
        private int GetOperatorCount(string selectionString)
        {
            int operatorCnt = 0;
            foreach (char ch in selectionString)
            {
                if (IsOperator(ch))
                {
                    operatorCnt++;
                }
            }
            return operatorCnt;

        }

        /// <summary>
        /// Keeps the span only while the selection still matches it: the end must equal refSelEnd,
        /// and a non-empty selection must also start at refSelStart. Otherwise the span is cleared
        /// and the proxy refreshed. Example: span 4..6 survives a caret at 6 but not a caret at 5.
        /// </summary>
        private void UpdateRefSelection()
        {
            int start = SelectionStart;
            int end = SelectionStart + SelectionLength;

            if (end != refSelEnd || (start != end && start != refSelStart))
            {
                refSelStart = refSelEnd = -1;
                if (pickRange != null)
                {
                    pickRange.UpdatePickRange();
                }
            }
        }
        #endregion
    }
}
