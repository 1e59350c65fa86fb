// Stand-in for the maker's UI framework, headless: the office framework's password dialogs
// (Hnc.Office.Dlg.ConfirmRWPasswordDlg, RWPasswordDlg) and the members that the row, column, sheet,
// protection and range picking dialogs call (dialog windows, Password, IView, add-in adapters, PathUtil).
using System;
using System.IO;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HncParameterSetModule;

namespace Hnc.Controls.Views
{
    public partial interface IView
    {
        AttrType.Visibility Visibility { get; set; }
        bool IsEnabled { get; set; }
    }

    public partial class View
    {
        /// <summary>The add-in whose panel holds the view; null for the program's own views.</summary>
        public AddinAdapter AddinAdapter { get; set; }
    }

    public partial class Dialog
    {
        /// <summary>The help page of the dialog.</summary>
        public string Help { get; set; }

        /// <summary>The dialog this one opens over.</summary>
        public Dialog Owner { get; private set; }

        /// <summary>Whether the window is hidden while a dialog opened from it runs.</summary>
        public bool IsWindowHidden { get; private set; }

        public void SetOwner(Dialog owner)
        {
            Owner = owner;
        }

        public void HideWindow(bool activateOwner)
        {
            IsWindowHidden = true;
        }

        /// <summary>Shows the window again, as it now is.</summary>
        public void ShowWindow()
        {
            IsWindowHidden = false;
            if (IsShown)
                DialogScreen.ShowDialog(this);
        }
    }
}

namespace Hnc.Controls
{
    /// <summary>The link between an add-in and the views it shows.</summary>
    public partial class AddinAdapter
    {
        public AddinManifest Manifest { get; set; }
    }

    public partial class AddinManifest
    {
        public string Id { get; set; }
    }
}

namespace Hnc.Controls.Manager
{
    public partial class StringManager
    {
        public string GetString(string id, ContainerType containerType)
        {
            return GetString(id);
        }
    }
}

namespace Hnc.Frame
{
    public partial class FrameEngine
    {
        /// <summary>Hands data to an add-in; there are no add-ins here, so it is printed.</summary>
        public void SendDataToAddin(string addinId, string data)
        {
            Hnc.Foundation.UI.Screen.Show("[Addin " + addinId + "] " + data);
        }
    }
}

namespace Hnc.Office.Dlg
{
    public static partial class PathUtil
    {
        /// <summary>A path with the framework's folders (${SharedData}, ${UserData}: the folders of that name beside
        /// the program) and environment variables expanded, made absolute against the current folder.</summary>
        public static string PathToAbsolute(string path)
        {
            if (string.IsNullOrEmpty(path))
                return path;
            path = System.Text.RegularExpressions.Regex.Replace(path, @"\$\{(\w+)\}", m => Path.Combine(Hnc.Controls.Manager.PathManager.ExeDir, m.Groups[1].Value));
            return Path.GetFullPath(Environment.ExpandEnvironmentVariables(path.Replace('\\', Path.DirectorySeparatorChar)));
        }
    }

    /// <summary>The framework's dialog that asks for a document's password when it opens: one password box;
    /// OK keeps the text as the read/write password, or as the read-only one when the read part is hidden.</summary>
    public partial class ConfirmRWPasswordDlg : ParameterSetDlg
    {
        private readonly Password password;

        public ConfirmRWPasswordDlg(Engine engine)
            : base(engine, null)
        {
            password = new Password(engine) { Id = "IDC_Password" };
            MainPanel.Add(password);
        }

        protected override void OnInitDialog()
        {
            Caption = Set.GetString((int)HclDlgConfirmRWPassword.Item.APP_NAME);
        }

        protected override void OnOK()
        {
            bool readHidden = Set.GetInt((int)HclDlgConfirmRWPassword.Item.HIDE_READ) != 0;
            Set.SetString((int)(readHidden ? HclDlgConfirmRWPassword.Item.RO_PASSWORD : HclDlgConfirmRWPassword.Item.RW_PASSWORD), password.Text);
            base.OnOK();
        }
    }

    /// <summary>The framework's dialog that sets a document's password: the password and its retry, which
    /// must match.</summary>
    public partial class RWPasswordDlg : ParameterSetDlg
    {
        private readonly Password password;
        private readonly Password retry;

        public RWPasswordDlg(Engine engine)
            : base(engine, null)
        {
            password = new Password(engine) { Id = "IDC_Password" };
            retry = new Password(engine) { Id = "IDC_PasswordRetry" };
            MainPanel.Add(password);
            MainPanel.Add(retry);
        }

        protected override void OnInitDialog()
        {
            password.Text = Set.GetString(DialogKey.DocPassword_Password);
            retry.Text = Set.GetString(DialogKey.DocPassword_PasswordRetry);
        }

        protected override void OnOK()
        {
            if (password.Text != retry.Text)
            {
                Engine.Framework.WarningMessage(Engine.StringManager.GetString("IDS_MsgInvalidePassword"), Set.GetString(DialogKey.DocPassword_MessageBoxText));
                return;
            }
            Set.SetString(DialogKey.DocPassword_Password, password.Text);
            Set.SetString(DialogKey.DocPassword_PasswordRetry, retry.Text);
            base.OnOK();
        }
    }
}
