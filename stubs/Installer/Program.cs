// Stands in for a vendor's setup program. The update service stand-in serves this exe for every
// installer download; when the app runs it, it only records that it ran and with which arguments.
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace WellaVio.InstallerStandIn
{
    internal static class Program
    {
        /// <summary>
        /// Appends "&lt;own full path&gt; &lt;arguments joined by space&gt;" to installer.log beside the exe
        /// and exits 0; exits 1 when the log cannot be written.
        /// </summary>
        private static int Main(string[] args)
        {
            string self = Path.GetFullPath(Assembly.GetExecutingAssembly().Location);
            string log = Path.Combine(Path.GetDirectoryName(self), "installer.log");
            string line = self + " " + string.Join(" ", args) + Environment.NewLine;

            // Two setups may run at once; wait a little while the other one holds the log.
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    File.AppendAllText(log, line);
                    return 0;
                }
                catch (IOException) when (attempt < 40)
                {
                    Thread.Sleep(50);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("cannot write " + log + ": " + ex.Message);
                    return 1;
                }
            }
        }
    }
}
