/*
 * Runs the macro security dialog. Before the dialog is shown, it reads the document's macro
 * security level and every name and data pair under the current user's script Objects registry key
 * into the dialog set. The dialog reports a chosen level through SecurityLevel and deletion
 * requests through DeleteObject. The chosen level waits in SelectedSecurityLevel and reaches the
 * document only in OnExecute. Deleting an entry removes the registry value and rebuilds the dialog
 * set, so the list shows the change.
 */
using Microsoft.Win32;
using Hcf;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using HncParameterSetModule;

using Hcl.Actor;
using Hnc.WriterPackage;

using Hcl.Dialog;

using Hcl.Proxy;

using Hcl.Define;

namespace Hcl.Actor.Tool
{
    internal class MacroProtectionSettingDlgActor : HclDlgActor
    {
        /// <summary>
        /// Holds the level between dialog events and OnExecute. OnUpdateDlgSet sets it from
        /// DocProxy and SetSecurityLevel overwrites it.
        /// </summary>
        private int SelectedSecurityLevel;
        /// <summary>
        /// Makes Dispose run its body once. Later calls return at once.
        /// </summary>
        private bool disposed = false;

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // No mappings are added, so the converter copies no items between the dialog and the
            // engine.
            ParameterSetConverter converter = new ParameterSetConverter(DlgDef.DLGMODE_MODAL, SetId);

            return converter;
        }

        protected override bool OnInit(HclCommand command)
        {
            bool _ret = base.OnInit(command);

            (Dlg as MacroProtectionSettingDlg).DeleteObject += DeleteObject;
            (Dlg as MacroProtectionSettingDlg).SecurityLevel += SetSecurityLevel;

            return _ret;
        }

        /// <summary>
        /// Handlers are removed only when disposing is true. The base dispose follows, and then the
        /// flag is set.
        /// </summary>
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
            (Dlg as MacroProtectionSettingDlg).DeleteObject -= DeleteObject;
            (Dlg as MacroProtectionSettingDlg).SecurityLevel -= SetSecurityLevel;
        }

        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            // 보안 수준 - 1.보안 수준이 낮음, 2.보안 수준이 중간, 3.보안 수준이 높음
            // SelectedSecurityLevel는 enum SecurityLevel_Type와 동일하며, 실제로 데이터 값을 넣어 줄 때는 캐스팅하여 넣어 줌.
            
            SelectedSecurityLevel = DocProxy.GetMacroSecurityLevel();
            // Any level outside 0 to 3 is stored as 0. For example, -1 becomes 0 and 2 stays 2.
            if (SelectedSecurityLevel < 0 || SelectedSecurityLevel > 3)
                SelectedSecurityLevel = 0;
            dlgSet.SetInt(DlgDef.ITEM_MACRO_SECURITY_LEVEL, DlgDef.PARA_LENGTH, SelectedSecurityLevel);

            // 옵션의 HKEY_CURRENT_USER\\Software\\TALRETEC\\HCell\\Script\\Objects에 담겨진 항목을 문서 보안 대화상자로 전달.
            HncParameterArray arr = new HncParameterArray(PARA.REQ_MACRO_SECURITY_INFO_NUM);
            // CreateSubKey opens each level and creates it if missing. On a first run the Objects
            // key therefore exists but holds no values.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("TALRETEC").CreateSubKey("HCell").CreateSubKey("Script").CreateSubKey("Objects");
            int keyCount = 0;
            // Each registry value becomes one parameter set at index keyCount. For example, two
            // values fill indexes 0 and 1.
            foreach (string valueName in key.GetValueNames())
            {
                string data = (string)key.GetValue(valueName);
                HncParameterSet set_temp = new HncParameterSet(keyCount);
                set_temp.SetString(PARA.REQ_MACRO_SECURITY_NAME, valueName);
                set_temp.SetString(PARA.REQ_MACRO_SECURITY_CURNAME, data);
                arr.SetItemSet(keyCount++, set_temp);
            }
            // The array goes into the dialog set before the base update runs.
            dlgSet.SetItemArray(ENGINE.ITEM_MACRO_SECURITY_INFO, arr);

            base.OnUpdateDlgSet(dlgSet);
        }

        public void SetSecurityLevel(int level)
        {
            SelectedSecurityLevel = level;
        }

        protected override bool OnExecute(HncParameterSet set)
        {
            // Applies the level picked in the dialog, or the clamped level read in OnUpdateDlgSet
            // if no pick was reported, before the base executes the set.
            DocProxy.SetMacroSecurityLevel(SelectedSecurityLevel);
            
            return base.OnExecute(set);
        }

        public void DeleteObject(string regObject, string regData)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("TALRETEC").CreateSubKey("HCell").CreateSubKey("Script").CreateSubKey("Objects");
            // Passing false means a name that is already gone raises no exception.
            key.DeleteValue(regObject, false);

            // Reuses the dialog's live set. Defaults are reapplied, then the registry list and the
            // document's level are read again. This also resets SelectedSecurityLevel to the
            // document's current level.
            HncParameterSet set = Dlg.Set;
            OnGetDefault(set);
            OnUpdateDlgSet(set);
            (Dlg as MacroProtectionSettingDlg).UpdateRegisteredObjectList();
            set = null;
        }
    }

    /// <summary>
    /// The relative-reference recording and script-editor actors add nothing to HclParamActor.
    /// </summary>
    internal class RecordMacroRelativeRefActor : HclParamActor
    {
    }

    internal class ScriptEditorDlgActor : HclParamActor
    {
    }
}
