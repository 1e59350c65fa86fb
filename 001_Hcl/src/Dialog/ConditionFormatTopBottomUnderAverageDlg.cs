/*
 * Condition-format dialog whose only code is a constructor that hands the engine and
 * hcell_condition_format_topbottom_under_average_dlg.xml to ConditionFormatBaseDlg; it overrides
 * nothing and keeps no state.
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
    class ConditionFormatTopBottomUnderAverageDlg : ConditionFormatBaseDlg
    {
        public ConditionFormatTopBottomUnderAverageDlg(Hnc.Controls.Engine engine) : base(engine, "hcell_condition_format_topbottom_under_average_dlg.xml")
        {

        }
    }
}
