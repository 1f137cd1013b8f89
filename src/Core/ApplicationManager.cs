/*
 * Holds static configuration for the updater: service endpoints built on one root address, polling
 * intervals, a download user-agent, a default culture and fixed limits. Every endpoint property
 * recomputes RootURL, which reloads the registry settings on each access, so a changed
 * WebServiceUrl applies to the next URL read without a restart.
 */
using System;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;
using WellaVio.AppManager.Core.Factories;
using WellaVio.AppManager.Core.Repositories.Registry;

namespace WellaVio.AppManager.Core
{
    /// <summary>
    /// Contains functions for program updates and sys detection
    /// </summary>
    public static class ApplicationManager
    {
        public static bool DebugMode { get; set; }

        public static bool BackgroundMode { get; set; }

        /// <summary>
        /// The update service's address: the WebServiceUrl setting, or the product's own service.
        /// </summary>
        public static string RootURL
        {
            get
            {
                // A new repository is loaded on every get, so the result is never cached between
                // reads.
                string webServiceUrl = new RegistrySettingRepository().Load().WebServiceUrl;
                // Trimming a trailing '/' keeps the endpoint formats below from doubling it: a
                // setting of host/ becomes host and yields host/update/poll. An empty or missing
                // setting falls back to the built-in address.
                return string.IsNullOrEmpty(webServiceUrl) ? "https://update.softwareupdates.example" : webServiceUrl.TrimEnd('/');
            }
        }

        public static string ProgramDefinitionURL
        {
            get
            {
                return String.Format("{0}/update/programs", RootURL);
            }
        }

        /// <summary>
        /// Differs from ProgramDefinitionURL only in its all_programs path segment.
        /// </summary>
        public static string ProgramDefinitionURL_Debug
        {
            get
            {
                return String.Format("{0}/update/all_programs", RootURL);
            }
        }

        public static string ProgramUpdatePostURL
        {
            get
            {
                return String.Format("{0}/update/poll", RootURL);
            }
        }

        public static string ProgramUpdateResultsURL
        {
            get
            {
                return String.Format("{0}/update/check", RootURL);
            }
        }

        public static string ImageServerRootURL { get; set; }

        /// <summary>
        /// Updater product version
        /// </summary>
        public static string ProductVersion
        {
            get
            {
                // Reads the version of the entry executable, not of this library's own assembly,
                // so it reports the running host program's version.
                return Assembly.GetEntryAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// The time interval to check for updates
        /// </summary>
        public static int IntervalCallHome
        {
            get
            {
                // Evaluates to 3,600,000; IntervalSelfCheckUpdate below is six times that, at
                // 21,600,000.
                return 1000 * 3600;
            }
        }

        public static int IntervalSelfCheckUpdate
        {
            get
            {
                return 1000 * 21600;
            }
        }

        public static string DownloadManagerUserAgent
        {
            get
            {
                return "download_manager";
            }
        }

        public static string DefaultCulture
        {
            get { return "en-US"; }
        }
		
		public static string InstalledIgnorePatterns
		{
			get { 
				// Lower-case name fragments separated by '|' in a single string.
				return "nvidia|redist|sql|runtime|visual studio|microsoft asp.net|microsoft silverlight"; 
			}
		}

        public static int MultipleDownloadMaxSimulatious
        {
            get
            {
                return 4; 
            }
        }
    }
}
