/*
 * Shows a color picker for an auto-filter and, on OK, passes the chosen color to the filter proxy.
 * The IsCellColor flag picks cell-color or font-color strings for the caption and label, and is
 * also passed to the picker and to FilterColor. The picker is built in OnInitDialog inside
 * IDC_FilterColorPickerPanel from the same marker and filter data given to the constructor.
 */
using System.Text;
using Hnc.Controls;
using Hnc.Office.Dlg;
using Hnc.Controls.Data;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HclAppModule;
using Hcl.Widgets;
using Hnc.Controls.Panels;

namespace Hcl.Dialog
{
    public class AvailableFilterColorDlg : HclParameterSetDlg
    {
        private FilterColorPicker ColorPicker { get; set; }

        public HclAutoFilterDataProxy FilterData { get; set; }
        
        private bool IsCellColor { get; set; }

        public AvailableFilterColorDlg(Engine engine, HclMarker marker, HclAutoFilterDataProxy filterData, bool isCellColor)
            : base(engine, "hcell_available_filter_color_dlg.xml")
        {
            // Marker is stored here so OnInitDialog can hand it to the picker.
            Marker = marker;
            FilterData = filterData;
            IsCellColor = isCellColor;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
			
            if (IsCellColor == true)
            {
                Caption = Engine.StringManager.GetString("IDS_AvailableCellColor");
            }
            else
            {
                Caption = Engine.StringManager.GetString("IDS_AvailableFontColor");
            }

            Label label = Find("IDC_AvailableColorLabel") as Label;
            
            if(label != null)
            {
                if (IsCellColor == true)
                {
                    label.Caption = Engine.StringManager.GetString("IDS_SelectFilterCellColor");
                }
                else
                {
                    label.Caption = Engine.StringManager.GetString("IDS_SelectFilterFontColor");
                }
            }

            Linear panel = Find("IDC_FilterColorPickerPanel") as Linear;

            if (panel != null)
            {
                // The picker gets the same marker, filter data and flag as the dialog, so it
                // offers colors matching the requested kind.
                ColorPicker = new FilterColorPicker(Engine, Marker, FilterData, IsCellColor);
                panel.Add(ColorPicker);
            }
        }

        protected override void OnOK()
        {
            // The selected color's fore color, background color and pattern are passed with the
            // flag before base.OnOK closes the dialog.
            FilterData.FilterColor(ColorPicker.SelectedColor.m_nForeColor,
                                    ColorPicker.SelectedColor.m_nBgColor,
                                    ColorPicker.SelectedColor.m_nPattern,
                                    IsCellColor);
  
            base.OnOK();
        }
    }
}
