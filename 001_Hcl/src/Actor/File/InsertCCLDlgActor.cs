/*
 * Converts four CCL dialog items to engine keys 16385, 16386, 16387 and 16389 and back, all typed
 * 6; key 16388 is not used.
 */
namespace Hcl.Actor.File
{
    class InsertCCLDlgActor:HclDlgActor
    {
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            Hnc.Office.Dlg.ParameterSetConverter pCvt = new Hnc.Office.Dlg.ParameterSetConverter(0, SetId);

            pCvt.Add((int)CCLKey.DefaultCCL,
                6,
                16385,
                6,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            pCvt.Add((int)CCLKey.HeaderOrFooter,
                6,
                16386,
                6,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            pCvt.Add((int)CCLKey.Page,
               6,
               16387,
               6,
               false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            
            // FaxInfo skips over 16388 to 16389, so the engine keys are not consecutive.
            pCvt.Add((int)CCLKey.FaxInfo,
                6,
                16389,
                6,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            return pCvt;
        }
    }
}
