/*
 * Builds the three filter context menus itself when the context menu manager asks for one by id,
 * and passes every other id to the base factory. These ids match entries 46 to 48 of
 * HclContextMenuManager's menu map, and HclDlgFrameEngine.Init registers this factory.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Office.Controls.Manager;
using Hcl.Widgets;

namespace Hcl.Controls
{
    public class HclContextMenuFactory : ContextMenuFactory
    {
        public HclContextMenuFactory(Engine engine)
                : base(engine)
        {
        }

        protected override ContextMenu OnCreate(string id)
        {
            ContextMenu contextMenu = null;
            switch (id)
            {
                case "IDC_AutoFilterMenu":
                    contextMenu = new AutoFilterMenu(Engine);
                    break;

                case "IDC_SmartTableFilterMenu":
                    contextMenu = new SmartTableFilterMenu(Engine);
                    break;

                case "IDC_PivotMenu":
                    contextMenu = new PivotFilterMenu(Engine);
                    break;

                default:
                    contextMenu = base.OnCreate(id);
                    break;
            }
            return contextMenu;
        }
    }

}
