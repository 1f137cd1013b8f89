using System;

namespace WellaVio.Shared.Entities.Service
{
    /// <summary>
    /// One release of a detected program, as the update service answers it.
    /// </summary>
    public class ApplicationUpdate
    {
        public int ProgramID { get; set; }

        public int FileID { get; set; }

        public string Title { get; set; }

        public string IconURL { get; set; }

        public bool IsBeta { get; set; }

        public bool HasUpdate { get; set; }

        public DateTime DatePublished { get; set; }

        public DateTime InstalledDatePublished { get; set; }

        /// <summary>
        /// Base64 image data of the program's icon; empty when the default icon is shown.
        /// </summary>
        public string ApplicationManagerIconData { get; set; }

        /// <summary>
        /// Size of the installer in bytes.
        /// </summary>
        public long Size { get; set; }

        public string InstalledVersion { get; set; }

        public string InstallationPath { get; set; }

        public string DownloadUrl { get; set; }
    }
}
