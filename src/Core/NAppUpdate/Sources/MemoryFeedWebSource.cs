using System;
using NAppUpdate.Framework;
using NAppUpdate.Framework.Common;
using NAppUpdate.Framework.Sources;
using NAppUpdate.Framework.Utils;
using System.Net;
using System.IO;

namespace WellaVio.AppManager.Core.NAppUpdate.Sources
{
    /// <summary>
    /// Serves an update feed held in memory instead of fetching it, while update files are still
    /// downloaded over the network.
    /// </summary>
    public class MemoryFeedWebSource : IUpdateSource
    {
        public IWebProxy Proxy { get; set; }

        public MemoryFeedWebSource(string feedString)
        {
            Feed = feedString;
        }

        public string Feed { get; set; }

        /// <summary>
        /// Returns the stored string as is, so a null or empty feed passes straight to the caller.
        /// </summary>
        public string GetUpdatesFeed()
        {
            return Feed;
        }

        /// <summary>
        /// Fetches a remote file and saves it locally.
        /// </summary>
        /// <param name="url">If given URL is absolute (including protocol and host) then it is used as is. 
        /// Otherwise the url is appended to given baseUrl and the result is used.</param>
        /// <param name="baseUrl">Has effect only if url is relative.</param>
        /// <param name="onProgress">Callback to receive progress reports.</param>
        /// <param name="tempLocation">Local filesystem path to save file to.</param>
        /// <returns>True if downloaded and saved to local file, false otherwise.</returns>
        public bool GetData(string url, string baseUrl, Action<UpdateProgressInfo> onProgress, ref string tempLocation)
        {
            // If base url does not end with '/' then append it
            if (!string.IsNullOrEmpty(baseUrl) && !baseUrl.EndsWith("/"))
                baseUrl += "/";

            FileDownloader dler;
            // An absolute url always wins; baseUrl is consulted only when url is relative.
            if (Uri.IsWellFormedUriString(url, UriKind.Absolute))
                dler = new FileDownloader(url);
            else if (Uri.IsWellFormedUriString(baseUrl, UriKind.Absolute))
                dler = new FileDownloader(new Uri(new Uri(baseUrl, UriKind.Absolute), url));
            else
                dler = string.IsNullOrEmpty(baseUrl) ? new FileDownloader(url) : new FileDownloader(new Uri(new Uri(baseUrl), url));

            // A null Proxy is handed on unchanged to the downloader.
            dler.Proxy = Proxy;

            // If tempLocation was not given or its folder does not exist, use a new temporary file
            if (string.IsNullOrEmpty(tempLocation) || !Directory.Exists(Path.GetDirectoryName(tempLocation)))
                tempLocation = Path.GetTempFileName();

            // get file
            return dler.DownloadToFile(tempLocation, onProgress);
        }
    }
}
