/*
 * Connects the macro-assign dialog to the document. The converter copies the chosen macro name and
 * run-object name from the dialog result back into the engine set. OnInit attaches the dialog's
 * events to handlers here after base.OnInit has run. Most handlers forward to DocProxy. Editing
 * goes through the script-editor action instead.
 */
using System.Collections.Generic;
using Hcf;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using HncParameterSetModule;

using Hcl.Actor;
using Hcl.Dialog;

using Hcl.Proxy;
using Hnc.WriterPackage;

namespace Hcl.Actor.Tool
{
    internal class MacroAppointDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // A modal converter keyed by this actor's SetId. It only receives the mappings added
            // below.
            ParameterSetConverter converter = new ParameterSetConverter(DlgDef.DLGMODE_MODAL, SetId);

			// 결과 값에서 선택한 설정 부분을 Set설정으로 넣어준다
			converter.Add(DlgDef.SET_RESULT, DlgDef.ITEM_APPOINTMACRONAME, DlgDef.PARA_APPOINTMACRONAME, 1, false, ParameterSetConverter.ConvertDir.DlgToEngine);
            // Both mappings run DlgToEngine only, so these items flow from the dialog back to the
            // engine and are never pushed into the dialog.
            converter.Add(1, DlgDef.ITEM_RUN_OBJECT_NAME, DlgDef.PARA_RUN_OBJECT_NAME, DlgDef.PARA_LENGTH, false, ParameterSetConverter.ConvertDir.DlgToEngine);
            return converter;
        }

        protected override bool OnInit(HclCommand command)
        {
            // The base result is returned unchanged. The handlers below are attached to Dlg after
            // the base call.
            bool _ret = base.OnInit(command);
            //UI이벤트
            (Dlg as MacroAppointDlg).GetScriptType += GetScriptType;

            (Dlg as MacroAppointDlg).MacroExists += MacroExists;
            (Dlg as MacroAppointDlg).GetVBAList += GetVBAList;
            (Dlg as MacroAppointDlg).GetVBSList += GetVBSList;
            (Dlg as MacroAppointDlg).RunMacroEdit += RunMacroEdit;
            (Dlg as MacroAppointDlg).NewMacro += NewMacro;
            (Dlg as MacroAppointDlg).GetObjectMacroName += GetObjectAppointMacro;


            return _ret;
        }
        /// <summary>
        /// Asks DocProxy to create a macro with the given name and returns its success flag.
        /// </summary>
        bool NewMacro(string name)
        {
            return DocProxy.NewMacro(name);
        }

        bool RunMacroEdit(string macroName)
        {
            bool result = false;

            using (HncParameterSet set = new HncParameterSet(HCF_TASK.REQUEST_SCRIPT_EDITOR_NUM))
            {
                set.SetInt(HCF_TASK.REQUEST_STARTLINE, HCF_TASK.PARA_LENGTH, 0);
                set.SetString(HCF_TASK.REQUEST_MACRONAME, macroName);
                // The result is the action's own success flag, so false also covers a failed or
                // refused editor request.
                result = HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (uint)Hcl.Define.HclCodeDef.HCF_TASK_DOCUMENT.SHOW_SCRIPT_EDITOR_DLG, set);
            }
            return result;
        }

        bool GetVBSList(List<string> names)
        {
            return DocProxy.GetVBSList(names);
        }

        bool GetVBAList(List<string> names)
        {
            return DocProxy.GetVBAList(names);
        }

        bool MacroExists(string name)
        {
            return DocProxy.MacroExists(name);
        }


        /// <summary>
        /// 현재 스크립트 타입 반환
        /// </summary>
        public int GetScriptType()
        {
            return DocProxy.GetScriptType();
        }

		/// <summary>
		/// 성능 개선을 위해 객체에 지정된 매크로 이름을 다이얼로그에 보내주는 역할
		/// </summary>
		/// <returns>매크로 이름</returns>
	    private string GetObjectAppointMacro()
	    {
			//매크로 이름을 받아 올 객체 문자열 선언
		    string strMacroName = "";

			//문서 다이얼로그에서 객체 이름을 받아서 다이얼로그에 보내준다
		    DocProxy.GetObjectAppointMacro(ref strMacroName);
		    // strMacroName starts empty and is filled through ref. The dialog receives whatever
		    // DocProxy leaves in it.
		    return strMacroName;
	    }
	}
}
