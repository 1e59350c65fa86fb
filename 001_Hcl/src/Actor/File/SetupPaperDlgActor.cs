namespace Hcl.Actor.File
{
    /// <summary>
    /// Reuses the page setup actor unchanged for the paper setup dialog.
    /// </summary>
    class SetupPaperDlgActor : PageSetupDlgActor
    {
    }
}
