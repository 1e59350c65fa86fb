/*
 * Runs the pivot-table dialog where the user names a calculated field, builds its formula from a
 * list of source fields, and adds, edits or deletes that field. The dialog holds no pivot data
 * itself. The host subscribes six events, which supply the source-field and formula-field lists,
 * look up a stored formula, decide on quoting, store or delete a field, and recalculate the table.
 * OnInitDialog finds the controls and hooks their handlers, then fills the lists, a default name
 * with a placeholder formula, and the button state. Each text change or command re-runs
 * InitBtnState, and OK or Cancel recalculates once any store or delete succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Office.Container.Dlg;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
    internal class PivotFieldFormulaDlg : HclParameterSetDlg
    {
        /// <summary>
        /// True while the name combo is being typed in or chosen from, so InitBtnState reads its
        /// EditingText; AddEditFormulaField resets it so Text is read instead.
        /// </summary>
        protected bool IsEditFormula { get; set; }
        /// <summary>
        /// True while the editor still holds the placeholder written by InitFormulaString; the next
        /// field insert then replaces the whole formula instead of merging into it.
        /// </summary>
        protected bool IsInitFormula { get; set; }
        /// <summary>
        /// Set once SetFormulaField accepts an add, edit or delete; OnOK and OnCancel then ask the
        /// host to recalculate.
        /// </summary>
        protected bool IsModified { get; set; }

        // Controls
        private Combo formulaFields;
        private List listFields;
        private Edit editFormula;
        private Button btnAddEdit;
        private Button btnDelete;

        private bool disposed;

        /// <summary>
        /// Host callbacks, invoked directly without null checks, so they must be subscribed before
        /// the dialog initializes or uses them. SetFormulaField takes the name, the formula and a
        /// delete flag, and returns whether the host accepted the change.
        /// </summary>
        public event System.Func<DataSource> GetFields;
        public event System.Func<DataSource> GetFormulaFields;
        public event System.Func<string, string> GetFormula;
        public event System.Func<string, bool> NeedsQuotes;
        public event System.Func<bool> RecalcPivotTable;
        public event System.Func<string, string, bool, bool> SetFormulaField;

        public PivotFieldFormulaDlg(Engine engine)
            : base(engine, "hcell_pivot_field_formula_dlg.xml")
        {
        }

        /// <summary>
        /// Guarded by disposed so a second call does nothing; with disposing true it releases the
        /// list item sources and the delete image and unhooks the handlers added in OnInitDialog
        /// before handing off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                this.UnregisterEvent();

                if (formulaFields != null)
                {
                    if (formulaFields.ItemsSource != null)
                        formulaFields.ItemsSource.Dispose();
                    formulaFields.TextChanged -= OnEditFormulaFields;
                    formulaFields.Commanding -= OnChangeFormulaFields;
                    formulaFields = null;
                }

                if (listFields != null)
                {
                    if (listFields.ItemsSource != null)
                        listFields.ItemsSource.Dispose();
                    listFields.ItemDoubleClick -= OnAddField;
                    listFields = null;
                }

                if (editFormula != null)
                {
                    editFormula.TextChanged -= OnEditFormulaFields;
                    editFormula = null;
                }

                if (btnAddEdit != null)
                {
                    btnAddEdit.Commanding -= OnAddEditFormulaField;
                    btnAddEdit = null;
                }

                if (btnDelete != null)
                {
                    btnDelete.Commanding -= OnDeleteFormulaField;

                    if (btnDelete.Image != null)
                    {
                        btnDelete.Image.Dispose();
                        btnDelete.Image = null;
                    }

                    btnDelete = null;
                }

                // The insert button is not kept in a field, so it is looked up again by id to
                // unhook it.
                ICheckable insertFieldString = this.Find("IDC_InsertFieldString", true) as ICheckable;
                if (insertFieldString != null)
                    insertFieldString.Commanding -= OnAddField;

                formulaFields = null;
                listFields = null;
                editFormula = null;
                btnAddEdit = null;
                btnDelete = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

        private void UnregisterEvent()
        {
            GetFields.Dispose();
            GetFormulaFields.Dispose();
            GetFormula.Dispose();
            NeedsQuotes.Dispose();
            RecalcPivotTable.Dispose();
            SetFormulaField.Dispose();
        }

        /// <summary>
        /// Order matters here: InitFieldName searches the source list filled by InitFieldList, and
        /// InitBtnState reads the combo text and the formula that InitFieldName has just set.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // Controls : Pulldown
            formulaFields = this.Find("IDC_FormulaFields", true) as Combo;
            if (formulaFields != null)
            {
                formulaFields.TextChanged += OnEditFormulaFields;
                formulaFields.Commanding += OnChangeFormulaFields;
            }

            // Controls : List
            listFields = this.Find("IDC_Fields", true) as List;
            if (listFields != null)
            {
                listFields.ItemDoubleClick += OnAddField;
            }

            // Controls : Edit
            editFormula = this.Find("IDC_Formula", true) as Edit;
            if (editFormula != null)
            {
                editFormula.TextChanged += OnEditFormulaFields;
            }

            // Controls : Button
            btnAddEdit = this.Find("IDC_AddEditField", true) as Button;
            if (btnAddEdit != null)
            {
                btnAddEdit.Commanding += OnAddEditFormulaField;
            }

            btnDelete = this.Find("IDC_DeleteField", true) as Button;
            if (btnDelete != null)
            {
                btnDelete.Commanding += OnDeleteFormulaField;
                btnDelete.Image = Engine.ImageManager.GetImage("dlg_delete.png");
            }

            ICheckable insertFieldString = this.Find("IDC_InsertFieldString", true) as ICheckable;
            if (insertFieldString != null)
                insertFieldString.Commanding += OnAddField;

            // Init
            InitFieldList();
            InitFormulaFields();
            InitFieldName();
            InitBtnState();
        }

        protected void InitFieldList()
        {
            if (listFields != null)
            {
                listFields.RemoveAll();
                DataSource dataSource = this.GetFields();
                if (dataSource != null)
                {
                    listFields.ItemsSource = dataSource;
                }
                // Preselects the first source field, so inserting works before the user clicks
                // one.
                listFields.SelectedIndex = 0;
            }
        }

        protected void InitFormulaFields()
        {
            if (formulaFields != null)
            {
                formulaFields.RemoveAll();
                DataSource dataSource = this.GetFormulaFields();
                if (dataSource != null)
                {
                    formulaFields.ItemsSource = dataSource;
                }
            }
        }

        /// <summary>
        /// Derives the add/edit and delete buttons from the current name and formula. An empty name
        /// disables both. A name matching an existing formula field shows the edit icon and enables
        /// both. A new name that no source field uses keeps the add icon, with add enabled only
        /// when the formula is non-empty. A name equal to a source-field caption, or no combo at
        /// all, disables both. For example, with source fields Sales and Qty, typing Qty disables
        /// both buttons.
        /// </summary>
        protected void InitBtnState()
        {
            if (btnAddEdit == null || btnDelete == null)
                return;

            string fieldName = null;
            if (formulaFields != null)
            {
                if (IsEditFormula)
                    fieldName = formulaFields.EditingText;
                else
                    fieldName = formulaFields.Text;
            }

            if (fieldName != null)
            {
                // no field inputed
                if (fieldName.Length == 0)
                {
                    string tooltip = Engine.StringManager.GetString("IDS_FORMULA_FIELD_ADD");
                    btnAddEdit.Image = Engine.ImageManager.GetImage("dlg_add.png");
                    btnAddEdit.ToolTip = tooltip;
                    btnAddEdit.IsEnabled = false;
                    btnDelete.IsEnabled = false;
                    return;
                }

                string formula = null;
                if (editFormula != null)
                {
                    formula = editFormula.Text;
                }

                if (string.IsNullOrEmpty(formula))
                {
                    btnAddEdit.IsEnabled = false;
                }
                else
                {
                    btnAddEdit.IsEnabled = true;
                }

                // Delete stays off unless the name turns out to be an existing formula field in
                // the check below.
                btnDelete.IsEnabled = false;
            }


            // field already exist in formula list.
            if (fieldName != null && FindFormulaField(fieldName) == true)
            {
                string tooltip = Engine.StringManager.GetString("IDS_FORMULA_FIELD_EDIT");
                btnAddEdit.Image = Engine.ImageManager.GetImage("dlg_edit.png");
                btnAddEdit.ToolTip = tooltip;
                btnAddEdit.IsEnabled = true;
                btnDelete.IsEnabled = true;
                return;
            }

            // new field has been inputed
            if (fieldName != null && FindField(fieldName) == false)
            {
                string tooltip = Engine.StringManager.GetString("IDS_FORMULA_FIELD_ADD");
                btnAddEdit.Image = Engine.ImageManager.GetImage("dlg_add.png");
                btnAddEdit.ToolTip = tooltip;
                btnDelete.IsEnabled = false;
                return;
            }

            // field does not exist in formula list.
            {
                string tooltip = Engine.StringManager.GetString("IDS_FORMULA_FIELD_ADD");
                btnAddEdit.Image = Engine.ImageManager.GetImage("dlg_add.png");
                btnAddEdit.ToolTip = tooltip;
                btnAddEdit.IsEnabled = false;
                btnDelete.IsEnabled = false;
            }
        }

        /// <summary>
        /// Exact, case-sensitive caption match against the formula-field list; an unset
        /// ItemsSource gives false.
        /// </summary>
        private bool FindFormulaField(string formulaField)
        {
            if (formulaFields.ItemsSource == null)
                return false;

            foreach (Data data in formulaFields.ItemsSource)
            {
                if (data.Caption.CompareTo(formulaField) == 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the same exact, case-sensitive caption test as FindFormulaField, but against the
        /// source-field list; InitBtnState uses it to tell a brand-new name from one that clashes
        /// with a source field.
        /// </summary>
        private bool FindField(string formulaField)
        {
            if (listFields.ItemsSource == null)
                return false;

            foreach (Data data in listFields.ItemsSource)
            {
                if (data.Caption.CompareTo(formulaField) == 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Shared by the combo's and the formula editor's TextChanged, so every keystroke in either
        /// one recomputes the buttons.
        /// </summary>
        private void OnEditFormulaFields(object sender, System.Windows.RoutedEventArgs e)
        {
            IsEditFormula = true;
            InitBtnState();
        }

        /// <summary>
        /// Runs when a name is chosen from the combo. It loads that field's stored formula from the
        /// host into the editor, or leaves the editor unchanged when GetFormula returns null.
        /// </summary>
        private void OnChangeFormulaFields(object sender, EventArgs e)
        {
            if (formulaFields != null)
            {
                IsEditFormula = true;
                string formula = this.GetFormula(formulaFields.EditingText);
                if (formula != null)
                {
                    editFormula.Text = formula;
                }
                InitBtnState();
            }
        }

        private void OnAddEditFormulaField(object sender, EventArgs e)
        {
            AddEditFormulaField();
        }

        private void OnDeleteFormulaField(object sender, EventArgs e)
        {
            DeleteFormulaField();
        }

        /// <summary>
        /// Inserts the selected source field's caption at the caret, rebuilding the whole formula
        /// behind a fresh leading '='. It wraps the caption in single quotes when NeedsQuotes says
        /// so, and pads it with spaces where its neighbours are not spaces. Example: "=A+B" with
        /// the caret at 3 and caption Qty gives "=A+ Qty B". With the caret at the end, the loop
        /// never reaches it, so the caption is appended after a space; an empty formula becomes "=
        /// Qty".
        /// </summary>
        private void OnAddField(object sender, EventArgs e)
        {
            if (listFields == null)
                return;

            if (listFields.SelectedIndex >= 0)
            {
                bool bInsertPose = false;   // insert when selection start is end of formula
                bool bInsert = false;       // insert field
                bool bNeedsQuotes = false;

                string fieldCaption = listFields.SelectedItem.Caption;
                string formula = editFormula.Text;
                StringBuilder strBuilder = new StringBuilder();

                int selectionStart = editFormula.SelectionStart;
                int selectionLength = editFormula.SelectionLength;

                strBuilder.Append('=');
                int len = formula.Length;
                if (selectionStart == len)
                {
                    bInsertPose = true;
                }

                if (fieldCaption.Length > 0 && NeedsQuotes(fieldCaption))
                {
                    bNeedsQuotes = true;
                }

                if (IsInitFormula == false)
                {
                    // Index 0 is skipped only when it holds '=', because the builder already
                    // starts with one.
                    for (int i = 0; i < len; i++)
                    {
                        if (i != 0 || formula[0] != '=')
                        {
                            if (selectionStart == i)
                            {
                                if (i > 0 && formula[i - 1] != ' ')
                                    strBuilder.Append(' ');

                                if (bNeedsQuotes == false)
                                    strBuilder.Append(fieldCaption);
                                else
                                    strBuilder.AppendFormat("'{0}'", fieldCaption);         // caption("gender"), formula("'gender'"), formulaField("gender")

                                if (formula[i] != ' ')
                                    strBuilder.Append(' ');

                                bInsert = true;
                            }

                            strBuilder.Append(formula[i]);
                        }
                    }

                    if (bInsert == false)
                    {
                        if (strBuilder[strBuilder.Length - 1] != ' ')
                            strBuilder.Append(' ');

                        if (bNeedsQuotes == false)
                            strBuilder.AppendFormat("{0}", fieldCaption);
                        else
                            strBuilder.AppendFormat("'{0}'", fieldCaption);
                    }
                }
                else
                {
                    // The placeholder is discarded entirely: "= 0" plus Qty becomes "=Qty", and
                    // the caret goes to the end.
                    strBuilder.Clear();
                    if (bNeedsQuotes == false)
                        strBuilder.AppendFormat("={0}", fieldCaption);
                    else
                        strBuilder.AppendFormat("='{0}'", fieldCaption);

                    IsInitFormula = false;
                    bInsertPose = true;
                }

                // When inserting at the end or over the placeholder, the caret moves past the new
                // text; otherwise the old selection offsets are restored unchanged.
                if (bInsertPose)
                    selectionStart = strBuilder.Length;

                editFormula.Text = strBuilder.ToString();
                editFormula.Focus();
                editFormula.Select(selectionStart, selectionLength);
            }
        }

        /// <summary>
        /// Puts a placeholder formula in the editor and flags it, so OnAddField replaces the
        /// placeholder rather than extending it.
        /// </summary>
        protected void InitFormulaString()
        {
            editFormula.Text = "= 0";
            IsInitFormula = true;
        }


        /// <summary>
        /// Stores the combo's name with the editor's formula through the host. On success it marks
        /// the dialog modified, reloads the formula-field list and disables add/edit until
        /// something changes; on failure add/edit stays enabled for a retry. Either way the source
        /// list is reloaded and the button shows the edit icon. Delete is enabled only after a
        /// successful store of a non-empty formula. Returns whether the host accepted the field.
        /// </summary>
        protected bool AddEditFormulaField()
        {
            bool isOK = false;
            string fieldName = formulaFields.EditingText;
            string formula = editFormula.Text;

            bool result = this.SetFormulaField(fieldName, formula, false);
            if (result == true)
            {
                IsModified = true;
                isOK = true;
                InitFormulaFields();

                btnAddEdit.IsEnabled = false;
            }
            else
            {
                btnAddEdit.IsEnabled = true;
            }

            IsEditFormula = false;
            InitFieldList();

            string tooltip = Engine.StringManager.GetString("IDS_FORMULA_FIELD_EDIT");
            btnAddEdit.Image = Engine.ImageManager.GetImage("dlg_edit.png");
            btnAddEdit.ToolTip = tooltip;

            if (result == true && !string.IsNullOrEmpty(formula))
                btnDelete.IsEnabled = true;

            return isOK;
        }

        /// <summary>
        /// Asks the host to delete the named field by passing a null formula with the delete flag
        /// set. It then reloads both lists, clears the name and recomputes the buttons, which with
        /// an empty name disables both. The lists are reloaded even when the host refuses.
        /// </summary>
        public bool DeleteFormulaField()
        {
            bool isOk = false;
            string fieldName = formulaFields.EditingText;


            if (this.SetFormulaField(fieldName, null, true) == true)
            {
                IsModified = true;
                isOk = true;
            }

            InitFieldList();
            InitFormulaFields();

            formulaFields.Text = "";

            InitBtnState();

            return isOk;
        }

        /// <summary>
        /// Proposes the first name built from the IDS_Field resource text plus a counter starting
        /// at 1 that no source-field caption matches exactly; with counters 1 and 2 taken it yields
        /// 3. It walks listFields.ItemsSource as filled by InitFieldList, then puts the name in the
        /// combo and the placeholder in the editor.
        /// </summary>
        protected void InitFieldName()
        {
            bool IsExist = true;
            int seq = 1;

            string strFieldName = Engine.StringManager.GetString("IDS_Field");
            StringBuilder strResult = new StringBuilder();

            while (IsExist)
            {
                strResult.Clear();
                strResult.AppendFormat("{0}{1}", strFieldName, seq);
                IsExist = false;
                foreach (Data data in listFields.ItemsSource)
                {
                    if (data.Caption.CompareTo(strResult.ToString()) == 0)
                    {
                        IsExist = true;
                        break;
                    }
                }

                seq++;
            }

            formulaFields.Text = strResult.ToString();

            InitFormulaString();
        }

        /// <summary>
        /// Commits any pending add or edit first and keeps the dialog open if the host rejects it;
        /// only then does it recalculate the pivot table, if anything changed.
        /// </summary>
        protected override void OnOK()
        {
            if (btnAddEdit.IsEnabled)
            {
                bool result = AddEditFormulaField();
                if (result == false)
                    return;
            }

            if (IsModified)
            {
                this.RecalcPivotTable();
            }

            base.OnOK();
        }

        /// <summary>
        /// Nothing here undoes fields the host already stored or deleted, so a modified dialog
        /// recalculates on Cancel too.
        /// </summary>
        protected override void OnCancel()
        {
            if (IsModified)
            {
                this.RecalcPivotTable();
            }
            base.OnCancel();
        }
    }
}
