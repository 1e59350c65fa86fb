/*
 * Shows the cells of a data scenario as a two-column list of names and editable values, taken from
 * the IDS_CELLVALUE and IDS_CELLVALUEDISPLAY arrays of the shared parameter Set. OnInitDialog
 * builds the rows and the valueEdit array, whose index i lines up with index i of both arrays.
 * OnOK writes each edit back by that index, evaluates entries that start with '=' through
 * DocProxy, and for a new scenario runs the save and edit actions. The add button closes this
 * dialog, opens DataScenarioAddDlg on the same Set and, if that succeeds, opens a fresh value
 * dialog with the add button collapsed.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using System.Windows;
using Hnc.Office.Dlg;
using HclAppModule;
using HCellDlg = Hcl.Dialog;

namespace Hcl.Dialog
{
    public class DataScenarioValueDlg : HclParameterSetDlg
    {
        /// <summary>
        /// When false, OnOK runs the scenario save and edit actions after storing the values; when
        /// true the values only go back into the Set.
        /// </summary>
        private bool isEdit = false;
        /// <summary>
        /// Applied to the IDC_Add button in OnInitDialog; the nested dialog opened from
        /// add_Commanding passes Collapsed so it cannot start another add.
        /// </summary>
        private Hnc.Controls.AttrType.Visibility addBtnVisible;
        /// <summary>
        /// Stays null if the Set has no cell values, and then the OnOK loop and the Dispose loop
        /// both do nothing.
        /// </summary>
        private Edit[] valueEdit;
        /// <summary>
        /// The Set is not given here; add_Commanding assigns it to a new instance before calling
        /// ShowDialog.
        /// </summary>
        public DataScenarioValueDlg(Engine engine, HclAppModule.HclMarker marker, Hnc.Controls.AttrType.Visibility v, bool iEdit)
            : base(engine, "hcell_data_scenario_value_dlg.xml")
        {
            Marker = marker;
            addBtnVisible = v;
            isEdit = iEdit;
        }

        #region IDisposable Members

        /// <summary>
        /// Makes a second Dispose call return at once, so the edits and the base are released only
        /// once.
        /// </summary>
        bool disposed = false;

        protected override void Dispose(bool disposing)
        {
            if (disposed == true)
                return;

            if (disposing == true)
            {
                if (valueEdit != null)
                {
                    foreach (Edit edit in valueEdit)
                        edit.Dispose();
                }

                // With the array cleared, a later OnOK fails its null check and skips the loop, so
                // it never touches disposed edits.
                valueEdit = null;
            }

            base.Dispose(disposing);

            disposed = true;
        }

        #endregion

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
     
            // Both columns hold widgets rather than text: each row carries a Label for the name
            // and an Edit for the value.
            Hnc.Controls.Widgets.ListView cellListView = this.Find("IDC_SellectedCellInfo", true) as Hnc.Controls.Widgets.ListView;
            if (cellListView != null)
            {
                ObservableCollection<ListViewHeaderData> tableHeader = new ObservableCollection<ListViewHeaderData>();
                tableHeader.Add(new ListViewHeaderData(Engine.StringManager.GetString("IDS_Name"),
                    "Name",
                    Hnc.Controls.Native.ListViewItemStyle.Edit | 
                        Hnc.Controls.Native.ListViewItemStyle.Edit | 
                        Hnc.Controls.Native.ListViewItemStyle.ReadOnly,
                    100,
                    TextAlignment.Left));
                tableHeader.Add(new ListViewHeaderData(Engine.StringManager.GetString("IDS_Value"),
                    "Value",
                    Hnc.Controls.Native.ListViewItemStyle.Edit |
                        Hnc.Controls.Native.ListViewItemStyle.Edit |
                        Hnc.Controls.Native.ListViewItemStyle.ReadOnly,
                    150,
                    TextAlignment.Left));

                cellListView.Header = tableHeader;

                // The Widget-typed columns match the Label and Edit objects that AddRow receives
                // below.
                cellListView.dataTable = new System.Data.DataTable();
                cellListView.dataTable.Columns.Add(new System.Data.DataColumn("Name", typeof(Hnc.Controls.Widgets.Widget)));
                cellListView.dataTable.Columns.Add(new System.Data.DataColumn("Value", typeof(Hnc.Controls.Widgets.Widget)));

                cellListView.GripperVisibility = false;
            }
          
            // With no cell values, no rows or edits are built and valueEdit stays null.
            if (!Set.ItemExist((int)HclParameterSetModule.HclParameterSet.Item.IDS_CELLVALUE) &&
                !Set.ItemExist((int)HclParameterSetModule.HclParameterSet.Item.IDS_CELLVALUE))
                return;
            HncParameterSetModule.HncParameterArray para = Set.GetItemArray((int)HclParameterSetModule.HclParameterSet.Item.IDS_CELLVALUE);
            HncParameterSetModule.HncParameterArray para2 = Set.GetItemArray((int)HclParameterSetModule.HclParameterSet.Item.IDS_CELLVALUEDISPLAY); 
            // The display array is read at the same index, so it needs at least as many entries as
            // the name array.
            valueEdit = new Edit[para.GetCount()];
            Thickness margin = new Thickness(0, 3, 0, 0);
            for (int i = 0; i < para.GetCount(); i++)
            {
                string name = para.GetString(i);
                string valuereal = para2.GetString(i);
                valueEdit[i] = new Edit(Engine);
                Label label = new Label(this.Engine, name);
                label.Margin = margin;
                valueEdit[i].Width = -2;

                // A null or empty display value leaves the edit blank.
                if (!string.IsNullOrEmpty(valuereal))
                {
                    valueEdit[i].Text = valuereal;
                }
                
                cellListView.AddRow(new object[]{label/*name*/, valueEdit[i]/*vaule*/});
            }

            DialogButton addBtn = this.Find("IDC_Add", true) as DialogButton;
            addBtn.Visibility = addBtnVisible;
            if (addBtn != null)
            {
                addBtn.Commanding += new EventHandler(add_Commanding);
            }
        }

        private void add_Commanding(object sender, EventArgs e)
        {
            // 先关掉
            OnOK();
            // The add dialog works on this dialog's Set, so whatever it stores there is what the
            // follow-up value dialog reads.
            DataScenarioAddDlg addDlg = new DataScenarioAddDlg(Engine, Marker, Set, false);
            if (addDlg.ShowDialog() == true)
            {
                // Runs only after the add dialog returns true, filling the Set through the
                // scenario-edit action before the new value dialog reads it.
                HclActionManager.GetInstance().GetDefault(Marker, (int)ActionId.IDM_SCENARIO_EDIT, Set);
                // isEdit is false, so pressing OK in this dialog saves the scenario.
                DataScenarioValueDlg valueDlg = new DataScenarioValueDlg(Engine, Marker, Hnc.Controls.AttrType.Visibility.Collapsed, false);
                valueDlg.Set = Set;
                valueDlg.ShowDialog();
                //预防内存泄露
                valueDlg.Set = null;
                valueDlg.Dispose();
                valueDlg = null;
            }
            //预防内存泄露
            addDlg.Set = null;
            addDlg.Dispose();
            addDlg = null;
        }


        protected override void OnOK()
        {
            // Stays empty unless a formula is evaluated, so the notice appears only in that case.
            string strInfo = string.Empty;
            HncParameterSetModule.HncParameterArray pValueArray = Set.GetItemArray((int)HclParameterSetModule.HclParameterSet.Item.IDS_CELLVALUEDISPLAY);
            for (int i = 0; valueEdit != null && i < valueEdit.Length; ++i)
            {
                string text = valueEdit[i].Text;
                // The empty check keeps text[0] from being read on an empty edit.
                if (text != "" && text[0] == '=')
                {
                    string result = "";
                    // If DocProxy gives "3" for "=1+2", the edit and array entry both become "3";
                    // a failed evaluation focuses that edit and returns, so the array is never
                    // written back and the dialog stays open.
                    if (DocProxy.GetFormulaResult(ref result, text))
                    {
                        strInfo = Engine.StringManager.GetString("IDS_ResultFromNameAndFormula");
                        valueEdit[i].Text = result;
                        pValueArray.SetString(i, result);
                    }
                    else
                    {
                        valueEdit[i].Focus();
                        return;
                    }
                }
                else
                {
                    pValueArray.SetString(i, valueEdit[i].Text);
                }
            }

            // Reached only when every formula evaluated; entries stored earlier in pValueArray
            // take effect only here.
            Set.SetItemArray((int)HclParameterSetModule.HclParameterSet.Item.IDS_CELLVALUEDISPLAY, pValueArray);

            // Save runs before edit, each on the updated Set.
            if (!isEdit)
            {                
                HclActionManager.GetInstance().ExecuteAction(Marker, (int)ActionId.IDM_SCENARIO_SAVE, Set);
                HclActionManager.GetInstance().ExecuteAction(Marker, (int)ActionId.IDM_SCENARIO_EDIT, Set);
            }
            // Shown once, however many formulas were evaluated.
            if (!string.IsNullOrEmpty(strInfo))
            {
                Engine.Framework.InfoMessage(strInfo);
            }
            // Called last, so the dialog closes only after the values are stored and any actions
            // have run.
            base.OnOK();
        }

    }
}
