// Stand-in for the NAppUpdate.Framework library, written from the calls in
// src/Core/NAppUpdate/Sources/MemoryFeedWebSource.cs: an update source contract, a progress
// report and a downloader that really downloads.
using System;
using System.IO;
using System.Net;
using NAppUpdate.Framework.Common;

namespace NAppUpdate.Framework.Common
{
    public class UpdateProgressInfo
    {
        public string Message { get; set; }

        public int Percentage { get; set; }
    }
}

namespace NAppUpdate.Framework.Sources
{
    public interface IUpdateSource
    {
        string GetUpdatesFeed();

        bool GetData(string filePath, string basePath, Action<UpdateProgressInfo> onProgress, ref string tempLocation);
    }
}

namespace NAppUpdate.Framework.Utils
{
    public class FileDownloader
    {
        private readonly Uri uri;

        public FileDownloader(string url) : this(new Uri(url, UriKind.Absolute))
        {
        }

        public FileDownloader(Uri uri)
        {
            this.uri = uri;
        }

        public IWebProxy Proxy { get; set; }

        /// <summary>
        /// Saves the remote file to tempLocation, reporting progress as it goes. False when the
        /// download fails.
        /// </summary>
        public bool DownloadToFile(string tempLocation, Action<UpdateProgressInfo> onProgress)
        {
            try
            {
                var request = WebRequest.Create(uri);
                request.Proxy = Proxy;
                using (var response = request.GetResponse())
                using (var input = response.GetResponseStream())
                using (var output = File.Create(tempLocation))
                {
                    long total = response.ContentLength;
                    long done = 0;
                    var buffer = new byte[8192];
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        done += read;
                        if (onProgress != null)
                        {
                            onProgress(new UpdateProgressInfo
                            {
                                Message = "Downloading " + uri,
                                Percentage = total > 0 ? (int)(done * 100 / total) : 0
                            });
                        }
                    }
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
