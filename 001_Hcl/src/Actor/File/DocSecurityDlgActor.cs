/*
 * Maps the document security FLAG dialog item to engine key 28673 of the actor's set, both typed 5
 * and converted in both directions.
 */
using HncParameterSetModule;
using Hnc.Office.Dlg;

namespace Hcl.Actor.File
{
    class DocSecurityDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter pCvt = new ParameterSetConverter(0, SetId);

            pCvt.Add((int)HclDlgsetDocSecurity.Item.FLAG,
                5,
                28673,
                5,
                false, ParameterSetConverter.ConvertDir.Both);

            return pCvt;
        }
    }
}
