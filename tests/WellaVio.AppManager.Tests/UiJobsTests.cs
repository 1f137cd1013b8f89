/*
 * Runs the user's jobs through MainForm and the controls it hosts, using Mono's Windows Forms
 * under X, against a TestService with a two-program catalog. Prepare builds the service, a scan
 * folder, a download folder and uninstall entries; OpenMain shows the window and pumps messages
 * until the startup scan ends. Private fields and methods are reached by reflection, modal dialogs
 * are answered by WhenOpen timers that tick inside their message loops, and X queries check what
 * is really on screen. Dispose closes every form, detaches BackgroundTasks subscribers and
 * restores culture and background mode, since the singletons outlive each test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MetroFramework;
using Microsoft.Win32;
using WellaVio.AppManager.Core;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Repositories;
using WellaVio.AppManager.Core.Repositories.Registry;
using WellaVio.AppManager.Core.Resources;
using Xunit;
using Text = WellaVio.AppManager.Core.Resources.ResourceManager.TextString;
using Timer = System.Windows.Forms.Timer;

namespace WellaVio.AppManager.Tests
{
    // The jobs a user does in the window, through MainForm and what it hosts, against the service
    // stand-in. Forms run on the test thread; a forms timer answers modal dialogs from their loop.
    public class UiJobsTests : IDisposable
    {
        private const string Uninstall = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private static readonly string Folder = Path.GetDirectoryName(typeof(UiJobsTests).Assembly.Location);

        // Test Tool (201: 1.0 installed, 1.5, 2.0 beta) and Other Tool (202: 3.0); no newer app.
        private static readonly string Catalog = TestService.Catalog.Replace("9.0.0.0", "1.0.0.0").Replace("</catalog>",
            @"<program id=""202"" title=""Other Tool""><detection><![CDATA[<fp><fn>othertool.exe</fn></fp>]]></detection>
    <release fileId=""2021"" version=""3.0.0.0"" beta=""false"" published=""2026-03-01"" file=""OtherToolSetup-3.0.exe"" /></program></catalog>");

        private TestService service;
        private MainForm main;
        private string downloads;

        public UiJobsTests()
        {
            // xUnit runs this before each test: the program's own version, foreground mode,
            // English texts, and no scan result held from an earlier test.
            UpdateChecker.Instance.ApplicationVersion = typeof(MainForm).Assembly.GetName().Version.ToString();
            ApplicationManager.BackgroundMode = false;
            ResourceManager.SetCurrentCulture(new CultureInfo("en-US"));
            ForgetLastScan();
        }

        public void Dispose()
        {
            try
            {
                // Other forms are closed first; main is closed with trayExitCommand set, because
                // otherwise a close with MinimizeOnClose on only hides it in the tray, as
                // TrayMinimizeRestoreCloseToTrayAndExit shows.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList()) form.Close();
                if (main != null && !main.IsDisposed)
                {
                    main.GetType().GetField("trayExitCommand", Private).SetValue(main, true);
                    main.Close();
                    main.Dispose();
                }
                BackgroundTasks.Instance.StatusChanged = null; // closed MainForms stay subscribed
                Application.DoEvents();
            }
            finally
            {
                ApplicationManager.BackgroundMode = false;
                ResourceManager.SetCurrentCulture(new CultureInfo("en-US"));
                // In finally, so the service process is killed even when closing the forms throws.
                if (service != null) service.Dispose();
            }
        }

        // As at a new start.
        private static void ForgetLastScan() => typeof(UpdateChecker).GetField("lastResult", Private).SetValue(UpdateChecker.Instance, null);

        /// <summary>
        /// Runs the message loop every 10 ms until condition holds, so forms, timers and marshalled
        /// callbacks run on the test thread. After timeoutMs it throws TimeoutException, whose text
        /// comes from failure, evaluated only then.
        /// </summary>
        private static void PumpUntil(Func<bool> condition, Func<string> failure = null, int timeoutMs = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs) throw new TimeoutException(failure == null ? "timed out" : failure());
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Searches the whole control tree below root; Single throws if the name is missing or used
        /// twice.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();
        private static T Field<T>(object target, string name) => (T)target.GetType().GetField(name, Private).GetValue(target);
        private static ToolStripMenuItem Option(ProgramsControl ui, string name) =>
            (ToolStripMenuItem)Field<ContextMenuStrip>(ui, "displayOptionsContextMenu").Items[name];
        /// <summary>
        /// Picks the one combo item whose named property, read by reflection, matches; the items'
        /// type is not referenced here.
        /// </summary>
        private static object Item(ComboBox box, string property, Func<object, bool> match) =>
            box.Items.Cast<object>().Single(i => match(i.GetType().GetProperty(property).GetValue(i)));
        private static void Click(Control root, string name) => Find<Button>(root, name).PerformClick();
        private static string Str(Text text) => ResourceManager.GetString(text);
        private static Setting Settings() => new RegistrySettingRepository().Load();

        // Mono's window handles are X windows; a window that Mono re-creates can be mapped again
        // while its Visible says false, so what is on screen is asked of the X server.
        private static class X
        {
            [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);
            [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11.so.6")] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            [DllImport("libX11.so.6")] private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
            [DllImport("libX11.so.6")] private static extern int XGetWindowAttributes(IntPtr display, IntPtr window, out Attributes attributes);
            [DllImport("libX11.so.6")] private static extern int XFree(IntPtr data);

            /// <summary>
            /// The fields follow Xlib's XWindowAttributes in order; C's Bool is an int, and bool in
            /// a marshalled struct is four bytes by default, so the offsets line up.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            private struct Attributes
            {
                public int X, Y, Width, Height, BorderWidth, Depth;
                public IntPtr Visual, Root;
                public int Class, BitGravity, WinGravity, BackingStore;
                public IntPtr BackingPlanes, BackingPixel;
                public bool SaveUnder;
                public IntPtr Colormap;
                public bool MapInstalled;
                public int MapState; // 2: viewable
                public IntPtr AllEventMasks, YourEventMask, DoNotPropagateMask;
                public bool OverrideRedirect;
                public IntPtr Screen;
            }

            public static bool OnScreen(IntPtr window) => Ask(display => Viewable(display, window));

            // The top-level windows titled title that are on screen.
            public static List<IntPtr> OnScreen(string title) => Ask(display =>
                Children(display, XDefaultRootWindow(display), out _).Where(w => Viewable(display, w) && Title(display, w) == title).ToList());

            // Whether the control with handle window lies above its sibling with handle below
            // (a handle is the client window inside the control's own window).
            public static bool Above(IntPtr window, IntPtr below) => Ask(display =>
            {
                IntPtr frame = Parent(display, window), belowFrame = Parent(display, below);
                List<IntPtr> stack = Children(display, Parent(display, frame), out _); // bottom first
                // XQueryTree lists children bottom to top, so a higher index in the parent's list
                // means higher in the stacking order.
                return stack.IndexOf(frame) > stack.IndexOf(belowFrame);
            });

            private static T Ask<T>(Func<IntPtr, T> question)
            {
                // Every question opens its own display connection, and the finally block closes it
                // even when the query throws.
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                try
                {
                    return question(display);
                }
                finally
                {
                    XCloseDisplay(display);
                }
            }

            private static bool Viewable(IntPtr display, IntPtr window)
            {
                Attributes attributes;
                return XGetWindowAttributes(display, window, out attributes) != 0 && attributes.MapState == 2;
            }

            private static string Title(IntPtr display, IntPtr window)
            {
                IntPtr name;
                // A zero status means the window has no name; otherwise the string belongs to Xlib
                // and is freed after it is copied.
                if (XFetchName(display, window, out name) == 0) return null;
                string title = Marshal.PtrToStringAnsi(name);
                XFree(name);
                return title;
            }

            private static IntPtr Parent(IntPtr display, IntPtr window)
            {
                Children(display, window, out IntPtr parent);
                return parent;
            }

            // The children of window, bottom first, and its parent.
            private static List<IntPtr> Children(IntPtr display, IntPtr window, out IntPtr parent)
            {
                IntPtr root, children;
                int count;
                // The children array is Xlib memory: it is copied into a managed array and then
                // freed, and with a count of 0 nothing is copied.
                XQueryTree(display, window, out root, out parent, out children, out count);
                var windows = new IntPtr[count];
                if (count > 0) Marshal.Copy(children, windows, 0, count);
                XFree(children);
                return windows.ToList();
            }
        }

        // Hands the open form that isIt to answer until it returns true; closes it after 15 s.
        private static Timer WhenOpen(Func<Form, bool> isIt, Func<Form, bool> answer)
        {
            // A forms timer ticks on the UI thread's message loop, including the nested loop of a
            // modal ShowDialog, which is how it can answer a dialog the test thread is blocked in.
            // Returning it lets a using block dispose it.
            var timer = new Timer { Interval = 50 };
            var watch = new Stopwatch();
            timer.Tick += (sender, e) =>
            {
                // Only visible forms count, so one that is closing or not yet shown is passed
                // over.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && isIt(f));
                if (form == null) return;
                // The 15-second limit counts from the first tick that finds the form and is never
                // reset.
                watch.Start();
                if (answer(form)) timer.Stop();
                else if (watch.ElapsedMilliseconds > 15000) { timer.Stop(); form.Close(); }
            };
            timer.Start();
            return timer;
        }

        // Answers the next message box (a Form under Mono) with button and keeps its text.
        private static Timer AnswerMessageBox(DialogResult button, List<string> texts) =>
            WhenOpen(f => f.GetType().Name == "MessageBoxForm", box =>
            {
                // Under Mono the message text is in the private field msgbox_text; setting
                // DialogResult ends the modal box with that button.
                texts.Add(Field<string>(box, "msgbox_text"));
                box.DialogResult = button;
                return true;
            });

        /// <summary>
        /// The ProgramItemControls in every ProgramListControl panel on the tab page named tab.
        /// </summary>
        private static List<ProgramItemControl> Rows(ProgramsControl ui, string tab) =>
            Find<TabPage>(ui, tab).Controls.OfType<ProgramListControl>().SelectMany(l => l.Panel.Controls.OfType<ProgramItemControl>()).ToList();
        private static List<ProgramItemControl> Updates(ProgramsControl ui) => Rows(ui, "tabUpdates");
        private static List<ProgramItemControl> Ignored(ProgramsControl ui) => Rows(ui, "tabIgnored");
        private static void ShowTab(ProgramsControl ui, string tab) => Find<TabControl>(ui, "tabControl").SelectedTab = Find<TabPage>(ui, tab);
        private static ProgramItemControl Row(ProgramsControl ui, int programId) => Updates(ui).Single(r => r.Item.ProgramID == programId);
        private static string TabText(ProgramsControl ui, string tab) => Find<TabPage>(ui, tab).Text;
        /// <summary>
        /// The tests take an enabled action button tagged "scan" as meaning that no scan is
        /// running.
        /// </summary>
        private static bool ScanStopped(ProgramsControl ui) =>
            Find<Button>(ui, "btnAction").Enabled && "scan".Equals(Find<Button>(ui, "btnAction").Tag);

        // The stand-in, a scan folder with both tools, a download folder and two uninstall entries.
        private void Prepare(string catalog = null, bool firstRunDone = true)
        {
            // OpenMain calls Prepare only when no service exists yet, so a test may call Prepare
            // first with its own catalog or first-run flag.
            service = new TestService(catalog ?? Catalog);
            Func<string> newFolder = () => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string scanFolder = newFolder();
            downloads = newFolder();
            // Both names match detection XML in the catalog (programs 201 and 202), and both files
            // are copies of the installer executable.
            foreach (string tool in new[] { "testtool.exe", "othertool.exe" }) File.Copy(Path.Combine(Folder, "WellaVio.InstallerStandIn.exe"), Path.Combine(scanFolder, tool));
            TestService.ChangeSettings(s =>
            {
                s.CustomFolders.Add(new Setting.CustomFolder { Path = scanFolder, Recursion = Setting.CustomFolder.RecursionMode.NoRecursion });
                s.DownloadFolderPath = downloads;
                // With firstRunDone false, the first-run wizard is still due at the next start.
                s.InitialWizardCompleted = firstRunDone;
            });
            // Clearing the HKCU uninstall key leaves only the two entries below there.
            Registry.CurrentUser.DeleteSubKeyTree(Uninstall, false);
            // Each entry holds key name, DisplayName, DisplayVersion and InstallLocation; only
            // Test Tool's location is the scan folder, and
            // InstalledProgramsSortByAClickedColumnAndTickTheCompatibleOne expects only Test Tool
            // to be ticked as compatible.
            foreach (string[] e in new[] { new[] { "TestTool", "Test Tool", "1.0", scanFolder }, new[] { "AnotherEditor", "Another Editor", "9.0", "/opt/another" } })
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Uninstall + "\\" + e[0]))
                {
                    key.SetValue("DisplayName", e[1]);
                    key.SetValue("DisplayVersion", e[2]);
                    key.SetValue("InstallLocation", e[3]);
                }
        }

        // Shows MainForm as Program.Main does and waits for the scan it starts on load.
        private ProgramsControl OpenMain()
        {
            if (service == null) Prepare();
            main = new MainForm();
            main.Show();
            var ui = Field<ProgramsControl>(main, "controlPrograms");
            // Waits for the scan to stop and for at least one update row; on timeout the message
            // shows the status label and the service log.
            PumpUntil(() => ScanStopped(ui) && Updates(ui).Count > 0, () => Find<Label>(ui, "lblStatus").Text + " / " + string.Join("; ", service.Log));
            return ui;
        }

        [Fact]
        public void StartSavesTheFirstRunChoiceThenScansAndShowsTheCounts()
        {
            Prepare(firstRunDone: false);
            // Both are set first so the test can see the Manually choice turn them off.
            TestService.ChangeSettings(s => s.BackgroundCheckUpdate = s.RunAtStartup = true);
            using (var firstRun = new FirstRunScanSettingsForm())
            {
                firstRun.Show();
                Find<RadioButton>(firstRun, "rbManually").Checked = true;
                Click(firstRun, "btnOk");
                PumpUntil(() => !firstRun.Visible);
            }
            Setting setting = Settings();
            Assert.True(setting.InitialWizardCompleted);
            Assert.False(setting.BackgroundCheckUpdate);
            Assert.False(setting.RunAtStartup);

            ProgramsControl ui = OpenMain();

            // Betas are included by default, so program 201 shows 2013 (2.0 beta), not 1.5, next
            // to 2021.
            Assert.Equal(new[] { 2013, 2021 }, Updates(ui).Select(r => r.Item.FileID).OrderBy(id => id));
            Assert.Equal("Updates (2)", TabText(ui, "tabUpdates"));
            var installed = InstallerProgramsListUploader.Instance.LastScanResults;
            Assert.Contains(installed, a => a.Name == "Another Editor");
            // The tab count is taken from the uploader's last results, which hold more entries
            // than the two written by Prepare.
            Assert.Equal(string.Format("Installed Programs ({0})", installed.Count), TabText(ui, "tabInstalledPrograms"));
            Assert.Equal("Ignored Updates (0)", TabText(ui, "tabIgnored"));
            Assert.Equal("Scan complete.", Find<Label>(ui, "lblStatus").Text);
            Assert.Equal("Updates available: 2", Field<NotifyIcon>(main, "notifyIcon").Text);
            // The tile's count badge: white where the plain image is transparent.
            var tile = (Bitmap)Find<MetroFramework.Controls.MetroTile>(main, "tileUpdates").TileImage;
            Assert.Equal(Color.White.ToArgb(), tile.GetPixel(tile.Width / 2 + 3, 10).ToArgb());
        }

        [Fact]
        public void ClosingTheWelcomeWindowEndsTheStartWithNothingSaved()
        {
            Prepare(firstRunDone: false);
            int welcomes = 0;
            // The first welcome window is closed, and a second one, if shown, is answered with OK
            // so the start can go on and the assertion on welcomes fails. A MainForm is closed for
            // real as soon as it appears.
            using (WhenOpen(f => f is FirstRunScanSettingsForm || f is MainForm, form =>
            {
                if (form is FirstRunScanSettingsForm)
                {
                    if (welcomes++ == 0) form.Close();
                    else Click(form, "btnOk"); // shown again: go on, so that the start ends
                    return false;
                }
                main = (MainForm)form;
                main.GetType().GetField("trayExitCommand", Private).SetValue(main, true);
                main.Close();
                return true;
            }))
            {
                // Runs Program.Main on the test thread; it returns when its message loop ends, and
                // the timer ticks inside that loop.
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            }

            Assert.Equal(1, welcomes);
            // main stays null because the answer never saw a MainForm.
            Assert.Null(main);
            Assert.False(Settings().InitialWizardCompleted);
        }

        [Fact]
        public void InstalledProgramsSortByAClickedColumnAndTickTheCompatibleOne()
        {
            ProgramsControl ui = OpenMain();
            ShowTab(ui, "tabInstalledPrograms");
            DataGridView grid = Find<DataGridView>(ui, "gridInstalled");
            Func<int, string[]> clickHeader = column =>
            {
                // Raises a left click on the header of the column by reflection, as a user's click
                // would; a row index of -1 is the header row.
                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", Private).Invoke(grid, new object[]
                    { new DataGridViewCellMouseEventArgs(column, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                // Only the two entries written by Prepare are compared, in the order the grid
                // shows them.
                return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).Where(n => n == "Test Tool" || n == "Another Editor").ToArray();
            };

            // Sorting on column 4 (version) puts Test Tool at 1.0 before Another Editor at 9.0.
            Assert.Equal(new[] { "Test Tool", "Another Editor" }, clickHeader(4)); // Version
            Assert.Equal(new[] { "Another Editor", "Test Tool" }, clickHeader(1)); // Name
            Assert.Equal(SortOrder.Ascending, grid.Columns[1].HeaderCell.SortGlyphDirection);
            // A second click on the same column flips the sort to descending.
            Assert.Equal(new[] { "Test Tool", "Another Editor" }, clickHeader(1));
            Assert.Equal(SortOrder.Descending, grid.Columns[1].HeaderCell.SortGlyphDirection);

            // Column 5 shows an image for a compatible program and nothing otherwise.
            Func<string, object> tick = name => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == name).Cells[5].FormattedValue;
            Assert.IsAssignableFrom<Image>(tick("Test Tool"));
            Assert.Null(tick("Another Editor"));
        }

        [Fact]
        public void UntickingIncludeBetaDropsTheBetaAndIsKept()
        {
            ProgramsControl ui = OpenMain();
            Assert.True(Row(ui, 201).Item.IsBeta);
            // The install path is turned on first so the rows rebuilt after filtering must keep
            // that option.
            Option(ui, "showInstallPathToolStripMenuItem").PerformClick();

            // The click unticks Include Beta, which is ticked by default.
            Option(ui, "includeBetaToolStripMenuItem").PerformClick();

            // Without betas, program 201 falls back to 2012 (1.5) and the list shrinks to two
            // rows.
            PumpUntil(() => Updates(ui).Count == 2);
            Assert.Equal(2012, Row(ui, 201).Item.FileID);
            Assert.StartsWith("Installation Path: ", Find<Label>(Row(ui, 201), "installationPathLabel").Text);
            Assert.Equal("Updates (2)", TabText(ui, "tabUpdates"));
            Assert.True(Settings().ResultsHideBeta);
            // Sorting must not add a second InstalledAppsControl to the tab.
            Option(ui, "sortAlphabeticallyToolStripMenuItem").PerformClick();
            Assert.Single(Find<TabPage>(ui, "tabInstalledPrograms").Controls.OfType<InstalledAppsControl>());
            // A new ProgramsControl built while UpdateChecker still holds the scan result must
            // read ResultsHideBeta from the saved settings.
            using (var atNextStart = new ProgramsControl()) // while the scan result is held
            {
                Assert.False(Option(atNextStart, "includeBetaToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void DownloadAndRunRunsTheInstallerAndACancelledDownloadStops()
        {
            ProgramsControl ui = OpenMain();
            ProgramItemControl installed = Row(ui, 201);

            // Program 201's row offers the 2.0 beta, so TestToolSetup-2.0.exe is downloaded and
            // run, and after the installer ends the row leaves the Updates list.
            installed.UpdateButton.PerformClick();

            PumpUntil(() => Updates(ui).Count == 1);
            Assert.Contains("TestToolSetup-2.0.exe", File.ReadAllText(Path.Combine(downloads, "installer.log")));
            Assert.Equal("Updates (1)", TabText(ui, "tabUpdates"));
            Assert.Equal("Run", installed.UpdateButton.Text); // the installer has ended

            // A server that answers only when told to, so the Cancel click lands mid-download.
            var stall = new TcpListener(IPAddress.Loopback, 0);
            stall.Start();
            var release = new ManualResetEventSlim();
            Task server = Task.Run(() =>
            {
                using (TcpClient client = stall.AcceptTcpClient())
                {
                    client.GetStream().Read(new byte[4096], 0, 4096);
                    // The answer is held back at most 10 seconds, so the server task ends even if
                    // release is never set.
                    release.Wait(10000);
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 5\r\nConnection: close\r\n\r\nhello");
                    client.GetStream().Write(answer, 0, answer.Length);
                }
            });
            ProgramItemControl row = Row(ui, 202);
            // Row 202's download is sent to the stalling server instead of the service.
            row.Item.DownloadUrl = "http://127.0.0.1:" + ((IPEndPoint)stall.LocalEndpoint).Port + "/files/Stalled.exe";
            row.UpdateButton.PerformClick();
            PumpUntil(() => row.IsDownloading);
            Assert.Equal("Cancel", row.UpdateButton.Text);
            // While downloading, the same button is Cancel; release is set right after so the
            // server can finish and its task end.
            row.UpdateButton.PerformClick();
            release.Set();
            PumpUntil(() => !row.IsDownloading);
            server.Wait(5000);
            stall.Stop();

            Assert.Equal("Update", row.UpdateButton.Text);
            // A cancelled download leaves no file, and the row stays in the list with its Update
            // button.
            Assert.False(File.Exists(Path.Combine(downloads, "Stalled.exe")));
            Assert.Same(row, Updates(ui).Single());
        }

        [Fact]
        public void IgnoringTheProgramMovesItToIgnoredAndStopIgnoringMovesItBack()
        {
            ProgramsControl ui = OpenMain();
            int fileId = Row(ui, 201).Item.FileID;
            // The ignore question is answered with the whole-program option.
            using (WhenOpen(f => f is ProgramIgnoreQuestionsForm, f =>
            {
                Find<RadioButton>(f, "rbProgram").Checked = true;
                Click(f, "btnOk");
                return true;
            }))
            {
                Click(Row(ui, 201), "ignoreButton");
            }

            PumpUntil(() => Ignored(ui).Count > 0);
            // Ignoring program 201 saves its id in IgnorePrograms, and all of its rows move to
            // Ignored.
            Assert.Equal(new[] { 201 }, Settings().IgnorePrograms);
            Assert.Equal(new[] { 202 }, Updates(ui).Select(r => r.Item.ProgramID));
            Assert.All(Ignored(ui), r => Assert.Equal(201, r.Item.ProgramID));
            Assert.Equal(string.Format("Ignored Updates ({0})", Ignored(ui).Count), TabText(ui, "tabIgnored"));
            Assert.Equal("Updates (1)", TabText(ui, "tabUpdates"));

            ShowTab(ui, "tabIgnored");
            ProgramItemControl ignored = Ignored(ui).Single(r => r.Item.FileID == fileId);
            Assert.Equal("Stop Ignoring", ignored.UpdateButton.Text);
            // Stop Ignoring must clear the setting at once, and the rows must be back within 3
            // seconds.
            ignored.UpdateButton.PerformClick();

            Assert.Empty(Settings().IgnorePrograms);
            PumpUntil(() => Updates(ui).Count == 2, () => "Stop ignoring left Updates at " + Updates(ui).Count + " row(s)", 3000);
            Assert.Equal("Updates (2)", TabText(ui, "tabUpdates"));
            Assert.Empty(Ignored(ui));
            Assert.Equal("Ignored Updates (0)", TabText(ui, "tabIgnored"));
        }

        [Fact]
        public void DownloadSeveralFetchesEveryUpdateTheListShows()
        {
            ProgramsControl ui = OpenMain();
            // Unticking Include Beta leaves 2012 (1.5) and 2021 (3.0), the two files expected in
            // the download folder.
            Option(ui, "includeBetaToolStripMenuItem").PerformClick();
            PumpUntil(() => Updates(ui).Count == 2);
            var done = new List<string>();
            bool started = false;
            // On the first visit the form is made to select none, then all, then start; later
            // ticks wait until every status label reads Completed, record them and close the form.
            using (WhenOpen(f => f is DownloadMultipleUpdatesForm, form =>
            {
                if (!started)
                {
                    Click(form, "btnSelectNone");
                    Click(form, "btnSelectAll");
                    Click(form, "btnDownload");
                    started = true;
                    return false;
                }
                var statuses = Find<Panel>(form, "panelUpdates").Controls.OfType<Label>().Select(l => l.Text).ToList();
                if (statuses.Any(t => t != "Completed")) return false;
                done.AddRange(statuses);
                form.Close();
                return true;
            }))
            {
                Click(ui, "btnDownloadMultiple");
            }

            Assert.Equal(2, done.Count);
            Assert.Equal(new[] { "OtherToolSetup-3.0.exe", "TestToolSetup-1.5.exe" }, Directory.GetFiles(downloads).Select(Path.GetFileName).OrderBy(n => n));
            Application.DoEvents(); // the window goes on working once the dialog has closed
        }

        [Fact]
        public void SettingsApplyLanguageThemeConnectionAndBackgroundOptions()
        {
            ProgramsControl ui = OpenMain();
            Click(main, "tileSettings");
            var set = Field<SettingsControl>(main, "controlSettings");
            PumpUntil(() => Find<ComboBox>(set, "cbLanguage").Items.Count > 0);

            // Test connection: the stand-in answers, a manual proxy on a closed port does not.
            var texts = new List<string>();
            // Each connection test answers its message box with OK and records the message text.
            Action testConnection = () => { using (AnswerMessageBox(DialogResult.OK, texts)) Click(set, "btnConnectionTest"); };
            testConnection();
            // The .invalid host can only be reached through a proxy, and no proxy listens on the
            // free port, so this test fails.
            TestService.ChangeSettings(s => s.WebServiceUrl = "http://wellavio-updates.invalid");
            Find<RadioButton>(set, "rbConnectionManualProxy").Checked = true;
            Find<TextBox>(set, "txtConnectionAddress").Text = "127.0.0.1";
            Find<TextBox>(set, "txtConnectionPort").Text = TestService.FreePort().ToString();
            testConnection();
            Assert.Equal(new[] { Str(Text.STR_Form_Settings_Tab_Connection_Test_Success_Message), Str(Text.STR_Form_Settings_Tab_Connection_Test_Error_Message) }, texts);
            // The connection is set back to direct before Apply, so the proxy settings typed above
            // are not what gets saved.
            Find<RadioButton>(set, "rbConnectionDirect").Checked = true;

            // Background options and German are saved on Apply and relabel the open screens.
            Find<CheckBox>(set, "cbAdvancedStartWithWindows").Checked = true;
            Find<CheckBox>(set, "cbBackgroundUpdateCheck").Checked = true;
            // Index 14 is saved as ScheduleScanAt 14, so the list index is the stored value here.
            Find<ComboBox>(set, "cboScanDailyAt").SelectedIndex = 14;
            ComboBox language = Find<ComboBox>(set, "cbLanguage");
            language.SelectedItem = Item(language, "Culture", c => ((CultureInfo)c).Name == "de-DE");
            Click(set, "btnApply");

            Setting saved = Settings();
            Assert.Equal("de-DE", saved.Culture.Name);
            Assert.True(saved.RunAtStartup);
            Assert.True(saved.BackgroundCheckUpdate);
            Assert.Equal(14, saved.ScheduleScanAt);
            // The German tile text shows that Apply relabels the open screens at once.
            Assert.Equal("Einstellungen", Find<Button>(main, "tileSettings").Text);
            Assert.StartsWith("Installierte Programme (", TabText(ui, "tabInstalledPrograms"));

            // Dark mode and colour restyle the window at once and are kept.
            Find<CheckBox>(set, "tglDarkMode").Checked = true;
            Assert.Equal(MetroThemeStyle.Dark, main.StyleManager.Theme);
            // The restyle re-creates windows, so X is asked whether the link still lies above the
            // tab control.
            Assert.True(X.Above(Find<Control>(ui, "displayOptionsLink").Handle, Find<Control>(ui, "tabControl").Handle));
            ComboBox theme = Find<ComboBox>(set, "cboTheme");
            theme.SelectedItem = Item(theme, "ColourStyle", c => (MetroColorStyle)c == MetroColorStyle.Green);
            Assert.Equal(MetroColorStyle.Green, main.StyleManager.Style);
            // The colour theme is saved on close, as the combined string Green-Dark.
            main.Close();
            Assert.Equal("Green-Dark", Settings().ColourThemeStyle);
        }

        [Fact]
        public void SelfUpdateOfferedAcceptedDownloadsRunsTheSetupAndCloses()
        {
            Prepare(TestService.Catalog);
            TestService.ChangeSettings(s => s.MinimizeOnClose = true); // the setup needs the program gone all the same
            var texts = new List<string>();
            // Yes accepts the offer; the window is then expected to dispose itself after starting
            // the setup, even though MinimizeOnClose is on.
            using (AnswerMessageBox(DialogResult.Yes, texts))
            {
                main = new MainForm();
                main.Show();
                PumpUntil(() => main.IsDisposed, () => texts.Count + " offer(s), " + Find<Label>(Field<Control>(main, "controlSelfUpdate"), "lblStatus").Text);
            }

            Assert.Equal(new[] { Str(Text.STR_Notify_SelfUpdateAvailable) }, texts);
            string setupFolder = Settings().DeleteOldInstallerPath;
            Assert.StartsWith(Environment.GetEnvironmentVariable("TEMP"), setupFolder);
            TestService.WaitFor(() => File.Exists(Path.Combine(setupFolder, "installer.log")));
            Assert.Contains("AppManagerSetup.exe", File.ReadAllText(Path.Combine(setupFolder, "installer.log")));
        }

        [Fact]
        public void TrayMinimizeRestoreCloseToTrayAndExit()
        {
            ProgramsControl ui = OpenMain();
            var tray = Field<NotifyIcon>(main, "notifyIcon");

            // Pumps messages for 500 ms so window mapping changes reach the X server, then asks X
            // whether the main window is viewable.
            Func<bool> onScreen = () =>
            {
                var settle = Stopwatch.StartNew();
                PumpUntil(() => settle.ElapsedMilliseconds > 500);
                return X.OnScreen(main.Handle);
            };

            // Dark mode is applied at once and kept through a trip to the tray (it is saved on close).
            Click(main, "tileSettings");
            Find<CheckBox>(Field<SettingsControl>(main, "controlSettings"), "tglDarkMode").Checked = true;
            Click(main, "tileUpdates");

            // Under Xvfb without a window manager a window never reports Minimized, so this calls
            // what MainForm's Resize handler calls then.
            main.GetType().GetMethod("MinimizeToTray", Private).Invoke(main, null);
            Assert.False(onScreen());
            Assert.True(tray.Visible);
            Assert.True(ApplicationManager.BackgroundMode);

            Field<ToolStripMenuItem>(main, "menuItemTrayRestore").PerformClick();
            Assert.True(onScreen());
            Assert.False(tray.Visible);
            Assert.False(ApplicationManager.BackgroundMode);
            Assert.Equal(MetroThemeStyle.Dark, main.StyleManager.Theme);
            Assert.True(X.Above(Find<Control>(ui, "displayOptionsLink").Handle, Find<Control>(ui, "tabControl").Handle));
            ProgramItemControl row = Updates(ui).First();
            Assert.True(X.Above(Find<Control>(row, "lblInstalledVersion").Handle, Find<Control>(row, "titleLayoutPanel").Handle));

            // With MinimizeOnClose on, Close only hides the window to the tray and keeps it
            // undisposed.
            TestService.ChangeSettings(s => s.MinimizeOnClose = true);
            main.Close();
            Assert.False(onScreen());
            Assert.False(main.IsDisposed);
            Assert.True(tray.Visible);

            // The tray's Exit item really ends the window, which PumpUntil waits for.
            Field<ToolStripMenuItem>(main, "menuItemTrayExit").PerformClick();
            PumpUntil(() => main.IsDisposed);
        }

        [Fact]
        public void BackgroundStartScansOnceWithTheWindowInTheTray()
        {
            Prepare();
            // Windows with this title already on screen are noted so that only new ones count.
            List<IntPtr> before = X.OnScreen("WellaVio App Manager");
            // Starts the program as its own mono process with /background, as the Run entry starts
            // it at login.
            using (Process app = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Folder, "WellaVio.AppManager.exe") + "\" /background") { UseShellExecute = false }))
            {
                try
                {
                    TestService.WaitFor(() => service.Log.Any(l => l.StartsWith("POST /v1/installedprograms")));
                    Thread.Sleep(2000); // room for a second scan
                    // Exactly one scan result after a further 2 seconds means the background start
                    // scanned once.
                    Assert.Single(service.Log, l => l.StartsWith("POST /v1/scanresults"));
                    Assert.Empty(X.OnScreen("WellaVio App Manager").Except(before));
                }
                finally
                {
                    // Killed in finally so the process never outlives the test.
                    app.Kill();
                }
            }
        }

        [Fact]
        public void AScanCompletedWithoutAResultStillEndsTheScan()
        {
            Prepare();
            // Added before MainForm subscribes, so this handler runs first on Completed and clears
            // the held result; the window must still end the scan, with 0 updates.
            EventHandler<UpdateChecker.StatusChangedEventArgs> noResult = (sender, e) => { if (e.NewStatus == UpdateChecker.Status.Completed) ForgetLastScan(); };
            UpdateChecker.Instance.StatusChanged += noResult; // before the window's handler
            try
            {
                main = new MainForm();
                main.Show();
                var ui = Field<ProgramsControl>(main, "controlPrograms");
                PumpUntil(() => ScanStopped(ui), () => Find<Label>(ui, "lblStatus").Text);
                Assert.Equal("Updates (0)", TabText(ui, "tabUpdates"));
            }
            finally
            {
                UpdateChecker.Instance.StatusChanged -= noResult;
            }
        }

        [Fact]
        public void WithTheServiceGoneADownloadFailsWithAMessageAndTheScanShowsTheError()
        {
            ProgramsControl ui = OpenMain();
            // The service is killed after the startup scan; setting it to null keeps Dispose from
            // disposing it again.
            service.Dispose();
            service = null;

            var texts = new List<string>();
            using (AnswerMessageBox(DialogResult.OK, texts))
            {
                // Program 202's download cannot reach the service, and its failure message box is
                // answered and recorded.
                Row(ui, 202).UpdateButton.PerformClick();
                PumpUntil(() => texts.Count == 1);
            }
            Assert.Equal(Str(Text.STR_Form_Results_DownloadUpdateFailed), texts[0]);

            Label status = Find<Label>(ui, "lblStatus");
            var shown = new List<string>();
            // Every status text is recorded, so a web error shown only for a moment is still
            // caught.
            status.TextChanged += (sender, e) => shown.Add(status.Text);
            Button action = Find<Button>(ui, "btnAction");
            action.PerformClick();
            PumpUntil(() => ScanStopped(ui));

            // Formatting the message with an empty string gives its fixed prefix, without the
            // error detail.
            Assert.Contains(shown, t => t.StartsWith(string.Format(Str(Text.STR_Status_WebError), "")));
            Assert.Equal("Scan Again", action.Text);
            Assert.Equal("Updates (0)", TabText(ui, "tabUpdates"));
        }
    }
}
