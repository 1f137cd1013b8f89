/*
 * Maps each Setting property to one named registry value and reads it back. Numbers and flags are
 * stored as DWORDs and everything else as strings. Reads go through the Get helpers, which fall
 * back to a default when a value is missing or does not parse. Writes go through the Set helpers,
 * where a null string deletes its value. The custom folder list and the two id lists are encoded
 * as text with the formats below. Load and Save both pass through one lock, so a save and a load
 * never interleave.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Win32;
using WellaVio.AppManager.Core.Entities;

namespace WellaVio.AppManager.Core.Repositories.Registry
{
    /// <summary>
    /// Keeps the settings as values under HKCU\Software\WellaVio\AppManager. RunAtStartup is the
    /// program's entry under HKCU's Run key, so Windows starts it with /background.
    /// </summary>
    public class RegistrySettingRepository : ISettingRepository
    {
        public const string SettingsKeyPath = @"Software\WellaVio\AppManager";
        /// <summary>
        /// RunAtStartup lives here rather than under SettingsKeyPath. Its value is written only
        /// when startup is enabled and deleted otherwise.
        /// </summary>
        public const string RunKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";
        public const string RunValueName = "WellaVio App Manager";

        /// <summary>
        /// Suffixes appended to each folder path in the CustomFolders text. When parsing, each one
        /// is compared together with its leading '|'.
        /// </summary>
        private const string RecursionAllSubfolders = "|R";
        private const string RecursionIntelliScan = "|I";
        private const string RecursionFolderOnly = "|F";

        /// <summary>
        /// Mono's registry emulation loses or breaks values when threads read and write it at once
        /// (the background tasks and the scan load the settings together), so one goes at a time.
        /// </summary>
        private static readonly object RegistryLock = new object();

        /// <summary>
        /// Each call builds a new Setting. The first call on a profile may also write a fresh
        /// ClientId.
        /// </summary>
        public Setting Load()
        {
            lock (RegistryLock)
            {
                return LoadSetting();
            }
        }

        public void Save(Setting setting, SaveMode mode)
        {
            lock (RegistryLock)
            {
                SaveSetting(setting, mode);
            }
        }

        private static Setting LoadSetting()
        {
            // CreateSubKey opens the key or creates it, so a profile with no saved settings loads
            // defaults instead of failing.
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(SettingsKeyPath))
            {
                var setting = new Setting();

                Guid clientId;
                // A missing or malformed ClientId is replaced and written back at once, so every
                // later Load returns the same id.
                if (Guid.TryParse(GetString(key, "ClientId"), out clientId))
                {
                    setting.ClientId = clientId;
                }
                else
                {
                    setting.ClientId = Guid.NewGuid();
                    key.SetValue("ClientId", setting.ClientId.ToString("D"));
                }

                string culture = GetString(key, "Culture");
                // A missing or empty value means no culture. A name that CultureInfo does not know
                // throws out of Load.
                setting.Culture = string.IsNullOrEmpty(culture) ? null : new CultureInfo(culture);

                Setting.ProxyMode proxyMode;
                // Enum.TryParse accepts the stored name. Anything missing or unparsable falls back
                // to Off.
                setting.ProxySetting = Enum.TryParse(GetString(key, "ProxySetting"), out proxyMode) ? proxyMode : Setting.ProxyMode.Off;
                setting.ProxyAddress = GetString(key, "ProxyAddress");
                setting.ProxyPort = GetInt(key, "ProxyPort", 0);
                setting.ProxyUsername = GetString(key, "ProxyUsername");
                setting.ProxyPassword = GetString(key, "ProxyPassword");
                setting.ProxyDomain = GetString(key, "ProxyDomain");
                setting.UseDefaultBrowser = GetBool(key, "UseDefaultBrowser", false);
                setting.CustomBrowserString = GetString(key, "CustomBrowserString");
                setting.ResultsShowAll = GetBool(key, "ResultsShowAll", false);
                setting.ResultsHideBeta = GetBool(key, "ResultsHideBeta", false);
                setting.ResultsDetailed = GetBool(key, "ResultsDetailed", false);
                setting.ResultsSortOrder = GetInt(key, "ResultsSortOrder", 0);
                // A missing value becomes an empty string, so ParseCustomFolders never receives
                // null and yields an empty list.
                setting.CustomFoldersRaw = GetString(key, "CustomFolders") ?? "";
                setting.CustomFolders = ParseCustomFolders(setting.CustomFoldersRaw);
                // Every comma-separated entry must be an integer; an entry that int.Parse cannot
                // read makes it throw out of Load.
                setting.IgnorePrograms = ParseIds(GetString(key, "IgnorePrograms"));
                setting.IgnoreFiles = ParseIds(GetString(key, "IgnoreFiles"));
                setting.CloseIfNoUpdatesFound = GetBool(key, "CloseIfNoUpdatesFound", false);
                setting.UpdateInProgress = GetBool(key, "UpdateInProgress", false);
                setting.WebServiceUrl = GetString(key, "WebServiceUrl");
                setting.DeleteOldInstallerPath = GetString(key, "DeleteOldInstallerPath");
                // Used when no theme has been saved, or after a null theme was saved and its value
                // deleted.
                setting.ColourThemeStyle = GetString(key, "ColourThemeStyle") ?? "Blue-Light";
                setting.ScheduleScanAt = GetInt(key, "ScheduleScanAt", 9);
                setting.BackgroundCheckUpdate = GetBool(key, "BackgroundCheckUpdate", false);
                setting.DownloadFolderPath = GetString(key, "DownloadFolderPath");
                setting.InitialWizardCompleted = GetBool(key, "InitialWizardCompleted", false);
                setting.MinimizeOnClose = GetBool(key, "MinimizeOnClose", false);

                // Opened read-only. A missing Run key or missing value means false.
                using (RegistryKey runKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RunKeyPath))
                {
                    setting.RunAtStartup = runKey != null && runKey.GetValue(RunValueName) != null;
                }

                return setting;
            }
        }

        /// <summary>
        /// In IgnoreFileAndProgramOnly mode only the two id lists are written. In
        /// AllExceptIgnoreFileAndProgram mode everything except them is written. Any other mode
        /// writes everything.
        /// </summary>
        private static void SaveSetting(Setting setting, SaveMode mode)
        {
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(SettingsKeyPath))
            {
                if (mode != SaveMode.AllExceptIgnoreFileAndProgram)
                {
                    // A null list is written as an empty string, which ParseIds reads back as an
                    // empty list.
                    SetString(key, "IgnorePrograms", string.Join(",", setting.IgnorePrograms ?? new List<int>()));
                    SetString(key, "IgnoreFiles", string.Join(",", setting.IgnoreFiles ?? new List<int>()));
                }
                // Returning here also leaves the Run entry untouched in this mode.
                if (mode == SaveMode.IgnoreFileAndProgramOnly)
                {
                    return;
                }

                // The "D" format, with hyphens and no braces, is what Guid.TryParse reads back in
                // Load.
                key.SetValue("ClientId", setting.ClientId.ToString("D"));
                SetString(key, "Culture", setting.Culture == null ? null : setting.Culture.Name);
                SetString(key, "ProxySetting", setting.ProxySetting.ToString());
                SetString(key, "ProxyAddress", setting.ProxyAddress);
                // Numbers are written as DWORDs. GetInt reads them back through their string form.
                key.SetValue("ProxyPort", setting.ProxyPort, RegistryValueKind.DWord);
                SetString(key, "ProxyUsername", setting.ProxyUsername);
                SetString(key, "ProxyPassword", setting.ProxyPassword);
                SetString(key, "ProxyDomain", setting.ProxyDomain);
                SetBool(key, "UseDefaultBrowser", setting.UseDefaultBrowser);
                SetString(key, "CustomBrowserString", setting.CustomBrowserString);
                SetBool(key, "ResultsShowAll", setting.ResultsShowAll);
                SetBool(key, "ResultsHideBeta", setting.ResultsHideBeta);
                SetBool(key, "ResultsDetailed", setting.ResultsDetailed);
                key.SetValue("ResultsSortOrder", setting.ResultsSortOrder, RegistryValueKind.DWord);
                // When the parsed list is present it is the source of truth: it is re-encoded, and
                // the raw text on the setting is updated to match. When it is null, the raw text
                // is saved as it stands.
                if (setting.CustomFolders != null)
                {
                    setting.CustomFoldersRaw = FormatCustomFolders(setting.CustomFolders);
                }
                SetString(key, "CustomFolders", setting.CustomFoldersRaw);
                SetBool(key, "CloseIfNoUpdatesFound", setting.CloseIfNoUpdatesFound);
                SetBool(key, "UpdateInProgress", setting.UpdateInProgress);
                SetString(key, "WebServiceUrl", setting.WebServiceUrl);
                SetString(key, "DeleteOldInstallerPath", setting.DeleteOldInstallerPath);
                SetString(key, "ColourThemeStyle", setting.ColourThemeStyle);
                key.SetValue("ScheduleScanAt", setting.ScheduleScanAt, RegistryValueKind.DWord);
                SetBool(key, "BackgroundCheckUpdate", setting.BackgroundCheckUpdate);
                SetString(key, "DownloadFolderPath", setting.DownloadFolderPath);
                SetBool(key, "InitialWizardCompleted", setting.InitialWizardCompleted);
                SetBool(key, "MinimizeOnClose", setting.MinimizeOnClose);
            }

            // CreateSubKey makes the Run key exist. Deleting with throwOnMissingValue false means
            // turning startup off does nothing when the value is already gone.
            using (RegistryKey runKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RunKeyPath))
            {
                if (setting.RunAtStartup)
                {
                    // The executable path is quoted so a path with spaces still starts the right
                    // file, and /background is passed as its argument.
                    runKey.SetValue(RunValueName, string.Format("\"{0}\" /background", System.Windows.Forms.Application.ExecutablePath));
                }
                else
                {
                    runKey.DeleteValue(RunValueName, false);
                }
            }
        }

        /// <summary>
        /// One folder a line, "path|R" for all subfolders, "path|I" for IntelliScan and any other
        /// suffix for the folder only; lines without '|' are skipped.
        /// </summary>
        private static List<Setting.CustomFolder> ParseCustomFolders(string raw)
        {
            var folders = new List<Setting.CustomFolder>();
            // Lines are split on "\r\n" only. The suffix is everything from the first '|', so
            // "D:\x|R" gives AllSubfolders, while "D:\x|R|R" has suffix "|R|R" and gives
            // folder-only.
            foreach (string line in raw.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int separator = line.IndexOf('|');
                if (separator < 0)
                {
                    continue;
                }
                string suffix = line.Substring(separator);
                folders.Add(new Setting.CustomFolder
                {
                    Path = line.Substring(0, separator),
                    Recursion = suffix == RecursionAllSubfolders ? Setting.CustomFolder.RecursionMode.AllSubfolders
                              : suffix == RecursionIntelliScan ? Setting.CustomFolder.RecursionMode.IntelliScan
                              : Setting.CustomFolder.RecursionMode.NoRecursion
                });
            }
            return folders;
        }

        /// <summary>
        /// Writes the form that ParseCustomFolders reads, with NoRecursion written as "|F". A path
        /// without '|' survives a save and load unchanged.
        /// </summary>
        private static string FormatCustomFolders(IEnumerable<Setting.CustomFolder> folders)
        {
            return string.Join("\r\n", folders.Select(folder => folder.Path +
                (folder.Recursion == Setting.CustomFolder.RecursionMode.AllSubfolders ? RecursionAllSubfolders
                 : folder.Recursion == Setting.CustomFolder.RecursionMode.IntelliScan ? RecursionIntelliScan
                 : RecursionFolderOnly)));
        }

        /// <summary>
        /// Null or empty gives an empty list, and empty entries are skipped, so "3,,7" gives [3,
        /// 7].
        /// </summary>
        private static List<int> ParseIds(string raw)
        {
            return (raw ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        }

        /// <summary>
        /// Any value kind is turned into text, so a DWORD of 5 reads as "5". A missing value gives
        /// null.
        /// </summary>
        private static string GetString(RegistryKey key, string name)
        {
            object value = key.GetValue(name);
            return value == null ? null : value.ToString();
        }

        /// <summary>
        /// A missing value or one that is not an integer returns defaultValue.
        /// </summary>
        private static int GetInt(RegistryKey key, string name, int defaultValue)
        {
            int value;
            return int.TryParse(GetString(key, name), out value) ? value : defaultValue;
        }

        /// <summary>
        /// Any non-zero integer is true. A missing or non-numeric value gives the default.
        /// </summary>
        private static bool GetBool(RegistryKey key, string name, bool defaultValue)
        {
            return GetInt(key, name, defaultValue ? 1 : 0) != 0;
        }

        /// <summary>
        /// Deleting on null makes Load see a missing value, so its default applies instead of an
        /// empty string.
        /// </summary>
        private static void SetString(RegistryKey key, string name, string value)
        {
            if (value == null)
            {
                key.DeleteValue(name, false);
            }
            else
            {
                key.SetValue(name, value);
            }
        }

        private static void SetBool(RegistryKey key, string name, bool value)
        {
            // Stored as 1 or 0, which GetBool reads back through GetInt.
            key.SetValue(name, value ? 1 : 0, RegistryValueKind.DWord);
        }
    }
}
