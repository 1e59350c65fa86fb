using System;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Datas;
using Hnc.Controls.Datas.Maps;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using AttrType = Hnc.Controls.AttrType;

namespace Hcl.Dialog
{
    /// <summary>
    /// Dialog that either pastes one defined name or manages them, chosen by the ID_IsManageMode
    /// item of the parameter set; nonzero means manage mode.
    /// </summary>
    internal class ManageDefinedNameDlg : HclParameterSetDlg
    {
        #region constant values
        /// <summary>
        /// Manage defined name dialog set id
        /// </summary>
        public enum SetId
        {
            Main = (0),
        }
        /// <summary>
        /// Dialog item id
        /// </summary>
        public enum ItemId
        {
            ID_IsManageMode    = (0),
            ID_NameArray	   = (1),
        }
        /// <summary>
        /// Name set id
        /// </summary>
        public enum NameId
        {
            /// <summary>
            /// Column order of each name row; NameId values are used as column indexes into the
            /// list view, so they must match the row built in UpdateNameList.
            /// </summary>
            Name			= (0),	
            Value			= (1),
            ReferenceField	= (2),
            Range			= (3),
            Description		= (4),
            /// <summary>
            /// No column is added for ImageIndex; rows hold only the first five values.
            /// </summary>
            ImageIndex		= (5),
        }
        #endregion
        private Button buttonAdd;
        private Button buttonEdit;
        private Button buttonDelete;
        private Button buttonOk;
        private Button buttonCancel;
        private Button buttonPasteAll;
        private ListView listNames;
        private bool disposed;

        /// <summary>
        /// Occurs when the Add button is clicked
        /// </summary>
        public event Action AddName;
        /// <summary>
        /// Occurs when the Edit button is clicked
        /// </summary>
        public event Action<string, string> EditName;
        /// <summary>
        /// Occurs when the Delete button is clicked
        /// </summary>
        public event Action<string[], string[], int> DeleteNames;
        /// <summary>
        /// Occurs when the Pasting a Name is done
        /// </summary>
        public event Action<string> PasteName;
        /// <summary>
        /// Occurs when the PasteAll button is clicked
        /// </summary>
        public event Func<bool> PasteAllNames;

        /// <summary>
        /// Initializes a new instance of the <see cref="ManageDefinedNameDlg"/> class.
        /// </summary>
        /// <param name="engine">The cross-platform engine</param>
        public ManageDefinedNameDlg(Engine engine)
            : base(engine, "hcell_manage_defined_name_dlg.xml")
        {

        }

        #region IDisposable implementations
        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="ManageDefinedNameDlg"/>
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both 
        /// managed and unmanaged resources; <c>false</c> to 
        /// release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Dispose may be called more than once; later calls do nothing.
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                // Handlers are released before the control references are cleared.
                this.UnregisterEvent();

                this.buttonAdd = null;
                this.buttonEdit = null;
                this.buttonDelete = null;
                this.buttonOk = null;
                this.buttonCancel = null;
                this.buttonPasteAll = null;
                this.listNames = null;
            }

            // The base class is disposed before the flag is set, so a failing base dispose leaves
            // the dialog eligible for another try.
            base.Dispose(disposing);

