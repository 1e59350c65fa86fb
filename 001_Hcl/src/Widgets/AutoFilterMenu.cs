/*
 * Provides a FilterMenu subclass that is built with an engine and a fixed second base argument of
 * 0, and whose context-menu setup is left to the base class.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Render;
using Hnc.Controls.Views;
using Hnc.Controls.Layouts;
using Hnc.Frame.Loader;
using Hnc.Frame.UxXml;
using HclMsg;
using HclHostBase;
using HclAppModule;

namespace Hcl.Widgets
{
    public class AutoFilterMenu : FilterMenu
    {
        public AutoFilterMenu(Engine engine)
            : base(engine, 0)
        {
        }

        protected override void OnInitContextMenu()
        {
            base.OnInitContextMenu();
        }
    }
}
