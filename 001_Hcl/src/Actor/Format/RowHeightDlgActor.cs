/*
 * Maps dialog item 0 to PVALUE.VALUE in both directions. Unlike the column-width dialog actor, it
 * writes no width/height selector into the engine set.
 */
using HncParameterSetModule ;
using HncTableModule ;
using Hnc.Office.Dlg ;

namespace Hcl.Actor.Format
{
    class RowHeightDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter convert = new ParameterSetConverter(0, SetId);
            convert.Add(0, 11, HncParameterSetModule.PVALUE.VALUE,
                11, false, ParameterSetConverter.ConvertDir.EngineToDlg | ParameterSetConverter.ConvertDir.DlgToEngine);

            return convert;
        }
    }
}
