/*
 * Edits user font categories. Each category is a DataSource in categories, orgCategoryIndex maps
 * its name to its position in that list, and categoryNames is kept in the same order as the rows
 * of IDC_CurCategoryList. Selecting a category shows its DataSource in the current font list. Copy
 * and copy-all add fonts from the source list and grey their captions; deleting a font restores
 * the black caption. Adding, renaming and deleting a category go through FontListAddEditDlg and
 * must update all three structures together, with RemoveOrgListIndex keeping the stored indices
 * contiguous.
 */
namespace Hcl.Dialog
{
    using HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Controls.Manager;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;

    internal sealed partial class FontListSetupDlg : HclParameterSetDlg
    {
        private const int fontImageIndex = 6;
        /// <summary>
        /// Category name to index into categories; the values must stay equal to list positions, or
        /// lookups open the wrong DataSource.
        /// </summary>
        private Dictionary<string, int> orgCategoryIndex;
        private List<DataSource> categories;
        /// <summary>
        /// Built-in category names handed to FontListAddEditDlg so that new names cannot reuse
        /// them.
        /// </summary>
        private List<string> defaultCategoryNames;
        /// <summary>
        /// Category names in the row order of IDC_CurCategoryList; rows are removed from it by the
        /// list's selected index.
        /// </summary>
        private DataSource categoryNames;
        private bool disposed = false;

        public FontListSetupDlg(Engine engine)
            : base(engine, "common_fontlist_setup_dlg.xml")
        {
        }

        /// <summary>
        /// Same as the engine-only constructor, then stores the marker.
        /// </summary>
        public FontListSetupDlg(Engine engine, HclAppModule.HclMarker marker)
            : this(engine)
        {
            this.Marker = marker;
        }

        /// <summary>
        /// Each category DataSource is disposed here, since this dialog holds them; the other
        /// collections are only released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                if (this.orgCategoryIndex != null)
                {
                    this.orgCategoryIndex = null;
                }

                if (this.categories != null)
                {
                    foreach (DataSource ds in this.categories)
                    {
                        ds.Dispose();
                    }

                    this.categories.Clear();
                    this.categories = null;
                }

                if (this.categoryNames != null)
                {
                    this.categoryNames = null;
                }
            }

