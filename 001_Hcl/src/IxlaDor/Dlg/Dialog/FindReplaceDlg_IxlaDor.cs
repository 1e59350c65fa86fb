namespace IxlaDor.Dlg.Dialog
{
    using HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hnc.Office;
    using Hnc.Office.Controls.Views;
    using Hnc.Office.Dlg;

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
