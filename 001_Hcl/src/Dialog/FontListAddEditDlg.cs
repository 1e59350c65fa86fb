/*
 * Asks for a font-list category name, in add or edit mode. The caller sets IsAddMode, both name
 * lists, NewCategory and MsgBoxCaption before ShowDialog, because InitControl reads them when the
 * dialog opens. OK is refused when the typed name is in either list; otherwise NewCategory holds
 * the typed text for the caller to read. The OK button is disabled while the name is blank or only
 * whitespace.
 */
namespace Hcl.Dialog
{
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using System.Collections.Generic;
    using System.Windows.Controls;

    internal sealed class FontListAddEditDlg : Dialog
    {
        private Edit fontListNameWidget;
        private DialogButton addEditWidget;

        public bool IsAddMode { get; set; }

        public IList<string> DefaultCategoryList { get; set; }

        public IList<string> CurCategoryList { get; set; }

        public string NewCategory { get; set; }

        public string MsgBoxCaption { get; set; }

        /// <summary>
        /// Defaults give add mode with empty lists and an empty name, so OnOK's duplicate check has
        /// non-null lists even if the caller sets nothing.
        /// </summary>
        public FontListAddEditDlg(Engine engine)
            : base(engine, "common_fontlist_add_edit_dlg.xml")
        {
            this.IsAddMode = true;
            this.DefaultCategoryList = new List<string>();
            this.CurCategoryList = new List<string>();
            this.NewCategory = string.Empty;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            this.InitControl();
        }

        /// <summary>
        /// Names are matched exactly and case-sensitively. NewCategory is updated even when the
        /// name is refused, and the text is reselected so the user can retype it.
        /// </summary>
        protected override void OnOK()
        {
            if (null == this.fontListNameWidget)
            {
                return;
            }

            if (null == this.DefaultCategoryList || null == this.CurCategoryList)
            {
                return;
            }

            this.NewCategory = this.fontListNameWidget.Text;

            if (this.DefaultCategoryList.Contains(this.NewCategory)
                  || this.CurCategoryList.Contains(this.NewCategory))
            {
                this.Engine.Framework.ErrorMessage(this.Engine.StringManager.GetString("IDS_CartegoryNameDuplicatedMsg"), this.MsgBoxCaption);
                this.fontListNameWidget.SelectAll();
                return;
            }

            base.OnOK();
        }

        /// <summary>
        /// Edit mode takes the window caption from MsgBoxCaption and relabels the OK button; add
        /// mode keeps the layout's caption and label.
        /// </summary>
        private void InitControl()
        {
            if (!this.IsAddMode)
            {
                this.Caption = this.MsgBoxCaption;
            }
            
            this.fontListNameWidget = this.Find("IDC_FontListNameEdit", true) as Edit;
            if (null != this.fontListNameWidget)
            {
                this.fontListNameWidget.Text = this.NewCategory;
                this.fontListNameWidget.SelectAll();
                // The handler is attached after the initial text is set, so the seeded name does
                // not trigger it and the button keeps its layout state until the first edit.
                this.fontListNameWidget.TextChanged += new TextChangedEventHandler(this.FontListAddEditDlg_FontListNameWidget_TextChanged);
            }

            this.addEditWidget = this.Find("IDC_Ok", true) as DialogButton;
            if (this.addEditWidget != null && !this.IsAddMode)
            {
                this.addEditWidget.Caption = this.Engine.StringManager.GetString("IDS_Modify");
            }
        }

        /// <summary>
        /// Enables OK only while the name contains a non-whitespace character.
        /// </summary>
        private void FontListAddEditDlg_FontListNameWidget_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (null == this.fontListNameWidget || null == this.addEditWidget)
            {
                return;
            }

            this.addEditWidget.IsEnabled = !string.IsNullOrWhiteSpace(this.fontListNameWidget.Text);
        }
    }
}
