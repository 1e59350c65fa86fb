/*
 * Sets up date or time grouping for a pivot field. It has start and end edits, each with an Auto
 * box, a multi-select list of grouping units and a day-count spin, all loaded from the parameter
 * set. The unit selection is stored as a bit mask with one bit per list position. Checking an Auto
 * box refills its edit from the source bound, and editing a bound unchecks its Auto box. OK checks
 * the inputs, then itself writes only the spin value and the mask.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncEnumSet = HclAppModule.Item;
using HncParameterSetModule;
using Image = Hnc.Controls.Image;

namespace Hcl.Dialog
{
    class PivotFieldDateTimeGroupDlg : HclParameterSetDlg
    {
        /// <summary>
        /// Item positions in the parameter set.
        /// </summary>
        public enum ItemId
        {
            ID_Min = 0,
            ID_Max = 1,
            ID_Unit = 2,
            ID_GroupType = 3,
            ID_AutoMin = 4,
            ID_AutoMax = 5,
            ID_SrcMin = 6,
            ID_SrcMax = 7,
        }

        public enum SetId
        {
            Main = 0,
        }

        private Edit editMin;
        private Edit editMax;
        private ICheckable autoMin;
        private ICheckable autoMax;
        private List listDateTime;
        private Spin spinDayCount;
        private ISelectEditable btnOk;

	    public PivotFieldDateTimeGroupDlg(Engine engine)
            :base(engine, "hcell_create_group_date_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            autoMin = Find("IDC_AutoMin", true) as ICheckable;
            if (autoMin != null)
            {
                Binder.BindCheck(autoMin, Set, (int)ItemId.ID_AutoMin, false);
                autoMin.Commanding += OnSelectAutoMin;
            }

            autoMax = Find("IDC_AutoMax", true) as ICheckable;
            if (autoMax != null)
            {
                Binder.BindCheck(autoMax, Set, (int)ItemId.ID_AutoMax, false);
                autoMax.Commanding += OnSelectAutoMax;
            }
            editMin = Find("IDC_Min", true) as Edit;
            if (editMin != null)
            {
                Binder.BindEdit(editMin, Set, (int)ItemId.ID_Min, false);
                editMin.TextChanged += OnChangeMinEdit;
            }

            editMax = Find("IDC_Max", true) as Edit;
            if (editMax != null)
            {
                Binder.BindEdit(editMax, Set, (int)ItemId.ID_Max, false);
                editMax.TextChanged += OnChangeMaxEdit;
            }

            listDateTime = Find("IDC_LIST_UNIT", true) as List;
            if (listDateTime != null)
            {
                int enumType = Set.GetInt((int)ItemId.ID_GroupType);
                int tmpType = 1;
                IList<int> indexes = new List<int>();
                for (int i = 0; i < listDateTime.ItemsCount; i++)
                {
                    // List position i is selected when bit i of the stored type is set; for
                    // example, a type of 5 (binary 101) selects positions 0 and 2.
                    if ((enumType & tmpType) > 0)
                    {
                        indexes.Add(i);
                    }
                    tmpType <<= 1;
                }
                listDateTime.SelectedIndexes = indexes;

                listDateTime.Commanding += OnSelectListItem;
            }

            spinDayCount = Find("IDC_SPIN_DAY", true) as Spin;
            if (spinDayCount != null)
            {
                string cnt = Set.GetString((int)ItemId.ID_Unit);
                try
                {
                    spinDayCount.Value = Convert.ToDouble(cnt);
                }
                catch
                {
                    spinDayCount.Value = 1;
                }
            }

            btnOk = Find("IDC_Ok", true) as ISelectEditable;
            // Runs once so the OK button and the spin match the initial selection.
            UpdateControlState();
        }

        protected override void OnOK()
        {
            // Stays 1 when there is no spin control.
            double num = 1;

            // check min
            if (editMin != null)
            {
                // A result of 2 from the check rejects the text, and focus returns to the edit
                // with its text selected.
                if (DocProxy.DataValidateCheckNumber(editMin.Text) == 2)
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_NOT_NUMBER", "");
                    editMin.Focus();
                    editMin.SelectAll();
                    return;
                }
            }
            // check max
            if (editMax != null)
            {
                if (DocProxy.DataValidateCheckNumber(editMax.Text) == 2)
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_NOT_NUMBER", "");
                    editMax.Focus();
                    editMax.SelectAll();
                    return;
                }
            }

            if (spinDayCount != null)
            {
                try
                {
                    num = spinDayCount.Value;
                    // Zero or negative spin values stop OK with a message.
                    if (num <= 0)
                    {
                        Engine.Framework.InfoMessageUsingKey("IDS_ERR_UNIT_GT_ZERO", "");
                        return;
                    }
                }
                catch
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_NOT_NUMBER", "");
                    spinDayCount.Focus();
                    spinDayCount.SelectAll();
                }
            }

            // check start < end
            if (editMin != null && editMax != null && spinDayCount != null)
            {
                // A positive comparison result means the start is greater than the end. This check
                // runs only when all three controls exist.
                if (DocProxy.DataValidateCompareValue(editMin.Text, editMax.Text) > 0)
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_ERR_START_GT_END", "");
                    return;
                }
            }

            int type = 0;
            IList<int> itemIndices = listDateTime.SelectedIndexes;

            foreach (int index in itemIndices)
            {
                // Rebuilds the mask read in OnInitDialog; for example, positions 0 and 2 give 1 +
                // 4 = 5.
                type |= (int)Math.Pow(2, index);
            }
            // The unit is written back as text, to match how it is read.
            Set.SetString((int)ItemId.ID_Unit, num.ToString());
            Set.SetInt((int)ItemId.ID_GroupType, 5, type);

            base.OnOK();
        }


        private void OnSelectAutoMin(object sender, EventArgs e)
        {
            bool? bCheck = (sender as ICheckable).IsChecked;
            // Checking Auto resets the bound to the source minimum. OnChangeMinEdit is detached
            // while the text is set so that the box stays checked.
            if (bCheck == true)
            {
                editMin.TextChanged -= OnChangeMinEdit;
                editMin.Text = Set.GetString((int)ItemId.ID_SrcMin);
                editMin.TextChanged += OnChangeMinEdit;
            }
        }

        private void OnSelectAutoMax(object sender, EventArgs e)
        {
            bool? bCheck = (sender as ICheckable).IsChecked;
            // Same as OnSelectAutoMin, for the end bound and ID_SrcMax.
            if (bCheck == true)
            {
                editMax.TextChanged -= OnChangeMaxEdit;
                editMax.Text = Set.GetString((int)ItemId.ID_SrcMax);
                editMax.TextChanged += OnChangeMaxEdit;
            }
        }

        private void OnChangeMinEdit(object sender, System.Windows.RoutedEventArgs e)
        {
            bool? bCheck = autoMin.IsChecked;
            // Any change to the start text unchecks Auto, except the reset in OnSelectAutoMin,
            // which detaches this handler first.
            if (bCheck == true)
            {
                autoMin.IsChecked = false;
            }
        }

        private void OnChangeMaxEdit(object sender, System.Windows.RoutedEventArgs e)
        {
            bool? bCheck = autoMax.IsChecked;
            if (bCheck == true)
            {
                autoMax.IsChecked = false;
            }
        }

	    private void OnSelectListItem(object sender, EventArgs e)
        {
            UpdateControlState();
        }

        protected void UpdateControlState()
        {
            // OK is enabled with at least one unit selected and disabled with none; in both cases
            // the spin is disabled here.
            if (listDateTime.SelectedIndexes.Count >= 1
              && btnOk != null)
            {
                btnOk.IsEnabled = true;
                spinDayCount.IsEnabled = false;
            }

            if (listDateTime.SelectedIndexes.Count < 1 && btnOk != null)
            {
                btnOk.IsEnabled = false;
                spinDayCount.IsEnabled = false;
            }


            // The spin is enabled only when exactly one unit is selected and it is position 3.
            if (listDateTime.SelectedIndexes.Count == 1)
            {
                if (listDateTime.SelectedIndex == 3)
                {
                    spinDayCount.IsEnabled = true;
                }
                else
                {
                    spinDayCount.IsEnabled = false;
                }
            }
        }
    }
}
