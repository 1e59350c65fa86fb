using Xunit;

namespace Hcl.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void RangeTypedWhilePickingArrivesInTheAction()
        {
            string screen = Host.Run("click IDC_NewRangeDlg\nIDC_Name=Budget\nclick IDC_NewRange\nIDC_NewRange==B2:C5\nclick IDC_NewRange\nOK\nOK\n", "AllowEditRangesDlg");
            Assert.DoesNotContain("? IDC_NewRange", screen);
            Assert.Contains("16388 = B2:C5", screen);
        }
    }
}
