/*
 * Prepares the read-password confirmation dialog: the entered password travels both ways between a
 * dialog item and engine set 1031, and the dialog is opened in read mode without the read-only
 * options.
 */
using System.Text;
using HncParameterSetModule;

namespace Hcl.Actor.File
{
    class ConfirmRWPasswordReadDlgActor : HclDlgActor
    {
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The engine set id is the fixed 1031, not the actor's SetId.
            Hnc.Office.Dlg.ParameterSetConverter pCvt = new Hnc.Office.Dlg.ParameterSetConverter(0, 1031);
         
            pCvt.Add((int)HclDlgConfirmRWPassword.Item.RW_PASSWORD,
                    (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_STRING,
                    16385,
                    (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_STRING,
                    false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

           return pCvt;
        }

        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            // Both read-only flags are cleared and MODE_READ is set; the application name comes
            // from the IDS_HCell resource string.
            dlgSet.SetUInt((int)HclDlgConfirmRWPassword.Item.USE_READONLY, (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_BOOL, 0);
            dlgSet.SetUInt((int)HclDlgConfirmRWPassword.Item.READONLY, (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_BOOL, 0);
            dlgSet.SetString((int)HclDlgConfirmRWPassword.Item.APP_NAME, HclDlgApp.StringManager.GetString("IDS_HCell", false));
            dlgSet.SetUInt((int)HclDlgConfirmRWPassword.Item.MODE_READ, (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_BOOL, 1);
        }
    }
}
