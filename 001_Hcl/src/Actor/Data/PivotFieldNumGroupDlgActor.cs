using System;

using TalretecParameterSetModule;

using Talretec.Controls;
using Talretec.Office.Dlg;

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
        /// <summary>
        /// Slots 5 and 6 carry the boundaries. Slots 2 to 4 carry unit, pivot id and field index,
        /// so slot numbers do not follow the order of the Add calls.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);

            converter.Add(0, TalretecParameterType.String, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_START, TalretecParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, TalretecParameterType.String, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_STOP, TalretecParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(5, TalretecParameterType.String, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_BOUNDARY_START, TalretecParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(6, TalretecParameterType.String, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_BOUNDARY_END, TalretecParameterType.String, false, ParameterSetConverter.ConvertDir.Both);

            converter.Add(2, TalretecParameterType.String, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_NUMBERGROUP_UNIT, TalretecParameterType.String, false, ParameterSetConverter.ConvertDir.Both);

            converter.Add(3, TalretecParameterType.UnsignedInt, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_PIVOTID, TalretecParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(4, TalretecParameterType.UnsignedInt, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_PIVOTFIELD_INDEX, TalretecParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        protected override void OnDlgSetSettingCompleted(ref TalretecParameterSet engineSet)
        {
        }
        #endregion Overrides
    }
}
