/*
 * Runs the pivot table dialog into its OLAP connection dialog against an ODBC data source, and
 * checks the connection string and the catalog lists it produces. The static constructor points
 * ODBCINI at the example host's configuration only when the variable is unset, so an existing
 * setting wins. Olap builds the opening input lines that every test here shares.
 */
using System;
using System.IO;
using Xunit;

namespace Hcl.Tests
{
    /// <summary>The pivot table's OLAP connection over the sample database (.ci/database; DSN HclSample).</summary>
    public class OlapTests
    {
        static OlapTests()
        {
            // The path is resolved from the test binaries' directory, five levels up.
            if (Environment.GetEnvironmentVariable("ODBCINI") == null)
                Environment.SetEnvironmentVariable("ODBCINI", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../examples/HclHost/odbc.ini")));
        }

        /// <summary>The lines from the pivot table dialog to its OLAP connection dialog with the provider and a server.</summary>
        private static string Olap(string server)
        {
            // Picks external data, imports, chooses source entry 1 and provider entry 0, then
            // types the server; callers append the logon, catalog and cube lines.
            return "IDC_DataLocation=1\nclick IDC_ImportData\nIDC_SelectExtDataSource=1\nOK\nIDC_OLAPProducer=0\nIDC_ServerName=" + server + "\n";
        }

        [Fact]
        public void CubeOfTheSampleDatabaseGoesToThePivotTableAction()
        {
            string screen = Host.Run(Olap("HclSample") + "IDC_LogonInfo=0\nIDC_Catalog=0\nIDC_Cube=0\nOK\nIDC_New_Sheet_Name=Cube\nOK\n", "PivotTableDlg");
            // Taking the substring from the action's line keeps the asserts on the sent set; if no
            // action was printed, IndexOf gives -1, Substring throws, and the test fails.
            string action = screen.Substring(screen.IndexOf("action 54208"));
            Assert.Contains("16416 = Provider=MSDASQL;Persist Security Info=True;Integrated Security=SSPI;Initial Catalog=hclsample;Data Source=HclSample;", action);
            Assert.Contains("16417 = items", action);
        }

        [Fact]
        public void UnknownServerListsNoCatalogAndOkSendsNothing()
        {
            string screen = Host.Run(Olap("Nowhere") + "IDC_LogonInfo=0\nIDC_Catalog=0\nOK\nclick IDC_Catalog\nCancel\nCancel\n", "PivotTableDlg");
            // OK keeps the dialog open: the click shows it again, its catalog list empty.
            Assert.Contains("IDC_ServerName = Nowhere\n  IDC_WindowAuthentication\n  IDC_LogonInfo = 0\n  IDC_UserName = \n  IDC_Password = \n  IDC_Catalog = -1 \n", screen);
            Assert.DoesNotContain("action", screen);
        }

        [Fact]
        public void TypedLogonIsTheUserTheSourceChecks()
        {
            // With the same server, the first user typed gets no catalog (-1), and the catalog is
            // listed once the user is changed and the list is clicked again.
            string screen = Host.Run(Olap("HclSample") + "IDC_UserName=nobody\nIDC_Catalog=0\nclick IDC_Catalog\nIDC_UserName=hcl\nIDC_Catalog=0\nclick IDC_Catalog\nCancel\nCancel\n", "PivotTableDlg");
            Assert.Contains("IDC_UserName = nobody\n  IDC_Password = \n  IDC_Catalog = -1 \n", screen);
            Assert.Contains("IDC_UserName = hcl\n  IDC_Password = \n  IDC_Catalog = 0 hclsample\n", screen);
        }
    }
}
