/*
 * Shows the language settings dialog modally for the engine passed in RunEventArgs, disposes it
 * once it closes, and returns true. Dispose has nothing to release.
 */
using Hcl.Dialog;
using Hnc.Office.Dlg.Other_Dlg;
using Hnc.Controls;
using HncParameterSetModule;
using HncServerModule;
using HncSheetLib;
using Hcl.Foundation.CellAddr;
using HncParameterSetModule ;
using HncTableModule ;

namespace Hcl.Actor.File
{
    class LanguageDlgActor : IActor
    {
        public bool Run(RunEventArgs args)
        {
            LanguageSettingsDlg dlg = new LanguageSettingsDlg(args.Engine);

            if (dlg == null)
                return false;

            // ShowDialog blocks until the user closes the dialog, so Dispose runs only afterwards.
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
