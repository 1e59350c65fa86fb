/*
 * Backs the numeric grouping dialog with a converter that pairs dialog slots with engine items in
 * both directions, and leaves the post-setting hook empty. It defines no dialog-to-engine copy of
 * its own.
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
    /// <see cref="Hcl.Dialog.PivotFieldNumGroupDlg"/> Actor.
    /// </summary>
    internal class PivotFieldNumGroupDlgActor : HclDlgActor
    {
        #region Overrides
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);

            // Slots 0 and 1 carry start and stop, and slots 5 and 6 carry the boundary start and
            // end, all as strings; slot 2 holds the grouping unit.
            converter.Add(0, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_START, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_STOP, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(5, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_BOUNDARY_START, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(6, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_BOUNDARY_END, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);

            converter.Add(2, HncParameterType.String, (uint)HncParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_UNIT, HncParameterType.String, false, ParameterSetConverter.ConvertDir.Both);

            // Slots 3 and 4 hold the pivot id and the field index; unlike the date/time actor, no
            // slot carries the object field id.
            converter.Add(3, HncParameterType.UnsignedInt, (uint)HncParameterSetId._PARAM_SETID_GROUP_PIVOTID, HncParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(4, HncParameterType.UnsignedInt, (uint)HncParameterSetId._PARAM_SETID_GROUP_PIVOTFIELD_INDEX, HncParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        /// <summary>
        /// Overridden with an empty body, so nothing happens at this hook.
        /// </summary>
        protected override void OnDlgSetSettingCompleted(ref HncParameterSet engineSet)
        {
        }
        #endregion Overrides
    }
}
