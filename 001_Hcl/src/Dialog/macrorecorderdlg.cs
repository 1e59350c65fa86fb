/*
 * Runs the dialog that starts recording a macro: on init it asks its host, through GetVBAList, for
 * the existing macro names and proposes the first free name among Macro1 to Macro100. As the user
 * types a shortcut, the label beside it switches between a Ctrl and a Shift caption, depending on
 * whether the first character is an uppercase ASCII letter. On OK the name is checked by the
 * document proxy and the shortcut through IsExistInvokeKey, then MacroExists decides between
 * overwrite, re-entry and cancel before the parameter set is committed.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncOfficeModule;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Label = Hnc.Controls.Widgets.Label;

namespace Hcl.Dialog
{
    internal class MacroRecorderDlg : HclParameterSetDlg
    {
        #region 메시지 ID

        private const string MACRO_NAME = "Macro";

        /// <summary>
        /// Upper bound on the numbered default name, so the search in OnInitDialog tries at most
        /// Macro1 through Macro100.
        /// </summary>
        private const int MAX_MACRO_COUNT = 100;

        /// <summary>
        /// These host callbacks are invoked directly in OnInitDialog and OnOK, so each needs a
        /// handler before the dialog runs; GetVBAList fills the list it is given with the existing
        /// macro names.
        /// </summary>
        public event Func<List<string>, bool> GetVBAList;
        /// <summary>
        /// Its int result is compared with MESSAGEBOX_RESULT values in OnOK to choose between
        /// overwrite, re-entry and cancel.
        /// </summary>
        public event Func<string, int> MacroExists;
        public event Func<string, bool> IsExistInvokeKey;

        #endregion 메시지 ID

        public enum SetId
        {
            Main,
        }

        public enum ItemId
        {
            None = -1,
            IDC_Macro_Name,
            IDC_Macro_ShortKey,
            IDC_Macro_Save_Position,
            IDC_Macro_Description,
        }

        public MacroRecorderDlg(Engine engine)
            : base(engine, "hcell_macro_recorder_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            shortKeyChangeFlag = false;

            Edit editMacroName = (Edit)Find("IDC_Macro_Name", true);
            // Binds the name edit to the parameter set item 16385; its text is replaced further
            // down once a free default name is found.
            Binder.BindEdit(editMacroName, Set, 16385);
            editMacroShortKey = Find("IDC_Macro_ShortKey", true) as Edit;
            labelMacroShortKey = Find("IDC_Macro_ShortKey_Static", true) as Label;

            if (editMacroShortKey != null)
            {
                // Keeps the label caption in step with the shortcut's case as the user types.
                editMacroShortKey.TextChanged += OnChangeMacroShortKey;
            }

            editMacroDescription = (Edit)Find("IDC_Macro_Description", true);
            if (editMacroDescription != null)
            {
                Binder.BindEdit(editMacroDescription, Set, 16389);
            }

            // Only local saving is offered, so the position is shown as fixed text that cannot be
            // edited or focused.
            Edit editMacroSavePosition = Find("IDC_Macro_Save_Position", true) as Edit;
            editMacroSavePosition.Text = Engine.StringManager.GetString("IDS_Macro_Save_Local");
            editMacroSavePosition.IsEditable = false;
            editMacroSavePosition.IsEnabled = false;

            List<string> arrMacro = new List<string>();
            string strManorName = "";
            int nIndex = 1;
            bool exist = true;

            GetVBAList(arrMacro);

            // Each pass builds a candidate and compares it case-insensitively with every existing
            // name; e.g. with Macro1 and macro2 present, Macro1 and Macro2 are taken and the loop
            // stops on Macro3 with nIndex at 4.
            while (exist && nIndex <= MAX_MACRO_COUNT)
            {
                strManorName = MACRO_NAME + nIndex;

                exist = false;

                for (int i = 0; !exist && i < arrMacro.Count; i++)
                {
                    exist = String.Compare(strManorName, arrMacro[i], true) == 0;
                }

                nIndex++;
            }

            // nIndex ends one past the last candidate tried, so this branch is taken once
            // candidate 100 has been reached; the warning is shown and this class's OnOK runs with
            // all of its checks.
            if (nIndex > MAX_MACRO_COUNT)
            {
                Engine.Framework.WarningMessageUsingKey("IDS_MACRO_MAX_ERR", "IDS_MacroRecTitle");
                OnOK();
            }

            Edit editMacroName2 = (Edit)Find("IDC_Macro_Name", true);
            editMacroName2.Text = strManorName;
            editMacroName2.IsEditable = true;
            // Typed names are limited to 64 characters.
            editMacroName2.MaxLength = MAX_MACRO_TEXT_LENGTH;
        }

        protected override void OnInitFocus()
        {
            Edit nameEdit = (Edit)Find("IDC_Macro_Name", true);
            if (nameEdit != null)
            {
                nameEdit.Focus();
            }
        }

        /// <summary>
        /// Each failed check shows a warning and returns, leaving the dialog open for correction;
        /// base.OnOK is reached only when every check passes and MacroExists allows it.
        /// </summary>
        protected override void OnOK()
        {
            string strMacroName = GetMacroName();
            string strMacroShortKey = "";

            if (editMacroShortKey != null)
            {
                strMacroShortKey = editMacroShortKey.Text;
            }
            int nAnswer = 1;

            //　이하, 체크.
            // 이름 체크 실행(특수 문자 불가, 첫 글자 반드시 문자)
            if (!CheckName(strMacroName))
            {
                Engine.Framework.WarningMessageUsingKey("IDS_MacroNameError", "IDS_MacroRecTitle");
                return;
            }

            // 단축키가 입력된 경우
            if (!String.IsNullOrEmpty(strMacroShortKey))
            {
                // 문자인지 체크
                if (!this.IsAlpha(strMacroShortKey))
                {
                    Engine.Framework.WarningMessageUsingKey("IDS_Macro_ShortKey_Err", "IDS_MacroRecTitle");
                    return;
                }

                // 단축키가 이미 존재하면
                if (IsExistInvokeKey(strMacroShortKey))
                {
                    Engine.Framework.WarningMessageUsingKey("IDS_Same_Macro_ShortKey", "IDS_MacroOption");
                    return;
                }
            }

            // The shortcut is written to the set before the existence question, so it is already
            // stored even when the user then chooses to re-enter the name.
            Set.SetString(16387, strMacroShortKey);
            nAnswer = MacroExists(strMacroName);

            switch (nAnswer)
            {
                // 덮어쓰기
                case (int)MESSAGEBOX_RESULT.IDYES:
                    // Yes means overwrite: the existing macro is deleted so the new recording can
                    // take its name.
                    DocProxy.SetModifiedFlag(true);
                    DocProxy.DeleteMacro(strMacroName);
                    break;

                // 다시 이름 입력
                case (int)MESSAGEBOX_RESULT.IDNO:
                    return;

                // 취소
                case (int)MESSAGEBOX_RESULT.IDCANCEL:
                    // Cancel closes the dialog without reaching base.OnOK.
                    Close();
                    return;

                // 계속 진행
                default:
                    break;
            }

            DocProxy.SetModifiedFlag(true);
            base.OnOK();
        }

        public string GetMacroName()
        {
            Edit nameEdit = (Edit)Find("IDC_Macro_Name", true);
            string strMacroName = nameEdit.Text;
            return strMacroName;
        }

        /// <summary>
        /// The flag records which caption is showing, so the label is rewritten only when the case
        /// changes; typing "A" shows the Shift caption, while changing it to "a" or clearing it
        /// restores the Ctrl caption.
        /// </summary>
        private void OnChangeMacroShortKey(object sender, TextChangedEventArgs e)
        {
            string strMacroShortKey = "";

            if (editMacroShortKey != null)
            {
                strMacroShortKey = editMacroShortKey.Text;
            }

            if (string.IsNullOrEmpty(strMacroShortKey) && shortKeyChangeFlag)
            {
                labelMacroShortKey.Caption = Engine.StringManager.GetString("IDS_Macro_ShortKey_Static_Ctrl");
                shortKeyChangeFlag = false;
                return;
            }

            if (IsUpper(strMacroShortKey) && !shortKeyChangeFlag)
            {
                labelMacroShortKey.Caption = Engine.StringManager.GetString("IDS_Macro_ShortKey_Static_Shift");
                shortKeyChangeFlag = true;
                return;
            }

            if (!IsUpper(strMacroShortKey) && shortKeyChangeFlag)
            {
                labelMacroShortKey.Caption = Engine.StringManager.GetString("IDS_Macro_ShortKey_Static_Ctrl");
                shortKeyChangeFlag = false;
                return;
            }
        }

        /// <summary>
        /// Only the first character is tested, and it must be an ASCII letter: Char.IsLetter
        /// accepts letters of other scripts, but the range check rejects them, so "é" gives false
        /// while "k9" gives true.
        /// </summary>
        private bool IsAlpha(string strMacroShortKey)
        {
            if (string.IsNullOrEmpty(strMacroShortKey))
            {
                return false;
            }

            if (Char.IsLetter(strMacroShortKey, 0))
            {
                char[] chars = strMacroShortKey.ToCharArray();

                if (('a' <= chars[0] && chars[0] <= 'z') || ('A' <= chars[0] && chars[0] <= 'Z'))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True only when the first character is in 'A' to 'Z'; empty text and non-ASCII letters
        /// give false.
        /// </summary>
        private bool IsUpper(string strMacroShortKey)
        {
            if (string.IsNullOrEmpty(strMacroShortKey))
            {
                return false;
            }

            if (IsAlpha(strMacroShortKey) == false)
                return false;

            char[] chars = strMacroShortKey.ToCharArray();

            if ('A' > chars[0] || chars[0] > 'Z')
                return false;

            return true;
        }

        /// <summary>
        /// Naming rules are left entirely to the document proxy.
        /// </summary>
        private bool CheckName(string strMacroName)
        {
            return DocProxy.IsValidMacroName(strMacroName);
        }

        #region 멤버변수들
        private Edit editMacroShortKey;
        private Edit editMacroDescription;
        private Label labelMacroShortKey;
        private const int MAX_MACRO_TEXT_LENGTH = 64;
        /// <summary>
        /// True while the label shows the Shift caption, false while it shows the Ctrl caption.
        /// </summary>
        private bool shortKeyChangeFlag;
        #endregion 멤버변수들

        /// Dispose
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here once the first has finished.
            if (disposed)
                return;

            if (disposing)
            {
                // Must run before the shortcut edit field is cleared below, otherwise its null
                // check would skip detaching the TextChanged handler.
                UnregisterEvent();

                if (editMacroShortKey != null)
                {
                    editMacroShortKey = null;
                }

                if (editMacroDescription != null)
                {
                    editMacroDescription = null;
                }

                if (labelMacroShortKey != null)
                {
                    labelMacroShortKey = null;
                }
            }

            base.Dispose(disposing);
            disposed = true;
        }

        private void UnregisterEvent()
        {
            GetVBAList.Dispose();
            MacroExists.Dispose();
            IsExistInvokeKey.Dispose();

            // The shortcut edit may not have been found at init, in which case no handler was
            // attached.
            if (editMacroShortKey != null)
            {
                editMacroShortKey.TextChanged -= OnChangeMacroShortKey;
            }
        }

        #region private 인터페이스.
        /// <summary>
        /// Set at the end of Dispose so that later calls do nothing.
        /// </summary>
        private bool disposed;

        #endregion private 인터페이스.
    }
}
