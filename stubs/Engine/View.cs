// Stand-in for the host engine's window state of the document that the view actors ask for: freezing panes and the zoom limits.
namespace HclAppModule
{
    public partial class HclDocProxy
    {
        /// <summary>Whether panes can be frozen in the active window.</summary>
        public bool WindowFixEnabled { get; set; } = true;

        public bool IsWindowFixEnableIntf() { return WindowFixEnabled; }

        /// <summary>The zoom limits of a sheet window, in percent.</summary>
        public int GetMinScale() { return 10; }

        public int GetMaxScale() { return 400; }
    }
}
