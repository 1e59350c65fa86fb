namespace IxlaDor.Dlg.Dialog
{
    using TalretecParameterSetModule;
    using Talretec.Controls;
    using Talretec.Controls.Views;
    using Talretec.Controls.Widgets;
    using Talretec.Office;
    using Talretec.Office.Controls.Views;
    using Talretec.Office.Dlg;

    /// <summary>
    /// Find-and-replace dialog that reuses the find dialog unchanged; it adds no behaviour of its
    /// own beyond the base constructor.
    /// </summary>
    public class FindReplaceDlg_IxlaDor : FindDlg_IxlaDor
    {
        public FindReplaceDlg_IxlaDor(Engine engine)
            : base(engine)
        {
        }
    }
}
