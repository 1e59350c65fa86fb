using System;
using System.IO;
using Hcl;
using HclAppModule;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: Hcl.Tests.FreshWorkbook]

namespace Hcl.Tests
{
    /// <summary>After each test the host's workbook is a new one, so no test sees what another left.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class FreshWorkbookAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        public override void After(System.Reflection.MethodInfo methodUnderTest)
        {
            Host.NewWorkbook();
        }
    }

    /// <summary>Starts the layer once over the host's workbook, as examples/HclHost does.</summary>
    public static class Host
    {
        private static HclHost.Workbooks books;

        public static HclHost.Workbooks Books
        {
            get
            {
                if (books == null)
                    books = HclHost.Program.Start();
                return books;
            }
        }

        public static void NewWorkbook()
        {
            if (books != null)
                books = HclHost.Program.NewWorkbooks();
        }

        public static HclDocProxy Book
        {
            get { return Books.Book; }
        }

        /// <summary>The text of a string id of the layer's string table.</summary>
        public static string Text(string id)
        {
            return HclDlgApp.StringManager.GetString(id);
        }

        /// <summary>Runs commands with the given lines as the user's input; returns what the screen showed.</summary>
        public static string Run(string input, params string[] commands)
        {
            var book = Book;
            var output = new StringWriter();
            var oldOut = Console.Out;
            var oldIn = Console.In;
            Console.SetOut(output);
            Console.SetIn(new StringReader(input ?? ""));
            try
            {
                foreach (var name in commands)
                    HclHost.Program.RunCommand(name);
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
            }
            return output.ToString();
        }
    }
}
