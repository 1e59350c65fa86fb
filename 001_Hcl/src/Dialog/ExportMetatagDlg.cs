/*
 * Extends the add-in range dialog with a choice between saving a copy and saving the original
 * file. OnInitDialog configures the inherited range panel, binds its text to the equation-string
 * parameter and checks the copy option by default. OnOK turns the check state into InnerSaveOption
 * before calling the base OnOK, which sends that value to the add-in.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls;
using Hnc.Office.Dlg;
using Hnc.Foundation.Interface;
using Hcl.Define;
using Hcl.Util;
using Hcl.Widgets;
using HncAppModule.EventModule;
using parser;

namespace Hcl.Dialog
{
    internal class ExportMetatagDlg : AddInRangePickableDlg
    {

        ICheckable saveCopyFile = null;
        ICheckable saveOriginFile = null;
        /// <summary>
        /// Cast to int for InnerSaveOption: CopyFile is 0 and OriginFile is 1.
        /// </summary>
        private enum SaveOption
        {
            CopyFile,
            OriginFile
        }
        private bool disposed = false;

        public ExportMetatagDlg(Engine engine) : base(engine, "hcell_export_metatag_dlg.xml")
        {

        }
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                if (null != saveCopyFile)
                {
                    saveCopyFile = null;
                }
                if (null != saveOriginFile)
                {
                    saveOriginFile = null;
                }
            }

            base.Dispose(disposing);
            disposed = true;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            range.SetOption(this, 4);
            Binder.BindEdit((ITextEditable)range, this.Set, (int)dialog_param_code.PARAM_equationstring, true);
            range.PanelDialog = this;

            saveCopyFile = this.Find("IDC_SaveCopyFile", true) as ICheckable;
            // If the copy check box is missing, the origin check box is not looked up either.
            if (null == saveCopyFile)
            {
                return;
            }
            saveCopyFile.IsChecked = true;
            saveOriginFile = this.Find("IDC_SaveOriginFile", true) as ICheckable;
        }
        protected override void OnOK()
        {
            // Anything but true selects OriginFile.
            if (saveCopyFile.IsChecked == true)
            {
                InnerSaveOption = (int)SaveOption.CopyFile;
            }
            else
            {
                InnerSaveOption = (int)SaveOption.OriginFile;
            }

            // Must come after InnerSaveOption is set, since the base OnOK serializes it into the
            // add-in message.
            base.OnOK();
        }
    }
}
