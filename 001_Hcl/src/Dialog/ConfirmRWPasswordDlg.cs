using TalretecEngineModule = Talretec.Controls.Engine;

namespace Hcl.Dialog
{
    /// <summary>
    /// Read and write variants only add a distinct type over the shared base; both pass the engine
    /// straight through.
    /// </summary>
    class ConfirmRWPasswordReadDlg : Talretec.Office.Dlg.ConfirmRWPasswordDlg
    {
        public ConfirmRWPasswordReadDlg(TalretecEngineModule engine) : base(engine) { }
    }

    class ConfirmRWPasswordWriteDlg : Talretec.Office.Dlg.ConfirmRWPasswordDlg
    {
        public ConfirmRWPasswordWriteDlg(TalretecEngineModule engine) : base(engine) { }
    }
}
