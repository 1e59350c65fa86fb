/*
 * Connects a pivot table options dialog to its engine action. The converter pairs 17 dialog items,
 * 0 through 16, with engine ids. OnSetRunEventArgs calls Focus on the view that sent the run, and
 * OnDlgSetToEngineSet copies every dialog item back into the engine set on every call.
 * OnDlgSetSettingCompleted has an empty body, so nothing runs at that step.
 */
using System.Runtime.InteropServices;
using Hcl.Dialog;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
namespace Hcl.Actor.Data
{
    [ComVisible(false)]
    class PivotTableOptionDlgActor : HclDlgActor
    {
        /// <summary>
        /// Nothing happens when args or its sender is null; a sender of any type other than View
        /// throws on the cast, and the base method is not called.
        /// </summary>
        protected override void OnSetRunEventArgs(RunEventArgs args)
        {
            if (args != null && args.Sender != null)
            {
                ((Hnc.Controls.Views.View)args.Sender).Focus();
            }
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            var set = new ParameterSetConverter(0, SetId);
            // Dialog items 0, 4 and 10 use argument 1 and are the ones copied as strings below;
            // the other items use 9, except item 6, which uses 5.
            set.Add(0, 1, 16385, 1, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(1, 9, 16386, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(2, 9, 16387, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(3, 9, 16388, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(4, 1, 16389, 1, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(5, 9, 16400, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(6, 5, 16401, 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(7, 9, 16402, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(8, 9, 16403, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(9, 9, 16404, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(10, 1, 16405, 1, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(11, 9, 16406, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(12, 9, 16407, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(13, 9, 16408, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(14, 9, 16409, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(15, 9, 16416, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(16, 9, 16417, 9, false, ParameterSetConverter.ConvertDir.Both);

            return set;
        }

        protected override void OnDlgSetSettingCompleted(ref HncParameterSet engineSet)
        {
        }

        /// <summary>
        /// Unlike the pivot table dialog actor there are no ItemExist checks: all 17 items are
        /// written on each call, items 0, 4 and 10 through SetString and the other 14 read with
        /// GetUInt and written through SetUInt.
        /// </summary>
        protected override void OnDlgSetToEngineSet(ref HncParameterSet engineSet, HncParameterSet dlgSet)
        {
            engineSet.SetString(16385, dlgSet.GetString(0));
            engineSet.SetUInt(16386, 9, dlgSet.GetUInt(1));
            engineSet.SetUInt(16387, 9, dlgSet.GetUInt(2));
            engineSet.SetUInt(16388, 9, dlgSet.GetUInt(3));
            engineSet.SetString(16389, dlgSet.GetString(4));
            engineSet.SetUInt(16400, 9, dlgSet.GetUInt(5));
            engineSet.SetUInt(16401, 5, dlgSet.GetUInt(6));
            engineSet.SetUInt(16402, 9, dlgSet.GetUInt(7));
            engineSet.SetUInt(16403, 5, dlgSet.GetUInt(8));
            engineSet.SetUInt(16404, 9, dlgSet.GetUInt(9));
            engineSet.SetString(16405, dlgSet.GetString(10));
            engineSet.SetUInt(16406, 9, dlgSet.GetUInt(11));
            engineSet.SetUInt(16407, 9, dlgSet.GetUInt(12));
            engineSet.SetUInt(16408, 9, dlgSet.GetUInt(13));
            engineSet.SetUInt(16409, 9, dlgSet.GetUInt(14));
            engineSet.SetUInt(16416, 9, dlgSet.GetUInt(15));
            engineSet.SetUInt(16417, 9, dlgSet.GetUInt(16));

        }
    }
}
