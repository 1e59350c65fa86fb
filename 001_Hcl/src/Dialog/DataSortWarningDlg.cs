/*
 * Shows a sort warning dialog over a sort parameter set; on OK it stores which warning option is
 * chosen into that set, then runs the base OK handling.
 */
using Hnc.HCell;
using Hnc.Phoenix;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncAppModule;
using HclAppModule;
using HncParameterSetModule;
using HclCellModule;
using System.Windows;
using Hnc.Office.UI;

namespace Hcl.Dialog
{
    class DataSortWarningDlg : HclParameterSetDlg
    {
        public DataSortWarningDlg(Engine engine, HclMarker marker, HncParameterSet sortDlgSet)
            : base(engine, "hcell_data_sort_warning_dlg.xml")
        {
            Marker = marker;
            Set = sortDlgSet;
        }

        protected override void OnOK()
        {
            var radioBtn1 = Find("IDS_SortWarningRadio1", true) as ICheckable;
            if (radioBtn1 != null)
            {
                // Writes 0 when the first radio button is checked and 1 otherwise, with an unset
                // state counting as unchecked. Nothing is written if the control is not found.
                Set.SetInt(16417, 5,
                            (bool)(radioBtn1.IsChecked ?? false) ? 0 : 1);
            }

            // Runs after the write, so the base handling sees the updated Set.
            base.OnOK();
        }
    }
}
