/*
 * Actors for the split-text and merge-text dialogs. Only the merge actor customises anything: it
 * maps its edit string to the first operand and its boolean option to the range radio, both in
 * both directions.
 */
using Hnc.Controls;
using Hnc.Office.Dlg;
using Hcl.Dialog;
using ConvertDir = Hnc.Office.Dlg.ParameterSetConverter.ConvertDir;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// 分列对话框
    /// </summary>
    internal class SplitTextDlgActor : HclDlgActor
    {
    }

    /// <summary>
    /// 文本合并对话框
    /// </summary>
    internal class MergeTextDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            converter.Add((int)MergeTextDlg.Fields.EditString, 9, (int)EC_TXT_PARAM.OPERAND1, 9, false, ConvertDir.Both);
            converter.Add((int)MergeTextDlg.Fields.Bool, 1, (int)EC_TXT_PARAM.RADIORANGE, 1, false, ConvertDir.Both);
            return converter;
        }
    }
}
