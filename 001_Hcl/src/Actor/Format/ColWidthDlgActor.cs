/*
 * Maps dialog item 0 to engine item 16386 in both directions. OnUpdateEngineSet also writes PVALUE
 * WIDTH into engine item 16385, so the engine receives a width rather than a height value.
 */
using HncParameterSetModule ;
using HncTableModule ;
using Hnc.Office.Dlg ;

namespace Hcl.Actor.Format
{
    class ColWidthDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter convert = new ParameterSetConverter(0, SetId);
            convert.Add(0, 11, 16386,
                11, false, ParameterSetConverter.ConvertDir.EngineToDlg | ParameterSetConverter.ConvertDir.DlgToEngine);

            return convert;
        }

        protected override void OnUpdateEngineSet(HncParameterSetModule.HncParameterSet engineSet)
        {
            engineSet.SetInt(16385
                , 5, (int)PVALUE.WIDTH_OR_HEIGHT.WIDTH);  // Width: 0, Height: 1
        }
    }
}
