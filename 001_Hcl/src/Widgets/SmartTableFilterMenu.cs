using System.Windows;
using Talretec.Office;
using Talretec.Office.UI.Data;
using Talretec.Controls.Widgets;

namespace Hcl.Widgets
{
    public class SmartTableFilterMenu : FilterMenu
    {
        public SmartTableFilterMenu(Talretec.Controls.Engine engine) : base(engine, FilterMenuType.Smarttable) 
        {
        }

        protected override void OnInitContextMenu()
        {
            base.OnInitContextMenu();
            // Smart-table filter menus never offer colour filtering.
            EnableMenuItem("IDC_ColorFilter", false);
        }
    }
}
