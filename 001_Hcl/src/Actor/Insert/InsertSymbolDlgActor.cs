/*
 * Maps dialog item 0 to engine item 0x4001 in both directions, with type code 1 on both sides,
 * through the shared ParameterSetConverter.
 */
using System.Text;

using Hnc.Office.Dlg;
using HncParameterSetModule;
using HclResModule;

using Hcl.Dialog;

namespace Hcl.Actor.Insert
{
    class InsertSymbolDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter psc = new ParameterSetConverter(0, SetId);
            psc.Add(0, 1, 0x4001, 1, false, ParameterSetConverter.ConvertDir.Both);
            return psc;
        }

        protected override void OnUpdateEngineSet(HncParameterSet engineSet)
        {
            engineSet.GetString(0x4001);
        }
    }
}
