/*
 * Starts the update service executable under mono as a child process on a free loopback port,
 * serving a catalog written to a temp file, and points the program's settings at it. The
 * constructor blocks until the process prints a line starting with "listening". Every line the
 * process prints is kept in Log, which tests read to see which requests were made. Static helpers
 * poll conditions, pick free ports and rewrite settings as the program's forms do; Dispose kills
 * the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Repositories;
using WellaVio.AppManager.Core.Repositories.Registry;
using WellaVio.AppManager.Core.WebClient.v1;

namespace WellaVio.AppManager.Tests
{
    /// <summary>
    /// Runs the update service stand-in (stubs/UpdateService) on a free loopback port with a
    /// catalog of its own, and points the program's settings at a server on this machine.
    /// </summary>
    public sealed class TestService : IDisposable
    {
        /// <summary>
        /// One program, id 201, detected by testtool.exe, with releases 2011 (1.0), 2012 (1.5) and
        /// 2013 (2.0, beta); appVersion and appSetup describe a newer version of the program itself
        /// and its setup file.
        /// </summary>
        public const string Catalog = @"<catalog appVersion=""9.0.0.0"" appSetup=""AppManagerSetup.exe"">
  <program id=""201"" title=""Test Tool"">
    <detection><![CDATA[<fp><fn>testtool.exe</fn></fp>]]></detection>
    <release fileId=""2011"" version=""1.0.0.0"" beta=""false"" published=""2026-01-01"" file=""TestToolSetup-1.0.exe"" />
    <release fileId=""2012"" version=""1.5.0.0"" beta=""false"" published=""2026-06-01"" file=""TestToolSetup-1.5.exe"" />
    <release fileId=""2013"" version=""2.0.0.0"" beta=""true"" published=""2026-11-01"" file=""TestToolSetup-2.0.exe"" />
  </program>
</catalog>";

        private readonly Process process;
        /// <summary>
        /// Filled from the output callback thread and read from the test thread, so every access is
        /// under a lock on the list.
        /// </summary>
        private readonly List<string> log = new List<string>();

        public string Url { get; private set; }

        public TestService(string catalog = Catalog)
        {
            string folder = Path.GetDirectoryName(typeof(TestService).Assembly.Location);
            // Each service gets its own catalog file with a new name, so services started one
            // after another never share a catalog.
            string catalogPath = Path.Combine(Path.GetTempPath(), "catalog-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(catalogPath, catalog);
            int port = FreePort();
            Url = "http://127.0.0.1:" + port;

            // The service is run with the path to its executable, the port and the catalog path,
            // with both paths quoted.
            process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(folder, "WellaVio.UpdateService.exe"), port, catalogPath))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // A null Data marks the end of the output and is not added.
            process.OutputDataReceived += (sender, e) => { lock (log) { if (e.Data != null) log.Add(e.Data); } };
            process.BeginOutputReadLine();
            // Until "listening" is printed the port may still be closed, so the settings are not
            // pointed at it before then.
            WaitFor(() => Log.Any(line => line.StartsWith("listening")));
            PointSettingsAt(Url);
        }

        public IList<string> Log
        {
            // Returns a copy, so callers can enumerate it while the process goes on adding lines.
            get { lock (log) { return log.ToList(); } }
        }

        /// <summary>
        /// Checks every 50 ms and throws TimeoutException once the counted wait passes 30000 ms,
        /// that is at 30050 after 601 sleeps; the time spent in condition itself is not counted.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (int waited = 0; !condition(); waited += 50)
            {
                if (waited > 30000)
                {
                    throw new TimeoutException();
                }
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            // Kill followed by WaitForExit means the port is no longer served once Dispose
            // returns.
            process.Kill();
            process.WaitForExit();
        }

        /// <summary>
        /// Binding port 0 lets the system choose a free port; the listener is stopped at once and
        /// only the number is returned.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// An address on this machine where nothing listens.
        /// </summary>
        public static string ClosedPortUrl()
        {
            return "http://127.0.0.1:" + FreePort();
        }

        /// <summary>
        /// Starts from fresh settings that use the server at url.
        /// </summary>
        public static void PointSettingsAt(string url)
        {
            // Deleting the key first makes Load return defaults, so nothing from an earlier test
            // carries over.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(RegistrySettingRepository.SettingsKeyPath, false);
            ChangeSettings(setting => setting.WebServiceUrl = url);
            Client.Instance.InvalidateClientServerTime();
        }

        /// <summary>
        /// Loads the settings, changes them and saves them all, as the program's forms do.
        /// </summary>
        public static void ChangeSettings(Action<Setting> change)
        {
            var repository = new RegistrySettingRepository();
            Setting setting = repository.Load();
            change(setting);
            // AllSettings writes every field, the ignore lists included.
            repository.Save(setting, SaveMode.AllSettings);
        }
    }
}