            this.disposed = true;
        }

        /// <summary>
        /// Unregister events
        /// </summary>
        private void UnregisterEvent()
        {
            this.AddName.Dispose();
            this.EditName.Dispose();
            this.DeleteNames.Dispose();
            this.PasteName.Dispose();
            this.PasteAllNames.Dispose();

        }
        #endregion

        #region overriden methods
        /// <summary>
        /// Called when dialog is initialized
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            this.buttonOk = this.Find("IDC_Ok", true) as Button;
            this.buttonCancel = this.Find("IDC_Cancel", true) as Button;
            this.buttonPasteAll = this.Find("IDC_PasteAll", true) as Button;
            this.buttonAdd = this.Find("IDC_Add", true) as Button;
            this.buttonEdit = this.Find("IDC_Edit", true) as Button;
            this.buttonDelete = this.Find("IDC_Delete", true) as Button;
            this.listNames = this.Find("IDC_NameList", true) as ListView;

            // Controls are looked up by their ids in the dialog XML; a missing id leaves the field
            // null and the handler registration throws.
            this.buttonPasteAll.Commanding += new EventHandler(buttonPasteAll_Commanding);
            this.buttonAdd.Commanding += new EventHandler(this.buttonAdd_Commanding);
            this.buttonEdit.Commanding += new EventHandler(this.buttonEdit_Commanding);
            this.buttonDelete.Commanding += new EventHandler(this.buttonDelete_Commanding);

            this.listNames.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.listNames_SelectionChanged);
            this.listNames.ItemDbClicked += new System.Windows.RoutedEventHandler(this.listNames_ItemDbClicked);

            // Layout depends on the mode and must run before the list is filled so the selection
            // mode is set first.
            InitLayout();

            this.UpdateNameList();
        }

        /// <summary>
        /// Called when OK button is clicked
        /// </summary>
        protected override void OnOK()
        {
            // In paste mode OK needs exactly one selected name; with none it returns without
            // closing.
            if (this.Set.GetInt((int)ItemId.ID_IsManageMode) == 0)
            {
                var selectedIndexes = this.listNames.SelectedIndexes;

                if (selectedIndexes == null || selectedIndexes.Count == 0)
                {
                    return;
                }

                // Single selection mode is set in paste mode, so only the first selected index is
                // used.
                var item = this.listNames.GetItem(selectedIndexes[0], (int)NameId.Name, false) as string;
                this.PasteName(item);
            }

            // In manage mode OK only closes the dialog, since the button is captioned Close there.
            base.OnOK();
        }
        #endregion

        #region event handling methods
        /// <summary>
        /// Handles the Commanding event of the PasteAll button
        /// </summary>
        /// <param name="sender">Event sources</param>
        /// <param name="e">Event arguments</param>
        private void buttonPasteAll_Commanding(object sender, EventArgs e)
        {
            // The dialog closes only when the handler reports success, and it skips the
            // paste-one-name step in OnOK.
            if(this.PasteAllNames())
            {
                base.OnOK();
            }
        }

        /// <summary>
        /// Handles the Commanding event of the Add button
        /// </summary>
        /// <param name="sender">Event sources</param>
        /// <param name="e">Event arguments</param>
        private void buttonAdd_Commanding(object sender, EventArgs e)
        {
            // The dialog is closed through OnOK first, then the Add handler runs.
            this.OnOK();
            this.AddName();
        }

        /// <summary>
        /// Handles the Commanding event of the Edit button
        /// </summary>
        /// <param name="sender">Event sources</param>
        /// <param name="e">Event arguments</param>
        private void buttonEdit_Commanding(object sender, EventArgs e)
        {
            this.OnEdit();
        }      

        /// <summary>
        /// Handles the Commanding event of the Delete button
        /// </summary>
        /// <param name="sender">Event sources</param>
        /// <param name="e">Event arguments</param>
        private void buttonDelete_Commanding(object sender, EventArgs e)
        {
            var selectedIndexes = this.listNames.SelectedIndexes;
            // Delete is enabled only for one or more selected rows, so count is at least one here.
            var count = selectedIndexes.Count;
            var refField = new string[count];
            var name = new string[count];

            for (int i = 0; i < count; i++)
            {
                name[i] = this.listNames.GetItem(selectedIndexes[i], (int)NameId.Name, false) as string;
                // The Range column, not ReferenceField, is sent as the reference for each name.
                refField[i] = this.listNames.GetItem(selectedIndexes[i], (int)NameId.Range, false) as string;
            }
            this.DeleteNames(name, refField, count);
        }

        /// <summary>
        /// Handles the SelectionChanged event of the ListNames
        /// </summary>
        /// <param name="sender">Event sources</param>
        /// <param name="e">Event arguments</param>
        private void listNames_SelectionChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            this.UpdateButtons();
        }

        /// <summary>
        /// Handles the ItemDbClicked event of the ListNames
        /// </summary>
        /// <param name="sender">Event sources</param>
        /// <param name="e">Event arguments</param>
        private void listNames_ItemDbClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            var selectedIndexes = this.listNames.SelectedIndexes;

            // Double-click acts only when exactly one row is selected.
            if (selectedIndexes != null && selectedIndexes.Count == 1)
            {
                // Manage mode edits the clicked name; paste mode pastes it and closes.
                if (this.Set.GetInt((int)ItemId.ID_IsManageMode) != 0)
                {
                    OnEdit();
                }
                else
                {
                    this.OnOK();
                }
            }
        }
        #endregion
        private void InitLayout()
        {
            if (this.Set.GetInt((int)ItemId.ID_IsManageMode) != 0)
            {
                this.Caption = this.Engine.StringManager.GetString("IDS_ManageDefinedNameDlg");
                // Extended selection lets several names be deleted at once in manage mode.
                this.listNames.SelectionMode = ListSelectionMode.Extended;
                this.buttonOk.Caption = this.Engine.StringManager.GetString("IDS_Close");
                this.buttonCancel.Visibility = AttrType.Visibility.Hidden;
                this.buttonPasteAll.Visibility = AttrType.Visibility.Hidden;
                this.Find("IDC_ManageButtons", true).Visibility = AttrType.Visibility.Visible;
            }
            else
            {
                this.Caption = this.Engine.StringManager.GetString("IDS_PasteDefinedNameDlg");
                this.Help = "/menu/formula/name/name(use_formula).htm";
                this.listNames.SelectionMode = ListSelectionMode.Single;
                this.buttonOk.Caption = this.Engine.StringManager.GetString("IDS_Ok");
                this.buttonCancel.Visibility = AttrType.Visibility.Visible;
                this.buttonPasteAll.Visibility = AttrType.Visibility.Visible;
                this.Find("IDC_ManageButtons", true).Visibility = AttrType.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Update Name list
        /// </summary>
        public void UpdateNameList()
        {
            this.listNames.Clear();

            // Index 1 is ID_NameArray; each element is a set whose string items follow the NameId
            // order.
            HncParameterSetModule.HncParameterArray paraArray = this.Set.GetItemArray(1);
            for (int i = 0, count = paraArray.GetCount(); i < count; i++)
            {
                HncParameterSetModule.HncParameterSet definedNameSet = paraArray.GetItemSet(i);
                String name = definedNameSet.GetString(0); //Name
                String value = definedNameSet.GetString(1); //Value
                String refField = definedNameSet.GetString(2); //Ref Field
                // The reference is shown as a formula, for example Sheet1!$A$1 becomes
                // =Sheet1!$A$1.
                refField = refField.Insert(0, "=");
                String range = definedNameSet.GetString(3); //Range
                String description = definedNameSet.GetString(4); //Description
                // Line breaks are flattened so a multi-line description fits one list row.
                description = description.Replace("\r\n", " ");

                this.listNames.AddRow(new object[]
                {
                    name,
                    value,
                    refField,
                    range,
                    description
                });
            }

            this.UpdateButtons();
        }

        /// <summary>
        /// Update buttons
        /// </summary>
        private void UpdateButtons()
        {
            var count = this.listNames.SelectedIndexes.Count;

            // In manage mode OK is always enabled; in paste mode only with exactly one selection.
            this.buttonOk.IsEnabled = this.Set.GetInt((int)ItemId.ID_IsManageMode) != 0 || count == 1;
            this.buttonEdit.IsEnabled = count == 1;
            this.buttonDelete.IsEnabled = count > 0;
        }

        private void OnEdit()
        {
            // OnOK runs before reading the selection, so in paste mode the name is also pasted and
            // the dialog closed before the Edit handler runs.
            this.OnOK();
            var selectedIndexes = this.listNames.SelectedIndexes;
            var name = this.listNames.GetItem(selectedIndexes[0], (int)NameId.Name, false) as string;
            // Edit is enabled only with one selected row, so index 0 is that row.
            var refField = this.listNames.GetItem(selectedIndexes[0], (int)NameId.Range, false) as string;
            this.EditName(name, refField);
        }
    }
}
