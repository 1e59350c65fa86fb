/*
 * Declares separate read and write subclasses of the office password-confirmation dialog; each
 * only forwards the engine to the base constructor.
 */
using HncEngineModule = Hnc.Controls.Engine;

namespace Hcl.Dialog
{
    class ConfirmRWPasswordReadDlg : Hnc.Office.Dlg.ConfirmRWPasswordDlg
    {
        public ConfirmRWPasswordReadDlg(HncEngineModule engine) : base(engine) { }
    }

    class ConfirmRWPasswordWriteDlg : Hnc.Office.Dlg.ConfirmRWPasswordDlg
    {
        public ConfirmRWPasswordWriteDlg(HncEngineModule engine) : base(engine) { }
    }
}
