// Stand-in for the host engine's macros of a workbook (its script manager) and the id tables of the macro commands.
using System;
using System.Collections.Generic;
using System.Linq;
using HncParameterSetModule;

namespace HclAppModule
{
    /// <summary>A macro of the workbook: its procedure name, shortcut key and description.</summary>
    public partial class HclMacro
    {
        public HclMacro(string name, string key = "", string description = "")
        {
            Name = name;
            Key = key ?? "";
            Description = description ?? "";
        }

        public string Name { get; set; }
        public string Key { get; set; }
        public string Description { get; set; }
    }

    public partial class HclDocProxy
    {
        /// <summary>Whether the workbook has a script manager (a script project).</summary>
        public bool HasScriptManager { get; set; } = true;

        /// <summary>The language of the workbook's scripts: Hcf.HncDef.HCF_SCRIPT_VBA (default) or HCF_SCRIPT_VBS.</summary>
        public int ScriptType { get; set; } = Hcf.HncDef.HCF_SCRIPT_VBA;

        /// <summary>The macros of the workbook's script project, in order.</summary>
        public IList<HclMacro> Macros { get; } = new List<HclMacro>();

        /// <summary>The macro assigned to the selected object (a button, a shape); empty when none.</summary>
        public string ObjectMacro { get; set; } = "";

        /// <summary>Whether the document changed since it was saved.</summary>
        public bool Modified { get; private set; }

        /// <summary>How often the script editor was told that a macro was deleted.</summary>
        public int ScriptEditorDeleteNotices { get; private set; }

        public bool ExistedScriptManager() { return HasScriptManager; }
        public int GetScriptType() { return ScriptType; }
        public void SetModifiedFlag(bool modified) { Modified = modified; }

