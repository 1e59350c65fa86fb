/*
 * Four dialogs built on HclParameterSetDlg lock or unlock a document or sheet by writing values
 * into the shared parameter set Set and then calling base.OnOK. The two protect dialogs enable the
 * password and confirm boxes only while "without password" is not checked. On OK they require a
 * non-empty password that matches the confirmation, store it under ID_Password or remove that
 * item, and set ID_Locked to 1. The two unprotect dialogs read a single password box, ask whoever
 * subscribed to CheckPassword to verify it, and set ID_Locked to 0 on success. ProtectSheetDlg
 * also binds fifteen permission check boxes to Set items and keeps the two cell-selection options
 * consistent with each other.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Hnc.Controls;
using Hnc.Controls.Collections;
using Hnc.Controls.Dlg;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
    /// <summary>
    /// Uses the same layout file as ProtectSheetDlg but offers no permission options, so it only
    /// collects an optional password.
    /// </summary>
    public class ProtectDocDlg : HclParameterSetDlg
    {
        public ProtectDocDlg(Engine engine)
            : base(engine, "hcell_protection_dlg.xml")
        {
        }

        /// <summary>
        /// The integer values are the keys this dialog writes into Set; only ID_Locked and
        /// ID_Password are used here.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            ID_Locked = 0,       // enum
            ID_Password = 1,       // string
        }

        public enum SetId
        {
            Main = 0,
        }

        /// <summary>
        /// base.OnInitDialog runs first so that the controls exist when Find looks them up below.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            string strCaption = Engine.StringManager.GetString("IDS_ProtectionDocDlg", false);
            Caption = strCaption;

            var password = (Find("IDC_WithoutPassword", true) as ICheckable);
            password.Commanding += new EventHandler(CheckPassword_Commanding);

            // Hides the permissions caption from the shared layout, which ProtectSheetDlg leaves
            // visible.
            Find("IDC_Static_Allow", true).Visibility = Hnc.Controls.AttrType.Visibility.Hidden;

            // The Commanding handler only reacts to later clicks, so this call applies the initial
            // check-box state to the password boxes once.
            ResetControl();

            (Find("IDC_Password", true) as Password).MaxLength = 15;
            (Find("IDC_Confirm", true) as Password).MaxLength = 15;

            Help = "/menu/tool/document_protection.htm";
        }

        private void CheckPassword_Commanding(object sender, EventArgs e)
        {
            ResetControl();
        }

        /// <summary>
        /// An indeterminate (null) IsChecked counts as unchecked, so the boxes are enabled. For
        /// example, checked gives bEnable false and both boxes are disabled; unchecked or null
        /// gives bEnable true.
        /// </summary>
        private void ResetControl()
        {
            bool bEnable = false;
            bool? b = (Find("IDC_WithoutPassword", true) as ICheckable).IsChecked;

            if (b != null && (bool)(b == true))
            {
                bEnable = false;
            }
            else
            {
                bEnable = true;
            }

            var password = Find("IDC_Password", true) as Password;
            if (password != null)
            {
                password.IsEnabled = bEnable;
                // On enabling, any existing text is selected so that typing replaces it.
                if (bEnable)
                    password.SelectAll();
            }

            Find("IDC_Confirm", true).IsEnabled = bEnable;
        }

        /// <summary>
        /// A validation failure returns before base.OnOK, so the dialog stays open and Set is not
        /// changed.
        /// </summary>
        protected override void OnOK()
        {
            bool? b = (Find("IDC_WithoutPassword", true) as ICheckable).IsChecked;

            // When IsChecked is null this test fails and the else branch runs, so no password is
            // stored even though ResetControl left the boxes enabled.
            if (b != null && (bool)(b != true))
            {
                string password = (Find("IDC_Password", true) as ITextEditable).Text;
                string confirm = (Find("IDC_Confirm", true) as ITextEditable).Text;

                // The empty check comes first, so an empty password with a non-empty confirmation
                // shows the Msg2 message rather than the mismatch message.
                if (password.Length == 0)
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_Protect_Error_Msg2");
                    (Find("IDC_Password", true) as Widget).Focus();
                    return;
                }
                else if (password.CompareTo(confirm) != 0)
                {
                    // Any nonzero CompareTo result counts as a mismatch, for example "abc" against
                    // "abd", and focus returns to the first password box.
                    Engine.Framework.InfoMessageUsingKey("IDS_Workbook_Protect_Error_Msg");
                    (Find("IDC_Password", true) as Widget).Focus();
                    return;
                }

                // Only a validated password is stored here.
                Set.SetString((int)ItemId.ID_Password, password);
            }
            else
            {
                // Removing the item means that no password left in Set from an earlier use is
                // passed on with the lock.
                Set.RemoveItem((int)ItemId.ID_Password);
            }

            // Runs on both branches, so the document is marked locked whether or not a password
            // was given.
            Set.SetInt((int)ItemId.ID_Locked, 5, 1);      // 1 : true

            base.OnOK();
        }
    }

    /// <summary>
    /// Does not compare passwords itself; the CheckPassword subscriber decides whether the typed
    /// text unlocks the document.
    /// </summary>
    public class UnprotectDocDlg : HclParameterSetDlg
    {
        // 이벤트를 발생시키는 Delegate 정의.
        public event Func<string, bool> CheckPassword;

        // 관리되지 않는 리소스 해제 기본 패턴
        private bool disposed = false;

        public UnprotectDocDlg(Engine engine)
            : base(engine, "hcell_password_confirm.xml")
        {
        }

        /// <summary>
        /// The disposed flag makes repeated calls do nothing. Event references are released only
        /// when disposing is true, while the base class is disposed on either path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // 관리되는 리소스를 해제합니다.(이벤트에 대한 참조를 모두 끊어줍니다.)
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        private void UnregisterEvent()
        {
            CheckPassword.Dispose();
        }

        /// <summary>
        /// Only ID_Locked is written by this class; the other keys name the stored algorithm, spin
        /// count, salt and hash values in Set.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            ID_Locked = 0,       // enum
            ID_Password = 1,     // string
            ID_AlgorithmName = 2,     // string
            ID_SpinCount = 3,     // int
            ID_SaltValue = 4,     // string
            ID_HashValue = 5,     // string
        }

        public enum SetId
        {
            Main = 0,
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            string strCaption = Engine.StringManager.GetString("IDS_UnprotectDocDlg", false);
            Caption = strCaption;
        }

        /// <summary>
        /// CheckPassword is invoked directly, so a handler has to be attached before OK is pressed.
        /// If it returns false the message is shown and the dialog stays open.
        /// </summary>
        protected override void OnOK()
        {
            string password = (Find("IDC_ConfirmPassword", true) as ITextEditable).Text;

            if (!CheckPassword(password))
            {
                Engine.Framework.InfoMessageUsingKey("IDS_Protect_Not_Valid");
                return;
            }

            // Reached only after successful verification, and it marks the document unlocked.
            Set.SetInt((int)ItemId.ID_Locked, 5, 0);      // 0 : false

            base.OnOK();
        }
    }

    /// <summary>
    /// Shares the layout with ProtectDocDlg and uses its permission check boxes, each one mapped to
    /// its own Set item.
    /// </summary>
    public class ProtectSheetDlg : HclParameterSetDlg
    {
        public ProtectSheetDlg(Engine engine)
            : base(engine, "hcell_protection_dlg.xml")
        {
        }

        /// <summary>
        /// The IDC_ names match the control names that Find looks up, and their values are the Set
        /// keys those controls are bound to.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            ID_Locked = 0,       // enum
            ID_Password = 1,       // string
            IDC_SelectLockedCells = 2,
            IDC_SelectUnlockedCells = 3,
            IDC_FormatCells = 4,
            IDC_FormatColumns = 5,
            IDC_FormatRows = 6,
            IDC_InsertColumns = 7,
            IDC_InsertRows = 8,
            IDC_InsertHyperlinks = 9,
            IDC_DeleteColumns = 10,
            IDC_DeleteRows = 11,
            IDC_Sort = 12,
            IDC_AutoFilter = 13,
            IDC_PivotTables = 14,
            IDC_Objects = 15,
            IDC_Scenarios = 16,
        }

        public enum SetId
        {
            Main = 0,
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            string strCaption = Engine.StringManager.GetString("IDS_ProtectionSheetDlg", false);
            Caption = strCaption;

            var cbPassword = (Find("IDC_WithoutPassword", true) as ICheckable);
            cbPassword.Commanding += new EventHandler(CheckPassword_Commanding);
            // The two selection boxes also get CheckOptions_Commanding so that they can adjust
            // each other.
            var cbSelectLockedCells = (Find("IDC_SelectLockedCells", true) as ICheckable);
            cbSelectLockedCells.Commanding += new EventHandler(CheckOptions_Commanding);
            var cbSelectUnlockedCells = (Find("IDC_SelectUnlockedCells", true) as ICheckable);
            cbSelectUnlockedCells.Commanding += new EventHandler(CheckOptions_Commanding);

            // Each BindCheck call ties one check box to the Set item with the matching ItemId
            // value.
            Binder.BindCheck(Find("IDC_SelectLockedCells", true) as Check, Set, (int)ItemId.IDC_SelectLockedCells, false);
            Binder.BindCheck(Find("IDC_SelectUnlockedCells", true) as Check, Set, (int)ItemId.IDC_SelectUnlockedCells, false);
            Binder.BindCheck(Find("IDC_FormatCells", true) as Check, Set, (int)ItemId.IDC_FormatCells, false);
            Binder.BindCheck(Find("IDC_FormatColumns", true) as Check, Set, (int)ItemId.IDC_FormatColumns, false);
            Binder.BindCheck(Find("IDC_FormatRows", true) as Check, Set, (int)ItemId.IDC_FormatRows, false);
            Binder.BindCheck(Find("IDC_InsertColumns", true) as Check, Set, (int)ItemId.IDC_InsertColumns, false);
            Binder.BindCheck(Find("IDC_InsertRows", true) as Check, Set, (int)ItemId.IDC_InsertRows, false);
            Binder.BindCheck(Find("IDC_InsertHyperlinks", true) as Check, Set, (int)ItemId.IDC_InsertHyperlinks, false);
            Binder.BindCheck(Find("IDC_DeleteColumns", true) as Check, Set, (int)ItemId.IDC_DeleteColumns, false);
            Binder.BindCheck(Find("IDC_DeleteRows", true) as Check, Set, (int)ItemId.IDC_DeleteRows, false);
            Binder.BindCheck(Find("IDC_Sort", true) as Check, Set, (int)ItemId.IDC_Sort, false);
            Binder.BindCheck(Find("IDC_AutoFilter", true) as Check, Set, (int)ItemId.IDC_AutoFilter, false);
            Binder.BindCheck(Find("IDC_PivotTables", true) as Check, Set, (int)ItemId.IDC_PivotTables, false);
            Binder.BindCheck(Find("IDC_Objects", true) as Check, Set, (int)ItemId.IDC_Objects, false);
            Binder.BindCheck(Find("IDC_Scenarios", true) as Check, Set, (int)ItemId.IDC_Scenarios, false);

            ResetControl();

            (Find("IDC_Password", true) as Password).MaxLength = 15;
            (Find("IDC_Confirm", true) as Password).MaxLength = 15;
        }

        private void CheckPassword_Commanding(object sender, EventArgs e)
        {
            ResetControl();
        }

        /// <summary>
        /// Same enabling rule as the document dialog, but it does not select the existing password
        /// text.
        /// </summary>
        private void ResetControl()
        {
            bool bEnable = false;
            bool? b = (Find("IDC_WithoutPassword", true) as ICheckable).IsChecked;

            if (b != null && (bool)(b == true))
            {
                bEnable = false;
            }
            else
            {
                bEnable = true;
            }

            Find("IDC_Password", true).IsEnabled = bEnable;
            Find("IDC_Confirm", true).IsEnabled = bEnable;
        }

        /// <summary>
        /// Keeps the rule that allowing selection of locked cells implies allowing selection of
        /// unlocked cells. Checking Locked also checks Unlocked; clearing Unlocked also clears
        /// Locked; the opposite changes leave the other box alone.
        /// </summary>
        private void CheckOptions_Commanding(object sender, EventArgs e)
        {
            ICheckable cbSelectLockedCells = (Find("IDC_SelectLockedCells", true) as ICheckable);
            ICheckable cbSelectUnlockedCells = (Find("IDC_SelectUnlockedCells", true) as ICheckable);

            // sender is compared with the controls found by name to tell which of the two boxes
            // raised the event.
            if (sender.Equals(cbSelectLockedCells))
            {
                bool bChecked;
                bChecked = (bool)cbSelectLockedCells.IsChecked;
                if (bChecked == true)
                {
                    cbSelectUnlockedCells.IsChecked = true;
                }
            }
            else if (sender.Equals(cbSelectUnlockedCells))
            {
                bool bChecked;
                bChecked = (bool)cbSelectUnlockedCells.IsChecked;
                if (bChecked == false)
                {
                    cbSelectLockedCells.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Same validation as ProtectDocDlg, except that a mismatch shows the sheet-specific
        /// message.
        /// </summary>
        protected override void OnOK()
        {
            bool? b = (Find("IDC_WithoutPassword", true) as ICheckable).IsChecked;

            if (b != null && (bool)(b != true))
            {
                string password = (Find("IDC_Password", true) as ITextEditable).Text;
                string confirm = (Find("IDC_Confirm", true) as ITextEditable).Text;

                if (password.Length == 0)
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_Protect_Error_Msg2");
                    (Find("IDC_Password", true) as Widget).Focus();
                    return;
                }
                else if (password.CompareTo(confirm) != 0)
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_Sheet_Protect_Error_Msg");
                    (Find("IDC_Password", true) as Widget).Focus();
                    return;
                }

                Set.SetString((int)ItemId.ID_Password, password);
            }
            else
            {
                Set.RemoveItem((int)ItemId.ID_Password);
            }

            // Set on both branches, as in the document dialog, so the sheet is always marked
            // locked when OK succeeds.
            Set.SetInt((int)ItemId.ID_Locked, 5, 1);      // 1 : true

            base.OnOK();
        }
    }

    /// <summary>
    /// Either verifies a password to unlock the sheet or, when ID_OnlyGetPassword is set, only
    /// captures the typed text for the caller.
    /// </summary>
    public class UnprotectSheetDlg : HclParameterSetDlg
    {
        // 이벤트를 발생시키는 Delegate 정의.
        public event Func<string, bool> CheckPassword;

        // 관리되지 않는 리소스 해제 기본 패턴
        private bool disposed = false;

        public UnprotectSheetDlg(Engine engine)
            : base(engine, "hcell_password_confirm.xml")
        {
        }

        /// <summary>
        /// Same dispose pattern as UnprotectDocDlg: it runs once, and the event is released only
        /// when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // 관리되는 리소스를 해제합니다.(이벤트에 대한 참조를 모두 끊어줍니다.)
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        private void UnregisterEvent()
        {
            CheckPassword.Dispose();
        }

        /// <summary>
        /// ID_OnlyGetPassword selects capture mode, and ID_PasswordStr receives the captured text.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            ID_Locked = 0,                 // enum
            ID_Password = 1,               // string
            ID_AlgorithmName = 2,          // string
            ID_SpinCount = 3,              // int
            ID_SaltValue = 4,              // string
            ID_HashValue = 5,              // string
            ID_OnlyGetPassword = 6,        // enum
            ID_PasswordStr = 7,            // string
        }

        public enum SetId
        {
            Main = 0,
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            string strCaption = Engine.StringManager.GetString("IDS_UnprotectSheetDlg", false);
            Caption = strCaption;
        }

        /// <summary>
        /// Three exits: no password control closes the dialog without validation, capture mode
        /// stores the text, and normal mode verifies before unlocking.
        /// </summary>
        protected override void OnOK()
        {
            // A direct cast, so confirm is null only when Find returns null.
            Password confirm = (Password)(Find("IDC_ConfirmPassword", true));
            if (confirm == null)
            {
                base.OnOK();
                return;       // 암호 옵션에서 비밀번호 지정시 ...
            }

            string password = confirm.Text;

            // Any nonzero value selects capture mode. The text is stored without calling
            // CheckPassword, and ID_Locked is left untouched.
            if (Set.GetInt((int)ItemId.ID_OnlyGetPassword) != 0)
            {
                Set.SetString((int)ItemId.ID_PasswordStr, password);
                base.OnOK();
                return;
            }

            // In normal mode a wrong password keeps the dialog open and selects the text so the
            // user can retype it.
            if (!CheckPassword(password))
            {
                Engine.Framework.InfoMessageUsingKey("IDS_Protect_Not_Valid");
                confirm.SelectAll();
                return;
            }

            // Runs only after the subscriber accepts the password, and it marks the sheet
            // unlocked.
            Set.SetInt((int)ItemId.ID_Locked, 5, 0);      // 0 : false

            base.OnOK();
        }
    }
}
