using Hcl.Dialog;
using Talretec.Office.Dlg.Other_Dlg;
using Talretec.Controls;
using TalretecParameterSetModule;
using TalretecServerModule;
using TalretecSheetLib;
using Hcl.Foundation.CellAddr;
using TalretecParameterSetModule ;
using TalretecTableModule ;

namespace Hcl.Actor.File
{
    /// <summary>
    /// Shows the language settings dialog modally without any parameter set. It returns true
    /// whenever the dialog was shown.
    /// </summary>
    class LanguageDlgActor : IActor
    {
        public bool Run(RunEventArgs args)
        {
            LanguageSettingsDlg dlg = new LanguageSettingsDlg(args.Engine);

            if (dlg == null)
                return false;

            // The dialog result is ignored because the dialog applies its own changes.
            dlg.ShowDialog();
            dlg.Dispose();
            dlg = null;

            return true;
        }

        public void Dispose()
        {
        }
    }
}