        private HclMacro FindMacro(string name)
        {
            return Macros.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        private bool GetMacroList(int scriptType, List<string> names)
        {
            if (!HasScriptManager || ScriptType != scriptType)
                return false;
            names.AddRange(Macros.Select(m => m.Name));
            return true;
        }

        public bool GetVBAList(List<string> names) { return GetMacroList(Hcf.HncDef.HCF_SCRIPT_VBA, names); }
        public bool GetVBSList(List<string> names) { return GetMacroList(Hcf.HncDef.HCF_SCRIPT_VBS, names); }

        /// <summary>Macro names are not case-sensitive.</summary>
        public bool MacroExists(string name) { return FindMacro(name) != null; }

        /// <summary>A name of the script language: a letter, then letters, digits or underscores.</summary>
        public bool IsValidMacroName(string name)
        {
            return !string.IsNullOrEmpty(name) && char.IsLetter(name[0]) && name.All(c => char.IsLetterOrDigit(c) || c == '_');
        }

        /// <summary>Adds an empty macro under a valid name that is not in use yet.</summary>
        public bool NewMacro(string name)
        {
            if (!HasScriptManager || !IsValidMacroName(name) || MacroExists(name))
                return false;
            Macros.Add(new HclMacro(name));
            Modified = true;
            return true;
        }

        public bool DeleteMacro(string name)
        {
            var macro = FindMacro(name);
            if (macro == null)
                return false;
            Macros.Remove(macro);
            Modified = true;
            return true;
        }

        /// <summary>The script editor reloads its procedures after a delete.</summary>
        public bool SendScriptEditorDeleteMacro()
        {
            ScriptEditorDeleteNotices++;
            return true;
        }

        /// <summary>Whether a macro already runs on this shortcut key (a and A are different keys).</summary>
        public bool IsExistInvokeKey(string key)
        {
            return !string.IsNullOrEmpty(key) && Macros.Any(m => m.Key == key);
        }

        /// <summary>Fills the set with the macro's procedure name (16386), shortcut key (16387) and description (16389).</summary>
        public bool GetMacroProcInfo(string name, HncParameterSet set)
        {
            var macro = FindMacro(name);
            if (macro == null || set == null)
                return false;
            set.SetString(16386, macro.Name);
            set.SetString(16387, macro.Key);
            set.SetString(16389, macro.Description);
            return true;
        }

        public void GetObjectAppointMacro(ref string name)
        {
            name = ObjectMacro ?? "";
        }

        /// <summary>Keeps a recorded macro (54049: 16385 name, 16387 key, 16389 description; it replaces one of
        /// the same name), a macro's new key and description (54055: 16386 name) and the selected object's
        /// macro (54056: 16385).</summary>
        private void ApplyMacro(int actionId, HncParameterSet set)
        {
            switch (actionId)
            {
                case 54049:
                    DeleteMacro(set.GetString(16385));
                    Macros.Add(new HclMacro(set.GetString(16385), set.GetString(16387), set.GetString(16389)));
                    Modified = true;
                    break;
                case 54055:
                    var macro = FindMacro(set.GetString(16386));
                    if (macro == null)
                        break;
                    macro.Key = set.GetString(16387) ?? "";
                    macro.Description = set.GetString(16389) ?? "";
                    Modified = true;
                    break;
                case 54056:
                    ObjectMacro = set.GetString(16385) ?? "";
                    break;
            }
        }
    }
}

namespace HncParameterSetModule
{
    /// <summary>Ids of the dialogs' sets and items that the macro actors convert.</summary>
    public static partial class DlgDef
    {
        public const int DLGMODE_MODAL = 0;
        /// <summary>The dialog's result item (item 0 of the runner and appoint dialogs).</summary>
        public const int SET_RESULT = 0;
        /// <summary>The type of an int item.</summary>
        public const int PARA_LENGTH = (int)HncParameterType.Int;
        /// <summary>HCLITID_MACRO_NAME of set 1155.</summary>
        public const int ITEM_MACROTORUN_NAME = 16385;
        public const int ITEM_APPOINTMACRONAME = (int)HncParameterType.String;
        /// <summary>The macro name of set 1156.</summary>
        public const int PARA_APPOINTMACRONAME = 16385;
        public const int ITEM_RUN_OBJECT_NAME = (int)HncParameterType.UnsignedInt;
        /// <summary>HCLITID_MACRO_BTN_FLAG of set 1156: the appoint dialog's item 1.</summary>
        public const int PARA_RUN_OBJECT_NAME = 16387;
    }

    /// <summary>The request that opens the script editor on a macro.</summary>
    public static partial class ScriptEditorDlgDef
    {
        public const int DLG_PARA_NUM = 1;
        public const int REQUEST_MACRONAME = 16385;
        public const int REQUEST_STARTLINE = 16386;
        public const int PARA_LENGTH = (int)HncParameterType.Int;
    }
}

namespace Hcf
{
    /// <summary>The same script editor request, as the task table names it.</summary>
    public static partial class HCF_TASK
    {
        public const int REQUEST_SCRIPT_EDITOR_NUM = HncParameterSetModule.ScriptEditorDlgDef.DLG_PARA_NUM;
        public const int REQUEST_MACRONAME = HncParameterSetModule.ScriptEditorDlgDef.REQUEST_MACRONAME;
        public const int REQUEST_STARTLINE = HncParameterSetModule.ScriptEditorDlgDef.REQUEST_STARTLINE;
        public const int PARA_LENGTH = HncParameterSetModule.ScriptEditorDlgDef.PARA_LENGTH;
    }

    public static partial class HncDef
    {
        public const int HCF_SCRIPT_VBA = 1;
        public const int HCF_SCRIPT_VBS = 2;
        public const int MB_YESNOCANCEL = 3;
        public const int MB_YES = 6;
    }
}

namespace HncOfficeModule
{
    /// <summary>The buttons a message box answers with.</summary>
    public enum MESSAGEBOX_RESULT
    {
        IDCANCEL = 2,
        IDYES = 6,
        IDNO = 7,
    }
}
