/*
 * Collects a defined name, its description, its scope and the range or formula it refers to,
 * storing each in the dialog's parameter set Set through Binder. OnInitDialog fills the scope
 * combo with an integrated-document entry followed by the sheets from ID_SheetList, then sets the
 * caption and scope from the ID_ModeAdd value. On OK, CheckControlValue validates through the
 * ValidDefinedName, GetNameNum and GetName handlers. GetErrorString turns its code into a message,
 * and OnInsertDefineName must accept Set before the dialog closes. Focus handlers on the three
 * fields call CheckActionExecute, and the reference field's result gates its key input.
 */
using Hcl.Widgets;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using System;
using System.Windows;
using System.Windows.Input;

namespace Hcl.Dialog
{
    public class DefineDefinedNameDlg : HclRangePickableDlg
    {
        private bool disposed = false;
        /// <summary>
        /// Holds the name loaded when ID_ModeAdd is 0; OnOK compares it with the edited text to
        /// tell a rename from an unchanged name.
        /// </summary>
        private string oldName = string.Empty;
        /// <summary>
        /// Set by SelectRefField from CheckActionExecute; while false, PreviewKeyDownRefField marks
        /// every key in the reference field as handled. It starts true, so typing works before the
        /// first focus.
        /// </summary>
        private bool enableKeyDownRefField = true;
        /// <summary>
        /// Indexes of items in Set; ID_SheetList is an array of sheet names, and ID_ModeAdd chooses
        /// the caption and scope handling in OnInitDialog.
        /// </summary>
        public enum ItemId : int{None = -1, ID_NewName = 0, ID_ModeAdd = 1, ID_ImageIndex = 2, IDC_NameDescription = 3, IDC_DefinedNameRange = 4, IDC_DefinedName = 5, IDC_ReferenceField = 6, ID_SheetList = 7, IDC_CallByManage = 8}
        public enum SetId : int{Main = 0}
        public DefineDefinedNameDlg(Engine engine) : base(engine, "hcell_define_defined_name_dlg.xml")
        {
        }

        /// <summary>
        /// The disposed flag turns repeated calls into no-ops; handlers are released only on
        /// explicit disposal, before the base class releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
                UnregisterEvent();

            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Looks the controls up again by name, because no references to them are kept, and
        /// detaches the GotFocus handlers attached in OnInitDialog.
        /// </summary>
        private void UnregisterEvent()
        {
            ValidDefinedName.Dispose();
            GetNameNum.Dispose();
            GetName.Dispose();
            OnInsertDefineName.Dispose();

            Edit edit1 = Find("IDC_DefinedName", true) as Edit;
            if (edit1 != null)
                edit1.GotFocus -= new RoutedEventHandler(SelectDefinedName);

            Edit edit2 = Find("IDC_NameDescription", true) as Edit;
            if (edit2 != null)
                edit2.GotFocus -= new RoutedEventHandler(SelectDefinedNameDesc);

            PickRangePanel panel = Find("IDC_ReferenceField", true) as PickRangePanel;
            if (panel != null)
                panel.GotFocus -= new RoutedEventHandler(SelectRefField);
        }

        public event Func<string, int> ValidDefinedName;
        public event Func<string, int, int> GetNameNum;
        public event Func<int, HncParameterSet, bool> GetName;
        public event Func<HncParameterSet, bool> OnInsertDefineName;

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            Edit edit1 = Find("IDC_DefinedName", true) as Edit;
            if (edit1 != null)
            {
                Binder.BindEdit(edit1, Set, (int)DefineDefinedNameDlg.ItemId.IDC_DefinedName, false);
                edit1.GotFocus += new RoutedEventHandler(SelectDefinedName);
            }

            Edit edit2 = Find("IDC_NameDescription", true) as Edit;
            if (edit2 != null)
            {
                Binder.BindEdit(edit2, Set, (int)DefineDefinedNameDlg.ItemId.IDC_NameDescription, true);
                edit2.GotFocus += new RoutedEventHandler(SelectDefinedNameDesc);
            }

