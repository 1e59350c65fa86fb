/*
 * Edits a macro's name, shortcut key and description, each bound to the parameter set as items
 * 16386, 16387 and 16389. OK checks the shortcut first. An empty key is accepted as no shortcut.
 * Otherwise the first character must be an ASCII letter, and a key that differs from the one
 * loaded must not already be in use according to IsExistInvokeKey. While typing, the label beside
 * the key switches between a Shift and a Ctrl caption by whether the first letter is uppercase,
 * with ShortKeyChangeFlag recording which caption is showing.
 */
using System;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using Hnc.Foundation;
using Hnc.Foundation.Extensions;
using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
    class MacroOptionDlg : HclParameterSetDlg
    {
        public event Func<string, bool> IsExistInvokeKey;

        public enum ItemId : int                                // 대화 상자 아이템 ID
        {
            IDC_MacroName,                                      // 매크로명
            IDC_MacroShortKey,                                  // 바로가기 키
            IDC_MacroDescription                                // 매크로 설명
        };

        public enum SetId : int
        {
            main,
        };

        public MacroOptionDlg(Engine engine) 
            : base(engine, "hcell_macro_option_dlg.xml")
        {
        }

        /// <summary>
        /// True while the label shows the Shift caption. The handler compares against it, so the
        /// caption is only reloaded when the state actually changes.
        /// </summary>
        private bool ShortKeyChangeFlag;
        private Edit editMacroName;
        private Edit editMacroShortKey;
        private Edit editMacroDescription;
        private Label labelMacroShortKey;
        /// <summary>
        /// Holds the key as it was when the dialog opened. OK skips the duplicate check when the
        /// key is unchanged: for a loaded "a" left as "a", IsExistInvokeKey is never called, so the
        /// macro's own key is not reported as a clash.
        /// </summary>
        private string strShortKey;
        private bool disposed;

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            strShortKey = "";
            ShortKeyChangeFlag = false;

            // Explicit casts: a missing control gives null, but a control of another type would
            // throw InvalidCastException.
            editMacroName = (Edit)this.Find("IDC_Macro_Name", true);
            editMacroShortKey = (Edit)this.Find("IDC_Macro_ShortKey", true);
            editMacroDescription = (Edit)this.Find("IDC_Macro_Description", true);
            labelMacroShortKey = (Label)this.Find("IDC_Macro_ShortKey_Static", true);

            if (editMacroName != null)
            {
                Binder.BindEdit(editMacroName, this.Set, 16386, false);
            }

            if (editMacroShortKey != null)
            {
                Binder.BindEdit(editMacroShortKey, this.Set, 16387, false);
                // Captured after binding and before the TextChanged handler is attached.
                strShortKey = editMacroShortKey.Text;                                      // 하단에서 OK 버튼 누를 때 중복 검색을 방지하기 위해... ^^
                editMacroShortKey.TextChanged += this.OnChangeMacroShortKey;
            }

            if (editMacroShortKey != null)
            {
                Binder.BindEdit(editMacroDescription, this.Set, 16389, false);
            }

            // The starting label caption is set from the loaded key, and the flag is set to match
            // so later edits compare against the right state.
            if (string.IsNullOrEmpty(strShortKey) == false && IsUpper(strShortKey))
            {
                labelMacroShortKey.Caption = labelMacroShortKey.Caption = this.Engine.StringManager.GetString("IDS_Macro_ShortKey_Static_Shift");
                ShortKeyChangeFlag = true;
            }
        }

        /// <summary>
        /// Each failed check shows a warning and returns without base.OnOK, so the dialog stays
        /// open for correction.
        /// </summary>
        protected override void OnOK()
        {
            string strMacroShortKey = "";
            if (editMacroShortKey != null)
            {
                strMacroShortKey = editMacroShortKey.Text;
            }

            if (string.IsNullOrEmpty(strMacroShortKey) == false)     // ! Empty는 매크로 사용 안 한다는 의미 ^^
            {
                if (!IsAlpha(strMacroShortKey))
                {
                    this.Engine.Framework.WarningMessageUsingKey("IDS_Macro_ShortKey_Err", "IDS_MacroOption");
                    return;
                }

                // CompareTo is culture-sensitive. The host is only asked about a key that differs
                // from the one loaded.
                if (strMacroShortKey.CompareTo(strShortKey) != 0 && this.IsExistInvokeKey(strMacroShortKey) == true)
                {
                    this.Engine.Framework.WarningMessageUsingKey("IDS_Same_Macro_ShortKey", "IDS_MacroOption");
                    return;
                }
            }

            base.OnOK();
        }

        /// <summary>
        /// UnregisterEvent runs before the fields are cleared, because it needs editMacroShortKey
        /// to detach the TextChanged handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed) return;
            if (disposing)
            {
                UnregisterEvent();

                if (editMacroName != null)
                {
                    editMacroName = null;
                }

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
            this.disposed = true;
        }

        private void UnregisterEvent()
        {
            this.IsExistInvokeKey.Dispose();

            if (editMacroShortKey != null)
            {
                editMacroShortKey.TextChanged -= this.OnChangeMacroShortKey;
            }
        }

        /// <summary>
        /// Only the first character counts. Char.IsLetter admits any Unicode letter, and the range
        /// test then narrows it to ASCII: "a1" gives true, "é" gives false, "1a" gives false.
        /// </summary>
        private bool IsAlpha(string strMacroShortKey)
        {
            if (string.IsNullOrEmpty(strMacroShortKey))
                return false;

            if (Char.IsLetter(strMacroShortKey, 0))
            {
                char[] array = strMacroShortKey.ToCharArray();

                if ('a' <= array[0] && array[0] <= 'z' || 'A' <= array[0] && array[0] <= 'Z')
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only when the first character is ASCII A–Z, so "Ab" gives true and "aB" gives
        /// false.
        /// </summary>
        private bool IsUpper(string strMacroShortKey)
        {
            if (string.IsNullOrEmpty(strMacroShortKey))
                return false;

            if (!IsAlpha(strMacroShortKey))
                return false;

            char[] array = strMacroShortKey.ToCharArray();

            if ('A' <= array[0] && array[0] <= 'Z')
            {
                return true;
            }

            return false;
        }

        /*
         * 대문자인경우 "Shift+", 소문자인경우 "Ctrl+" 표시
         */
        private void OnChangeMacroShortKey(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            string strMacroShortKey = "";
            if (editMacroShortKey != null)
            {
                strMacroShortKey = editMacroShortKey.Text;
            }

            // An empty key returns the label to Ctrl only if Shift was showing. Typing "A" shows
            // Shift, clearing it shows Ctrl, and typing "b" then changes nothing because the flag
            // is already false.
            if (string.IsNullOrEmpty(strMacroShortKey) && ShortKeyChangeFlag == true)
            {
                labelMacroShortKey.Caption = labelMacroShortKey.Caption = this.Engine.StringManager.GetString("IDS_Macro_ShortKey_Static_Ctrl");
                ShortKeyChangeFlag = false;
            }
            else if (IsUpper(strMacroShortKey) && ShortKeyChangeFlag == false)
            {
                labelMacroShortKey.Caption = labelMacroShortKey.Caption = this.Engine.StringManager.GetString("IDS_Macro_ShortKey_Static_Shift");
                ShortKeyChangeFlag = true;
            }
            else if (!IsUpper(strMacroShortKey) && ShortKeyChangeFlag == true)
            {
                labelMacroShortKey.Caption = labelMacroShortKey.Caption = this.Engine.StringManager.GetString("IDS_Macro_ShortKey_Static_Ctrl");
                ShortKeyChangeFlag = false;
            }
        }
    }
}
