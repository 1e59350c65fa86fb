/*
 * Collects a folder path, typed in or picked with the Windows Forms folder browser, and then hands
 * off to a preview dialog. OK starts disabled and is checked again on each text change. On OK the
 * path is written into the shared parameter set, and a PreviewFileDlg is shown modally over the
 * same engine, marker and set. Its result decides whether this dialog closes as accepted or
 * cancelled. Controls are looked up in OnInitDialog, and their handlers are detached again on
 * dispose.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Widgets;
using System;
using System.Windows;
using System.Windows.Forms;

using System.Windows.Controls;
using Hnc.Controls.Views;
using HncParameterSetModule;

namespace Hcl.Dialog
{
    public class OpenFolderDlg : HclParameterSetDlg
    {
        #region Fields
        /// <summary>
        /// Parameter-set key under which OnOK stores the chosen folder path.
        /// </summary>
        private const int FolderPathParamId = 16385;

        /// <summary>
        /// folderPath and editFolderPath both hold the IDC_FolderPath control, once as Edit and
        /// once as ITextEditable; the handler is attached through the latter and the text is read
        /// through the former.
        /// </summary>
        private Hnc.Controls.Widgets.Edit folderPath;
        private Hnc.Controls.Widgets.ITextEditable editFolderPath;
        private Hnc.Controls.Widgets.Button searchFolder;
        private Hnc.Controls.Widgets.DialogButton nextWidget;

        /// <summary>
        /// Set by the first Dispose call so that any later call returns at once.
        /// </summary>
        private bool disposed;
        #endregion

        #region Ctors and Dtor
        public OpenFolderDlg(Hnc.Controls.Engine engine)
            : base(engine, "hcell_open_folder_dlg.xml")
        {
        }
        #endregion

        #region Public Methods
        protected override void Dispose(Boolean disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                // Runs before the fields are cleared because UnregisterEvent reads editFolderPath
                // and searchFolder to detach the handlers.
                UnregisterEvent();
                if (folderPath != null)
                    folderPath = null;

                if (editFolderPath != null)
                    editFolderPath = null;

                if (searchFolder != null)
                    searchFolder = null;

                if (nextWidget != null)
                    nextWidget = null;
            }
            base.Dispose(disposing);
            disposed = true;
        }
        private void UnregisterEvent()
        {
            if (editFolderPath != null)
                (editFolderPath as Hnc.Controls.Widgets.Edit).TextChanged -= onInValidFolderPath_Commanding;

            if (searchFolder != null)
                searchFolder.Commanding -= searchFolder_Commanding;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            InitControls();
        }
        private void InitControls()
        {
            folderPath = Find("IDC_FolderPath", true) as Hnc.Controls.Widgets.Edit;
            editFolderPath = Find("IDC_FolderPath", true) as Hnc.Controls.Widgets.ITextEditable;
            if (editFolderPath != null)
                (editFolderPath as Hnc.Controls.Widgets.Edit).TextChanged += onInValidFolderPath_Commanding;

            searchFolder = Find("IDC_SearchFolder", true) as Hnc.Controls.Widgets.Button;
            if (searchFolder != null)
                searchFolder.Commanding += searchFolder_Commanding;

            // The IDC_Ok button starts disabled; only the path check and the browse handler turn
            // it on.
            nextWidget = Find("IDC_Ok", true) as Hnc.Controls.Widgets.DialogButton;
            if (nextWidget != null)
                nextWidget.IsEnabled = false;
        }

        /// <summary>
        /// Enables OK only for a path of at least three characters that starts with an ASCII
        /// letter, a colon and a backslash; nothing after the third character is checked. For
        /// example "D:\Work" passes, while "D:Work", "\\host\share" or "C:" keep OK disabled. Also
        /// fires when the browse handler writes the selected path.
        /// </summary>
        private void onInValidFolderPath_Commanding(object sender, RoutedEventArgs e)
        {
            String str = folderPath.Text;

            int pathLength = str.Length;
            if (pathLength >= 3)
            {
                if ((('A' <= str[0]) && (str[0] <= 'Z')) || (('a' <= str[0]) && (str[0] <= 'z')))
                {
                    if (str[1] == ':')
                    {
                        if (str[2] == '\\')
                        {
                            nextWidget.IsEnabled = true;
                        }
                        else
                        {
                            nextWidget.IsEnabled = false;
                        }
                    }
                    else
                    {
                        nextWidget.IsEnabled = false;
                    }
                }
                else
                {
                    nextWidget.IsEnabled = false;
                }
            }
            else
            {
                nextWidget.IsEnabled = false;
            }
        }
        private void searchFolder_Commanding(object sender, EventArgs e)
        {
            // Shows the folder browser modally; the edit box is overwritten only when the user
            // confirms and a non-empty path comes back.
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (folderPath != null)
                {
                    if (String.IsNullOrEmpty(fbd.SelectedPath) == false)
                        folderPath.Text = fbd.SelectedPath;
                }
            }
            nextWidget.IsEnabled = true;
            fbd.Dispose();
            fbd = null;
        }
        #endregion
        /// <summary>
        /// When DocProxy.IsFindFile rejects the current text, nothing happens and this dialog stays
        /// open. Otherwise the path is stored before the preview dialog opens, since that dialog
        /// receives the same parameter set.
        /// </summary>
        protected override void OnOK()
        {

            if (DocProxy.IsFindFile(folderPath.Text))
            {
                this.Set.SetString(FolderPathParamId, folderPath.Text);

                PreviewFileDlg dlg = new PreviewFileDlg(this.Engine, this.Marker, this.Set);
                dlg.SetOwner(this);
                bool? ret = dlg.ShowDialog();
                // Detaches the shared parameter set from the preview dialog before disposing it.
                dlg.Set = null;
                dlg.Dispose();
                dlg = null;
                // A null or a false result from ShowDialog both end this dialog through OnCancel.
                if (true == ret)
                {
                    base.OnOK();
                }
                else
                {
                    base.OnCancel();
                }
            }
        }
    }
}