            Combo combo = Find("IDC_DefinedNameRange", true) as Combo;
            if (combo != null)
            {
                // Index 0 is the integrated-document entry and sheet names follow in ID_SheetList
                // order, so combo index k is sheet k-1; callers subtract one, which gives -1 for
                // the whole document.
                string integralDocument = Engine.StringManager.GetString("IDS_IntegratedDocument");
                combo.AddItem(new Hnc.Controls.Widgets.Data(integralDocument));
                HncParameterArray array = Set.GetItemArray((int)DefineDefinedNameDlg.ItemId.ID_SheetList);
                int count = array.GetCount();
                for (int item = 0; item < count; item++)
                    combo.AddItem(new Hnc.Controls.Widgets.Data(array.GetString(item)));

                Binder.BindSelect(combo, Set, 9, (int)DefineDefinedNameDlg.ItemId.IDC_DefinedNameRange);
                int nModify = Set.GetInt((int)DefineDefinedNameDlg.ItemId.ID_ModeAdd);

                // Mode 0 remembers the current name for OnOK, shows the edit caption, restores the
                // stored scope and disables the combo so the scope can't change. Mode 2 shows the
                // add caption, and any other mode keeps the default caption; both start at the
                // integrated-document entry.
                if (nModify == 0)
                {
                    oldName = Set.GetString((int)DefineDefinedNameDlg.ItemId.IDC_DefinedName);
                    Caption = Engine.StringManager.GetString("IDS_ManageDefinedNameEditDlg");
                    combo.SelectedIndex = Set.GetInt((int)DefineDefinedNameDlg.ItemId.IDC_DefinedNameRange);
                    combo.IsEnabled = false;
                }
                else if (nModify == 2)
                {
                    Caption = Engine.StringManager.GetString("IDS_ManageDefinedNameAddDlg");
                    combo.SelectedIndex = 0;
                }
                else
                    combo.SelectedIndex = 0;
            }

            PickRangePanel panel2 = Find("IDC_ReferenceField", true) as PickRangePanel;
            if (panel2 != null)
            {
                panel2.SetOption(this, 2071);
                Binder.BindEdit(panel2, Set, (int)DefineDefinedNameDlg.ItemId.IDC_ReferenceField, false);
                panel2.GotFocus += new RoutedEventHandler(SelectRefField);
                panel2.PreviewKeyDown += new KeyEventHandler(PreviewKeyDownRefField);
            }
        }

        protected override void OnOK()
        {
            PickRangePanel panel = Find("IDC_ReferenceField", true) as PickRangePanel;
            if (panel != null)
            {
                // When the panel's m_bButtonEvent is set, OK closes through the base class at
                // once, skipping validation, the confirmation and OnInsertDefineName.
                if (panel.m_bButtonEvent)
                {
                    base.OnOK();
                    return;
                }
            }

            Combo combo = Find("IDC_DefinedNameRange", true) as Combo;
            // Picking the second sheet (index 2) stores 1; the integrated-document entry stores
            // -1.
            int nRangeType = combo.SelectedIndex - 1;
            Set.SetInt((int)DefineDefinedNameDlg.ItemId.IDC_DefinedNameRange, 4, nRangeType);

            Edit edit = (Find("IDC_DefinedName", true) as Edit);
            string text = edit.Text;

            int errorNum = CheckControlValue();
            string errorString = GetErrorString(errorNum);
            // In mode 0 the only tolerated error is the duplicate-name message for an unchanged
            // name, since the edited name already exists. String.Compare returns 0 for equal
            // strings, which Convert.ToBoolean turns into false. Any error in other modes, or
            // after a rename, is shown and stops OK.
            if (errorNum != 0)
            {
                if (Set.GetInt((int)DefineDefinedNameDlg.ItemId.ID_ModeAdd) == 0)
                {
                    bool IsModifyName = Convert.ToBoolean(String.Compare(oldName, text));
                    if (IsModifyName || String.Compare(errorString, Engine.StringManager.GetString("IDS_ErrorDuplicateName")) != 0)
                    {
                        Engine.Framework.InfoMessage(errorString);
                        return;
                    }
                }
                else
                {
                    Engine.Framework.InfoMessage(errorString);
                    return;
                }
            }

            if (Set.GetInt((int)DefineDefinedNameDlg.ItemId.ID_ModeAdd) == 0)
            {
                // Editing proceeds only when InfoMessageUsingKey returns 6.
                if (Engine.Framework.InfoMessageUsingKey("IDS_SaveEditName", "", 4) != 6)
                    return;
            }

            // The handler receives Set with the scope and the normalized reference already
            // written; returning false keeps the dialog open.
            if (OnInsertDefineName(Set) == false)
                return;

            base.OnOK();
        }