            base.Dispose(disposing);
            this.disposed = true;
        }

        /// <summary>
        /// The selection is cleared before the source is swapped, so no index from the previous
        /// category carries over.
        /// </summary>
        private void AddFontList(List list, DataSource ds)
        {
            list.SelectedIndex = -1;
            list.ItemsSource = ds;
        }

        /// <summary>
        /// A name counts as a user category unless it equals one of six localised built-in names;
        /// the comparison is exact and case-sensitive.
        /// </summary>
        private bool isUserCategory(string categoryName)
        {
            if (categoryName.Equals(this.Engine.StringManager.GetString("IDS_CategoryAll")))
            {
                return false;
            }

            if (categoryName.Equals(this.Engine.StringManager.GetString("IDS_CategoryHead")))
            {
                return false;
            }

            if (categoryName.Equals(this.Engine.StringManager.GetString("IDS_CategoryBody")))
            {
                return false;
            }

            if (categoryName.Equals(this.Engine.StringManager.GetString("IDS_CategoryDesign")))
            {
                return false;
            }

            if (categoryName.Equals(this.Engine.StringManager.GetString("IDS_CategoryOffice")))
            {
                return false;
            }

            if (categoryName.Equals(this.Engine.StringManager.GetString("IDS_CategorySystem")))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Edit and delete are enabled only for a selected user category. With a selection, the
        /// font list is switched to that category's DataSource through orgCategoryIndex, and font
        /// delete is disabled because the new list has no selection. With no selection, the font
        /// list is left as it was.
        /// </summary>
        private void UpdateUiByCategorySelectChanged()
        {
            List categoryList = this.Find("IDC_CurCategoryList", true) as List;
            Button editBtn = this.Find("IDC_EditCategory", true) as Button;
            Button deleteBtn = this.Find("IDC_DeleteCategory", true) as Button;
            Button deleteFontBtn = this.Find("IDC_DeleteFont", true) as Button;

            if (categoryList.SelectedItem != null && this.isUserCategory(categoryList.SelectedItem.Caption))
            {
                editBtn.IsEnabled = true;
                deleteBtn.IsEnabled = true;
            }
            else
            {
                editBtn.IsEnabled = false;
                deleteBtn.IsEnabled = false;
            }

            List curFontList = this.Find("IDC_CurFontList", true) as List;

            if (categoryList.SelectedItem != null)
            {
                int index = this.orgCategoryIndex[categoryList.SelectedItem.Caption];
                this.AddFontList(curFontList, this.categories[index]);

                deleteFontBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// Reloads the source list for the chosen combo index; copy stays disabled until a font is
        /// selected again.
        /// </summary>
        private void orgCategoryCombo_Commanding(object sender, EventArgs e)
        {
            Combo cb = sender as Combo;
            int cbSelIdx = cb.SelectedIndex;

            Button copyButton = this.Find("IDC_Copy", true) as Button;
            List orgFontList = this.Find("IDC_OrgFontList", true) as List;

            this.LoadOrgList(orgFontList, cbSelIdx);
            copyButton.IsEnabled = false;
        }

        /// <summary>
        /// Copy is enabled only when no selected source font is already in the current list; the
        /// first match breaks out of both loops. For example, with A and B selected and B already
        /// present, copy is disabled.
        /// </summary>
        private void orgFontList_Commanding(object sender, EventArgs e)
        {
            List orgFontList = sender as List;

            Button copyButton = this.Find("IDC_Copy", true) as Button;
            List curFontList = this.Find("IDC_CurFontList", true) as List;

            int selIndex = orgFontList.SelectedIndex;
            if (selIndex > -1)
            {
                IList<Data> items = orgFontList.SelectedItems;
                bool isFind = false;

                for (int i = 0; i < curFontList.ItemsCount; i++)
                {
                    for (int j = 0; j < items.Count; j++)
                    {
                        if (curFontList.GetItemAt(i).Caption.Equals(items[j].Caption))
                        {
                            isFind = true;
                            break;
                        }
                    }

                    if (isFind)
                    {
                        break;
                    }
                }

                if (isFind)
                {
                    copyButton.IsEnabled = false;
                }
                else   
                {
                    copyButton.IsEnabled = true;
                }
            }
            else    
            {
                copyButton.IsEnabled = false;
            }
        }

        private void curCategoryList_Commanding(object sender, EventArgs e)
        {
            this.UpdateUiByCategorySelectChanged();
        }

        /// <summary>
        /// Font delete follows the current list's selection: enabled for any selected row, disabled
        /// when there is none.
        /// </summary>
        private void curFontList_Commanding(object sender, EventArgs e)
        {
            List curFontList = sender as List;

            Button deleteFontBtn = this.Find("IDC_DeleteFont", true) as Button;

            int selIndex = curFontList.SelectedIndex;
            if (selIndex > -1)
            {
                deleteFontBtn.IsEnabled = true;
            }
            else   
            {
                deleteFontBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// The new category is appended, so its index equals the previous count; with three
        /// categories it gets index 3, matching its position in categories. The last list row is
        /// selected because categoryNames.Add appends the new name there. The sub-dialog is
        /// disposed whether or not it was confirmed.
        /// </summary>
        private void addCategoryBtn_Commanding(object sender, EventArgs e)
        {
            FontListAddEditDlg dlg = new FontListAddEditDlg(this.Engine);
            this.SetFontListAddEditDlg(dlg, true);

            if (true == dlg.ShowDialog())
            {
                DataSource newDs = new DataSource(this.Engine);
                newDs.Name = dlg.NewCategory;

                this.orgCategoryIndex.Add(newDs.Name, this.orgCategoryIndex.Count);
                this.categories.Add(newDs);
                newDs.RefCount++;

                this.categoryNames.Add(dlg.NewCategory);

                List categoryList = this.Find("IDC_CurCategoryList", true) as List;
                if (categoryList != null)
                {
                    categoryList.SelectedIndex = categoryList.ItemsCount - 1;
                }

                this.UpdateUiByCategorySelectChanged();
            }

            dlg.Dispose();
            dlg = null;
        }

        /// <summary>
        /// Renaming removes the category from all three structures and appends it again under the
        /// new name, so it moves to the last row. RemoveOrgListIndex runs first, so Count is the
        /// right next index. For example, with X:0, Y:1, Z:2, renaming Y gives X:0, Z:1 and then
        /// Y':2, with categories [X, Z, Y']. The DataSource is reused, so it is not disposed.
        /// </summary>
        private void editCategoryBtn_Commanding(object sender, EventArgs e)
        {
            FontListAddEditDlg dlg = new FontListAddEditDlg(this.Engine);
            this.SetFontListAddEditDlg(dlg, false);

            if (true == dlg.ShowDialog())
            {
                List categoryList = this.Find("IDC_CurCategoryList", true) as List;
                if (null == categoryList)
                {
                    return;
                }

                int oldCategetoryListSelidx = categoryList.SelectedIndex;
                int catetoryIndex = this.orgCategoryIndex[categoryList.SelectedItem.Caption];
                DataSource editDs = this.categories[catetoryIndex];
                this.RemoveOrgListIndex(editDs.Name);

                this.categories.RemoveAt(catetoryIndex);
                this.categoryNames.RemoveAt(oldCategetoryListSelidx);

                editDs.Name = dlg.NewCategory;
                this.orgCategoryIndex.Add(dlg.NewCategory, this.orgCategoryIndex.Count);
                this.categories.Add(editDs);
                this.categoryNames.Add(dlg.NewCategory);

                categoryList.SelectedIndex = categoryList.ItemsCount - 1;

                this.UpdateUiByCategorySelectChanged();
            }

            dlg.Dispose();
            dlg = null;
        }

        /// <summary>
        /// The deletion runs only when the warning box returns 6.
        /// </summary>
        private void deleteCategoryBtn_Commanding(object sender, EventArgs e)
        {
            string msgBoxContent = this.Engine.StringManager.GetString("IDS_DeleteFontListQuestion", true);
            string msgBoxCaption = (sender as Button).Caption;
            int ret = this.Engine.Framework.WarningMessage(msgBoxContent, msgBoxCaption, 4, null, 0, string.Empty);

            if (ret == 6)
            {
                List categoryList = this.Find("IDC_CurCategoryList", true) as List;
                if (null == categoryList)
                {
                    return;
                }

                // The index is read before RemoveOrgListIndex removes the key; that call also
                // shifts later indices down by one, matching RemoveAt below.
                int index = this.orgCategoryIndex[categoryList.SelectedItem.Caption];

                this.RemoveOrgListIndex(categoryList.SelectedItem.Caption);
                this.categories[index].Dispose();
                this.categories.RemoveAt(index);

                int selidx = categoryList.SelectedIndex;
                this.categoryNames.RemoveAt(selidx);

                // Selection moves up one row; deleting row 0 keeps index 0, which now holds the
                // next category.
                categoryList.SelectedIndex = (selidx > 0) ? selidx - 1 : selidx;

                this.UpdateUiByCategorySelectChanged();
            }
        }

        /// <summary>
        /// For each selected font caption, the matching source entries get their caption colour
        /// reset to black, and matching entries are removed from the selected category's
        /// DataSource.
        /// </summary>
        private void deleteFontBtn_Commanding(object sender, EventArgs e)
        {
            List categoryList = this.Find("IDC_CurCategoryList", true) as List;
            int cateIdx = this.orgCategoryIndex[categoryList.SelectedItem.Caption];

            List curFontList = this.Find("IDC_CurFontList", true) as List;
            IList<Data> items = curFontList.SelectedItems;

            DataSource ds = this.categories[cateIdx];

            List orgFontList = this.Find("IDC_OrgFontList", true) as List;
            for (int i = 0; i < items.Count; i++)
            {
                string caption = items[i].Caption;
                for (int j = 0; j < orgFontList.ItemsCount; j++)
                {
                    if (orgFontList.GetItemAt(j).Caption.Equals(caption))
                    {
                        orgFontList.GetItemAt(j).CaptionColor = Brushes.Black;
                    }
                }

                for (int k = 0; k < ds.Count; k++)
                {
                    if (ds.GetAt(k).Caption.Equals(caption))
                    {
                        this.categories[cateIdx].RemoveAt(k);
                    }
                }
            }
        }

        /// <summary>
        /// Selected source fonts whose caption is already in the category are skipped; isExists is
        /// reset so each item is checked on its own. Each added font is a new FontData built from
        /// the source's caption, image, type and theme description, and the source caption is
        /// greyed to show it is in the category.
        /// </summary>
        private void copyBtn_Commanding(object sender, EventArgs e)
        {
            List orgFontList = this.Find("IDC_OrgFontList", true) as List;
            IList<Data> items = orgFontList.SelectedItems;

            List categoryList = this.Find("IDC_CurCategoryList", true) as List;
            int cateIdx = this.orgCategoryIndex[categoryList.SelectedItem.Caption];
            bool isExists = false;

            for (int i = 0; i < items.Count; i++)
            {
                FontData fontData = items[i] as FontData;
                for (int j = 0; j < this.categories[cateIdx].Count; j++)
                {
                    if (items[i].Caption.Equals(this.categories[cateIdx].GetAt(j).Caption))
                    {
                        isExists = true;
                        break;
                    }
                }

                if (isExists)
                {
                    isExists = false;
                    continue;
                }

                Image img = fontData.Image;
                fontData.CaptionColor = Brushes.LightGray;
                this.categories[cateIdx].Add(new FontData(fontData.Caption, img, fontData.FontType, fontData.ThemeDesc, 0, false, null));
            }
        }

        /// <summary>
        /// Same as copy, but over every item of the source list's ItemsSource rather than the
        /// selection.
        /// </summary>
        private void copyAllBtn_Commanding(object sender, EventArgs e)
        {
            List orgFontList = this.Find("IDC_OrgFontList", true) as List;
            DataSource items = orgFontList.ItemsSource;

            List categoryList = this.Find("IDC_CurCategoryList", true) as List;
            int cateIdx = this.orgCategoryIndex[categoryList.SelectedItem.Caption];
            bool isExists = false;

            int cnt = items.Count;
            for (int i = 0; i < cnt; i++)
            {
                FontData fontData = items.GetAt(i) as FontData;
                for (int j = 0; j < this.categories[cateIdx].Count; j++)
                {
                    if (items.GetAt(i).Caption.Equals(this.categories[cateIdx].GetAt(j).Caption))
                    {
                        isExists = true;
                        break;
                    }
                }

                if (isExists)
                {
                    isExists = false;
                    continue;
                }

                Image img = fontData.Image;
                fontData.CaptionColor = Brushes.LightGray;
                this.categories[cateIdx].Add(new FontData(fontData.Caption, img, fontData.FontType, fontData.ThemeDesc, 0, false, null));  
            }
        }

        /// <summary>
        /// Removes a name and decrements every index above the removed one, keeping the values
        /// contiguous. For example, A:0, B:1, C:2 minus B gives A:0, C:1. The keys are copied first
        /// because changing dictionary values while enumerating Keys would throw. An unknown name
        /// is a no-op.
        /// </summary>
        public void RemoveOrgListIndex(string name)
        {
            if (!this.orgCategoryIndex.ContainsKey(name))
            {
                return;
            }

            int index = this.orgCategoryIndex[name];
            this.orgCategoryIndex.Remove(name);

            List<string> keyList = this.orgCategoryIndex.Keys.ToList();
            for (int i = 0; i < keyList.Count; i++)
            {
                if (index < this.orgCategoryIndex[keyList[i]])
                {
                    this.orgCategoryIndex[keyList[i]]--;
                }
            }
        }

        /// <summary>
        /// Prepares the sub-dialog: its mode and caption, the built-in names and every current row
        /// caption for the duplicate check, and a proposed name. In add mode the proposal is
        /// IDS_CategoryUser followed by a number one higher than the count of user categories, so
        /// two user categories give " 3". In edit mode it is the selected caption, which is itself
        /// among the current captions.
        /// </summary>
        private void SetFontListAddEditDlg(FontListAddEditDlg dlg, bool isAdd)
        {
            if (null == dlg)
            {
                return;
            }

            dlg.IsAddMode = isAdd;
            dlg.MsgBoxCaption = isAdd ? this.Engine.StringManager.GetString("IDS_AddFontList") : this.Engine.StringManager.GetString("IDS_EditFontList");
            if (dlg.DefaultCategoryList != null)
            {
                dlg.DefaultCategoryList.Clear();
                foreach (string categoryName in this.defaultCategoryNames)
                {
                    dlg.DefaultCategoryList.Add(categoryName);
                }
            }

            List categoryList = this.Find("IDC_CurCategoryList", true) as List;
            if (dlg.CurCategoryList != null)
            {
                dlg.CurCategoryList.Clear();
                for (int i = 0; i < categoryList.ItemsCount; i++)
                {
                    dlg.CurCategoryList.Add(categoryList.GetItemAt(i).Caption);
                }
            }

            if (isAdd)
            {
                int userCnt = 1;    
                for (int i = 0; i < categoryList.ItemsCount; i++)
                {
                    if (this.isUserCategory(categoryList.GetItemAt(i).Caption))
                    {
                        ++userCnt;
                    }
                }

                dlg.NewCategory = this.Engine.StringManager.GetString("IDS_CategoryUser") + string.Format(" {0}", userCnt);
            }
            else
            {
                dlg.NewCategory = categoryList.SelectedItem.Caption;
            }
        }
    }
}
