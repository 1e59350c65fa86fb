/*
 * Declares FindReplaceDlg_HCell, which adds nothing to FindDlg_HCell; its only constructor passes
 * the engine straight to the base.
 */
namespace IxlaDor.Dlg.Dialog
{
    using HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hnc.Office;
    using Hnc.Office.Controls.Views;
    using Hnc.Office.Dlg;

    public class FindReplaceDlg_HCell : FindDlg_HCell
    {
        public FindReplaceDlg_HCell(Engine engine)
            : base(engine)
        {
        }
    }
}
