/*
 * Round-trips Setting through RegistrySettingRepository in HKCU. The constructor deletes the whole
 * settings key before every test, so each first Load starts from the defaults. The tests cover the
 * first-run defaults and a ClientId that stays the same, which fields each SaveMode writes, the
 * CustomFolders text form, and the Run key entry that RunAtStartup controls.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Win32;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Repositories;
using WellaVio.AppManager.Core.Repositories.Registry;
using Xunit;

namespace WellaVio.AppManager.Tests
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            // Passing false means a missing key is no error, so this also works on the very first
            // run.
            Registry.CurrentUser.DeleteSubKeyTree(RegistrySettingRepository.SettingsKeyPath, false);
        }

        [Fact]
        public void FirstLoadGivesTheDefaultsAndKeepsItsClientId()
        {
            var repository = new RegistrySettingRepository();
            Setting first = repository.Load();

            Assert.Equal("Blue-Light", first.ColourThemeStyle);
            Assert.Equal(9, first.ScheduleScanAt);
            // A null Culture is the default; it is only set once a language has been chosen and
            // saved.
            Assert.Null(first.Culture);
            Assert.Empty(first.CustomFolders);
            Assert.Empty(first.IgnoreFiles);
            Assert.Empty(first.IgnorePrograms);
            Assert.Equal("", first.CustomFoldersRaw);
            // A second Load must return the same ClientId, so the id is kept rather than made anew
            // on every load.
            Assert.Equal(first.ClientId, repository.Load().ClientId);
        }

        [Fact]
        public void SaveModesWriteWhatTheirNamesSay()
        {
            var repository = new RegistrySettingRepository();
            Setting setting = repository.Load();
            setting.Culture = new CultureInfo("de-DE");
            setting.ProxySetting = Setting.ProxyMode.ManualConfiguration;
            setting.ProxyPort = 8080;
            setting.MinimizeOnClose = true;
            setting.CustomFolders = new List<Setting.CustomFolder>
            {
                new Setting.CustomFolder { Path = "/data/one", Recursion = Setting.CustomFolder.RecursionMode.AllSubfolders },
                new Setting.CustomFolder { Path = "/data/two", Recursion = Setting.CustomFolder.RecursionMode.IntelliScan },
                new Setting.CustomFolder { Path = "/data/three", Recursion = Setting.CustomFolder.RecursionMode.NoRecursion },
            };
            setting.IgnoreFiles.Add(7);
            // AllExceptIgnoreFileAndProgram writes culture, proxy, folders and MinimizeOnClose but
            // not the ignore id 7 added above, which the load below must not return.
            repository.Save(setting, SaveMode.AllExceptIgnoreFileAndProgram);

            Setting loaded = repository.Load();
            Assert.Equal("de-DE", loaded.Culture.Name);
            Assert.Equal(Setting.ProxyMode.ManualConfiguration, loaded.ProxySetting);
            Assert.Equal(8080, loaded.ProxyPort);
            Assert.True(loaded.MinimizeOnClose);
            Assert.Equal("/data/one|R\r\n/data/two|I\r\n/data/three|F", loaded.CustomFoldersRaw);
            Assert.Equal(new[] { Setting.CustomFolder.RecursionMode.AllSubfolders, Setting.CustomFolder.RecursionMode.IntelliScan, Setting.CustomFolder.RecursionMode.NoRecursion },
                         loaded.CustomFolders.Select(f => f.Recursion).ToArray());
            // Reading back parses the same text into folders, keeping each path and its recursion
            // mode.
            Assert.Equal("/data/two", loaded.CustomFolders[1].Path);
            Assert.Empty(loaded.IgnoreFiles);

            loaded.IgnoreFiles.Add(7);
            loaded.IgnorePrograms.Add(3);
            loaded.MinimizeOnClose = false;
            // IgnoreFileAndProgramOnly writes the two ignore lists and nothing else, so
            // MinimizeOnClose keeps the true saved earlier, not the false set here.
            repository.Save(loaded, SaveMode.IgnoreFileAndProgramOnly);

            Setting again = repository.Load();
            Assert.Equal(new[] { 7 }, again.IgnoreFiles);
            Assert.Equal(new[] { 3 }, again.IgnorePrograms);
            Assert.True(again.MinimizeOnClose);
        }

        [Fact]
        public void RunAtStartupWritesAndRemovesTheRunEntry()
        {
            var repository = new RegistrySettingRepository();
            Setting setting = repository.Load();
            setting.RunAtStartup = true;
            repository.Save(setting, SaveMode.AllSettings);

            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RegistrySettingRepository.RunKeyPath))
            {
                // The Run value must end with " /background", so a start at login runs in
                // background mode.
                Assert.EndsWith(" /background", (string)run.GetValue(RegistrySettingRepository.RunValueName));
            }
            Assert.True(repository.Load().RunAtStartup);

            setting.RunAtStartup = false;
            repository.Save(setting, SaveMode.AllSettings);
            // After saving false, Load reports RunAtStartup false again.
            Assert.False(repository.Load().RunAtStartup);
        }
    }
}
