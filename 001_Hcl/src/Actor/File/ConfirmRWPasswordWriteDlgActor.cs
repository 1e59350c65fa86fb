/*
 * Prepares the write-password confirmation dialog: the read-only password and dialog item 6 travel
 * both ways with engine set 1031, and the dialog opens with read-only set and the read part
 * hidden.
 */
using System.Text;

namespace Hcl.Actor.File
{
    class ConfirmRWPasswordWriteDlgActor : HclDlgActor
    {
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            // Same fixed engine set id 1031 as the read variant, but this converter maps
            // RO_PASSWORD rather than RW_PASSWORD.
            Hnc.Office.Dlg.ParameterSetConverter pCvt = new Hnc.Office.Dlg.ParameterSetConverter(0, 1031);
            pCvt.Add((int)HclDlgConfirmRWPassword.Item.RO_PASSWORD,
                (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_STRING,
                16385,
                (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_STRING,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // A boolean dialog item 6 is paired with engine key 16387, in addition to the password
            // string.
            pCvt.Add(6,
                (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_BOOL,
                16387,
                (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_BOOL,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            return pCvt;
        }

        protected override void OnUpdateDlgSet(HncParameterSetModule.HncParameterSet dlgSet)
        {
            // Unlike the read variant, READONLY and HIDE_READ are set to 1; USE_READONLY stays 0
            // and MODE_READ is 1 in both.
            dlgSet.SetUInt((int)HclDlgConfirmRWPassword.Item.USE_READONLY, (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_BOOL, 0);
            dlgSet.SetUInt((int)HclDlgConfirmRWPassword.Item.READONLY, (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_BOOL, 1);
            dlgSet.SetString((int)HclDlgConfirmRWPassword.Item.APP_NAME, HclDlgApp.StringManager.GetString("IDS_HCell", false));
            dlgSet.SetUInt((int)HclDlgConfirmRWPassword.Item.HIDE_READ, (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_BOOL, 1);
            dlgSet.SetUInt((int)HclDlgConfirmRWPassword.Item.MODE_READ, (int)HncParameterKeyModule.HncParameterKey.ParameterType.TYPE_BOOL, 1);
        }
    }
}
