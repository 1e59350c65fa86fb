/*
 * Runs a cell-style dialog that lists named styles, summarizes which formatting parts the selected
 * style includes, and lets the user add, modify, rename or delete styles. The dialog keeps no
 * style store of its own: loading and saving go through the Func events, which the host must
 * subscribe before OnInitDialog runs, because GetStyleFormat is invoked there without a null
 * check. The base Set supplies the list arrays and the initial selection. styleSet holds the
 * working copy of the selected style, and Modified records edits made since it was loaded or
 * saved. Most handlers change styleSet and then call UpdateDisplay, which rebuilds the labels,
 * check states and button states from styleSet and the list.
 */
namespace Hcl.Dialog
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;

    using Hnc.Foundation.Algorithm;
    using Hnc.Foundation.Diagnotics;
    using Hnc.Foundation.Diagnotics.CodeAnalysis;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Framework;
    using Hnc.Office.Parameter;

    /// <summary>
    /// 셀 스타일 대화상자를 정의하는 클래스.
    /// </summary>
    public class CellStyleDlg : HclParameterSetDlg
    {
        /// <summary>
        /// 대화상자에서 사용하는 대화상자 요소 식별자를 나타내는 Enum.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1028", Justification = "This type is a part of the API, and the base type should be Int32."), SuppressMessage("Microsoft.Naming", "CA1720", Justification = "This type is a part of the API, `int` type is used intentionally.")]
        public new enum ItemId
        {
            /// <summary>
            /// 유효하지 않는 대화상자 요소를 나타내는 식별자.
            /// </summary>
            None = -1,
        }

        /// <summary>
        /// 대화상자에서 사용하는 파라미터 집합 식별자를 나타내는 Enum.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1028", Justification = "This type is a part of the API, and the base type should be Int32."), SuppressMessage("Microsoft.Naming", "CA1720", Justification = "This type is a part of the API, `int` type is used intentionally.")]
        public new enum SetId
        {
            /// <summary>
            /// 대화상자의 기본 파라미터 집합을 나타내는 식별자
            /// </summary>
            Main = 0,
        }

        /// <summary>
        /// 대화상자에서 사용하는 스타일 집합에 대한 파라미터 집합.
        /// </summary>
        private HncParameterSetModule.HncParameterSet styleSet;

        /// <summary>
        /// 스타일 인덱스와 스타일 종류를 연결하는 사전.
        /// </summary>
        private Dictionary<int, uint> styleMap;

        /// <summary>
        /// 빌트인 스타일 여부와 스타일 인덱스를 연결하는 사전.
        /// </summary>
        /// <remarks>
        /// 사용자 스타일의 경우는 0, 빌트인 스타일의 경우 1이다.
        /// </remarks>
        private Dictionary<int, uint> builtinMap;

        /// <summary>
        /// 스타일 목록을 보이는 리스트 아이템.
        /// </summary>
        private Hnc.Controls.Widgets.List styleList;

        /// <summary>
        /// 기본서식 포함 컨트롤.
        /// </summary>
        private Hnc.Controls.Widgets.Check valFormatCheck;

        /// <summary>
        /// 맞춤 옵션 포함 컨트롤.
        /// </summary>
        private Hnc.Controls.Widgets.Check alignCheck;

        /// <summary>
        /// 글자 모양 포함 컨트롤.
        /// </summary>
        private Hnc.Controls.Widgets.Check charShapeCheck;

        /// <summary>
        /// 테두리 포함 컨트롤.
        /// </summary>
        private Hnc.Controls.Widgets.Check borderCheck;

        /// <summary>
        /// 셀 배경 포함 컨트롤.
        /// </summary>
        private Hnc.Controls.Widgets.Check patternCheck;

        /// <summary>
        /// 보호 포함 컨트롤.
        /// </summary>
        private Hnc.Controls.Widgets.Check protectionCheck;

        /// <summary>
        /// 스타일 이름 에디트.
        /// </summary>
        private Hnc.Controls.Widgets.Edit styleName;

        /// <summary>
        /// 스타일 삭제 버튼.
        /// </summary>
        private Hnc.Controls.Widgets.Button deleteBtn;

        /// <summary>
        /// 스타일 추가 버튼.
        /// </summary>
        private Hnc.Controls.Widgets.Button addBtn;

        /// <summary>
        /// 스타일 수정 버튼.
        /// </summary>
        private Hnc.Controls.Widgets.Button modifyBtn;

        /// <summary>
        /// Dispose 여부.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// 선택 중인 스타일의 스타일 포맷을 가져오는 이벤트.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009")]
        public event Func<int, HncParameterSetModule.HncParameterSet> GetStyleFormat;

        /// <summary>
        /// 스타일 목록을 가져오는 이벤트.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009")]
        public event Func<HncParameterSetModule.HncParameterSet, HncParameterSetModule.HncParameterSet> GetStyleFormatList;

        /// <summary>
        /// 스타일을 삭제하는 이벤트.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009")]
        public event Func<int, bool> DeleteStyleFormat;

        /// <summary>
        /// 스타일을 수정하는 이벤트.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009")]
        public event Func<int, HncParameterSetModule.HncParameterSet, bool> UpdateStyleFormat;

        /// <summary>
        /// 스타일을 추가하는 이벤트.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009")]
        public event Func<string, HncParameterSetModule.HncParameterSet, bool> InsertStyleFormat;

        /// <summary>
        /// 스타일 이름를 변경하는 이벤트.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009")]
        public event Func<int, string, bool> ChangeStyleName;

        /// <summary>
        /// 파라미터 집합 동일성 여부.
        /// </summary>
        private bool Modified { get; set; }

        /// <summary>
        /// 셀 스타일 대화상자의 인스턴스를 초기화 한다.
        /// </summary>
        /// <param name="engine">입력 엔진.</param>
        public CellStyleDlg(Hnc.Controls.Engine engine)
            : base(engine, "hcell_cell_style_dlg.xml")
        {
            // Working style set used until the first selection; SetSelectList replaces it with the
            // set that GetStyleFormat returns each time a style is selected.
            styleSet = new HncParameterSetModule.HncParameterSet(8194);
            Modified = false;
            // Both maps are keyed by list position and are cleared and refilled together in
            // ResetStyleList, so their keys stay 0..count-1 and line up with the list items.
            styleMap = new Dictionary<int, uint>();
            builtinMap = new Dictionary<int, uint>();
        }

        /// <summary>
        /// 대화상자의 리소스를 해제한다.
        /// </summary>
        /// <remarks>
        /// 대화상자은 GC로 해제 되지 않으므로, 명시적으로 Dispose 처리를 해야한다.
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            // Makes repeated calls a no-op, so UnregisterEvent and base.Dispose(bool) run at most
            // once per instance.
            if (disposed)
            {
                return;
            }

            // Event delegates are managed objects, so they are handed off only on the
            // explicit-dispose path and not when disposing is false.
            if (disposing)
            {
                // Release managed resources.
                UnregisterEvent();
            }

            // Call the base class implementation.
            base.Dispose(disposing);

            // Mark as dispose.
            disposed = true;
        }

        /// <summary>
        /// 이벤트를 등록 해제한다.
        /// </summary>
        [CodeAnalysisSuppression]
        private void UnregisterEvent()
        {
            ExtensionMethods.Dispose(GetStyleFormat);
            ExtensionMethods.Dispose(GetStyleFormatList);
            Hcl.ExtensionMethods.Dispose(DeleteStyleFormat);
            ExtensionMethods.Dispose(UpdateStyleFormat);
            ExtensionMethods.Dispose(InsertStyleFormat);
            Hcl.ExtensionMethods.Dispose(ChangeStyleName);
        }

        /// <summary>
        /// 대화상자를 초기화한다.
        /// </summary>
        protected override void OnInitDialog()
        {
            // The Find results below are cast with as, which yields null when a control is absent
            // or of another type, so each subscription is guarded and later code re-checks the
            // fields.
            base.OnInitDialog();

            styleList = Find("IDC_StyleList", true) as Hnc.Controls.Widgets.List;
            if (styleList != null)
            {
                styleList.Commanding += OnChangeStyleList;
            }

            valFormatCheck = Find("IDC_ValFormatCheck", true) as Hnc.Controls.Widgets.Check;
            if (valFormatCheck != null)
            {
                valFormatCheck.Commanding += OnChangeStyleValFormat;
            }

            alignCheck = Find("IDC_AlignmentCheck", true) as Hnc.Controls.Widgets.Check;
            if (alignCheck != null)
            {
                alignCheck.Commanding += OnChangeStyleAlignment;
            }

            charShapeCheck = Find("IDC_CharShapeCheck", true) as Hnc.Controls.Widgets.Check;
            if (charShapeCheck != null)
            {
                charShapeCheck.Commanding += OnChangeStyleCharShape;
            }

            borderCheck = Find("IDC_BorderCheck", true) as Hnc.Controls.Widgets.Check;
            if (borderCheck != null)
            {
                borderCheck.Commanding += OnChangeStyleBorder;
            }

            patternCheck = Find("IDC_PatternCheck", true) as Hnc.Controls.Widgets.Check;
            if (patternCheck != null)
            {
                patternCheck.Commanding += OnChangeStylePattern;
            }

            protectionCheck = Find("IDC_ProtectionCheck", true) as Hnc.Controls.Widgets.Check;
            if (protectionCheck != null)
            {
                protectionCheck.Commanding += OnChangeStyleProtection;
            }

            styleName = Find("IDC_StyleNameEdit", true) as Hnc.Controls.Widgets.Edit;
            if (styleName != null)
            {
                styleName.TextChanged += OnEditStyleName;
            }

            deleteBtn = Find("IDC_StyleDeleteButton", true) as Hnc.Controls.Widgets.Button;
            if (deleteBtn != null)
            {
                deleteBtn.Commanding += OnDeleteStyle;
            }

            addBtn = Find("IDC_AddStyleButton", true) as Hnc.Controls.Widgets.Button;
            if (addBtn != null)
            {
                addBtn.Commanding += OnAddStyle;
            }

            modifyBtn = Find("IDC_ModifyStyleButton", true) as Hnc.Controls.Widgets.Button;
            if (modifyBtn != null)
            {
                modifyBtn.Commanding += OnModifyStyle;
            }

            // The initial selection is read from Set before ResetStyleList fills the list from
            // that same Set; SetSelectList then selects that index and loads its style through
            // GetStyleFormat.
            int sel = Set.GetInt(16385);
            ResetStyleList();

            SetSelectList(sel);

            // This dereferences styleList and its SelectedItem directly, so the list control and a
            // valid initial index are required at this point.
            if (styleName != null)
            {
                styleName.Text = styleList.SelectedItem.Caption;
            }

            // Runs UpdateDisplay a second time because the call inside SetSelectList ran before
            // the name edit held the selected caption. UpdateDisplay uses styleName.Text to set
            // the OK, Add and Delete states.
            UpdateDisplay();
        }

        /// <summary>
        /// 대화상자를 Dispose 한다.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            // Unsubscribing must come before the fields are set to null below, because
            // UnSubscribeEvents skips any control field that is already null.
            UnSubscribeEvents();

            styleList = null;
            valFormatCheck = null;
            alignCheck = null;
            charShapeCheck = null;
            borderCheck = null;
            patternCheck = null;
            protectionCheck = null;
            styleName = null;
            deleteBtn = null;
            addBtn = null;
            modifyBtn = null;

            // Drops the working style set together with the control references.
            styleSet = null;

            // Removes the host's handlers for these events so the dialog no longer holds
            // references to them.
            GetStyleFormatList = null;
            DeleteStyleFormat = null;
            UpdateStyleFormat = null;
            InsertStyleFormat = null;
        }

        /// <summary>
        /// 이전에 등록한 이벤트를 구독해제한다.
        /// </summary>
        [CodeAnalysisSuppression]
        private void UnSubscribeEvents()
        {
            // Each detach is null-guarded in the same way as the matching attach in OnInitDialog,
            // so controls that were never found are skipped.
            if (styleList != null)
            {
                styleList.Commanding -= OnChangeStyleList;
            }

            if (valFormatCheck != null)
            {
                valFormatCheck.Commanding -= OnChangeStyleValFormat;
            }

            if (alignCheck != null)
            {
                alignCheck.Commanding -= OnChangeStyleAlignment;
            }

            if (charShapeCheck != null)
            {
                charShapeCheck.Commanding -= OnChangeStyleCharShape;
            }

            if (borderCheck != null)
            {
                borderCheck.Commanding -= OnChangeStyleBorder;
            }

            if (patternCheck != null)
            {
                patternCheck.Commanding -= OnChangeStylePattern;
            }

            if (protectionCheck != null)
            {
                protectionCheck.Commanding -= OnChangeStyleProtection;
            }

            if (styleName != null)
            {
                styleName.TextChanged -= OnEditStyleName;
            }

            if (deleteBtn != null)
            {
                deleteBtn.Commanding -= OnDeleteStyle;
            }

            if (addBtn != null)
            {
                addBtn.Commanding -= OnAddStyle;
            }

            if (modifyBtn != null)
            {
                modifyBtn.Commanding -= OnModifyStyle;
            }
        }

        /// <summary>
        /// 기본서식 포함 옵션의 값이 변경되는 이벤트를 처리한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체.</param>
        /// <param name="e">이벤트 정보.</param>
        private void OnChangeStyleValFormat(object sender, EventArgs e)
        {
            // Records the edit, then stores the check state as 1 or 0 in styleSet under the key
            // that UpdateDisplay tests before it fills the value-format label. An indeterminate
            // state (null IsChecked) is stored as 0. UpdateDisplay then reads the flag back, for
            // example clearing the label and leaving the box unchecked after a 0.
            Modified = true;
            styleSet.SetInt(16385, 2, ((sender as Hnc.Controls.Widgets.Check).IsChecked ?? false) ? 1 : 0);

            UpdateDisplay();
        }

        /// <summary>
        /// 맞춤 옵션 포함 옵션의 값이 변경되는 이벤트를 처리한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체.</param>
        /// <param name="e">이벤트 정보.</param>
        private void OnChangeStyleAlignment(object sender, EventArgs e)
        {
            Modified = true;
            // Same pattern for the alignment section: key 16386 is the flag that UpdateDisplay
            // tests before it writes the horizontal and vertical alignment text.
            styleSet.SetInt(16386, 2, ((sender as Hnc.Controls.Widgets.Check).IsChecked ?? false) ? 1 : 0);

            UpdateDisplay();
        }

        /// <summary>
        /// 글자모양 포함 옵션의 값이 변경되는 이벤트를 처리한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체.</param>
        /// <param name="e">이벤트 정보.</param>
        private void OnChangeStyleCharShape(object sender, EventArgs e)
        {
            Modified = true;
            // Same pattern for the character-shape section, flag 16387. Because Modified is now
            // true, UpdateDisplay can enable Add when the typed name is not already in the list.
            styleSet.SetInt(16387, 2, ((sender as Hnc.Controls.Widgets.Check).IsChecked ?? false) ? 1 : 0);

            UpdateDisplay();
        }

        /// <summary>
        /// 테두리 포함 옵션의 값이 변경되는 이벤트를 처리한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체.</param>
        /// <param name="e">이벤트 정보.</param>
        private void OnChangeStyleBorder(object sender, EventArgs e)
        {
            Modified = true;
            // Same pattern for the border section, flag 16388; UpdateDisplay rebuilds the border
            // summary from the six border keys of the inner set.
            styleSet.SetInt(16388, 2, ((sender as Hnc.Controls.Widgets.Check).IsChecked ?? false) ? 1 : 0);

            UpdateDisplay();
        }

        /// <summary>
        /// 셀 배경 포함 옵션의 값이 변경되는 이벤트를 처리한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체.</param>
        /// <param name="e">이벤트 정보.</param>
        private void OnChangeStylePattern(object sender, EventArgs e)
        {
            Modified = true;
            // Same pattern for the cell-background section, flag 16389.
            styleSet.SetInt(16389, 2, ((sender as Hnc.Controls.Widgets.Check).IsChecked ?? false) ? 1 : 0);
            UpdateDisplay();
        }

        /// <summary>
        /// 보호 포함 옵션의 값이 변경되는 이벤트를 처리한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체.</param>
        /// <param name="e">이벤트 정보.</param>
        private void OnChangeStyleProtection(object sender, EventArgs e)
        {
            Modified = true;
            // Same pattern for the protection section, flag 16390.
            styleSet.SetInt(16390, 2, ((sender as Hnc.Controls.Widgets.Check).IsChecked ?? false) ? 1 : 0);

            UpdateDisplay();
        }

        /// <summary>
        /// 스타일을 수정하는 이벤트를 처리한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체.</param>
        /// <param name="e">이벤트 정보.</param>
        private void OnModifyStyle(object sender, EventArgs e)
        {
            // Builds a separate parameter set for the format popup, so the popup works on hcpSet
            // and styleSet changes only after the popup is accepted.
            var hcpSet = new HncParameterSetModule.HncParameterSet(1098);
            bool isOk = false;

            styleSet.Clone(hcpSet);
            hcpSet.SetInt(23058, 2, 1);   // 상하좌우 통합

            bool modify = false;
            // The action is created from the manager singleton with this dialog's Marker. A
            // PopupDlg result of 1 is the only value treated as acceptance, and any other result
            // leaves styleSet untouched.
            HncParameterSetModule.HncAction action = HclAppModule.HclActionManager.GetInstance().CreateAction(Marker, 53890);
            if (action.PopupDlg(hcpSet) == 1)
            {
                isOk = true;
            }

            // The action is released before the results are read, because the results stay in
            // hcpSet.
            action.Dispose();
            action = null;

            if (isOk)
            {
                // Merges the accepted values into the working style. Each changed flag then
                // switches on the matching include flag: 23073→16385, 23074→16386, 23075→16387,
                // 23076→16388, 23077→16389 and 23078→16390.
                styleSet.Merge(hcpSet);

                if (hcpSet.GetInt(23076) == 1)
                {
                    // 테두리 변경한 경우는 테두리 포함한 상태로 바꿈.
                    styleSet.SetInt(16388, 2, 1);
                    modify = true;
                }

                if (hcpSet.GetInt(23077) == 1)
                {
                    // 패턴 변경한 경우는 셀 배경 포함한 상태로 바꿈.
                    styleSet.SetInt(16389, 2, 1);
                    modify = true;
                }

                // Same rule for the value-format section: a changed flag 23073 switches on include
                // flag 16385.
                if (hcpSet.GetInt(23073) == 1)
                {
                    styleSet.SetInt(16385, 2, 1);
                    modify = true;
                }

                if (hcpSet.GetInt(23074) == 1)
                {
                    styleSet.SetInt(16386, 2, 1);
                    modify = true;
                }
                
                if (hcpSet.GetInt(23075) == 1)
                {
                    styleSet.SetInt(16387, 2, 1);
                    modify = true;
                }
                
                if (hcpSet.GetInt(23078) == 1)
                {
                    styleSet.SetInt(16390, 2, 1);
                    modify = true;
                }

                // If the merge happened but no changed flag was 1, Modified and the display stay
                // as they were, even though styleSet now holds the merged values.
                if (modify)
                {
                    Modified = true;
                    UpdateDisplay();
                }
            }

            // hcpSet is released on both the accepted and the cancelled path.
            hcpSet.Dispose();
            hcpSet = null;
        }

        /// <summary>
        /// 스타일 추가 버튼을 처리한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체.</param>
        /// <param name="e">이벤트 정보.</param>
        private void OnAddStyle(object sender, EventArgs e)
        {
            // Forwards the button command to the parameterless OnAddStyle, which performs the
            // insert or overwrite.
            OnAddStyle();
        }

        /// <summary>
        /// 스타일 삭제 버튼으로 스타일을 삭제하는 이벤트를 처리한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체.</param>
        /// <param name="e">이벤트 정보.</param>
        private void OnDeleteStyle(object sender, EventArgs e)
        {
            // Deletes the selected index through the host, then reloads Set with
            // GetStyleFormatList so that ResetStyleList rebuilds the list and both maps from the
            // new arrays.
            int selIndex = 0;
            if (styleList != null)
            {
                selIndex = styleList.SelectedIndex;
            }

            DeleteStyleFormat(selIndex);

            Set = GetStyleFormatList(Set);
            
            ResetStyleList();

            // Clamps the old index to the shorter list. Deleting index 4 of 5 items leaves 4
            // items, so selIndex steps down to 3; deleting index 1 keeps index 1, which now holds
            // the next style.
            while (selIndex >= styleList.ItemsCount)
            {
                selIndex--;
            }

            styleList.SelectedIndex = selIndex;
            // Copies the new selection's caption into the name edit and loads that style through
            // SetSelectList, which also refreshes the display.
            OnChangeStyleList();

            Modified = false;
        }

        /// <summary>
        /// 스타일 이름을 변경하는 이벤트를 처리한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체.</param>
        /// <param name="e">이벤트 정보.</param>
        private void OnEditStyleName(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Enables or disables OK and Add according to IsValidName. UpdateDisplay sets the same
            // two buttons by its own rules (OK when the name is non-empty, Add when the name is
            // new and the style is modified), so whichever of the two ran last decides their
            // state.
            string name = (sender as Hnc.Controls.Widgets.Edit).Text;
            bool bVaild = IsValidName(name);

            var ok = Find("IDC_Ok", true) as Hnc.Controls.Widgets.Button;
            if (ok != null)
            {
                ok.IsEnabled = bVaild;
            }

            if (addBtn != null)
            {
                addBtn.IsEnabled = bVaild;
            }
        }

        /// <summary>
        /// 스타일 목록 변경하는 이벤트를 처리한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체.</param>
        /// <param name="e">이벤트 정보.</param>
        private void OnChangeStyleList(object sender, EventArgs e)
        {
            // Forwards the list command to the parameterless overload.
            OnChangeStyleList();
        }

        /// <summary>
        /// 스타일을 추가하는 기능을 수행한다.
        /// </summary>
        private void OnAddStyle()
        {
            int i = 0;
            string name = styleName.Text;

            // An empty name neither inserts nor updates anything and leaves Modified unchanged.
            if (name == "")
            {
                return;
            }

            // FindString compares captions exactly, using ordinal and case-sensitive string
            // equality, so "Normal" and "normal" count as different names.
            i = FindString(name);

            if (i < 0)
            {
                // New name: the host inserts the working style, Set is reloaded and the list
                // rebuilt, and the new item is then located by name because its position is
                // decided by the host. SetSelectList reloads styleSet from the host for that
                // position.
                InsertStyleFormat(name, styleSet);

                Set = GetStyleFormatList(Set);
                
                ResetStyleList();

                //// 추가된 위치찾기
                SetSelectList(FindString(name));
            }
            else
            {
                //// 이미 스타일이 존재함 기존 스타일을 수정해준다
                UpdateStyleFormat(i, styleSet);
            }

            // Either path counts as saved, so OnOK will not write styleSet again unless a later
            // edit sets Modified.
            Modified = false;
        }

        /// <summary>
        /// 리스트 항목에서 스타일을 변경하는 기능을 수행한다.
        /// </summary>
        private void OnChangeStyleList()
        {
            if (styleList != null)
            {
                int selIndex = styleList.SelectedIndex;
                // Reads both index and caption before writing the edit, so the name shown always
                // matches the clicked item.
                string selStr = styleList.SelectedItem.Caption;

                if (styleName != null)
                {
                    styleName.Text = selStr;
                }

                // Reloads styleSet from the host and clears Modified, so unsaved edits to the
                // previously selected style are dropped without being written.
                SetSelectList(selIndex);
            }
        }

        /// <summary>
        /// 스타일 이름의 문자열의 유효성을 검증한다.
        /// </summary>
        /// <param name="str">스타일 이름 문자열.</param>
        /// <returns>스타일 이름의 유효성을 검증된 결과.</returns>
        private bool IsValidName(string str)
        {
            // Returns false for an empty string and for a string made only of spaces. Example: ""
            // returns at once; "   " finds no non-space character and stays false; " a" becomes
            // true at i=1, and then the duplicate check below can set it back to false.
            bool validate = false;

            if (str == "")
            {
                return validate;
            }

            for (int i = 0; i < str.Length; i++)
            {
                if (str.ElementAt(i) != ' ')
                {
                    validate = true;
                    break;
                }
            }

            //// 중복되는 스타일 검사
            if ((validate == true) && (FindString(str) > 0))
            {
                validate = false;
            }

            return validate;
        }

        /// <summary>
        /// 리스트 박스에서 문자열의 존재하는지 찾는다.
        /// </summary>
        /// <param name="str">찾는 특정 문자열.</param>
        /// <returns>리스트 박스에서 특정 문자열의 위치.</returns>
        private int FindString(string str)
        {
            // Linear scan that returns the first item whose caption equals str exactly, or -1 when
            // there is none. It reads styleList without a null check.
            int index = -1;

            for (int i = 0; i < styleList.ItemsCount; i++)
            {
                if (styleList.GetItemAt(i).Caption == str)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// 스타일 리스트 박스에서 선택된 항목을 설정한다.
        /// </summary>
        /// <param name="sel">선택된 항목의 위치.</param>
        private void SetSelectList(int sel)
        {
            // The index is set first, then the host's set for that index replaces the working
            // copy. Modified is cleared because styleSet now equals stored data.
            styleList.SelectedIndex = sel;
            styleSet = GetStyleFormat(sel);
            Modified = false;

            UpdateDisplay();
        }

        /// <summary>
        /// 스타일 리스트 박스를 다시 초기화한다.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031")]
        private void ResetStyleList()
        {
            // Reads three parallel arrays from Set: names, types and built-in flags. The count is
            // taken from the names array, so the other two must have at least that many entries
            // for the GetUInt calls.
            var nameArr = Set.GetItemArray(16386);
            var typeArr = Set.GetItemArray(16387);
            var builtinArr = Set.GetItemArray(16388);
            int count = nameArr.GetCount();

            if (styleList != null)
            {
                // The list and both maps are cleared and rebuilt in the same loop, so
                // Dictionary.Add never sees a duplicate key. If styleList is null, the maps keep
                // their previous contents.
                styleList.RemoveAll();
                styleMap.Clear();
                builtinMap.Clear();

                for (int i = 0; i < count; i++)
                {
                    styleList.AddItem(new Hnc.Controls.Widgets.Data(nameArr.GetString(i), null, null));
                    styleMap.Add(i, (uint)typeArr.GetUInt(i));
                    builtinMap.Add(i, (uint)builtinArr.GetUInt(i));
                }
            }
        }

        /// <summary>
        /// 선택된 스타일 포맷을 읽어와 화면을 갱신한다.
        /// </summary>
        private void UpdateDisplay()
        {
            var valFormatLabel = Find("IDC_ValFormatLabel", true) as Hnc.Controls.Widgets.Label;
            var alignmentLabel = Find("IDC_AlignmentLabel", true) as Hnc.Controls.Widgets.Label;
            var charShapeLabel = Find("IDC_CharShapeLabel", true) as Hnc.Controls.Widgets.Label;
            var borderLabel = Find("IDC_BorderLabel", true) as Hnc.Controls.Widgets.Label;
            var patternLabel = Find("IDC_PatternLabel", true) as Hnc.Controls.Widgets.Label;
            var protectionLabel = Find("IDC_ProtectionLabel", true) as Hnc.Controls.Widgets.Label;

            // If any label or check box is missing, the method returns before changing anything,
            // including the OK, Add and Delete button states at the end.
            if (valFormatLabel == null || alignmentLabel == null
                || charShapeLabel == null || borderLabel == null
                || patternLabel == null || protectionLabel == null)
            {
                return;
            }

            if (valFormatCheck == null || alignCheck == null
                || charShapeCheck == null || borderCheck == null
                || patternCheck == null || protectionCheck == null)
            {
                return;
            }

            // Every label is blanked first, so a section whose include flag is not 1 ends up
            // empty.
            valFormatLabel.Caption = "";
            alignmentLabel.Caption = "";
            charShapeLabel.Caption = "";
            borderLabel.Caption = "";
            patternLabel.Caption = "";
            protectionLabel.Caption = "";

            // Most summaries are read from this inner set. If it is null, the method returns after
            // the labels are blanked and leaves the check boxes and buttons unchanged.
            HncParameterSetModule.HncParameterSet st = styleSet.GetItemSet(23041);
            if (st == null)
            {
                return;
            }

            if (styleSet.GetInt(16385) == 1)
            {
                valFormatLabel.Caption = st.GetString(16449);
                valFormatCheck.IsChecked = true;
            }
            else
            {
                valFormatCheck.IsChecked = false;
            }

            if (styleSet.GetInt(16386) == 1)
            {
                // The stored alignment values are used as 1-based positions into the resource
                // lists, so a stored 1 selects item 0. GetResStrItem returns an empty string when
                // the index is not below the list count.
                alignmentLabel.Caption = GetResStrItem("IDD_H_Alignment", st.GetInt(16385) - 1);
                alignmentLabel.Caption += ", ";
                alignmentLabel.Caption += GetResStrItem("IDD_V_Alignment", st.GetInt(16386) - 1);
                alignCheck.IsChecked = true;
            }
            else
            {
                alignCheck.IsChecked = false;
            }

            if (styleSet.GetInt(16387) == 1)
            {
                // A null character-shape set returns from the whole method, so the border, pattern
                // and protection sections and the buttons are not refreshed.
                HncParameterSetModule.HncParameterSet charShape = styleSet.GetItemSet(23042);
                if (charShape == null)
                {
                    return;
                }

                // Formats the string value followed by the integer value divided by 100 with
                // truncation: a stored 1000 shows as 10, and 1050 also shows as 10.
                charShapeLabel.Caption = String.Format(CultureInfo.CurrentCulture, "{0:G} {1:D}", charShape.GetString(16385), charShape.GetInt(16518) / 100);
                if (charShape.GetInt(16497) == 1)
                {
                    charShapeLabel.Caption += ", " + GetResStrItem("IDD_StyleFont", 0);
                }

                if (charShape.GetInt(16498) == 1)
                {
                    charShapeLabel.Caption += ", " + GetResStrItem("IDD_StyleFont", 1);
                }

                if (charShape.GetInt(16514) == 1)
                {
                    charShapeLabel.Caption += ", " + GetResStrItem("IDD_StyleFont", 2);
                }

                if (charShape.GetInt(16504) == 1)
                {
                    charShapeLabel.Caption += ", " + GetResStrItem("IDD_StyleFont", 3);
                }

                // The first four suffixes are read from charShape, but this fifth one is read from
                // the outer inner set st.
                if (st.GetInt(16497) == 1)
                {
                    charShapeLabel.Caption += ", " + GetResStrItem("IDD_StyleFont", 4);
                }

                charShapeCheck.IsChecked = true;
            }
            else
            {
                charShapeCheck.IsChecked = false;
            }

            if (styleSet.GetInt(16388) == 1)
            {
                // Checks keys 16403 to 16408 of st and appends resource item i for each one equal
                // to 1, joined by ", ". Example: with only i=0 and i=2 set, the caption is item0 +
                // ", " + item2, and item 6 is then appended after a space.
                for (int i = 0; i < 6; i++)
                {
                    if (st.GetInt(16403 + i) == 1)
                    {
                        if (borderLabel.Caption != "")
                        {
                            borderLabel.Caption += ", ";
                        }

                        borderLabel.Caption += GetResStrItem("IDD_StyleBorder", i);
                    }
                }

                // If no border key was set, item 7 is shown on its own instead of the list plus
                // item 6.
                if (borderLabel.Caption != "")
                {
                    borderLabel.Caption = borderLabel.Caption + " " + GetResStrItem("IDD_StyleBorder", 6);
                }
                else
                {
                    borderLabel.Caption = GetResStrItem("IDD_StyleBorder", 7);
                }

                borderCheck.IsChecked = true;
            }
            else
            {
                borderCheck.IsChecked = false;
            }

            if (styleSet.GetInt(16389) == 1)
            {
                // Picks item 1 when the stored value is above 0 and item 0 otherwise, so negative
                // values also select item 0.
                patternLabel.Caption = GetResStrItem("IDD_StylePattern", st.GetInt(16465) > 0 ? 1 : 0);
                patternCheck.IsChecked = true;
            }
            else
            {
                patternCheck.IsChecked = false;
            }

            if (styleSet.GetInt(16390) == 1)
            {
                // The label was blanked above, so it starts empty. Items 0 and 1 are joined by ",
                // " when both flags are 1, and item 2 is shown when neither is.
                if (st.GetInt(16481) == 1)
                {
                    protectionLabel.Caption += GetResStrItem("IDD_StyleProtection", 0);
                }

                if (st.GetInt(16482) == 1)
                {
                    if (protectionLabel.Caption != "")
                    {
                        protectionLabel.Caption += ", ";
                    }

                    protectionLabel.Caption += GetResStrItem("IDD_StyleProtection", 1);
                }

                if (protectionLabel.Caption == "")
                {
                    protectionLabel.Caption = GetResStrItem("IDD_StyleProtection", 2);
                }

                protectionCheck.IsChecked = true;
            }
            else
            {
                protectionCheck.IsChecked = false;
            }

            // Gets -1 for a name not in the list; that value enables Add and keeps the built-in
            // lookup below from matching.
            int styleIndex = FindString(styleName.Text);
            bool isBuiltin = false;
            
            var ok = Find("IDC_Ok", true) as Hnc.Controls.Widgets.Button;
            if (ok != null)
            {
                // OK only requires a non-empty name, a weaker rule than IsValidName applies in
                // OnEditStyleName.
                ok.IsEnabled = styleName.Text != "";
            }
            
            if (addBtn != null)
            {
                addBtn.IsEnabled = Modified && (styleName.Text != "") && (styleIndex < 0);
            }

            // builtin 스타일
            for (int i = 0; i < builtinMap.Count; i++)
            {
                if (styleIndex == i)
                {
                    isBuiltin = builtinMap[i] == 1 ? true : false;
                }
            }

            if (deleteBtn != null)
            {
                deleteBtn.IsEnabled = !isBuiltin;
            }
        }

        /// <summary>
        /// 스타일 포맷을 출력하기 위한 배열의 문자열을 가져온다.
        /// </summary>
        /// <param name="dataID">데이터 식별자.</param>
        /// <param name="index">데이터 인덱스.</param>
        /// <returns>데이터의 이름.</returns>
        private string GetResStrItem(string dataID, int index)
        {
            // Looks up the named data source and returns the caption at index, or an empty string
            // when index is not below Count. The source is used without a null check.
            Hnc.Controls.DataSource dataSource = HclDlgApp.DataSourceManager.GetAt(dataID);

            if (index < dataSource.Count)
            {
                return dataSource.GetAt(index).Caption;
            }

            return "";
        }

        /// <summary>
        /// 확인을 처리한다.
        /// </summary>
        protected override void OnOK()
        {
            string name = styleName.Text;
            string str = styleList.SelectedItem.Caption;

            // Renames at the selected index whenever the edit text differs from that item's
            // caption, even if the style itself was not modified.
            if (name != str)
            {
                ChangeStyleName(styleList.SelectedIndex, name);
            }

            if (Modified)
            {
                // Saves the working style only if it changed since the last load or save; the
                // rename above runs first, using the same index.
                UpdateStyleFormat(styleList.SelectedIndex, styleSet);
            }

            // Writes the selected index back under the same key that OnInitDialog reads to choose
            // the initial selection.
            Set.SetInt(16385, 4, styleList.SelectedIndex);

            base.OnOK();
        }
    }
}
