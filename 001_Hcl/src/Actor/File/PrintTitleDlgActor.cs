using HncParameterSetModule;
using HncTableModule;

namespace Hcl.Actor.File
{
    /// <summary>
    /// Reuses the page setup actor unchanged for print titles.
    /// </summary>
    class PrintTitleDlgActor : PageSetupDlgActor
    {
    }
}
