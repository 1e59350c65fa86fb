/*
 * Shows a list of macros for the script type the host reports, lets the user pick or type a macro
 * name, and records the choice in the parameter set before closing. The dialog learns everything
 * about macros through the callback events the host attaches, and it looks controls up by id on
 * every use instead of caching them. OnInitDialog wires the controls, fills the list through
 * RefreshListBox and then sets the Edit/New buttons through OnMacroNameChanged. Execute,
 * double-click and New write the name and flag with MacroAppointRun and then call OnOK. Edit
 * closes the dialog first and then hands the typed name to RunMacroEdit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using Hnc.Foundation.Extensions;
using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
        internal class MacroAppointDlg : HclParameterSetDlg
        {
            /// <summary>
            /// Applied as the name Edit's MaxLength in OnInitDialog, so a typed name is capped at
            /// 64 characters.
            /// </summary>
            private const int MAX_MACRO_TEXT_LENGTH = 64;          // 매크로 이름 최대 길이

            /// <summary>
            /// Set after the first full Dispose, so a repeated call returns at once and the
            /// callbacks and base are not disposed twice.
            /// </summary>
            private bool disposed;

            /// <summary>
            /// Each callback is invoked directly, with no null check. OnInitDialog already calls
            /// GetScriptType, GetObjectMacroName and MacroExists, so handlers must be attached
            /// before the dialog initializes.
            /// </summary>
            public event Func<int> GetScriptType;
            public event Func<string, bool> MacroExists;
            public event Func<List<string>, bool> GetVBAList;
            public event Func<List<string>, bool> GetVBSList;
            public event Func<string, bool> RunMacroEdit;
            public event Func<string, bool> NewMacro;
            public event Func<string> GetObjectMacroName;

            public MacroAppointDlg(Engine engine)
                : base(engine, "hcell_macro_runner_dlg.xml")
            {
            }

            protected override void Dispose(bool disposing)
            {
                if (this.disposed) return;
                if (disposing)
                    UnregisterEvent();

                base.Dispose(disposing);
                this.disposed = true;
            }

            /// <summary>
            /// Runs only from Dispose when disposing is true, and passes each of the seven callback
            /// fields to the Dispose extension.
            /// </summary>
            private void UnregisterEvent()
            {
                this.GetScriptType.Dispose();
                this.MacroExists.Dispose();
                this.GetVBAList.Dispose();
                this.GetVBSList.Dispose();
                this.RunMacroEdit.Dispose();
                this.NewMacro.Dispose();
                this.GetObjectMacroName.Dispose();
            }

            /// <summary>
            /// RefreshListBox runs before OnMacroNameChanged, so the name Edit already holds the
            /// object's macro name when the Edit/New buttons are first decided.
            /// </summary>
            protected override void OnInitDialog()
            {
                base.OnInitDialog();

                //since 2012-11-12 // 매크로명 입력 컨트롤 초기화
                var editMacroName = this.Find("IDC_Macro_Name", true) as Edit;
                if (editMacroName != null)
                {
                    // Every edit of the name re-runs OnMacroNameChanged, so the Edit/New buttons
                    // follow what is typed.
                    editMacroName.TextChanged += this.OnChangeEdit;
                    editMacroName.MaxLength = MAX_MACRO_TEXT_LENGTH;
                }

                // 편집 버튼
                var btnEdit = this.Find("IDC_Macro_Edit_Button", true) as Button;
                if (btnEdit != null)
                {
                    btnEdit.Commanding += this.OnSelectEdit;
                }

                // 새매크로 버튼
                var btnNew = this.Find("IDC_Macro_New_Button", true) as Button;
                if (btnNew != null)
                {
                    btnNew.Commanding += this.OnSelectNewMacro;
                }

                //since 2012-08-09 // 오브젝트에서 참조중일 때 해당기능 지원 하기 위해 삭제 안 보이게 설정
                var btnDelete = this.Find("IDC_Macro_Delete_Button", true) as Button;
                if (btnDelete != null)
                {
                    // Hidden at startup, so the delete action is not offered in this dialog.
                    btnDelete.Visibility = Visibility.Collapsed;
                }

                // 옵션 버튼(매크로 바로가기 키)
                var btnOption = this.Find("IDC_Macro_Option_Button", true) as Button;
                if (btnOption != null)
                {
                    btnOption.Visibility = Visibility.Collapsed;
                }
                // 매크로 이름 리스트
                var listMacro = this.Find("IDC_Macro_List", true) as List;
                if (listMacro != null)
                {
                    // A single selection copies the item's caption into the name Edit, while a
                    // double-click also confirms the dialog as Execute does.
                    listMacro.Commanding += this.OnSelectChange;
                    listMacro.ItemDoubleClick += this.OnItemDoubleClick;
                }

                // 실행버튼
                Button btnOk = this.Find("IDC_Execute", true) as Button;
                if (btnOk != null)
                {
                    // The execute button's caption is replaced with the shared OK string.
                    btnOk.Caption = this.Engine.StringManager.GetString("IDS_Ok");
                    btnOk.Commanding += this.OnSelectExecute;
                }

                this.Caption = base.Engine.StringManager.GetString("IDS_MacroAppointDlg");

                // 매크로명 리스트 대화 상자 초기화
                RefreshListBox(0);
                OnMacroNameChanged();
            }

            /// <summary>
            /// Stores the Edit's text under SetId.Main (0) and the flag under
            /// ItemId.IDC_Macro_Btn_Flag (1). Every caller in this class passes 1.
            /// </summary>
            private void MacroAppointRun(int flag)
            {
                var editMacroName = this.Find("IDC_Macro_Name", true) as Edit;
                if (editMacroName != null)
                {
                    // If the Edit is missing, no name is stored, but the flag below is still
                    // written.
                    this.Set.SetString((uint)SetId.Main, editMacroName.Text);
                }

                this.Set.SetUInt((uint)ItemId.IDC_Macro_Btn_Flag, 9, (uint)flag);
            }

            // 실행 버튼 이벤트
            // 선택된 매크로를 실행한다.
            private void OnSelectExecute(object sender, EventArgs e)
            {
                // The set must be written before OnOK, so the values are in place when the dialog
                // closes.
                MacroAppointRun(1);
                base.OnOK();
            }

            // 리스트 선택 변경 이벤트
            // 선택된 매크로를 매크로명 영역에 넣는다.
            private void OnSelectChange(object sender, EventArgs e)
            {
                var listMacro = this.Find("IDC_Macro_List", true) as List;
                var editMacroName = this.Find("IDC_Macro_Name", true) as Edit;
                if (listMacro == null || editMacroName == null)
                    return;

                int iSel = 0;
                string strBuf = "";

                // With no selection the index is -1, so strBuf stays empty and neither the Edit
                // nor the buttons change.
                iSel = listMacro.SelectedIndex;
                if (iSel >= 0)
                {
                    strBuf = listMacro.GetItemAt(iSel).Caption;
                }

                // An item with an empty caption is also ignored, so the Edit never gets cleared by
                // a selection.
                if (strBuf.Length > 0)
                {
                    editMacroName.Text = strBuf;
                    EnableCtrls();
                }
            }

            private void OnItemDoubleClick(object sender, MouseButtonEventArgs e)
            {
                MacroAppointRun(1);
                base.OnOK();
            }

            // 새매크로 이벤트 핸들러
            private void OnSelectNewMacro(object sender, EventArgs e)
            {
                var editMacroName = this.Find("IDC_Macro_Name", true) as Edit;
                if (editMacroName == null)
                    return;

                string strNewMacro = editMacroName.Text;

                // If the host rejects the name, a warning is shown, nothing is written to the set,
                // and the dialog stays open.
                if (this.NewMacro(strNewMacro) == false)
                {
                    base.Engine.Framework.WarningMessageUsingKey("IDS_MacroNameError", "IDS_MacroRecTitle");
                    return;
                }

                MacroAppointRun(1);
                base.OnOK();
            }

            // 매크로명 변경 이벤트
            private void OnChangeEdit(object sender, System.Windows.Controls.TextChangedEventArgs e)
            {
                OnMacroNameChanged();
            }

            /// <summary>
            /// 매크로명 입력란에 매크로명이 제대로 입력되었나 체크한다.
            /// </summary>
            private void OnMacroNameChanged()
            {
                var editMacroName = this.Find("IDC_Macro_Name", true) as Edit;
                var btnEdit = this.Find("IDC_Macro_Edit_Button", true) as Button;
                var btnNew = this.Find("IDC_Macro_New_Button", true) as Button;
                var btnAppoint = this.Find("IDC_Execute", true) as Button;
                if (editMacroName == null || btnEdit == null || btnNew == null || btnAppoint == null)
                    return;
                
                string strMacroName = editMacroName.Text;

                EnableCtrls();

                if (this.MacroExists(strMacroName) == false)
                {
                    btnEdit.Visibility = Visibility.Collapsed;
                    btnNew.Visibility = Visibility.Visible;
                }
                else
                {
                    btnEdit.Visibility = Visibility.Visible;
                    btnNew.Visibility = Visibility.Collapsed;
                }
            }

            private void OnSelectEdit(object sender, EventArgs e)
            {
                var editMacroName = this.Find("IDC_Macro_Name", true) as Edit;
                if (editMacroName == null)
                    return;

                // The dialog is closed before the host edits the macro, and MacroAppointRun is not
                // called, so the set gets no name or flag on this path. The text is read after
                // OnOK through the Edit reference taken above.
                base.OnOK();
                RunMacroEdit(editMacroName.Text);
            }

            /// <summary>
            /// IDC_Execute: 활성화여부
            /// </summary>
            private void EnableCtrls()
            {
                var listMacro = this.Find("IDC_Macro_List", true) as List;
                var btnEdit = this.Find("IDC_Macro_Edit_Button", true) as Button;
                var btnNew = this.Find("IDC_Macro_New_Button", true) as Button;
                var btnAppoint = this.Find("IDC_Execute", true) as Button;

                if (listMacro == null || btnEdit == null || btnNew == null || btnAppoint == null)
                    return;

                btnAppoint.IsEnabled = true;// 지정버튼

                if (listMacro.ItemsCount < 1)
                {
                    btnEdit.Visibility = Visibility.Collapsed;
                    btnNew.Visibility = Visibility.Visible;
                    return;
                }
                else
                {
                    // The script type is asked for again on each call rather than kept from
                    // RefreshListBox.
                    int retVal = this.GetScriptType();
                    switch (retVal)
                    {
                        case 1:     // vba
                        case 2:     // vbs
                            btnEdit.IsEnabled = true;
                            btnEdit.Visibility = Visibility.Visible;
                            btnNew.Visibility = Visibility.Collapsed;
                            break;

                        default:
                            break;
                    }
                }
            }

            /// <summary>
            /// Type 1 loads the VBA list and type 2 the VBS list. Any other value leaves the list
            /// and the name Edit untouched.
            /// </summary>
            private void RefreshListBox(int iIndex)
            {
                int retVal = this.GetScriptType();
                switch (retVal)
                {
                    case 1:     // vba
                        _RefreshList(false, iIndex);
                        break;

                    case 2:     // vbs
                        _RefreshList(true, iIndex);
                        break;

                    default:
                        break;
                }
            }

            /// <summary>
            /// Clears the list, asks the host for names, sets the name Edit to the object's current
            /// macro name, and then, only if the callback succeeded, adds each name and selects the
            /// matching entry.
            /// </summary>
            private void _RefreshList(bool bVbsScript, int iIndex)
            {
                var listMacro = this.Find("IDC_Macro_List", true) as List;
                // 매크로명
                var editMacroName = this.Find("IDC_Macro_Name", true) as Edit;
                if (listMacro == null || editMacroName == null)
                    return;

                listMacro.RemoveAll();

                // The VBA/VBS callback fills this list in place, and its bool result decides
                // whether the list is used.
                List<string> macroNames = new List<string>();
                bool bRetVal = false;
                if (bVbsScript == true)
                {
                    bRetVal = GetVBSList(macroNames);
                }
                else
                {
                    bRetVal = GetVBAList(macroNames);
                }

                // Set before the loop so the comparison below uses it. It is set even when the
                // callback fails, in which case the list stays empty but the name still shows.
                editMacroName.Text = this.GetObjectMacroName();

                if (bRetVal == true)
                {
                    int i = -1;
                    foreach (string name in macroNames)
                    {
                        ++i;
                        listMacro.AddItem(new Data(name, null, null));
                        // Exact, case-sensitive match. With duplicate names the last one wins: for
                        // names "A", "B", "A" and object name "A", SelectedIndex ends at 2.
                        if (name == editMacroName.Text)
                        {
                            listMacro.SelectedIndex = i;
                        }
                    }
                }
            }

            /// <summary>
            /// These values are keys into the parameter set; MacroAppointRun writes the flag under
            /// IDC_Macro_Btn_Flag.
            /// </summary>
            public enum ItemId : int
            {
                None = -1,
                IDC_Macro_Name = 0,
                IDC_Macro_Btn_Flag = 1,                     // 수행 대화 상자를 띄울 버튼을 선택함.
            };

            public enum SetId : int
            {
                Main = 0,
            };
        }
}
