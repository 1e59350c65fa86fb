/*
 * Builds the converter for this dialog actor, which links three dialog items to three
 * PTEXT_CONVERT_BRAILLE engine items in both directions.
 */
using HncActionModule;
using HncParameterSetModule;
using HncSheetLib;
using Hnc.Office.Dlg;

namespace Hcl.Actor.File
{
    class ConvertBrailleSettingDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // Dialog set id 0 and the actor's SetId are the two ends. In each Add, the first
            // argument is the dialog item and the third is the engine item, so dialog items 0, 1
            // and 2 map to BRAILLECODE_TYPE, BRAILLECODE_TYPE_CHANGE and
            // BRAILLECODE_NOT_KOREANLANGUAGE.
            ParameterSetConverter convert = new ParameterSetConverter(0, SetId);
            convert.Add(0, 6,
                HncParameterSetModule.PTEXT_CONVERT_BRAILLE.BRAILLECODE_TYPE, 6,
                false, ParameterSetConverter.ConvertDir.EngineToDlg | ParameterSetConverter.ConvertDir.DlgToEngine);
            convert.Add(1, 1,
                HncParameterSetModule.PTEXT_CONVERT_BRAILLE.BRAILLECODE_TYPE_CHANGE, 1,
                false, ParameterSetConverter.ConvertDir.EngineToDlg | ParameterSetConverter.ConvertDir.DlgToEngine);
            convert.Add(2, 4,
                HncParameterSetModule.PTEXT_CONVERT_BRAILLE.BRAILLECODE_NOT_KOREANLANGUAGE, 4,
                false, ParameterSetConverter.ConvertDir.EngineToDlg | ParameterSetConverter.ConvertDir.DlgToEngine);
            return convert;
        }
    }
}
