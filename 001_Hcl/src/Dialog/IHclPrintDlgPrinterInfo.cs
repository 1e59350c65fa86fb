/*
 * Defines what a print dialog can ask about printer information and copy limits.
 */
namespace Hcl.Dialog
{
    public interface IHclPrintDlgPrinterInfo
    {
        bool IsExistPrinterInfo();
        int GetMaxCopies();
    }
}
