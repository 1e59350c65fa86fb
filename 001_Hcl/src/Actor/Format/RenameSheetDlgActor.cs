/*
 * Builds a converter that maps dialog item 0 to the engine's PSTRING.VALUE string item in both
 * directions. It does no other conversion.
 */
using HncParameterSetModule ;
using HncTableModule ;
using Hnc.Office.Dlg ;

namespace Hcl.Actor.Format
{
    class RenameSheetDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter convert = new ParameterSetConverter(0, SetId);
            convert.Add(0, 1, HncParameterSetModule.PSTRING.VALUE,
                1, false, ParameterSetConverter.ConvertDir.EngineToDlg | ParameterSetConverter.ConvertDir.DlgToEngine);
            return convert;
        }
    }
}
