/*
 * Converts the row-height increase/decrease dialog with the same three-item mapping to PINCORDEC:
 * direction, increment and decrement. OnUpdateDlgSet clears both dialog amounts to zero.
 * OnUpdateEngineSet reverses the engine's direction value and writes the amount for the original
 * direction into INC_OR_DEC_VALUE as text.
 */
using HncParameterSetModule ;
using HncTableModule ;
using Hnc.Office.Dlg ;

namespace Hcl.Actor.Format
{
    class RowHeightIncDecDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter convert = new ParameterSetConverter(0, SetId);
            convert.Add(0, 9, HncParameterSetModule.PINCORDEC.INC_OR_DEC,
                9, false, ParameterSetConverter.ConvertDir.EngineToDlg | ParameterSetConverter.ConvertDir.DlgToEngine);
            convert.Add(1, 11, HncParameterSetModule.PINCORDEC.INCREMENT_VALUE,
                11, false, ParameterSetConverter.ConvertDir.EngineToDlg | ParameterSetConverter.ConvertDir.DlgToEngine);
            convert.Add(2, 11, HncParameterSetModule.PINCORDEC.DECREMENT_VALUE,
                11, false, ParameterSetConverter.ConvertDir.EngineToDlg | ParameterSetConverter.ConvertDir.DlgToEngine);

            return convert;
        }

        protected override void OnUpdateDlgSet(HncParameterSetModule.HncParameterSet dlgSet)
        {
            // Both dialog amounts are written as 0.0 with type 11, the type the converter gives
            // items 1 and 2.
            dlgSet.SetDouble(1, 11, 0.0d);
            dlgSet.SetDouble(2, 11, 0.0d);
        }

        protected override void OnUpdateEngineSet(HncParameterSetModule.HncParameterSet engineSet)
        {
            // The amounts and the direction are all read before the set is changed, so the check
            // below uses the value the dialog produced.
            double LEINCSIZE = engineSet.GetDouble(HncParameterSetModule.PINCORDEC.INCREMENT_VALUE);
            double LEDECSIZE = engineSet.GetDouble(HncParameterSetModule.PINCORDEC.DECREMENT_VALUE);
            int nIncDec = engineSet.GetInt(HncParameterSetModule.PINCORDEC.INC_OR_DEC);

            // 엔진쪽은 0과 1이 바뀌어 있대서 정정함.
            if (nIncDec == (int)PINCORDEC.INC_DEC.INC)
            {
                // Example: DEC with a decrement of 1.5 goes to the other branch and becomes INC
                // with the string "1.5". INC becomes DEC with the increment amount. ToString
                // formats the number using the current culture.
                engineSet.SetInt(HncParameterSetModule.PINCORDEC.INC_OR_DEC, 9, (int)PINCORDEC.INC_DEC.DEC);
                engineSet.SetString(HncParameterSetModule.PINCORDEC.INC_OR_DEC_VALUE, LEINCSIZE.ToString());
            }
            else
            {
                engineSet.SetInt(HncParameterSetModule.PINCORDEC.INC_OR_DEC, 9, (int)PINCORDEC.INC_DEC.INC);
                engineSet.SetString(HncParameterSetModule.PINCORDEC.INC_OR_DEC_VALUE, LEDECSIZE.ToString());
            }
        }
    }
}
