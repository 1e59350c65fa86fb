using Hnc.Office.Dlg;
using HclAppModule;
using HncParameterSetModule;

namespace Hcl.Actor.Insert
{
    class ConvertHanjaDlgActor : HclParamActor
    {
    }

    /// <summary>
    /// Dialog fields 0 and 1 write engine items 0x4001 and 0x4002 on the way out;
    /// on the way in they read 0x4001 and 0x4002.
    /// </summary>
    class RegisterHanjaWordDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The engine set id 1129 is fixed here, not taken from SetId.
            ParameterSetConverter psc = new ParameterSetConverter(0, 1129);
            psc.Add(0, 1, 0x4001, 1, false, ParameterSetConverter.ConvertDir.DlgToEngine);
            psc.Add(1, 1, 0x4002, 1, false, ParameterSetConverter.ConvertDir.DlgToEngine);
            psc.Add(0, 1, 0x4001, 1, false, ParameterSetConverter.ConvertDir.EngineToDlg);
            psc.Add(1, 1, 0x4002, 1, false, ParameterSetConverter.ConvertDir.EngineToDlg);
            return psc;
        }
    }

    class HanjaBusuDlgActor : HclDlgActor
    {
    }

    class HanjaMeanDlgActor : HclDlgActor
    {
    }

    class HanjaNamesDicDlgActor : HclParamActor
    {
    }

    class FindForeignWordDlgActor : HclParamActor
    {
    }
}
