/*
 * Walks the registry's uninstall entries in both hives and both views, turns each named entry into
 * an InstallerProgramApp, and drops those whose name matches the configured ignore patterns. The
 * list is kept as LastScanResults and then sent to the service through Client.Instance. A single
 * lazily created instance is shared. The first view that shows a key supplies its data, so the
 * 64-bit view wins whenever both views hold the same key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Entities.Service;
using WellaVio.AppManager.Core.WebClient.v1;

namespace WellaVio.AppManager.Core
{
    /// <summary>
    /// Reads the programs listed in the registry's uninstall data and sends the list to the update
    /// service.
    /// </summary>
    public class InstallerProgramsListUploader
    {
        /// <summary>
        /// Relative path opened under each hive and view pair, so the scan reads it four times.
        /// </summary>
        private const string UninstallKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";

        /// <summary>
        /// Lazy&lt;T&gt; with its default mode builds the single instance on first access, even
        /// when several threads ask at once.
        /// </summary>
        private static readonly Lazy<InstallerProgramsListUploader> instance
            = new Lazy<InstallerProgramsListUploader>(() => new InstallerProgramsListUploader());

        public static InstallerProgramsListUploader Instance
        {
            get { return instance.Value; }
        }

        private InstallerProgramsListUploader()
        {
            LastScanResults = new List<InstallerProgramApp>();
        }

        /// <summary>
        /// The programs found by the last ScanAndUpload; empty before the first.
        /// </summary>
        public List<InstallerProgramApp> LastScanResults { get; private set; }

        /// <summary>
        /// The scan runs LocalMachine 64-bit, LocalMachine 32-bit, CurrentUser 64-bit, then
        /// CurrentUser 32-bit. Because of this order, a key found in both views of a hive takes its
        /// values and its Is64Bit flag from the 64-bit pass.
        /// </summary>
        public void ScanAndUpload()
        {
            var programs = new List<InstallerProgramApp>();
            var seenKeys = new HashSet<string>();
            // Built once per scan and applied to the display name. IsMatch is not anchored, so a
            // pattern that matches any part of the name drops the program.
            var ignored = new Regex(ApplicationManager.InstalledIgnorePatterns, RegexOptions.IgnoreCase);

            foreach (RegistryHive hive in new[] { RegistryHive.LocalMachine, RegistryHive.CurrentUser })
            {
                foreach (RegistryView view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
                {
                    // On a 32-bit Windows the 64-bit view falls back to the 32-bit one, which is
                    // why the duplicate check below is needed.
                    using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
                    using (RegistryKey uninstallKey = baseKey.OpenSubKey(UninstallKeyPath))
                    {
                        // A hive or view without an uninstall key adds nothing and the scan moves
                        // on.
                        if (uninstallKey == null)
                        {
                            continue;
                        }
                        foreach (string keyName in uninstallKey.GetSubKeyNames())
                        {
                            // Where both views show the same key (a 32-bit system, or keys that are
                            // not redirected) it is listed once.
                            if (!seenKeys.Add(hive + "\\" + keyName))
                            {
                                continue;
                            }
                            // ReadProgram accepts a null key here and returns null, so an entry
                            // that cannot be opened is skipped like one without a name.
                            using (RegistryKey programKey = uninstallKey.OpenSubKey(keyName))
                            {
                                InstallerProgramApp app = ReadProgram(programKey, keyName, hive, view);
                                if (app != null && !ignored.IsMatch(app.Name))
                                {
                                    programs.Add(app);
                                }
                            }
                        }
                    }
                }
            }

            // Assigned before the upload, so the scan results stay available even if the upload
            // throws.
            LastScanResults = programs;

            Client.Instance.InstallerProgramsUpload(new InstallerProgramsRequest { Programs = programs });
        }

        /// <summary>
        /// Returns null when there is no key or no non-empty DisplayName. Otherwise it returns an
        /// app built from the well-known uninstall value names, where a missing or non-string value
        /// leaves its field null.
        /// </summary>
        private static InstallerProgramApp ReadProgram(RegistryKey programKey, string keyName, RegistryHive hive, RegistryView view)
        {
            string name = programKey == null ? null : programKey.GetValue("DisplayName") as string;
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            // Exactly one of HiveLocalMachine and HiveCurrentUser is true. Is64Bit needs both the
            // 64-bit view and a 64-bit OS, so every entry on a 32-bit system is false.
            var app = new InstallerProgramApp
            {
                Name = name,
                Version = programKey.GetValue("DisplayVersion") as string,
                Publisher = programKey.GetValue("Publisher") as string,
                Icon = programKey.GetValue("DisplayIcon") as string,
                InstalledDirectory = programKey.GetValue("InstallLocation") as string,
                Key = keyName,
                HiveLocalMachine = hive == RegistryHive.LocalMachine,
                HiveCurrentUser = hive == RegistryHive.CurrentUser,
                Is64Bit = view == RegistryView.Registry64 && Environment.Is64BitOperatingSystem
            };

            DateTime installedDate;
            // Only an eight-digit string in yyyyMMdd form is accepted. A missing value, a DWORD or
            // any other layout gives null or a failed parse and leaves InstalledDate unset.
            if (DateTime.TryParseExact(programKey.GetValue("InstallDate") as string, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out installedDate))
            {
                app.InstalledDate = installedDate;
            }

            // EstimatedSize is a DWORD of kilobytes; the list shows megabytes.
            object size = programKey.GetValue("EstimatedSize");
            // Only a DWORD, which is boxed as int, is used. For example, 51200 becomes 51200 /
            // 1024 = 50 MB. A string or other value kind leaves EstimatedSize unset.
            if (size is int)
            {
                app.EstimatedSize = (int)size / 1024f;
            }

            return app;
        }
    }
}
