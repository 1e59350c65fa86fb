/*
 * An auto-filter dialog for the proxy's FilterTop10 settings, with direction, reference value,
 * unit and range controls. OnInitDialog replaces Set with a new set and passes it to FilterTop10
 * with true when SetFilterData supplied a proxy. initControls then copies its items into the
 * widgets and disables the range combo when the display option equals OPTION_EXCLUDING_GROUP. OnOK
 * writes the four values back and calls FilterTop10 with false, and OnClosed resyncs built-in
 * names through the current marker's document proxy.
 */
using System;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;

using Hcl.Dialog;
using Hcl.Native;
using Hnc.Utility;

namespace Hcl.Dialog
{
    public class DataOptionalAutoFilterDlg : HclParameterSetDlg
    {
        // Data or proxy
        private HclAppModule.HclAutoFilterDataProxy FilterData = null;

        // Controls
        private Combo DirCombo = null;
        private Spin RefValueSpin = null;
        private Combo UnitCombo = null;
        private Combo RangeCombo = null;

        // Constructor
        public DataOptionalAutoFilterDlg(Hnc.Controls.Engine engine) : base(engine, "hcell_optional_auto_filter_dlg.xml") { }
        public DataOptionalAutoFilterDlg(Hnc.Controls.Engine engine, HclAppModule.HclMarker marker) : this(engine)
        {
            Marker = marker;
        }

        // Overriden
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // Any set held before is dropped for a new set with id 1187; without a proxy,
            // initControls reads this new set as it is.
            Set = new HncParameterSet(1187);
            if (FilterData != null) FilterData.FilterTop10(Set, true);

            initControls();
        }

        protected override void OnOK()
        {
            // All four controls and FilterData are dereferenced without checks, so the layout must
            // contain the controls and SetFilterData must have been called.
            var direction = DirCombo.SelectedIndex;
            var refValue = RefValueSpin.Cur;
            var unit = UnitCombo.SelectedIndex;
            var range = RangeCombo.SelectedIndex;

            Set.SetInt(16385, 4, direction);
            Set.SetInt(16386, 4, (int)refValue);
            Set.SetInt(16387, 4, unit);
            Set.SetInt(16388, 4, range);

            FilterData.FilterTop10(Set, false);

            base.OnOK();
        }

        protected override void OnClosed()
        {
            var proxy = HclDlgApp.CurrentMarker.GetDocProxy();
            if (proxy != null)
            {
                proxy.DoSyncBuiltInName();
            }

            base.OnClosed();
        }

        /// <summary>
        /// Each control is set only when found, but its field is kept for OnOK either way.
        /// </summary>
        private void initControls()
        {
            // Direction (위 항목, 아래 항목)
            DirCombo = Find("IDC_DirCombo", true) as Combo;
            if (DirCombo != null)
            {
                DirCombo.SelectedIndex = Set.GetInt(16385);
            }

            // Ref value
            RefValueSpin = Find("IDC_RefValueSpin", true) as Spin;
            if (RefValueSpin != null)
            {
                RefValueSpin.Cur = Set.GetInt(16386);
            }

            // Unit (항목, 퍼센트)
            UnitCombo = Find("IDC_UnitCombo", true) as Combo;
            if (UnitCombo != null)
            {
                UnitCombo.SelectedIndex = Set.GetInt(16387);
            }

            // Range (현재 자료 표시, 전체 자료 표시)
            RangeCombo = Find("IDC_RangeCombo", true) as Combo;
            if (RangeCombo != null)
            {
                RangeCombo.SelectedIndex = Set.GetInt(16388);

                // 표시 옵션(IDC_OptionValue)이 0 이면 범위를 사용할 수 없다.
                var optionValue = Set.GetInt(16389);

                // The stored range index is applied before the combo is disabled, and OnOK still
                // reads and saves it.
                if (optionValue == (int)OPTION_TYPE.OPTION_EXCLUDING_GROUP)
                    RangeCombo.IsEnabled = false;
            }
        }

        // Setter
        public void SetFilterData(HclAppModule.HclAutoFilterDataProxy filterData)
        {
            // Must be called before the dialog initializes, since OnInitDialog loads from the
            // proxy only if it is set by then.
            FilterData = filterData;
        }
    }
}
