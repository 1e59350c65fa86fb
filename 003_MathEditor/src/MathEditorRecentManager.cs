/*
 * A recent-files manager that adds only a static app name to OfficeRecentManager.
 */
namespace MathEditor
{
    using Hnc.Controls.Manager;
    using Hnc.Controls.Native;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Util;

    public class MathEditorRecentManager : OfficeRecentManager
    {
        public static string appName = "MathEditor";
    }
}
