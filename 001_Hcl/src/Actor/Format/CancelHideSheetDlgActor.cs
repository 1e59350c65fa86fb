/*
 * Builds the converter for this sheet dialog. Dialog item 0 maps to AVAILABLE_SHEET_NAMES, item 1
 * to DEFAULT_SHEET_NAME and item 2 to PVALUE.VALUE, and each is copied in both directions.
 */
using HncActionModule;
using HncParameterSetModule;
using HncSheetLib;
using Hnc.Office.Dlg;

namespace Hcl.Actor.Format
{
    class CancelHideSheetDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter convert = new ParameterSetConverter(0, SetId);
            convert.Add(0, 32769, HncParameterSetModule.PSHEET.AVAILABLE_SHEET_NAMES,
                32769, false, ParameterSetConverter.ConvertDir.EngineToDlg | ParameterSetConverter.ConvertDir.DlgToEngine);
            convert.Add(1, 32769, HncParameterSetModule.PSHEET.DEFAULT_SHEET_NAME,
                32769, false, ParameterSetConverter.ConvertDir.EngineToDlg | ParameterSetConverter.ConvertDir.DlgToEngine);
            // Item 2 uses type 4, while the two sheet-name items above both use type 32769.
            convert.Add(2, 4, HncParameterSetModule.PVALUE.VALUE,
                4, false, ParameterSetConverter.ConvertDir.EngineToDlg | ParameterSetConverter.ConvertDir.DlgToEngine);

            return convert;
        }
    }
}
