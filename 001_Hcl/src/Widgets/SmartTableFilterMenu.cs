/*
 * Builds the smart-table filter menu: base initialization runs first, and only then is the
 * IDC_ColorFilter entry disabled.
 */
using System.Windows;
using Hnc.Office;
using Hnc.Office.UI.Data;
using Hnc.Controls.Widgets;

namespace Hcl.Widgets
{
    public class SmartTableFilterMenu : FilterMenu
    {
        public SmartTableFilterMenu(Hnc.Controls.Engine engine) : base(engine, FilterMenuType.Smarttable) 
        {
        }

        protected override void OnInitContextMenu()
        {
            base.OnInitContextMenu();
            EnableMenuItem("IDC_ColorFilter", false);
        }
    }
}
