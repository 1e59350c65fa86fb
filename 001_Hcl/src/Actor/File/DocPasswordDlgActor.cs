/*
 * Prepares the document password dialog: the password and its retry entry travel both ways with
 * the engine, and an option flag records whether both are filled in.
 */
using System.Text;
using HncParameterSetModule;
using Hnc.Office.Dlg;

namespace Hcl.Actor.File
{
    class DocPasswordDlgActor : HclDlgActor
    {
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            // The option becomes 1 only when both the password and the retry string are non-empty;
            // if either one is null or empty, it is 0.
            if (!string.IsNullOrEmpty(dlgSet.GetString((int)DialogKey.DocPassword_Password)) && !string.IsNullOrEmpty(dlgSet.GetString((int)DialogKey.DocPassword_PasswordRetry)))
                dlgSet.SetUInt((int)DialogKey.DocPassword_Option, (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_BOOL, 1);
            else
                dlgSet.SetUInt((int)DialogKey.DocPassword_Option, (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_BOOL, 0);

            // The message box text is set to the application name.
            dlgSet.SetString((int)DialogKey.DocPassword_MessageBoxText, HclDlgApp.StringManager.AppName);
        }
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // Dialog sets get id 0; engine sets get the actor's SetId.
            ParameterSetConverter pCvt = new ParameterSetConverter(0, SetId);

            pCvt.Add((int)DialogKey.DocPassword_Password,
                (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_STRING,
                16386,
                (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_STRING,
                false, ParameterSetConverter.ConvertDir.Both);

            pCvt.Add((int)DialogKey.DocPassword_PasswordRetry,
                (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_STRING,
                16387,
                (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_STRING,
                false, ParameterSetConverter.ConvertDir.Both);

            return pCvt;
        }
    }
}
