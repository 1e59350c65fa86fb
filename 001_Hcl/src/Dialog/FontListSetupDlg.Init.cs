namespace Hcl.Dialog
{
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Controls.Manager;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;

    /// <summary>
    /// The font lists as they open and close: the categories set up before (or one per built-in
    /// category with its fonts), the source fonts of a built-in category, the handlers of the
    /// lists and buttons, and the categories kept on OK.
    /// </summary>
    internal sealed partial class FontListSetupDlg
    {
        /// <summary>
        /// The position in this array is the built-in category index: entry i names the category
        /// whose fonts come from FontListManager.GetFonts(i). The source combo is filled in this
        /// same order.
        /// </summary>
        private static readonly string[] defaultCategoryIds =
        {
            "IDS_CategoryAll", "IDS_CategoryHead", "IDS_CategoryBody", "IDS_CategoryDesign", "IDS_CategoryOffice", "IDS_CategorySystem",
        };

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            this.defaultCategoryNames = defaultCategoryIds.Select(id => this.Engine.StringManager.GetString(id)).ToList();
            this.orgCategoryIndex = new Dictionary<string, int>();
            this.categories = new List<DataSource>();
            this.categoryNames = new DataSource(this.Engine);

            // When categories were saved, they replace the built-in ones entirely. When none were
            // saved, each built-in name is paired by index with its own fonts.
            var saved = FontListManager.Categories ?? this.defaultCategoryNames.Select(
                (name, i) => new KeyValuePair<string, IList<string>>(name, FontListManager.GetFonts(i))).ToList();
            foreach (var category in saved)
            {
                DataSource ds = new DataSource(this.Engine);
                ds.Name = category.Key;
                foreach (string font in category.Value)
                {
                    ds.Add(new FontData(font, null, 0, string.Empty, 0, false, null));
                }

                // Dictionary.Add throws on a name it already holds, so no two categories may share
                // a name. The value stored is the category's position in categories.
                this.orgCategoryIndex.Add(ds.Name, this.categories.Count);
                this.categories.Add(ds);
                ds.RefCount++;
                this.categoryNames.Add(ds.Name);
            }

            Combo orgCategoryCombo = this.Find("IDC_OrgCategoryCombo", true) as Combo;
            foreach (string name in this.defaultCategoryNames)
            {
                orgCategoryCombo.AddItem(new Data(name));
            }

            List categoryList = this.Find("IDC_CurCategoryList", true) as List;
            categoryList.ItemsSource = this.categoryNames;

            orgCategoryCombo.Commanding += new EventHandler(this.orgCategoryCombo_Commanding);
            (this.Find("IDC_OrgFontList", true) as List).Commanding += new EventHandler(this.orgFontList_Commanding);
            categoryList.Commanding += new EventHandler(this.curCategoryList_Commanding);
            (this.Find("IDC_CurFontList", true) as List).Commanding += new EventHandler(this.curFontList_Commanding);
            (this.Find("IDC_AddCategory", true) as Button).Commanding += new EventHandler(this.addCategoryBtn_Commanding);
            (this.Find("IDC_EditCategory", true) as Button).Commanding += new EventHandler(this.editCategoryBtn_Commanding);
            (this.Find("IDC_DeleteCategory", true) as Button).Commanding += new EventHandler(this.deleteCategoryBtn_Commanding);
            (this.Find("IDC_DeleteFont", true) as Button).Commanding += new EventHandler(this.deleteFontBtn_Commanding);
            (this.Find("IDC_Copy", true) as Button).Commanding += new EventHandler(this.copyBtn_Commanding);
            (this.Find("IDC_CopyAll", true) as Button).Commanding += new EventHandler(this.copyAllBtn_Commanding);

            // The current category is selected and shown before the source list loads, because
            // LoadOrgList reads the current font list's ItemsSource to grey out fonts.
            categoryList.SelectedIndex = 0;
            this.UpdateUiByCategorySelectChanged();
            orgCategoryCombo.SelectedIndex = 0;
            // The handler is called directly so that the source list is already filled when the
            // dialog opens.
            this.orgCategoryCombo_Commanding(orgCategoryCombo, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the fonts of the built-in category at the index as the source list; a font the
        /// selected category already holds shows grey, as copying leaves it.
        /// </summary>
        private void LoadOrgList(List orgFontList, int category)
        {
            List curFontList = this.Find("IDC_CurFontList", true) as List;
            DataSource ds = new DataSource(this.Engine);
            foreach (string font in FontListManager.GetFonts(category))
            {
                FontData fontData = new FontData(font, null, 0, string.Empty, 0, false, null);
                // Matching is by font name against the current list.
                if (curFontList.ItemsSource.GetIndex(font) >= 0)
                {
                    fontData.CaptionColor = Brushes.LightGray;
                }

                ds.Add(fontData);
            }

            this.AddFontList(orgFontList, ds);
        }

        /// <summary>
        /// Keeps the categories, in their order, with their fonts.
        /// </summary>
        protected override void OnOK()
        {
            // This replaces FontListManager.Categories as a whole, so the next time the dialog
            // opens it reads these lists instead of the built-in ones, even lists left empty.
            FontListManager.Categories = this.categories.Select(
                ds => new KeyValuePair<string, IList<string>>(ds.Name, ds.Select(font => font.Caption).ToList())).ToList();

            base.OnOK();
        }
    }
}
