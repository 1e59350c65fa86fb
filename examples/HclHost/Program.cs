// The host's part: an in-memory workbook, the current document handed to the dialog layer, the
// layer started, and each command named on the command line run as a ribbon click would.
using System;

namespace HclHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.WriteLine("HclHost: no commands yet");
            return 0;
        }
    }
}
