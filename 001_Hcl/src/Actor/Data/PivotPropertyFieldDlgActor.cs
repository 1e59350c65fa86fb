/*
 * Backs the pivot field property dialog with a converter over three items, and lets that converter
 * copy the dialog values into the engine set.
 */
using HncParameterSetModule;

using Hnc.Controls;
using Hnc.Office.Dlg;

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
        /// Item key under which the field-list array is mapped to dialog slot 2.
        /// </summary>
        private const uint PivotFieldListItemId = 16386;

        #region Overrides
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);

            // Slot 0 carries the whole PIVOT_OBJ_INFO subset, slot 1 the field index and slot 2 an
            // item array; all three convert in both directions.
            converter.Add(0, HncParameterType.ItemSet, (uint)HncParameterSetId._PARAM_SETID_PIVOT_OBJ_INFO, HncParameterType.ItemSet, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, HncParameterType.UnsignedInt, (uint)HncParameterSetId._PARAM_SETID_PIVOTFIELDSETTING_FIELDINDEX, HncParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(2, HncParameterType.ItemArray, PivotFieldListItemId, HncParameterType.ItemArray, false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        protected override void OnDlgSetSettingCompleted(ref HncParameterSet engineSet)
        {
        }

        /// <summary>
        /// Casts the base converter back to ParameterSetConverter so that its ToEngineSet can copy
        /// the dialog set into engineSet.
        /// </summary>
        protected override void OnDlgSetToEngineSet(ref HncParameterSet engineSet, HncParameterSet dlgSet)
        {
            (this.ParameterSetConverter as ParameterSetConverter).ToEngineSet(dlgSet, engineSet);
        }
        #endregion Overrides
    }
}
