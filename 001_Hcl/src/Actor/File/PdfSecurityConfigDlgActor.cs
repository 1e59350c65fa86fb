/*
 * Declares a dialog actor that uses HclDlgActor behaviour without any overrides.
 */
namespace Hcl.Actor.File
{
    class PdfSecurityConfigDlgActor : HclDlgActor
    {
    }
}
