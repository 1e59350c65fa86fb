/*
 * Runs the user macro dialog. The converter copies the selected macro name from the dialog result
 * into ITEM_MACROTORUN_NAME. OnInit subscribes nine dialog events, and UnregisterEvent removes the
 * same nine when Dispose(true) runs the first time. Most handlers forward to DocProxy.
 * RunMacroEdit opens the script-editor action, and MacroOption runs a nested macro-option action.
 */
using System.Collections.Generic;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hcf;
using Hcl.Actor;
using Hcl.Sdk;
using Hnc.WriterPackage;
using Hcl.Dialog;
using Hcl.Proxy;
using HclAppModule;
using Hcl.Define;
using Microsoft.Win32;

namespace Hcl.Actor.Tool
{
    // 유저 매크로 실행
    internal class MacroRunnerDlgActor : HclDlgActor
    {
        private bool disposed = false;

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(DlgDef.DLGMODE_MODAL, SetId);

            // Runs DlgToEngine only, so the dialog's choice reaches the engine set but no value is
            // pushed into the dialog.
            converter.Add(DlgDef.SET_RESULT, 1, DlgDef.ITEM_MACROTORUN_NAME, 1, false, ParameterSetConverter.ConvertDir.DlgToEngine);

            return converter;
        }

        protected override bool OnInit(HclCommand command)
        {
            bool _ret = base.OnInit(command);

            (Dlg as MacroRunnerDlg).GetScriptType += GetScriptType;

            (Dlg as MacroRunnerDlg).MacroExists += MacroExists;
            (Dlg as MacroRunnerDlg).GetVBAList += GetVBAList;
            (Dlg as MacroRunnerDlg).GetVBSList += GetVBSList;
            (Dlg as MacroRunnerDlg).DeleteMacro += DeleteMacro;
            (Dlg as MacroRunnerDlg).SendScriptEditorDeleteMacro += SendScriptEditorDeleteMacro;
            (Dlg as MacroRunnerDlg).RunMacroEdit += RunMacroEdit;
            (Dlg as MacroRunnerDlg).NewMacro += NewMacro;
            (Dlg as MacroRunnerDlg).MacroOption += MacroOption;

            return _ret;
        }

        protected override void Dispose(bool disposing)
        {
            // The disposed flag keeps a second Dispose call from unsubscribing again.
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
            (Dlg as MacroRunnerDlg).GetScriptType -= GetScriptType;

            (Dlg as MacroRunnerDlg).MacroExists -= MacroExists;
            (Dlg as MacroRunnerDlg).GetVBAList -= GetVBAList;
            (Dlg as MacroRunnerDlg).GetVBSList -= GetVBSList;
            (Dlg as MacroRunnerDlg).DeleteMacro -= DeleteMacro;
            (Dlg as MacroRunnerDlg).SendScriptEditorDeleteMacro -= SendScriptEditorDeleteMacro;
            (Dlg as MacroRunnerDlg).RunMacroEdit -= RunMacroEdit;
            (Dlg as MacroRunnerDlg).NewMacro -= NewMacro;
            (Dlg as MacroRunnerDlg).MacroOption -= MacroOption;
        }

        bool NewMacro(string name)
        {
            return DocProxy.NewMacro(name);
        }

        bool RunMacroEdit(string macroName)
        {
            bool result = false;

            using (HncParameterSet set = new HncParameterSet(ScriptEditorDlgDef.DLG_PARA_NUM))
            {
                set.SetInt(ScriptEditorDlgDef.REQUEST_STARTLINE, ScriptEditorDlgDef.PARA_LENGTH, 0);
                set.SetString(ScriptEditorDlgDef.REQUEST_MACRONAME, macroName);
                result = HclActionManager.GetInstance().ExecuteAction(Marker, (uint)HclCodeDef.HCF_TASK_DOCUMENT.SHOW_SCRIPT_EDITOR_DLG, set);
            }
            return result;
        }        

        /// <summary>
        /// Each of these forwarders returns DocProxy's flag unchanged, so the dialog sees document
        /// failures as false.
        /// </summary>
        bool SendScriptEditorDeleteMacro()
        {
            return DocProxy.SendScriptEditorDeleteMacro();
        }

        bool DeleteMacro(string name)
        {
            return DocProxy.DeleteMacro(name);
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
        /// Opens the option dialog for one macro through a nested action. It returns false if the
        /// action cannot be created or the macro's info cannot be read, and true otherwise, even
        /// when the user cancels.
        /// </summary>
        bool MacroOption(string strMacroName)
        {
            HncAction action = HclActionManager.GetInstance().CreateAction(Marker, (uint)HclCodeDef.HCF_TASK_DOCUMENT.MACRO_OPTION);
            if (null == action)
                return false;

            HncParameterSet set = new HncParameterSet(HclCodeDef.METHOD_PROC_INFO_PARAM_NUM);
            if (null == set)
                return false;

            // The set is filled with the macro's procedure info first, and the action's defaults
            // are then applied to that filled set.
            if (false == DocProxy.GetMacroProcInfo(strMacroName, set))
                return false;

            action.GetDefault(set);
            // Execute runs only when PopupDlg returns 1. Any other result skips it.
            if (action.PopupDlg(set) == 1)
                action.Execute(set);

            action.Dispose();

            return true;
        }

        public int GetScriptType()
        {
            return DocProxy.GetScriptType();
        }

        /// <summary>
        /// Both overrides only call the base.
        /// </summary>
        protected override bool OnExecute(HncParameterSet set)
        {
            return base.OnExecute(set);
        }
        protected override void OnUpdateEngineSet(HncParameterSet engineSet)
        {
            base.OnUpdateEngineSet(engineSet);
        }
    }
}
