/*
 * Drives the Core singletons that talk to the update service (UpdateChecker, UpdateProgram,
 * SelfUpdater and BackgroundTasks) against a TestService process started inside each test. Each
 * test points the HKCU settings at the service, at a closed port or at an unresolvable host, runs
 * one job, and checks the status events in order along with the requests the service logged. The
 * Scan helper turns the asynchronous check into a blocking call by waiting for a terminal status
 * raised for its own requester Guid. The singletons and the settings key are shared by the whole
 * process, so settings are rebuilt before each use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;
using WellaVio.AppManager.Core;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Repositories;
using WellaVio.AppManager.Core.Repositories.Registry;
using Xunit;

namespace WellaVio.AppManager.Tests
{
    /// <summary>
    /// The Core jobs that talk to the update service, each against the stand-in.
    /// </summary>
    public class ServiceJobsTests
    {
        /// <summary>
        /// The folder of the test assembly, where the installer executable that the tests copy and
        /// compare is expected to sit.
        /// </summary>
        private static readonly string Folder = Path.GetDirectoryName(typeof(ServiceJobsTests).Assembly.Location);

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one and the shared
        /// UpdateChecker always reports the program's own version.
        /// </summary>
        public ServiceJobsTests()
        {
            // As Program.Main sets it: the program's own version.
            UpdateChecker.Instance.ApplicationVersion = typeof(MainForm).Assembly.GetName().Version.ToString();
        }

        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// Blocks until the check started here reaches Completed, Cancelled, Failed,
        /// ScanErrorDownloadingDefinitions or FailedCommunication, and fails if none comes within
        /// 60 seconds. It returns every status seen, in order. onStatus sees each status as it is
        /// raised, which lets a test act in the middle of a run.
        /// </summary>
        private static List<UpdateChecker.Status> Scan(Action<UpdateChecker.Status> onStatus = null)
        {
            var statuses = new List<UpdateChecker.Status>();
            var finished = new ManualResetEventSlim();
            var requester = Guid.NewGuid();
            EventHandler<UpdateChecker.StatusChangedEventArgs> handler = (sender, e) =>
            {
                // Events raised for other requesters are ignored, so statuses from any other check
                // cannot end this wait.
                if (e.Requester != requester) return;
                // The list is locked because the asynchronous check may raise its events on a
                // thread other than the test's.
                lock (statuses) statuses.Add(e.NewStatus);
                onStatus?.Invoke(e.NewStatus);
                if (e.NewStatus == UpdateChecker.Status.Completed || e.NewStatus == UpdateChecker.Status.Cancelled || e.NewStatus == UpdateChecker.Status.Failed
                    || e.NewStatus == UpdateChecker.Status.ScanErrorDownloadingDefinitions || e.NewStatus == UpdateChecker.Status.FailedCommunication)
                {
                    finished.Set();
                }
            };
            UpdateChecker.Instance.StatusChanged += handler;
            try
            {
                UpdateChecker.Instance.CheckForUpdatesAsync(requester, UpdateChecker.ScanType.Manual);
                Assert.True(finished.Wait(60000));
            }
            finally
            {
                // Removed in finally so that a timeout does not leave this handler on the
                // singleton for later tests.
                UpdateChecker.Instance.StatusChanged -= handler;
            }
            return statuses;
        }

        [Fact]
        public void ScanFindsTheUpdatesOfADetectedProgram()
        {
            using (var service = new TestService())
            {
                string scanFolder = NewFolder();
                // The copy is named testtool.exe, the file name the catalog's detection XML looks
                // for.
                File.Copy(Path.Combine(Folder, "WellaVio.InstallerStandIn.exe"), Path.Combine(scanFolder, "testtool.exe"));
                TestService.ChangeSettings(s => s.CustomFolders.Add(new Setting.CustomFolder { Path = scanFolder, Recursion = Setting.CustomFolder.RecursionMode.NoRecursion }));
                // An uninstall entry whose InstallLocation is the scan folder; the test expects
                // that path as InstallationPath and the program to be listed as compatible.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\TestTool"))
                {
                    key.SetValue("DisplayName", "Test Tool");
                    key.SetValue("InstallLocation", scanFolder);
                }

                List<UpdateChecker.Status> statuses = Scan();

                Assert.Equal(new[] { UpdateChecker.Status.DownloadingDefs, UpdateChecker.Status.Scanning, UpdateChecker.Status.SendingData, UpdateChecker.Status.Completed }, statuses.ToArray());
                var updates = UpdateChecker.Instance.LastResult.Updates.OrderBy(u => u.FileID).ToList();
                // Ordered by FileID 2011, 2012, 2013: 1.0 is the installed version, so it has no
                // update, while 1.5 and 2.0 do, and only 2.0 is marked beta.
                Assert.Equal(new[] { false, true, true }, updates.Select(u => u.HasUpdate).ToArray());
                Assert.Equal(new[] { false, false, true }, updates.Select(u => u.IsBeta).ToArray());
                Assert.All(updates, u => Assert.Equal("1.0.0.0", u.InstalledVersion));
                Assert.Equal(scanFolder, updates[1].InstallationPath);
                Assert.EndsWith("/files/TestToolSetup-1.5.exe", updates[1].DownloadUrl);
                Assert.True(InstallerProgramsListUploader.Instance.LastScanResults.Single(a => a.Name == "Test Tool").IsWellavioCompatible);
                // The service log shows that the installed programs list was also sent during the
                // scan.
                Assert.Contains(service.Log, line => line.StartsWith("installedprograms"));
            }
        }

        [Fact]
        public void ScanFailuresReportAsTheCodeIntends()
        {
            // Nothing listens on the closed port, so fetching the definitions ends in WebError and
            // then Failed.
            TestService.PointSettingsAt(TestService.ClosedPortUrl());
            Assert.Equal(new[] { UpdateChecker.Status.DownloadingDefs, UpdateChecker.Status.WebError, UpdateChecker.Status.Failed }, Scan().ToArray());

            // This service serves the unparseable catalog "<catalog", which gives
            // ScanErrorDownloadingDefinitions and leaves no LastResult.
            using (new TestService("<catalog"))
            {
                Assert.Equal(new[] { UpdateChecker.Status.DownloadingDefs, UpdateChecker.Status.ScanErrorDownloadingDefinitions }, Scan().ToArray());
                Assert.Null(UpdateChecker.Instance.LastResult);

                var statuses = new List<UpdateChecker.Status>();
                EventHandler<UpdateChecker.StatusChangedEventArgs> handler = (sender, e) => statuses.Add(e.NewStatus);
                UpdateChecker.Instance.StatusChanged += handler;
                // A token that is already cancelled makes the synchronous CheckForUpdates raise
                // Cancelled and nothing else.
                UpdateChecker.Instance.CheckForUpdates(new CancellationToken(true), Guid.NewGuid(), UpdateChecker.ScanType.Manual);
                UpdateChecker.Instance.StatusChanged -= handler;
                Assert.Equal(new[] { UpdateChecker.Status.Cancelled }, statuses.ToArray());
            }

            // Cancelled while the upload fails: the run still ends, as Cancelled.
            using (new TestService())
            {
                // On SendingData the service URL is moved to a closed port and the run is
                // cancelled; the last status is still expected to be Cancelled.
                Assert.Equal(UpdateChecker.Status.Cancelled, Scan(status =>
                {
                    if (status != UpdateChecker.Status.SendingData) return;
                    TestService.ChangeSettings(s => s.WebServiceUrl = TestService.ClosedPortUrl());
                    UpdateChecker.Instance.Cancel();
                }).Last());
            }
        }

        [Fact]
        public void DownloadsAndRunsAnUpdateOrStopsWhenCancelled()
        {
            using (var service = new TestService())
            {
                string downloads = NewFolder();
                TestService.ChangeSettings(s => s.DownloadFolderPath = downloads);
                var program = new UpdateProgram();
                var events = new List<UpdateProgram.StatusChangedEventArgs>();
                program.StatusChanged += (sender, e) => events.Add(e);

                // The download goes to the configured folder, and the last event carries the saved
                // file's path in AdditionalData.
                program.DoUpdateProgram(service.Url + "/files/TestToolSetup-1.5.exe", CancellationToken.None, Guid.NewGuid());

                UpdateProgram.StatusChangedEventArgs done = events.Last();
                Assert.Equal(UpdateProgram.Status.DownloadCompleted, done.NewStatus);
                Assert.Equal(Path.Combine(downloads, "TestToolSetup-1.5.exe"), done.AdditionalData);
                // Equal length with the installer executable shows that the whole file the service
                // sent was written.
                Assert.Equal(new FileInfo(Path.Combine(Folder, "WellaVio.InstallerStandIn.exe")).Length, new FileInfo(done.AdditionalData).Length);

                // The installer writes installer.log into its own folder naming the file it ran
                // as, which the next assertion reads.
                program.ExecuteInstaller(done.AdditionalData, Guid.NewGuid());
                Assert.Equal(UpdateProgram.Status.InstallerCompleted, events.Last().NewStatus);
                Assert.Contains("TestToolSetup-1.5.exe", File.ReadAllText(Path.Combine(downloads, "installer.log")));

                // An error answer is no installer: the download fails, and so does running the file that isn't there.
                program.DoUpdateProgram(service.Url + "/missing/Setup.exe", CancellationToken.None, Guid.NewGuid());
                Assert.Equal(UpdateProgram.Status.DownloadingUpdateFailed, events.Last().NewStatus);
                // That path was never written, because the download failed, so running it must
                // fail.
                program.ExecuteInstaller(Path.Combine(downloads, "Setup.exe"), Guid.NewGuid());
                Assert.Equal(UpdateProgram.Status.InstallerUpdateFailed, events.Last().NewStatus);

                events.Clear();
                // With a token that is already cancelled, the only events are Started and
                // Cancelled.
                program.DoUpdateProgram(service.Url + "/files/Other.exe", new CancellationToken(true), Guid.NewGuid());
                Assert.Equal(new[] { UpdateProgram.Status.Started, UpdateProgram.Status.Cancelled }, events.Select(e => e.NewStatus).ToArray());
            }
        }

        [Fact]
        public void SelfUpdateRunsTheNewSetupAndTheNextStartDeletesIt()
        {
            using (var service = new TestService())
            {
                var statuses = new List<SelfUpdater.Status>();
                EventHandler<SelfUpdater.EventArgs> handler = (sender, e) => statuses.Add(e.Status);
                SelfUpdater.Instance.StatusUpdate += handler;
                // A successful self-update ends with Close and records its setup folder, under
                // TEMP, in DeleteOldInstallerPath.
                SelfUpdater.Instance.DownloadUpdate(service.Url + "/files/AppManagerSetup.exe", CancellationToken.None);
                SelfUpdater.Instance.StatusUpdate -= handler;

                Assert.Equal(SelfUpdater.Status.Close, statuses.Last());
                string setupFolder = new RegistrySettingRepository().Load().DeleteOldInstallerPath;
                Assert.StartsWith(Environment.GetEnvironmentVariable("TEMP"), setupFolder);
                // The setup runs as its own process, so its log is polled for rather than expected
                // at once.
                TestService.WaitFor(() => File.Exists(Path.Combine(setupFolder, "installer.log")));

                // At the next start DeleteOldInstaller removes that folder and clears the setting
                // to an empty string.
                SelfUpdater.Instance.DeleteOldInstaller();
                Assert.False(Directory.Exists(setupFolder));
                Assert.Equal("", new RegistrySettingRepository().Load().DeleteOldInstallerPath);

                SelfUpdater.Instance.StatusUpdate += handler;
                SelfUpdater.Instance.DownloadUpdate(service.Url + "/missing/AppManagerSetup.exe", CancellationToken.None);
                SelfUpdater.Instance.StatusUpdate -= handler;
                Assert.Equal(SelfUpdater.Status.DownloadFailed, statuses.Last());
            }
        }

        [Fact]
        public void BackgroundTasksOfferTheNewVersionAndCallHome()
        {
            using (var service = new TestService())
            {
                string url = null;
                EventHandler<BackgroundTasks.StatusChangedEventArgs> handler = (sender, e) => url = e.AdditionalData;
                BackgroundTasks.Instance.StatusChanged += handler;
                // StartAsync keeps running until Cancel; the handler stores the AdditionalData of
                // any status event, which here is the offered setup URL.
                BackgroundTasks.Instance.StartAsync();
                try
                {
                    // Waits for both the offer and a logged callhome request, since the two may
                    // come in either order.
                    TestService.WaitFor(() => url != null && service.Log.Any(line => line.StartsWith("callhome")));
                }
                finally
                {
                    BackgroundTasks.Instance.Cancel();
                    BackgroundTasks.Instance.StatusChanged -= handler;
                }

                Assert.Equal(service.Url + "/files/AppManagerSetup.exe", url);
                // The callhome log line is expected to end with the OS version string.
                Assert.Contains(service.Log, line => line.StartsWith("callhome") && line.EndsWith(Environment.OSVersion.VersionString));
            }
        }

        [Fact]
        public void TestConnectionSeesTheServiceAndGoesThroughTheChosenProxy()
        {
            using (new TestService())
            {
                // With the settings pointing at the running service, the direct connection test
                // succeeds.
                Assert.True(UpdateChecker.Instance.IsOnline());
            }

            // Loopback addresses skip a proxy, so the service is named by a host that only the
            // proxy can reach; a proxy that answers 200 makes it online, a closed port does not.
            TestService.PointSettingsAt("http://wellavio-updates.invalid");
            // A one-shot proxy on a loopback port: it accepts one connection, reads the request
            // and answers 200 with an empty body.
            var proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            var answer = Task.Run(() =>
            {
                using (TcpClient client = proxy.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    stream.Read(new byte[4096], 0, 4096);
                    byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    stream.Write(ok, 0, ok.Length);
                }
            });
            Assert.True(UpdateChecker.Instance.IsOnline(Setting.ProxyMode.ManualConfiguration, "127.0.0.1", ((IPEndPoint)proxy.LocalEndpoint).Port, null, null, null));
            // Waiting for the proxy task makes sure it really served the request before the
            // listener stops.
            answer.Wait();
            proxy.Stop();
            // FreePort returns a port with no listener, so the proxy connection fails and the
            // check reports offline.
            Assert.False(UpdateChecker.Instance.IsOnline(Setting.ProxyMode.ManualConfiguration, "127.0.0.1", TestService.FreePort(), null, null, null));
        }
    }
}
