using TalretecParameterSetModule;

using Talretec.Controls;
using Talretec.Office.Dlg;

using Hcl.Actor.Data;
using Hcl.Dialog;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// <see cref="Hcl.Dialog.PivotPropertyFieldDlg"/> Actor.
    /// </summary>
    internal class PivotPropertyFieldDlgActor : HclDlgActor
    {
        /// <summary>
        /// Item id of the field list array in the engine set.
        /// </summary>
        private const uint PivotFieldListItemId = 16386;

        #region Overrides
        /// <summary>
        /// Slot 0 is a whole subset and slot 2 is an array, so they are passed as items and not as
        /// scalar values.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);

            converter.Add(0, TalretecParameterType.ItemSet, (uint)TalretecParameterSetId._PARAM_SETID_PIVOT_OBJ_INFO, TalretecParameterType.ItemSet, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, TalretecParameterType.UnsignedInt, (uint)TalretecParameterSetId._PARAM_SETID_PIVOTFIELDSETTING_FIELDINDEX, TalretecParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(2, TalretecParameterType.ItemArray, PivotFieldListItemId, TalretecParameterType.ItemArray, false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        protected override void OnDlgSetSettingCompleted(ref TalretecParameterSet engineSet)
        {
        }

        protected override void OnDlgSetToEngineSet(ref TalretecParameterSet engineSet, TalretecParameterSet dlgSet)
        {
            (this.ParameterSetConverter as ParameterSetConverter).ToEngineSet(dlgSet, engineSet);
        }
        #endregion Overrides
    }
}
