/*
 * Connects a pivot table dialog to its engine action. The converter pairs 18 dialog items, 0
 * through 17, with engine ids. OnDlgSetToEngineSet copies dialog values back by hand: items 0, 2,
 * 3, 4 and 5 are written on every call, while the others are written only when the dialog set
 * contains them, so an absent item leaves its engine value as it was. OnDlgSetSettingCompleted has
 * an empty body, so nothing runs at that step.
 */
using System.Text;
using System.Runtime.InteropServices;
using Hnc.Controls;
using Hnc.Controls.Views;
using HncParameterSetModule;
using Hnc.Office.Dlg;

namespace Hcl.Actor.Data
{
    [ComVisible(false)]
    class PivotTableDlgActor : HclDlgActor
    {
        /// <summary>
        /// Each Add pairs a dialog index (first argument) with an engine id (third), converting in
        /// both directions. Dialog items 12 to 15 are the ones copied below as item arrays, and
        /// dialog item 17 as a nested set under engine id 1211.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            var set = new ParameterSetConverter(0, SetId);
            set.Add(0, 5, 16385, 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(1, 1, 16388, 1, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(2, 5, 16389, 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(3, 1, 16410, 1, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(4, 1, 16390, 1, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(5, 9, 16412, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(6, 9, 16413, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(7, 5, 16414, 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(8, 1, 16416, 1, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(9, 1, 16417, 1, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(10, 9, 16411, 9, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(11, 5, 16387, 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(12, 32769, 16392, 32769, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(13, 32769, 16394, 32769, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(14, 32769, 16395, 32769, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(15, 32769, 16396, 32769, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(16, 5, 16408, 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(17, 32768, 1211, 32768, false, ParameterSetConverter.ConvertDir.Both);

            return set;
        }

        protected override void OnDlgSetSettingCompleted(ref HncParameterSet engineSet)
        {
        }

        /// <summary>
        /// The engine set is passed by ref but is only written into, never reassigned.
        /// </summary>
        protected override void OnDlgSetToEngineSet(ref HncParameterSet engineSet, HncParameterSet dlgSet)
        {
            // These five writes happen on every call, so they always overwrite engine items 16385,
            // 16389, 16410, 16390 and 16412.
            engineSet.SetInt(16385, 5, dlgSet.GetInt(0));
            engineSet.SetInt(16389, 5, dlgSet.GetInt(2));
            engineSet.SetString(16410, dlgSet.GetString(3));
            engineSet.SetString(16390, dlgSet.GetString(4));
            engineSet.SetUInt(16412, 9, dlgSet.GetInt(5));
            // From here each item is optional: if the dialog set holds item 11 but not item 10,
            // engine item 16387 is updated and 16411 keeps its earlier value.
            if (dlgSet.ItemExist(1))
            {
                engineSet.SetString(16388, dlgSet.GetString(1));
            }
            if (dlgSet.ItemExist(7))
            {
                engineSet.SetInt(16414, 5, dlgSet.GetInt(7));
            }
            if (dlgSet.ItemExist(8))
            {
                engineSet.SetString(16416, dlgSet.GetString(8));
            }
            if (dlgSet.ItemExist(9))
            {
                engineSet.SetString(16417, dlgSet.GetString(9));
            }
            if (dlgSet.ItemExist(10))
            {
                engineSet.SetInt(16411, 9, dlgSet.GetInt(10));
            }
            if (dlgSet.ItemExist(11))
            {
                engineSet.SetInt(16387, 5, dlgSet.GetInt(11));
            }
            // Items 12 to 15 are whole item arrays, each passed from the dialog set to the engine
            // set under its paired id.
            if (dlgSet.ItemExist(12))
            {
                engineSet.SetItemArray(16392, dlgSet.GetItemArray(12));
            }
            if (dlgSet.ItemExist(13))
            {
                engineSet.SetItemArray(16394, dlgSet.GetItemArray(13));
            }
            if (dlgSet.ItemExist(14))
            {
                engineSet.SetItemArray(16395, dlgSet.GetItemArray(14));
            }
            if (dlgSet.ItemExist(15))
            {
                engineSet.SetItemArray(16396, dlgSet.GetItemArray(15));
            }
            if (dlgSet.ItemExist(16))
            {
                engineSet.SetInt(16408, 5, dlgSet.GetInt(16));
            }
            // Dialog item 17 holds a nested set, passed to the engine set under id 1211.
            if (dlgSet.ItemExist(17))
            {
                engineSet.SetItemSet(1211, dlgSet.GetItemSet(17));
            }
        }
    }
}
