/*
 * Dialog that lists macros for the current script type and lets the user pick or type a name, then
 * run, edit, delete, create or configure that macro. All macro storage work goes to handlers the
 * host subscribes through the events below. The dialog invokes those handlers directly, so every
 * one must be attached before the dialog initializes. OnInitDialog wires the controls, fills the
 * list through RefreshListBox and sets button states. After that, OnChangeEdit and EnableCtrls
 * keep the buttons in step with the name box and the list, and Execute or double-click store the
 * name in the Main parameter slot before closing with OnOK.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Hcl.Dialog
{
    partial class MacroRunnerDlg : HclParameterSetDlg
    {
        #region 정의
        /// <summary>
        /// Backing fields for the events below. Each holds a possibly multicast delegate, and
        /// invoking one returns the result of the last handler added.
        /// </summary>
        private Func<int> getScriptType;
        private Func<string, bool> macroExists;
        private Func<List<string>, bool> getVBAList;
        private Func<List<string>, bool> getVBSList;
        private Func<string, bool> deleteMacro;
        private Func<bool> sendScriptEditorDeleteMacro;
        private Func<string, bool> runMacroEdit;
        private Func<string, bool> newMacro;
        private Func<string, bool> macroOption;
        /// <summary>
        /// Guards Dispose so that unregistering and the base disposal happen at most once.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Applied as the MaxLength of the name box in OnInitDialog, capping a typed name at 64
        /// characters.
        /// </summary>
        private const int MAX_MACRO_TEXT_LENGTH = 64;
        /// <summary>
        /// Script type codes compared against getScriptType's result in EnableCtrls and
        /// RefreshListBox; 2 selects the VBS list and any other positive value the VBA list.
        /// </summary>
        private const int SCRIPT_TYPE_MACROBAND = 1;
        private const int SCRIPT_TYPE_VBSCRIPT = 2;
        #endregion 정의
        #region 이벤트 등록, 삭제
        /// <summary>
        /// Custom accessors combine and remove handlers on a private field, so the dialog can
        /// invoke that field itself and read the handler's return value.
        /// </summary>
        public event Func<int> GetScriptType
        {
            add { getScriptType = Delegate.Combine(getScriptType, value) as Func<int>; }
            remove { getScriptType = Delegate.Remove(getScriptType, value) as Func<int>; }
        }
        public event Func<string, bool> MacroExists
        {
            add { macroExists = Delegate.Combine(macroExists, value) as Func<string, bool>; }
            remove { macroExists = Delegate.Remove(macroExists, value) as Func<string, bool>; }
        }
        public event Func<List<string>, bool> GetVBAList
        {
            add { getVBAList = Delegate.Combine(getVBAList, value) as Func<List<string>, bool>; }
            remove { getVBAList = Delegate.Remove(getVBAList, value) as Func<List<string>, bool>; }
        }
        public event Func<List<string>, bool> GetVBSList
        {
            add { getVBSList = Delegate.Combine(getVBSList, value) as Func<List<string>, bool>; }
            remove { getVBSList = Delegate.Remove(getVBSList, value) as Func<List<string>, bool>; }
        }
        public event Func<string, bool> DeleteMacro
        {
            add { deleteMacro = Delegate.Combine(deleteMacro, value) as Func<string, bool>; }
            remove { deleteMacro = Delegate.Remove(deleteMacro, value) as Func<string, bool>; }
        }
        public event Func<bool> SendScriptEditorDeleteMacro
        {
            add { sendScriptEditorDeleteMacro = Delegate.Combine(sendScriptEditorDeleteMacro, value) as Func<bool>; }
            remove { sendScriptEditorDeleteMacro = Delegate.Remove(sendScriptEditorDeleteMacro, value) as Func<bool>; }
        }
        public event Func<string, bool> RunMacroEdit
        {
            add { runMacroEdit = Delegate.Combine(runMacroEdit, value) as Func<string, bool>; }
            remove { runMacroEdit = Delegate.Remove(runMacroEdit, value) as Func<string, bool>; }
        }
        public event Func<string, bool> NewMacro
        {
            add { newMacro = Delegate.Combine(newMacro, value) as Func<string, bool>; }
            remove { newMacro = Delegate.Remove(newMacro, value) as Func<string, bool>; }
        }
        public event Func<string, bool> MacroOption
        {
            add { macroOption = Delegate.Combine(macroOption, value) as Func<string, bool>; }
            remove { macroOption = Delegate.Remove(macroOption, value) as Func<string, bool>; }
        }
        #endregion 이벤트 등록, 삭제
        #region 생성,소멸
        /// <summary>
        /// Passes the layout resource name to the base class; the controls used below are looked up
        /// by name through Find.
        /// </summary>
        public MacroRunnerDlg(Engine engine) : base(engine, "ixlador_macro_runner_dlg.xml")
        {
        }
        /// <summary>
        /// Handlers are detached only on explicit disposal (disposing true). The base is disposed
        /// on the first call, and later calls return at once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
                UnregisterEvent();

            base.Dispose(disposing);

            disposed = true;
        }
        /// <summary>
        /// Reverses the wiring done in OnInitDialog, looking each control up again and skipping any
        /// that Find does not return.
        /// </summary>
        private void UnregisterEvent()
        {
            getScriptType.Dispose();
            macroExists.Dispose();
            getVBAList.Dispose();
            getVBSList.Dispose();
            deleteMacro.Dispose();
            sendScriptEditorDeleteMacro.Dispose();
            runMacroEdit.Dispose();
            newMacro.Dispose();
            macroOption.Dispose();

            Edit eMacroName = Find("IDC_Macro_Name", true) as Edit;
            if (eMacroName != null)
                eMacroName.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(OnChangeEdit);

            Button pMacroEdit = Find("IDC_Macro_Edit_Button", true) as Button;
            if (pMacroEdit != null)
                pMacroEdit.Commanding -= OnSelectEdit;

            Button pMacroDelete = Find("IDC_Macro_Delete_Button", true) as Button;
            if (pMacroDelete != null)
                pMacroDelete.Commanding -= OnSelectDel;

            Button pMacroNew = Find("IDC_Macro_New_Button", true) as Button;
            if (pMacroNew != null)
                pMacroNew.Commanding -= OnSelectNewMacro;

            Button pMacroOption = Find("IDC_Macro_Option_Button", true) as Button;
            if (pMacroOption != null)
                pMacroOption.Commanding -= OnSelectOption;

            List pMacroList = Find("IDC_Macro_List", true) as List;
            if (pMacroList != null)
            {
                pMacroList.Commanding -= OnSelectChange;
                pMacroList.ItemDoubleClick -= OnItemDoubleClick;
            }

            Button pExecute = Find("IDC_Execute", true) as Button;
            if (pExecute != null)
                pExecute.Commanding -= OnSelectExecute;
        }
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            Edit pMacroName = Find("IDC_Macro_Name", true) as Edit;
            if (pMacroName != null)
            {
                pMacroName.TextChanged += new System.Windows.Controls.TextChangedEventHandler(OnChangeEdit);
                pMacroName.MaxLength = MAX_MACRO_TEXT_LENGTH;
            }

            Button pMacroEdit = Find("IDC_Macro_Edit_Button", true) as Button;
            if (pMacroEdit != null)
                pMacroEdit.Commanding += new EventHandler(OnSelectEdit);

            Button pMacroDel = Find("IDC_Macro_Delete_Button", true) as Button;
            if (pMacroDel != null)
                pMacroDel.Commanding += new EventHandler(OnSelectDel);

            Button pMacroNew = Find("IDC_Macro_New_Button", true) as Button;
            if (pMacroNew != null)
                pMacroNew.Commanding += new EventHandler(OnSelectNewMacro);

            Button pMacroOption = Find("IDC_Macro_Option_Button", true) as Button;
            if (pMacroOption != null)
                pMacroOption.Commanding += new EventHandler(OnSelectOption);

            List pMacroList = Find("IDC_Macro_List", true) as List;
            if (pMacroList != null)
            {
                pMacroList.Commanding += new EventHandler(OnSelectChange);
                pMacroList.ItemDoubleClick += new MouseButtonEventHandler(OnItemDoubleClick);
            }

            Button pExecute = Find("IDC_Execute", true) as Button;
            if (pExecute != null)
                pExecute.Commanding += new EventHandler(OnSelectExecute);

            // The handlers are attached before the list is filled. RefreshListBox(0) then selects
            // the first macro and copies its name into the name box when the list is not empty.
            RefreshListBox(0);

            // Sets button states from the list size and the script type.
            EnableCtrls();

            // The New button starts hidden regardless of what EnableCtrls did; OnChangeEdit shows
            // it once a typed name is not an existing macro.
            if (pMacroNew != null)
            {
                pMacroNew.Visibility = Visibility.Hidden;
            }
        }
        #endregion 생성, 소멸

        #region 매크로러컨트롤 이벤트
        /// <summary>
        /// Stores the typed name in the Main slot of the parameter set, then closes the dialog with
        /// OnOK. If the name box is missing, the dialog still closes without storing a name.
        /// </summary>
        private void OnSelectExecute(object sender, EventArgs e)
        {
            Edit pMacroName = Find("IDC_Macro_Name", true) as Edit;
            if (pMacroName != null)
                Set.SetString((int)SetId.Main, pMacroName.Text);
            OnOK();
        }
        /// <summary>
        /// Copies the selected item's caption into the name box and refreshes button states. With
        /// no selection (index -1) or an empty caption, the box and buttons are left as they were.
        /// </summary>
        private void OnSelectChange(object sender, EventArgs e)
        {
            List pMacroList = Find("IDC_Macro_List", true) as List;
            Edit pMacroName = Find("IDC_Macro_Name", true) as Edit;

            if (pMacroList == null || pMacroName == null)
                return;

            int iIndex = 0;
            string buf = "";

            iIndex = pMacroList.SelectedIndex;
            if (iIndex >= 0)
                buf = pMacroList.GetItemAt(iIndex).Caption;

            if (buf.Length > 0)
            {
                pMacroName.Text = buf;
                EnableCtrls();
            }
        }
        /// <summary>
        /// Same as OnSelectExecute: the name box text, not the clicked item's caption, goes into
        /// the Main slot before OnOK.
        /// </summary>
        private void OnItemDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Edit pMacroName = Find("IDC_Macro_Name", true) as Edit;
            if (pMacroName != null)
                Set.SetString((int)SetId.Main, pMacroName.Text);
            OnOK();
        }

        /// <summary>
        /// Hands the typed name to the newMacro handler. A false result shows the name-error
        /// warning and keeps the dialog open; a true result closes it with OnOK without writing the
        /// parameter set.
        /// </summary>
        private void OnSelectNewMacro(object sender, EventArgs e)
        {
            Edit pMacroName = Find("IDC_Macro_Name", true) as Edit;
            if (pMacroName == null)
                return;

            string strMacroText = pMacroName.Text;

            // 새로 작성해야할 매크로의 이름이 비정상적일 경우
            if (false == newMacro(strMacroText))
            {
                this.Engine.Framework.WarningMessageUsingKey("IDS_MacroNameError", "IDS_MacroRecTitle", 0, default(IntPtr?), 0, "");
                return;
            }

            this.OnOK();

        }
        /// <summary>
        /// Deletes the selected macro through deleteMacro and reloads the list, keeping the
        /// selection at the same position where possible.
        /// </summary>
        private void OnSelectDel(object sender, EventArgs e)
        {
            List pMacroList = Find("IDC_Macro_List", true) as List;
            Edit pMacroName = Find("IDC_Macro_Name", true) as Edit;
            if (pMacroList == null || pMacroName == null)
                return;

            int iIndex = pMacroList.SelectedIndex;
            string strMacroName = "";

            if (iIndex != -1)
            {
                strMacroName = pMacroList.GetItemAt(iIndex).Caption;

                if (strMacroName.Length == 0)
                    return;

                if (deleteMacro(strMacroName))
                {
                    // ItemsCount still counts the deleted item here, so deleting the last entry
                    // moves the selection up one. With three items, deleting index 2 reloads with
                    // index 1, while deleting index 0 reloads with index 0, now the former second
                    // item. Deleting the only item passes -1, so nothing is selected.
                    if (iIndex == pMacroList.ItemsCount - 1)
                        RefreshListBox(iIndex - 1);
                    else
                        RefreshListBox(iIndex);
                }
            }
            // When the list ends up empty the name box is cleared, because no reselection filled
            // it.
            if (pMacroList.ItemsCount < 1)
                pMacroName.Text = "";

            // The script editor is notified even when no item was selected or deleteMacro returned
            // false.
            sendScriptEditorDeleteMacro();

            EnableCtrls();
        }
        /// <summary>
        /// Passes the current name, possibly empty, to the macroOption handler and ignores its
        /// result; the dialog stays open.
        /// </summary>
        private void OnSelectOption(object sender, EventArgs e)
        {
            string strMacroName = "";
            Edit pMacroName = Find("IDC_Macro_Name", true) as Edit;
            if (pMacroName == null)
                return;
            strMacroName = pMacroName.Text;

            // 매크로러닝 옵션 창 열기(화면 캡쳐의 경우 사용)
            macroOption(strMacroName);
        }
        /// <summary>
        /// Sets button states from the typed name in three cases: empty, a name macroExists
        /// rejects, and an existing name. Returns without changes if any control is missing.
        /// </summary>
        private void OnChangeEdit(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            #region 콘트롤 등록
            Edit pMacroName = Find("IDC_Macro_Name", true) as Edit;
            Button pMacroEdit = Find("IDC_Macro_Edit_Button", true) as Button;
            Button pMacroDelete = Find("IDC_Macro_Delete_Button", true) as Button;
            Button pMacroNew = Find("IDC_Macro_New_Button", true) as Button;
            Button pMacroOption = Find("IDC_Macro_Option_Button", true) as Button;
            Button pExecute = Find("IDC_Execute", true) as Button;
            List pMacroList = Find("IDC_Macro_List", true) as List;

            if (pMacroName == null || pMacroEdit == null || pMacroDelete == null || pMacroNew == null || pMacroOption == null || pExecute == null || pMacroList == null)
                return;
            #endregion
            string strMacroName = pMacroName.Text;

            // No name: Edit stays visible but disabled, New is hidden, and Execute, Delete and
            // Option are disabled.
            if (string.IsNullOrEmpty(strMacroName))  // 텍스트가 없을때
            {
                pMacroEdit.Visibility = Visibility.Visible;
                pMacroEdit.IsEnabled = false;

                pMacroNew.Visibility = Visibility.Hidden;

                pExecute.IsEnabled = false;
                pMacroDelete.IsEnabled = false;
                pMacroOption.IsEnabled = false;
            }
            else
            {
                // Unknown name: the Edit button is swapped for New, and New is the only one of
                // these buttons left enabled.
                if (macroExists(strMacroName) == false)  // 매크로 이름 텍스트가 리스트에 없을때
                {
                    pMacroEdit.Visibility = Visibility.Hidden;

                    pMacroNew.Visibility = Visibility.Visible;
                    pMacroNew.IsEnabled = true;
                    pExecute.IsEnabled = false;
                    pMacroDelete.IsEnabled = false;
                    pMacroOption.IsEnabled = false;
                }
                else  // 매크로 이름 텍스트가 리스트에 존재할때 (리스트에 해당 이름 선별하기)
                {
                    // Known name: Edit replaces New and all actions are enabled. The list then
                    // selects the first caption equal to the name, ignoring case under the current
                    // culture. If macroExists accepts a name that no caption matches, the
                    // selection is left unchanged.
                    pMacroEdit.Visibility = Visibility.Visible;
                    pMacroEdit.IsEnabled = true;

                    pMacroNew.Visibility = Visibility.Hidden;

                    pExecute.IsEnabled = true;
                    pMacroDelete.IsEnabled = true;
                    pMacroOption.IsEnabled = true;

                    for (int idx = 0; idx < pMacroList.ItemsCount; ++idx)
                    {
                        if (strMacroName.Equals(pMacroList.GetItemAt(idx).Caption, StringComparison.CurrentCultureIgnoreCase))  // 대소문자 구분안함.
                        {
                            pMacroList.SelectedIndex = idx;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Closes the dialog with OnOK first and then passes the name box text to runMacroEdit,
        /// without writing the parameter set.
        /// </summary>
        private void OnSelectEdit(object sender, EventArgs e)
        {
            Edit pMacroName = Find("IDC_Macro_Name", true) as Edit;
            if (pMacroName == null)
                return;

            OnOK();
            runMacroEdit(pMacroName.Text);
        }
        #endregion 매크로러컨트롤 이벤트

        #region 리스트 채우기
        /// <summary>
        /// Sets button states from the list alone. An empty list disables Execute, Edit, Delete and
        /// Option and leaves New untouched. Otherwise Execute is enabled, and for script types 1
        /// and 2 Edit is shown and enabled, New hidden, and Delete and Option enabled. Other types
        /// leave those buttons as they were.
        /// </summary>
        private void EnableCtrls()
        {
            List pMacroList = Find("IDC_Macro_List", true) as List;
            Button pMacroEdit = Find("IDC_Macro_Edit_Button", true) as Button;
            Button pMacroDelete = Find("IDC_Macro_Delete_Button", true) as Button;
            Button pMacroNew = Find("IDC_Macro_New_Button", true) as Button;
            Button pMacroOption = Find("IDC_Macro_Option_Button", true) as Button;
            Button pExecute = Find("IDC_Execute", true) as Button;

            if (pMacroList == null || pMacroEdit == null || pMacroDelete == null || pMacroNew == null || pMacroOption == null || pExecute == null)
                return;

            if (pMacroList.ItemsCount < 1)
            {
                pExecute.IsEnabled = false;
                pMacroEdit.IsEnabled = false;
                pMacroDelete.IsEnabled = false;
                pMacroOption.IsEnabled = false;
                return;
            }

            pExecute.IsEnabled = true;

            int iScriptType = getScriptType();
            switch (iScriptType)
            {
                case SCRIPT_TYPE_VBSCRIPT:
                case SCRIPT_TYPE_MACROBAND:
                    pMacroEdit.IsEnabled = true;
                    pMacroEdit.Visibility = Visibility.Visible;
                    pMacroNew.Visibility = Visibility.Hidden;
                    pMacroDelete.IsEnabled = true;
                    pMacroOption.IsEnabled = true;
                    break;
            }
        }
        /// <summary>
        /// Type 2 loads the VBS list and any other positive type the VBA list; for zero or a
        /// negative type the list is neither cleared nor reloaded. For example, a type of 1 falls
        /// to default and calls _RefreshList(false, iIndex).
        /// </summary>
        private void RefreshListBox(int iIndex)
        {
            int iScriptType = getScriptType();
            switch (iScriptType)
            {
                case SCRIPT_TYPE_VBSCRIPT:
                    _RefreshList(true, iIndex);
                    break;
                default:
                    if (iScriptType > 0)
                        _RefreshList(false, iIndex);
                    break;
            }
        }
        /// <summary>
        /// Clears the list and refills it from the getter's output; if the getter returns false,
        /// the list stays empty even if it filled some names. It selects iIndex and copies its
        /// caption into the name box only when 0 &lt;= iIndex &lt; count. For example, with three
        /// names, index 3 or -1 selects nothing and leaves the name box text unchanged.
        /// </summary>
        private void _RefreshList(bool bVbsScript, int iIndex)
        {
            List pMacroList = Find("IDC_Macro_List", true) as List;
            Edit pMacroName = Find("IDC_Macro_Name", true) as Edit;
            if (pMacroList == null || pMacroName == null)
                return;

            pMacroList.RemoveAll();

            List<string> vecString = new List<string>();

            bool bLoadScriptList = false;
            if (bVbsScript)
                bLoadScriptList = getVBSList(vecString);
            else
                bLoadScriptList = getVBAList(vecString);
            if (bLoadScriptList)
            {
                foreach (string strAddItem in vecString)
                {
                    pMacroList.AddItem(new Data(strAddItem, null, null));
                }
                if (iIndex >= 0 && vecString.Count > iIndex)
                {
                    string buf = pMacroList.GetItemAt(iIndex).Caption;
                    // An empty caption does not overwrite the name box, though the item is still
                    // selected.
                    if (buf.Length > 0)
                        pMacroName.Text = buf;

                    if (-1 != iIndex)
                        pMacroList.SelectedIndex = iIndex;
                }
            }
        }
        #endregion 리스트 채우기
    }
}