        /// <summary>
        /// Returns 0 when the input may be saved and otherwise a code for GetErrorString; a zero
        /// ID_NewName yields 5537 without reading the controls.
        /// </summary>
        private int CheckControlValue()
        {
            int errornum = 0;
            bool IsNewName = System.Convert.ToBoolean(Set.GetInt((int)DefineDefinedNameDlg.ItemId.ID_NewName));
            if (IsNewName)
            {
                string definedname = (Find("IDC_DefinedName", true) as Edit).Text;
                string refField = (Find("IDC_ReferenceField", true) as PickRangePanel).Text;

                if (definedname == string.Empty)
                    return 5537;
                if (refField == string.Empty)
                    return 6079;

                // A leading '=' or '@' is dropped, so =A1:B2 becomes A1:B2. Any other text that
                // does not parse as a double and does not end in a double quote is wrapped in
                // quotes: abc becomes "abc" while 12.5 stays. A lone '=' has length 1, so it
                // becomes "=".
                if (refField.Length > 1 && (refField[0] == '=' || refField[0] == '@'))
                {
                    refField = refField.Substring(1);
                }
                else
                {
                    //숫자를 검사하기 위해서 b100-b200 같은 종류의 경우에는 앞 한글자만 검사해서 위의 경우에 걸리지 않는다.
                    double a;
                    if (Double.TryParse(refField, out a) == false && refField[refField.Length - 1] != '"')
                        refField = "\"" + refField + "\"";
                }

                int nSelectedIndex = (Find("IDC_DefinedNameRange", true) as Combo).SelectedIndex;
                int nRangeType = nSelectedIndex - 1;

                if (IsNewName)
                {
                    // Codes other than 0 and 122 are returned as they are and leave the reference
                    // in Set untouched.
                    errornum = ValidDefinedName(definedname);
                    //이름이 중복될 경우, 겹치는 이름이 특정 시트에서만 정의된 이름인지, 통합문서에서 정의된 이름인지 체크한다.
                    if (errornum == 0 || errornum == 122)
                    {
                        if (errornum == 122)
                        {
                            // For a duplicate, the existing name is looked up in the chosen scope,
                            // and a failed GetName clears the error. An entry of type 0 whose
                            // sheet id differs from the combo index (nRangeType + 1) also clears
                            // it; other types keep 122.
                            int nNameNum = GetNameNum(definedname, nRangeType);
                            HncParameterSet NameSet = new HncParameterSet(1072);
                            bool bResult = GetName(nNameNum, NameSet);

                            if (bResult == true)
                            {
                                int nSheetID = NameSet.GetUInt((int)DocProxy.DocParamId.UDCELL_NAME_ITEM_ID_SHEET);
                                int eType = NameSet.GetUInt((int)DocProxy.DocParamId.UDCELL_NAME_ITEM_ID_TYPE);
                                if (eType == 0)
                                {
                                    if (nSheetID != nRangeType + 1)
                                        errornum = 0;    //같은 이름이지만 다른 시트에서 선언한 이름이므로 저장가능
                                }
                            }
                            else
                                errornum = 0;
                        }
                        // Reached on 0 or 122, so the reference is stored even when the duplicate
                        // error stands.
                        Set.SetString((int)DefineDefinedNameDlg.ItemId.IDC_ReferenceField, refField);
                        if (definedname == string.Empty || refField == string.Empty)
                            errornum = 5537;
                    }
                }
            }
            else
            {
                errornum = 5537;
            }
            return errornum;
        }

        /// <summary>
        /// Maps the codes from CheckControlValue and ValidDefinedName to message strings; any other
        /// code gives an empty string.
        /// </summary>
        private string GetErrorString(int errorNum)
        {
            string msg = string.Empty;

            switch (errorNum)
            {
                case 31:
                    msg = Engine.StringManager.GetString("IDS_ErrorInvalidName"); break;
                case 139:
                    msg = Engine.StringManager.GetString("SSERROR_USERNAME_RESERVED"); break;
                case 122:
                    msg = Engine.StringManager.GetString("IDS_ErrorDuplicateName"); break;
                case 5537:
                    msg = Engine.StringManager.GetString("IDS_ErrorNoName"); break;
                case 6079:
                    msg = Engine.StringManager.GetString("IDS_ErrorFormulaRange"); break;
            }

            return msg;
        }

        /// <summary>
        /// Focus on the name field asks CheckActionExecute about AreaRangeName; the result is not
        /// used here.
        /// </summary>
        private void SelectDefinedName(object sender, EventArgs e)
        {
            Edit edit = sender as Edit;
            if (edit == null)
                return;

            HclEngineWrapper.HclDRMManagerProxy.Instance.CheckActionExecute((int)HclAction.AreaRangeName);
        }

        private void SelectDefinedNameDesc(object sender, EventArgs e)
        {
            Edit edit = sender as Edit;
            if (edit == null)
                return;

            HclEngineWrapper.HclDRMManagerProxy.Instance.CheckActionExecute((int)HclAction.AreaRangeDescription);
        }

        /// <summary>
        /// Unlike the other focus handlers, this one keeps the CheckActionExecute result, which
        /// decides whether PreviewKeyDownRefField lets keys through.
        /// </summary>
        private void SelectRefField(object sender, EventArgs e)
        {
            Edit edit = sender as Edit;
            if (edit == null)
                return;
            enableKeyDownRefField = HclEngineWrapper.HclDRMManagerProxy.Instance.CheckActionExecute((int)HclAction.AreaRangeReferField);
        }

        private void PreviewKeyDownRefField(object sender, KeyEventArgs e)
        {
            if (!enableKeyDownRefField)
                e.Handled = true;
        }
    }
}
