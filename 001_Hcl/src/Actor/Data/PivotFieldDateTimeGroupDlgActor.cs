/*
 * Backs the date/time grouping dialog of a pivot field by pairing each dialog slot with an engine
 * parameter item; every pair converts in both directions. Copying from the dialog to the engine is
 * left to the converter instead of being written by hand.
 */
using System;

using HncParameterSetModule;

using Hnc.Controls;
using Hnc.Office.Dlg;

using Hcl.Actor.Data;
using Hcl.Dialog;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// <see cref="Hcl.Dialog.PivotFieldDateTimeGroupDlg"/> Actor.
    /// </summary>
    internal class PivotFieldDateTimeGroupDlgActor : HclDlgActor
    {
        #region Overrides
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);

            // Slots 0 and 1 carry the grouping start and stop values as strings, and slots 6 and 7
            // carry the boundary start and end.
            converter.Add(0, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_GROUP_DATEGROUP_START, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_GROUP_DATEGROUP_STOP, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(6, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_GROUP_DATEGROUP_BOUNDARY_START, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(7, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_GROUP_DATEGROUP_BOUNDARY_END, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);

            // Slot 2 holds the unit selection as a string.
            converter.Add(2, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_GROUP_DATEGROUP_UNITBIT, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);

            // Slots 4 and 5 hold the pivot id and the field index as unsigned values; slot 3 holds
            // the object field id as a signed int.
            converter.Add(4, HncParameterType.UnsignedInt, (uint)HncParameterSetId._PARAM_SETID_GROUP_PIVOTID, HncParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(5, HncParameterType.UnsignedInt, (uint)HncParameterSetId._PARAM_SETID_GROUP_PIVOTFIELD_INDEX, HncParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(3, HncParameterType.Int, (uint)HncParameterSetId._PARAM_SETID_PIVOT_OBJ_FIELD_ID, HncParameterType.Int, false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        /// <summary>
        /// Overridden with an empty body; this actor adds nothing at this hook.
        /// </summary>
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
