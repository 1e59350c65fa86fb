/*
 * Condition-format dialog on hcell_condition_format_stess_date_dlg.xml that presets the IDC_Date
 * selection when the dialog initializes.
 */
using System.Windows;
using System.Windows.Controls;

using Hnc.Foundation.Runtime;
using Hnc.Foundation.UI;
using Hnc.Foundation.ObjectModel;
using Hnc.Controls.Widgets;
using Hnc.Controls.Presentation;
using Hnc.Foundation.Globalization;
using Hnc.Foundation.Diagnostics;

namespace Hcl.Dialog
{
    class ConditionFormatStessDateDlg : ConditionFormatBaseDlg
    {
        public ConditionFormatStessDateDlg(Hnc.Controls.Engine engine) : base(engine, "hcell_condition_format_stess_date_dlg.xml")
        {

        }

        /// <summary>
        /// Runs the base initialization first, then selects entry 0 of IDC_Date when Find returns
        /// an ISelectEditable; otherwise the selection stays untouched.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            var widget = Find("IDC_Date", true) as ISelectEditable;
            if (widget != null)
            {
                (widget as Combo).SelectedIndex = 0;
            }
        }
    }
}
