/*
 * Runs the dialog that groups a numeric pivot field into ranges by start, end and step, reading
 * and writing values through the parameter set under the ItemId keys. OnInitDialog saves the
 * incoming minimum and maximum, binds the auto check boxes and the min/max edits to the set, and
 * proposes a step when none is stored. The auto boxes and the edits stay in step: checking a box
 * fills its edit with the source bound, and typing a different value unchecks it. OnOK parses and
 * checks all three numbers and closes the dialog only once they pass.
 */
using System;
using System.Text;
using Hnc.Controls;
using Hnc.Office.Container.Dlg;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
    internal class PivotFieldNumGroupDlg : HclParameterSetDlg
    {
        public enum SetId
        {
            Main = 0
        }

        /// <summary>
        /// Keys into the parameter set. Min, Max and Unit hold the grouping values as strings, the
        /// Auto items back the check boxes, and the Src items hold the data's own bounds, copied in
        /// when auto is checked.
        /// </summary>
        public enum ItemId
        {
            ID_Min = 0,
            ID_Max = 1,
            ID_Unit = 2,
            ID_AutoMin = 3,
            ID_AutoMax = 4,
            ID_SrcMin = 5,
            ID_SrcMax = 6
        }


        private Edit editMin;
        private Edit editMax;
        private Edit editUnit;
        private ICheckable autoMin;
        private ICheckable autoMax;

        /// <summary>
        /// The minimum and maximum as passed in; they feed the proposed step and serve as start and
        /// end in OnOK when an edit is absent.
        /// </summary>
        protected double savedMin;
        protected double savedMax;

        public PivotFieldNumGroupDlg(Engine engine)
            : base(engine, "hcell_create_group_number_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            
            base.OnInitDialog();
            string ssMin = base.Set.GetString((int)ItemId.ID_Min);
            string ssMax = base.Set.GetString((int)ItemId.ID_Max);
            savedMin = Convert.ToDouble(ssMin);
            savedMax = Convert.ToDouble(ssMax);

            autoMin = this.Find("IDC_AutoMin", true) as ICheckable;
            if (autoMin != null)
            {
                Binder.BindCheck(autoMin, base.Set, (int)ItemId.ID_AutoMin, false);
                autoMin.Commanding += OnSelectAutoMin;
            }

            autoMax = this.Find("IDC_AutoMax", true) as ICheckable;
            if (autoMax != null)
            {
                Binder.BindCheck(autoMax, base.Set, (int)ItemId.ID_AutoMax, false);
                autoMax.Commanding += OnSelectAutoMax;
            }

            editMin = this.Find("IDC_Min", true) as Edit;
            if (editMin != null)
            {
                Binder.BindEdit(editMin, base.Set, (int)ItemId.ID_Min, false);
                editMin.TextChanged += OnChangeMinEdit;
            }

            editMax = this.Find("IDC_Max", true) as Edit;
            if (editMax != null)
            {
                Binder.BindEdit(editMax, base.Set, (int)ItemId.ID_Max, false);
                editMax.TextChanged += OnChangeMaxEdit;
            }

            editUnit = this.Find("IDC_Unit", true) as Edit;
            if (editUnit != null)
            {
                string ssUnit = null;
                if (base.Set.ItemExist((int)ItemId.ID_Unit))
                {
                    ssUnit = base.Set.GetString((int)ItemId.ID_Unit);
                    editUnit.Text = ssUnit;
                }
                // auto calc unit value
                if (ssUnit == null || ssUnit.Length == 0)
                {
                    // Proposes the power of ten at or below a third of the range. Min 0 and max
                    // 1000 give log10(333.3) = 2.52, floored to 2, so the step is 100; min 0 and
                    // max 20 give 1. Equal bounds give log10(0), which is negative infinity, and a
                    // step of 0, which OnOK rejects.
                    double dUnitValue = 10;
                    double dTemp = Math.Log10((savedMax - savedMin) / 3);
                    dTemp = Math.Floor(dTemp);
                    dUnitValue = Math.Pow(dUnitValue, dTemp);


                    editUnit.Text = Convert.ToString(dUnitValue);
                }
            }
        }

        /// <summary>
        /// Validates start, end and step in order; any failure shows a message and returns without
        /// closing. A non-numeric entry also gets focus and a full selection so it can be retyped.
        /// </summary>
        protected override void OnOK()
        {
            double start = savedMin;
            double end = savedMax;
            double unit =0;

            if (editMin != null)
            {
                try
                {
                    start = Convert.ToDouble(editMin.Text);
                }
                catch
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_NOT_NUMBER");
                    editMin.Focus();
                    editMin.SelectAll();
                    return;
                }
            }

            if (editMax != null)
            {
                try
                {
                    end = Convert.ToDouble(editMax.Text);
                }
                catch
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_NOT_NUMBER");
                    editMax.Focus();
                    editMax.SelectAll();
                    return;
                }
            }

            if (editUnit != null)
            {
                try
                {
                    unit = Convert.ToDouble(editUnit.Text);
                    if (unit <= 0)
                    {
                        Engine.Framework.InfoMessageUsingKey("IDS_ERR_UNIT_GT_ZERO");
                        return;
                    }
                    // The step is stored as typed, not as the parsed number, once it parses and is
                    // above zero.
                    base.Set.SetString((int)ItemId.ID_Unit, editUnit.Text);
                }
                catch
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_NOT_NUMBER");
                    editUnit.Focus();
                    editUnit.SelectAll();
                    return;
                }
            }

            // These range checks need all three edits. Start must be below end, and the group
            // count (end - start) / unit may be at most 100. For 0 to 1000, unit 10 gives exactly
            // 100 and passes, while unit 5 gives 200 and is refused.
            if (editMin != null && editMax != null && editUnit != null)
            {
                if (start >= end)
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_ERR_START_GT_END");
                    return;
                }

                if (( (end-start) / unit)  > 100)
                {
                    string buf = string.Format(Engine.StringManager.GetFormatString("IDS_ERR_PIVOT_GROUP_LIMIT"),100,100);
                    Engine.Framework.InfoMessage(buf);
                    return;
                }
            }

            base.OnOK();
        }

        /// <summary>
        /// Checking auto minimum copies the source minimum into the edit; unchecking leaves the
        /// typed value. The resulting TextChanged finds the text equal to the source value, so the
        /// box stays checked.
        /// </summary>
        private void OnSelectAutoMin(object sender, EventArgs e)
        {
            bool? isChecked = (sender as ICheckable).IsChecked;
            if (isChecked == true)
            {
                editMin.Text = base.Set.GetString((int)(ItemId.ID_SrcMin));
            }
        }

        private void OnSelectAutoMax(object sender, EventArgs e)
        {
            bool? isChecked = (sender as ICheckable).IsChecked;
            if (isChecked == true)
            {
                editMax.Text = base.Set.GetString((int)(ItemId.ID_SrcMax));
            }
        }

        /// <summary>
        /// An edit that sets the minimum to anything other than the source minimum clears the auto
        /// flag; the fill made by OnSelectAutoMin keeps it.
        /// </summary>
        private void OnChangeMinEdit(object sender, System.Windows.RoutedEventArgs e)
        {
            bool? isChecked = autoMin.IsChecked;
            if (isChecked == true && editMin.Text != base.Set.GetString((int)(ItemId.ID_SrcMin)))
            {
                autoMin.IsChecked = false;
            }
        }

        /// <summary>
        /// Does for the maximum edit and the auto maximum box what OnChangeMinEdit does for the
        /// minimum.
        /// </summary>
        private void OnChangeMaxEdit(object sender, System.Windows.RoutedEventArgs e)
        {
            bool? isChecked = autoMax.IsChecked;
            if (isChecked == true && editMax.Text != base.Set.GetString((int)(ItemId.ID_SrcMax)))
            {
                autoMax.IsChecked = false;
            }
        }

    }
}
