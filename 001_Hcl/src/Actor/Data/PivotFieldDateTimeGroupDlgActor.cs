using System;

using TalretecParameterSetModule;

using Talretec.Controls;
using Talretec.Office.Dlg;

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
        /// <summary>
        /// Slots 6 and 7 carry the boundaries. Slot 3 is the object field id, and slots 4 and 5 are
        /// pivot id and field index.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);

            converter.Add(0, TalretecParameterType.String, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_DATEGROUP_START, TalretecParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, TalretecParameterType.String, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_DATEGROUP_STOP, TalretecParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(6, TalretecParameterType.String, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_DATEGROUP_BOUNDARY_START, TalretecParameterType.String, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(7, TalretecParameterType.String, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_DATEGROUP_BOUNDARY_END, TalretecParameterType.String, false, ParameterSetConverter.ConvertDir.Both);

            converter.Add(2, TalretecParameterType.String, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_DATEGROUP_UNITBIT, TalretecParameterType.String, false, ParameterSetConverter.ConvertDir.Both);

            converter.Add(4, TalretecParameterType.UnsignedInt, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_PIVOTID, TalretecParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(5, TalretecParameterType.UnsignedInt, (uint)TalretecParameterSetId._PARAM_SETID_GROUP_PIVOTFIELD_INDEX, TalretecParameterType.UnsignedInt, false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(3, TalretecParameterType.Int, (uint)TalretecParameterSetId._PARAM_SETID_PIVOT_OBJ_FIELD_ID, TalretecParameterType.Int, false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        protected override void OnDlgSetSettingCompleted(ref TalretecParameterSet engineSet)
        {
        }

        /// <summary>
        /// Copies every mapped slot through the converter, so adding a slot to the converter
        /// carries it to the engine too.
        /// </summary>
        protected override void OnDlgSetToEngineSet(ref TalretecParameterSet engineSet, TalretecParameterSet dlgSet)
        {
            (this.ParameterSetConverter as ParameterSetConverter).ToEngineSet(dlgSet, engineSet);
        }
        #endregion Overrides
    }
}
