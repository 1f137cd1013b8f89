// Stands in for the product's update service: a console program that answers the app's calls on
// http://127.0.0.1:PORT/ from a catalog file. Usage: WellaVio.UpdateService.exe PORT [CATALOG_PATH]
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;

namespace WellaVio.UpdateService
{
    internal static class Program
    {
        private static readonly object LogLock = new object();

        /// <summary>
        /// Writes one line to stdout and flushes it, so that a reader of the output sees it at once.
        /// </summary>
        public static void Log(string line)
        {
            lock (LogLock)
            {
                Console.Out.WriteLine(line);
                Console.Out.Flush();
            }
        }

        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || args.Length > 2
                || !int.TryParse(args[0], NumberStyles.None, CultureInfo.InvariantCulture, out port)
                || port < 1 || port > 65535)
            {
                Console.Error.WriteLine("usage: mono WellaVio.UpdateService.exe PORT [CATALOG_PATH]");
                return 2;
            }

            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string catalogPath = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(folder, "catalog.xml"));
            string installerPath = Path.Combine(folder, "WellaVio.InstallerStandIn.exe");
            string baseUrl = "http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/";

            Service service = new Service(baseUrl, catalogPath, installerPath);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            try
            {
                listener.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("cannot listen on " + baseUrl + ": " + ex.Message);
                return 1;
            }

            // Runs until killed; Ctrl+C ends it too. (No CancelKeyPress handler: under Mono it sets
            // up the terminal driver, which clears the screen.)
            Log("listening " + baseUrl + " catalog " + catalogPath + " installer " + installerPath);
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception ex)
                {
                    if (!listener.IsListening)
                    {
                        Log("stopped: " + ex.Message);
                        return 1;
                    }
                    Log("listener error " + ex.Message);
                    continue;
                }
                // One request per pool thread, so a slow client does not hold up the others.
                ThreadPool.QueueUserWorkItem(state => service.Handle((HttpListenerContext)state), context);
            }
        }
    }
}
