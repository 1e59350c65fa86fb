/*
 * Maps dialog item 0 to engine item 0x4001 in both directions, with type code 0x0006 on both
 * sides; the registration actor adds nothing to its base.
 */
using System.Windows;

using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hcl.Actor.Insert
{
    class ChangeRomanDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter psc = new ParameterSetConverter(0, SetId);
            psc.Add(0, 0x0006, 0x4001, 0x0006, false, ParameterSetConverter.ConvertDir.Both);
            return psc;
        }
    }

    class RegisterRomanDlgActor : HclDlgActor
    {
    }
}
