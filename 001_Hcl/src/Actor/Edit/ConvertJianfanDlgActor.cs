/*
 * Builds a converter linking dialog item 0 to engine item 16385 of the actor's set, both typed 9
 * and copied both ways.
 */
namespace Hcl.Actor.Edit
{
    class ConvertJianfanDlgActor : HclDlgActor
    {
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            Hnc.Office.Dlg.ParameterSetConverter pCvt = new Hnc.Office.Dlg.ParameterSetConverter(0, SetId);

            pCvt.Add(0, 9, 16385, 9, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            return pCvt;
        }
    }
}
