/*
 * Converts dialog items 0 to 4 to and from five engine keys of the actor's set, all typed 6.
 */
using HncParameterKeyModule;

namespace Hcl.Actor.File
{
    class InsertKOGLDlgActor : HclDlgActor
    {
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            Hnc.Office.Dlg.ParameterSetConverter pCvt = new Hnc.Office.Dlg.ParameterSetConverter(0, SetId);

            pCvt.Add(0,
                6,
                16385,
                6,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            pCvt.Add(1,
                6,
                16386,
                6,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // Items 2 and 3 cross over: 2 pairs with 16388 and 3 with 16387, while the others rise
            // in step (0 to 16385, 1 to 16386, 4 to 16389).
            pCvt.Add(2,
                6,
                16388,
                6,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            pCvt.Add(3,
                6,
                16387,
                6,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            pCvt.Add(4,
                6,
                16389,
                6,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            return pCvt;
        }
    }
}
