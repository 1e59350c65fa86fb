/*
 * Holds the actors for the macro recorder and macro option dialogs. The recorder actor attaches
 * its dialog handlers only when a script manager exists and the script type is VBA. For any other
 * script type it shows a warning and returns false from OnInit. The handlers forward to DocProxy,
 * and the name check turns an existing macro name into a yes/no/cancel prompt. Both dialog actors
 * detach their handlers in Dispose(true), and a flag makes a second call do nothing.
 */
using System.Collections.Generic;
using Hcf;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Views.AnchorLayout;
using Hnc.Office.Dlg;
using HncParameterSetModule;

using Hcl.Actor;
using Hnc.WriterPackage;

using Hcl.Dialog;
using Hcl.Dialog.UserControls;
using Hcl.Proxy;
using HclAppModule;

using Hcl.Define;

namespace Hcl.Actor.Tool
{
    internal class MacroRecorderDlgActor : HclDlgActor
    {
        private bool disposed = false;

        protected override bool OnInit(HclCommand command)
        {
            bool _ret = base.OnInit(command);

            // 알림틀 실행 상태에서는 스크립트를 기록할 수 없도록 막음.
            if (_ret)
            {
                // If no script manager exists, _ret stays true but no handlers are attached.
                if (DocProxy.ExistedScriptManager())
                {
                    if (DocProxy.GetScriptType() == HncDef.HCF_SCRIPT_VBA)
                    {
                        // VBA일 경우
                        (Dlg as MacroRecorderDlg).GetVBAList += GetVBAList;
                        (Dlg as MacroRecorderDlg).MacroExists += MacroExists;
                        (Dlg as MacroRecorderDlg).IsExistInvokeKey += IsExistInvokeKey;
                    }
                    else
                    {
                        // VBS일 경우
                        const string _key = "IDS_UNABLE_TO_RECORD_VBS_MACRO";
                        // The warning text is looked up by its string key.
                        HclDlgApp.Framework.WarningMessageUsingKey(_key);

                        // Returning false from OnInit is how a non-VBA script type stops the
                        // recorder.
                        _ret = false;   // VBS는 알림틀을 발생시키고 아무것도 하지 않고 리턴
                    }
                }
            }

            return _ret;
        }

        protected override void Dispose(bool disposing)
        {
            if (true == disposed)
                return;

            if (true == disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        protected void UnregisterEvent()
        {
            (Dlg as MacroRecorderDlg).GetVBAList -= GetVBAList;
            (Dlg as MacroRecorderDlg).MacroExists -= MacroExists;
            (Dlg as MacroRecorderDlg).IsExistInvokeKey -= IsExistInvokeKey;
        }

        // VBA 이름 리스트 조회
        public bool GetVBAList(List<string> names)
        {
            return DocProxy.GetVBAList(names);
        }

        // 매크로 이름 설정할 때 해당 이름의 매크로가 존재하는지 확인(이름이 존재하면 확인 알림틀 띄움.)
        // VBA
        public int MacroExists(string macroName)
        {
            // Defaults to MB_YES, so a name with no existing macro is accepted without a prompt.
            int _answer = HncDef.MB_YES;

            if (DocProxy.MacroExists(macroName))
            {
                var _str = HclDlgApp.StringManager.GetString("IDS_Macro_Same_Name");
                // The message is the quoted macro name followed by the localized same-name text.
                // For macro Foo it starts with 'Foo'.
                var _msg = "'" + macroName + "' " + _str;

                // The button the user picks is returned as is, so the dialog decides what yes, no
                // and cancel mean.
                _answer = HclDlgApp.Framework.InfoMessage(_msg, "", HncDef.MB_YESNOCANCEL);
            }           

            return _answer;
        }

        // space 나 공백으로 시작하면 false
        private bool CheckName(string strMacroName)
        {
            // Expects a non-empty name because it reads the first and last characters. For
            // example, "abc" gives true, while " abc" and "abc " give false.
            if (strMacroName[0] != ' ' && strMacroName[strMacroName.Length - 1] != ' ')
            {
                return true;
            }

            return false;
        }

        private bool IsExistInvokeKey(string shortKey)
        {
            // Asks DocProxy whether the shortcut key is already assigned.
            return DocProxy.IsExistInvokeKey(shortKey);
        }
    }

    internal class StopRecordMacroActor : HclParamActor
    {
    }

    /// <summary>
    /// Attaches only the shortcut-key check to the macro option dialog and removes it again on
    /// Dispose(true).
    /// </summary>
    internal class MacroOptionDlgActor : HclDlgActor
    {
        private bool disposed = false;

        // 최초 생성될 경우 실행됨
        protected override bool OnInit(HclCommand command)
        {
            // MacroInfo.OptionValue 항목은 UI가 닫힐 때만 설정됨(Apply, OK, Cancel) 이벤트에서만 발생 됨
            bool _ret = base.OnInit(command);

            (Dlg as MacroOptionDlg).IsExistInvokeKey += IsExistInvokeKey;

            // 값이 변경 될 때 View객체에 보내주기 위해 이벤트 항목에 등록
            return _ret;
        }

        protected override void Dispose(bool disposing)
        {
            if (true == disposed)
                return;

            if (true == disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        protected void UnregisterEvent()
        {
            (Dlg as MacroOptionDlg).IsExistInvokeKey -= IsExistInvokeKey;
        }

        private bool IsExistInvokeKey(string shortKey)
        {
            // Same DocProxy check as in the recorder actor, so both dialogs judge shortcut keys
            // the same way.
            return DocProxy.IsExistInvokeKey(shortKey);
        }
    }
}
