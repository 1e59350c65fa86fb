/*
 * Lets the user pick an external pivot data source type from a list whose items carry the numeric
 * type in their Tag strings. The caller supplies the marker and the parameter set. Item 7 is read
 * on open to preselect the matching entry and is written on OK from the selection.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Image = Hnc.Controls.Image;
using HncEnumSet = HclAppModule.Item;
using HncParameterSetModule;

namespace Hcl.Dialog
{
    internal class PivotDataSourceDlg : HclParameterSetDlg
    {
        private const int MSOLAP = 1;

        private List selectExtDataSource;
        public PivotDataSourceDlg( Engine engine, HclAppModule.HclMarker marker, HncParameterSetModule.HncParameterSet set ) :base(engine, "hcell_pivot_data_source_dlg.xml")
        {
            Marker = marker;
            Set = set;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            selectExtDataSource = Find("IDC_SelectExtDataSource", true) as List;
            if (selectExtDataSource == null) 
            {
                return;
            }
            // Position 0 is the default. A type found at a later position replaces it, while a
            // result of -1 (not found) or 0 leaves it as is.
            selectExtDataSource.SelectedIndex = 0;
            int dataSourceType = Set.GetInt(7);
            int nIndex = GetIndexFromDataSourceType(dataSourceType);
            if (nIndex > 0)
            {
                selectExtDataSource.SelectedIndex = nIndex;
            }
        }

        protected override void OnOK()
        {
            if (Set == null || selectExtDataSource == null) 
            {
                // Without the set or the list, the dialog is not closed.
                return;
            }
            int nType = GetDataSourceTypeFromIndex(selectExtDataSource.SelectedIndex);
            Set.SetInt(7, 5, nType);
            base.OnOK();
        }

        protected int GetIndexFromDataSourceType(int dataSourceType)
        {
            int nIndex = -1;
            for (int i = 0; i < selectExtDataSource.ItemsCount; i++)
            {
                Data item = selectExtDataSource.GetItemAt(i);
                // Convert.ToInt32 gives 0 for a null Tag and throws for non-numeric text.
                if (dataSourceType == Convert.ToInt32((string)item.Tag))
                {
                    nIndex = i;
                    break;
                }
            }

            return nIndex;
        }
        protected int GetDataSourceTypeFromIndex(int index)
        {
            int nType = -1;
            // Returns the Tag of the item at index, or -1 when index is outside the list, for
            // example -1 when nothing is selected.
            for (int i = 0; i < selectExtDataSource.ItemsCount; i++)
            {
                Data item = selectExtDataSource.GetItemAt(i);
                if (index == i)
                {
                    nType = Convert.ToInt32((string)item.Tag);
                    break;
                }
            }
            return nType;
        }
    }
}
