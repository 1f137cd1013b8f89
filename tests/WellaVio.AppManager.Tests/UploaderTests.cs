/*
 * Seeds the current user's Uninstall registry key with a complete entry, a redistributable and an
 * entry with no values, then runs one scan and upload. It checks that only the complete entry
 * comes back, with its fields mapped.
 */
using System.Linq;
using Microsoft.Win32;
using WellaVio.AppManager.Core;
using WellaVio.AppManager.Core.Entities;
using Xunit;

namespace WellaVio.AppManager.Tests
{
    public class UploaderTests
    {
        private const string Uninstall = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";

        [Fact]
        public void ReadsTheUninstallEntriesAndLeavesOutIgnoredAndNamelessOnes()
        {
            TestService.PointSettingsAt(TestService.ClosedPortUrl());
            // Clears the whole tree first so entries from earlier runs cannot break the Single
            // lookup below; false means no error when the key is absent.
            Registry.CurrentUser.DeleteSubKeyTree(Uninstall, false);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Uninstall + @"\{EDITOR}"))
            {
                key.SetValue("DisplayName", "Example Editor");
                key.SetValue("DisplayVersion", "1.0");
                key.SetValue("Publisher", "Example Ltd");
                key.SetValue("InstallLocation", "/opt/editor");
                key.SetValue("InstallDate", "20260102");
                key.SetValue("EstimatedSize", 2048, RegistryValueKind.DWord);
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Uninstall + @"\Redist"))
            {
                key.SetValue("DisplayName", "Example C++ Redistributable");
            }
            // An empty key has no DisplayName, so the scan must skip it.
            Registry.CurrentUser.CreateSubKey(Uninstall + @"\NoName").Dispose();

            InstallerProgramsListUploader.Instance.ScanAndUpload();

            // Single fails on zero or several current-user results, so this also proves that
            // Redist and NoName were left out.
            InstallerProgramApp app = InstallerProgramsListUploader.Instance.LastScanResults.Single(a => a.HiveCurrentUser);
            Assert.Equal("Example Editor", app.Name);
            Assert.Equal("{EDITOR}", app.Key, ignoreCase: true);
            Assert.Equal("1.0", app.Version);
            Assert.Equal("/opt/editor", app.InstalledDirectory);
            Assert.Equal(new System.DateTime(2026, 1, 2), app.InstalledDate);
            // 2048 in the registry becomes 2, so the scan divides by 1024.
            Assert.Equal(2f, app.EstimatedSize);
        }
    }
}
