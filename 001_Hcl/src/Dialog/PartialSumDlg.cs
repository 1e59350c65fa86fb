/*
 * Runs a subtotal dialog over a parameter set. On open it fills a function combo with eleven
 * localized names, and fills a column combo and a multi-select column list with header strings
 * read from the set. It then restores the previous selections. On OK the selected column indexes
 * and the chosen function are written back before the base class completes the dialog. The Remove
 * All button instead sets a flag and closes without writing them.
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
    public class PartialSumDlg : HclParameterSetDlg
    {
        private Combo comboFunc;
        private Combo comboItem;
        private List listItem;
        /// <summary>
        /// Resource keys for the function combo, in display order. The position in this array is
        /// the combo index, which differs from the number stored in item 16387; initFunctions and
        /// SetSelectedFunc convert between the two.
        /// </summary>
        private string[] nFuncID = new string[]
            {
                "IDS_Total", "IDS_Count", "IDS_Average", "IDS_Max",
	            "IDS_Min", "IDS_Product", "IDS_Countnums", "IDS_Stddev",
	            "IDS_Stddevp", "IDS_Var", "IDS_Varp"
            };

        /// <summary>
        /// Static, so it outlives each dialog instance and carries the last column choice to the
        /// next opening. It stays null until OK has been pressed once.
        /// </summary>
        private static List<int> lastSelectedItems;

        public PartialSumDlg(Engine engine) : base(engine, "hcell_partial_sum_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            InitControll();
            initFunctions();
            initColumnHeaders();

            var btnRemoveAll = Find("IDC_RemoveAll", true) as DialogButton;
            btnRemoveAll.Commanding += OnRemoveAll_Commanding;
            Binder.BindSelect(comboItem, Set, 16386, 4);
            Binder.BindCheck(Find("IDC_Replace", true) as ICheckable, Set, 16391, false);
            Binder.BindCheck(Find("IDC_Page", true) as ICheckable, Set, 16392, false);
            Binder.BindCheck(Find("IDC_Summary", true) as ICheckable, Set, 16393, false);
            Binder.BindCheck(Find("IDC_Visible", true) as ICheckable, Set, 16394, false);
        }

        protected override void OnOK()
        {
            // Columns and function are written into the set before base.OnOK, so they are in place
            // when the base class completes the dialog.
            SetSelectedColumns();
            SetSelectedFunc();
            base.OnOK();
        }

        private void InitControll()
        {
            comboFunc = Find("IDC_FunctionCombo", true) as Combo;
            comboItem = Find("IDC_ItemCombo", true) as Combo;
            listItem = Find("IDC_ItemList", true) as List;
        }

        private void initFunctions()
        {
            string strFunction;
            // The bound 11 matches the length of nFuncID.
            for (int i = 0; i < 11; i++)
            {
                strFunction = Engine.StringManager.GetString(nFuncID[i], false);
                comboFunc.AddItem(new Data(strFunction, null, null));
            }

            int nOldIndex = Set.GetInt(16387);
            int nNewIndex = nOldIndex;
            // Converts the stored number to a combo position. For example, a stored 9 selects
            // position 0 (IDS_Total) and a stored 1 selects position 2 (IDS_Average). A stored
            // value with no case keeps its own number as the index.
            switch (nOldIndex)
            {
                case 9:
                    nNewIndex = 0;
                    break;
                case 3:
                    nNewIndex = 1;
                    break;
                case 1:
                    nNewIndex = 2;
                    break;
                case 4:
                    nNewIndex = 3;
                    break;
                case 5:
                    nNewIndex = 4;
                    break;
                case 6:
                    nNewIndex = 5;
                    break;
                case 2:
                    nNewIndex = 6;
                    break;
                case 7:
                    nNewIndex = 7;
                    break;
                case 8:
                    nNewIndex = 8;
                    break;
                case 10:
                    nNewIndex = 9;
                    break;
                case 11:
                    nNewIndex = 10;
                    break;
            }

            comboFunc.SelectedIndex = nNewIndex;
        }
        private void initColumnHeaders()
        {
            string strHeader;
            HncParameterArray arrHeader = Set.GetItemArray(16390);
            for (int i = 0; i < arrHeader.GetCount(); i++)
            {
                strHeader = arrHeader.GetString(i);
                comboItem.AddItem(new Data(strHeader, null, null));
                listItem.AddItem(new Data(strHeader, null, null));
            }

            comboItem.SelectedIndex = 0;
            // With no remembered choice, only the last column is selected.
            if (lastSelectedItems == null || lastSelectedItems.Count == 0)
            {
                listItem.SelectedIndex = listItem.ItemsCount - 1;
            }
            else
            {
                // Remembered indexes that are not below the current column count are dropped, so a
                // shorter header list cannot select past its end.
                List<int> tmpSelected = new List<int>();
                foreach (var selected in lastSelectedItems)
                {
                    if (selected < listItem.ItemsCount)
                    {
                        tmpSelected.Add(selected);
                    }
                }
                listItem.SelectedIndexes = tmpSelected;
            }
        }


        private void SetSelectedColumns()
        {
            IList<int> itemItems = listItem.SelectedIndexes;

            int nSelIndexNum = itemItems.Count;
            // The array gets one int per selected column, holding that column's list index.
            var tmp = new HncParameterArray(nSelIndexNum);
            Set.SetItemArray(16389, tmp);
            for (int i = 0; i < nSelIndexNum; i++)
                tmp.SetInt(i, 4, itemItems[i]);

            // ToList copies the indexes, so the static list does not depend on the list control.
            lastSelectedItems = itemItems.ToList();
        }

        private void SetSelectedFunc()
        {
            int nIndex = comboFunc.SelectedIndex;
            // Out-of-range selections, including -1 for none, fall back to position 0.
            if (nIndex < 0 || nIndex > 10)
            {
                nIndex = 0;
            }

            // The caption is read before nIndex is remapped, so it is the name shown at the chosen
            // position.
            string strNewFunction = comboFunc.GetItemAt(nIndex).Caption;
            // Inverse of the mapping in initFunctions; for example, position 6 (IDS_Countnums) is
            // stored as 2.
            switch (nIndex)
            {
                case 0:
                    nIndex = 9;
                    break;
                case 1:
                    nIndex = 3;
                    break;
                case 2:
                    nIndex = 1;
                    break;
                case 3:
                    nIndex = 4;
                    break;
                case 4:
                    nIndex = 5;
                    break;
                case 5:
                    nIndex = 6;
                    break;
                case 6:
                    nIndex = 2;
                    break;
                case 7:
                    nIndex = 7;
                    break;
                case 8:
                    nIndex = 8;
                    break;
                case 9:
                    nIndex = 10;
                    break;
                case 10:
                    nIndex = 11;
                    break;
            }

            Set.SetInt(16387, 4, nIndex);
            Set.SetString(16388, strNewFunction);
        }
        private void OnRemoveAll_Commanding(object sender, EventArgs e)
        {
            // Calls base.OnOK directly rather than this class's OnOK. Item 16385 is set to 1,
            // while the columns, the function and lastSelectedItems are left unchanged.
            Set.SetInt(16385, 2, 1);
            base.OnOK();
        }
    }
}
