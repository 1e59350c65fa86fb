/*
 * Lets the user pick defined names from a list and, on OK, writes the chosen names' document
 * indexes into item 0 of the parameter set as comma-separated text. OnInitDialog fills the list
 * from ID_NameArray, sorted by caption, with each row's Tag holding its array position. It then
 * restores an earlier selection and binds the option checks and order select to the set.
 * GetNameList maps each selected row through ID_NameIndexes and DocProxy to a document index. The
 * static lastSelectedNames is written on OK and read back by later dialogs when the set has no
 * ID_LastModifyNames value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Hnc.Controls;
using Hnc.Controls.Data;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hcl.Dialog
{
    public class ApplyDefinedNameDlg : HclParameterSetDlg
    {
        public ApplyDefinedNameDlg(Engine engine)
            : base(engine, "hcell_apply_defined_name_dlg.xml")
        {
        }

        /// <summary>
        /// Static, so it outlives this dialog and is shared by every instance in the process; it
        /// holds selected captions joined by commas.
        /// </summary>
        static string lastSelectedNames;
        
        public enum SetId
        {
            Main,
        }

        public enum ItemId
        {
            None = -1,
            ID_ApplyList,
            IDC_IgnoreReference,
            IDC_UseName,
            IDC_OmitColName,
            IDC_OmitRowName,
            IDC_NameOrder,
            ID_NameArray,
            ID_NameIndexes,
            ID_LastModifyNames,

        };

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // The list must be filled before UpdateListSelection, which looks up saved names in
            // list.ItemsSource.
            var nameList = CreateNameList();
            var list = Find("IDC_List") as List;
            if (list == null)
            {
                return;
            }
            list.ItemsSource = nameList;
            list.Commanding += nameList_Commanding;
            UpdateListSelection();

            var ok = Find("IDC_Ok");
            // With no restored selection OK starts disabled; nameList_Commanding turns it back on
            // once a row is selected.
            if (ok != null && list.SelectedIndex == -1)
            {
                ok.IsEnabled = false;
            }

            Binder.BindCheck(Find("IDC_IgnoreReference") as ICheckable, Set, (int)ItemId.IDC_IgnoreReference, false);
            Binder.BindCheck(Find("IDC_UseName") as ICheckable, Set, (int)ItemId.IDC_UseName, false);
            Binder.BindCheck(Find("IDC_OmitColName") as ICheckable, Set, (int)ItemId.IDC_OmitColName, false);
            Binder.BindCheck(Find("IDC_OmitRowName") as ICheckable, Set, (int)ItemId.IDC_OmitRowName, false);
            Binder.BindSelect(Find("IDC_NameOrder") as ISelectEditable, Set, (int)ItemId.IDC_NameOrder, 5);

            (Find("IDC_UseName") as ICheckable).Commanding += CheckUseName;
        }

        
        /// <summary>
        /// Re-evaluates OK on each list command: enabled when at least one row is selected,
        /// disabled when none is.
        /// </summary>
        private void nameList_Commanding(object sender, EventArgs e)
        {
            var list = Find("IDC_List") as List;
            if (list == null)
            {
                return;
            }

            var ok = Find("IDC_Ok");
            if (ok == null)
            {
                return;
            }

            var selection = list.SelectedIndexes;

            if (selection.Count() == 0)
            {
                ok.IsEnabled = false;
            }
            else
            {
                ok.IsEnabled = true;
            }
        }
        
        /// <summary>
        /// For each selected row, Tag gives the row's position in ID_NameArray, which picks an
        /// entry of ID_NameIndexes. DocProxy.GetName fills ps from that entry, and
        /// DocProxy.FindName turns two of its values into an index. Rows failing any step are
        /// skipped, so selected rows whose lookups give 3 and 7 yield "3,7", and all failures yield
        /// an empty string.
        /// </summary>
        protected string GetNameList()
        {
            var ps = new HncParameterSet(1072);

            string nameIDList = string.Empty;
            var list = Find("IDC_List") as List;
            var selection = list.SelectedIndexes;

            HncParameterArray nameArray = Set.GetItemArray((int)ItemId.ID_NameIndexes);

            int nameIndex;
            var length = nameArray.GetCount();

            if (ps != null && nameArray != null)
            {
                foreach (var index in selection)
                {
                    // Compares the row position, not the Tag, with the ID_NameIndexes count; the
                    // first selected row at or past that count ends the loop for all later rows.
                    if (length <= index)
                    {
                        break;
                    }

                    var item = list.GetItemAt(index);
                    if (item == null)
                    {
                        continue;
                    }

                    // Tag is the position from CreateNameList before sorting, so it still matches
                    // the array even though rows were reordered by caption.
                    nameIndex = (int)item.Tag;
                    nameIndex = nameArray.GetInt(nameIndex);

                    if (!DocProxy.GetName(nameIndex, ps, true))
                    {
                        continue;
                    }

                    int nameIndex2 = DocProxy.FindName(ps.GetString(16385), ps.GetUInt(16386));
                    if (nameIndex2 == -1)
                    {
                        continue;
                    }

                    if (nameIDList.Length != 0)
                    {
                        nameIDList += ",";
                    }

                    nameIDList += nameIndex2.ToString();
                }

                ps.Dispose();
                ps = null;
            }

            return nameIDList;
        }

        protected override void OnOK()
        {
            // An empty result leaves the dialog open and saves nothing.
            string nameList = GetNameList();

            if (nameList.Length != 0)
            {
                // Selection is saved before base.OnOK so the captions are read while the list
                // still holds them.
                SaveSelectedNames();
                Set.SetString(0, nameList);

                base.OnOK();
            }
        }

        /// <summary>
        /// The omit, order and direction controls follow the UseName check, enabled only while it
        /// is checked.
        /// </summary>
        private void CheckUseName(object sender, EventArgs e)
        {
            var check = sender as Check;
            var isChecked = (bool)check.IsChecked;


            Find("IDC_OmitColName").IsEnabled = (bool)isChecked;
            Find("IDC_OmitRowName").IsEnabled = (bool)isChecked;
            Find("IDC_OrderLabel").IsEnabled = (bool)isChecked;
            Find("IDC_NameOrder").IsEnabled = (bool)isChecked;

            Find("IDC_ColToRow").IsEnabled = (bool)isChecked;
        }

        /// <summary>
        /// Each row shows the name text and tags it with its index i in ID_NameArray. Sorting
        /// afterwards changes row order but not tags.
        /// </summary>
        private DataSource CreateNameList()
        {
            HncParameterArray nameArray = Set.GetItemArray((int)ItemId.ID_NameArray);

            DataSource ret = new DataSource(Engine);
            int count = nameArray.GetCount();
            for (int i = 0; i < count; i++)
            {
                ret.Add(new Data(nameArray.GetString(i), (Image)null, (object)i));
            }

            ret.SortByCaption(true);
            return ret;
        }

        /// <summary>
        /// Restoring is all or nothing: if any saved name is not found in the list, the whole
        /// selection is cleared. For example, saved "A,B" with B absent selects nothing.
        /// </summary>
        void UpdateListSelection()
        {
            var list = Find("IDC_List") as List;
            if (list == null)
            {
                return;
            }

            var names = GetLastModifyNames();
            if (names != null && names.Count > 0)
            {
                List<int> selectItems = new List<int>();
                for (int i = 0; i < names.Count; i++)
                {
                    var index = list.ItemsSource.GetIndex(names[i]);
                    if (index >= 0)
                    {
                        selectItems.Add(index);
                    }
                    else
                    {
                        selectItems.Clear();
                        break;
                    }
                }

                list.SelectedIndexes = selectItems;
            }
            else
            {
                list.SelectedIndexes.Clear();
            }
        }

        /// <summary>
        /// Rebuilds the static string from the captions of the selected rows in selection order,
        /// e.g. rows "Sales" and "Tax" give "Sales,Tax".
        /// </summary>
        void SaveSelectedNames()
        {
            var list = Find("IDC_List") as List;
            if (list == null)
            {
                return;
            }

            var selection = list.SelectedIndexes;
            // Reset first so names from an earlier run don't remain appended.
            lastSelectedNames = "";
            for (int i = 0; i < selection.Count; i++)
            {
                if (lastSelectedNames.Length != 0)
                {
                    lastSelectedNames += ',';
                }
                lastSelectedNames += list.ItemsSource.GetAt(selection[i]).Caption;
            }
        }

        /// <summary>
        /// Prefers the set's ID_LastModifyNames value, falls back to the static lastSelectedNames
        /// when that is missing or empty, and returns null when neither has text. Splitting on ','
        /// keeps entries as written, without trimming.
        /// </summary>
        List<string> GetLastModifyNames()
        {
            string[] seperatedStrings = null;
            string namesString = null;
            
            if (Set.ItemExist((int)ItemId.ID_LastModifyNames))
            {
                namesString = Set.GetString((int)ItemId.ID_LastModifyNames);
                if (namesString != null && namesString.Length > 0)
                {
                    seperatedStrings = namesString.Split(new char[] { ',' });
                }
            }
            
            if ((seperatedStrings == null || seperatedStrings.Length == 0) &&
                (lastSelectedNames != null && lastSelectedNames.Length > 0))
            {
                seperatedStrings = lastSelectedNames.Split(new char[] { ',' });
            }

            if (seperatedStrings == null)
            {
                return null;
            }
        
            return seperatedStrings.ToList<string>();
        }
    }
}
