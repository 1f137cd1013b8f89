using System;
using System.Collections.Generic;
using System.Globalization;

namespace WellaVio.AppManager.Core.Entities
{
   /// <summary>
   /// Plain holder with no validation. CustomFolders, IgnorePrograms and IgnoreFiles stay null
   /// until assigned.
   /// </summary>
   public class Setting
    {
        public enum ProxyMode
        {
            Off,
            Auto,
            ManualConfiguration
        }

        public class CustomFolder : ICloneable
        {
            /// <summary>
            /// How each mode is stored is decided by the repository that fills CustomFoldersRaw.
            /// </summary>
            public enum RecursionMode
            {
                NoRecursion,
                AllSubfolders,
                IntelliScan,
            }

            public string Path
            {
                get; set;
            }

            public RecursionMode Recursion
            {
                get; set;
            }

            /// <summary>
            /// Path is an immutable string and Recursion an enum, so the copy shares no mutable
            /// state with the original.
            /// </summary>
            public object Clone()
            {
                return new CustomFolder()
                {
                    Path = this.Path,
                    Recursion = this.Recursion
                };
            }
        }

        public Guid ClientId { get; set; }

        public CultureInfo Culture { get; set; }

        public ProxyMode ProxySetting { get; set; }

        public string ProxyAddress { get; set; }

        public int ProxyPort { get; set; }

        public string ProxyUsername { get; set; }

        public string ProxyPassword { get; set; }

        public string ProxyDomain { get; set; }

        public bool UseDefaultBrowser { get; set; }

        public string CustomBrowserString { get; set; }

        public bool ResultsShowAll { get; set; }

        public bool ResultsHideBeta { get; set; }

        public bool ResultsDetailed { get; set; }

        public int ResultsSortOrder { get; set; }

        public List<CustomFolder> CustomFolders { get; set; }

        /// <summary>
        /// Contains the raw value that the settings repository pulled from the registry or XML file,
        /// or the raw value that will be saved to the registry or XML file.
        /// </summary>
        /// <remarks>This value is used internally, and preserves the folder recursion suffixes stored in the db.
        /// Print out the value to see a string like ‘C:\folder1|R\r\nD:\|R\r\nE:\|R’.</remarks>
        public string CustomFoldersRaw { get; set; }

        public List<int> IgnorePrograms { get; set; }

        public List<int> IgnoreFiles { get; set; }

        public bool CloseIfNoUpdatesFound { get; set; }

        public bool RunAtStartup { get; set; }

        public bool UpdateInProgress { get; set; }

        public string WebServiceUrl { get; set; }

        public string DeleteOldInstallerPath { get; set; }

        /// <summary>
        /// Gets a string value representing the color style that should drive the color theme of the application interface
        /// </summary>
        /// <remarks><para>Valid values for this field are: Blue, BlueExtraDark, BlueDark, Red, RedExtraDark, and RedDark</para>
        /// <para>These values correspond to the values of the PredefinedColorStyles enum.</para></remarks>
        public string ColourThemeStyle { get; set; }

        public int ScheduleScanAt { get; set; }

        public bool BackgroundCheckUpdate { get; set; }

        /// <summary>
        /// Null or empty means DownloadFolderPath.Get falls back to a subfolder of My Documents.
        /// </summary>
        public string DownloadFolderPath { get; set; }

        public bool InitialWizardCompleted { get; set; }

        public bool MinimizeOnClose { get; set; }
    }
}
