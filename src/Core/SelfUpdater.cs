/*
 * Downloads a new installer for the application and starts it, reporting each stage through
 * StatusUpdate. DownloadUpdateAsync runs DownloadUpdate on a pool task with a fresh token that
 * Cancel can trip. The file goes into a new GUID-named folder under TEMP whose path is first saved
 * in the registry settings as DeleteOldInstallerPath, and DeleteOldInstaller later removes that
 * recorded folder and clears the setting.
 */
using WellaVio.AppManager.Core.Factories;
using WellaVio.AppManager.Core.Repositories.Registry;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace WellaVio.AppManager.Core
{
    public class SelfUpdater
    {

        #region Enumerations
        public enum Status
        {
            StartingDownload = 0,
            BlockDownloaded = 1,
            DownloadComplete = 2,
            DownloadFailed = 3,
            ExecutingInstaller = 4,
            Close = 5,
            Cancelled=6,
            InstallerUpdateFailed=7,
            Co=8
        }
        #endregion


        #region Event Arguments Classes
        /// <summary>
        /// This nested type hides System.EventArgs inside SelfUpdater, so
        /// EventHandler&lt;EventArgs&gt; below carries this status, percentage and Extra.
        /// </summary>
        public class EventArgs : System.EventArgs
        {
            public SelfUpdater.Status Status;
            /// <summary>
            /// Whole percent of the download; it stays 0 when the server sent no Content-Length.
            /// </summary>
            public int PercentComplete;
            /// <summary>
            /// Set only on BlockDownloaded reports, to the installer's file name.
            /// </summary>
            public string Extra;
        }
        #endregion


        #region Public Events
        public EventHandler<EventArgs> StatusUpdate;
        #endregion


        #region Singleton implementation
        private static readonly Lazy<SelfUpdater> instance
            = new Lazy<SelfUpdater>(() => new SelfUpdater());
        #endregion


        #region Public Properties
        public static SelfUpdater Instance { get { return instance.Value; } }
        #endregion


        #region Event Handlers
        /// <summary>
        /// Raised on the thread running DownloadUpdate, so UI handlers must marshal to their own
        /// thread.
        /// </summary>
        private void OnStatusUpdate(Status status, int percentComplete, string extra = null)
        {
            if (StatusUpdate != null)
            {
                StatusUpdate(this, new EventArgs() { Status = status, PercentComplete = percentComplete, Extra = extra });
            }
        }
        #endregion

        /// <summary>
        /// Deletes the recorded folder recursively, then clears the setting even if the delete
        /// failed, since any error is swallowed; with nothing recorded it returns without saving.
        /// </summary>
        public void DeleteOldInstaller()
        {
            RegistrySettingRepository registrySettingRepository = new RegistrySettingRepository();
            var setting = registrySettingRepository.Load();
            if (string.IsNullOrEmpty(setting.DeleteOldInstallerPath))
            {
                return;
            }
            try
            {
                System.IO.Directory.Delete(setting.DeleteOldInstallerPath, true);

            }
            catch
            {
            }
            setting.DeleteOldInstallerPath = "";
            registrySettingRepository.Save(setting, Repositories.SaveMode.AllSettings);
        }

        #region Public Methods
        public void DownloadUpdate(string url, CancellationToken cancellationToken)
        {
            // Every return path below resets this flag and raises one final status: Cancelled,
            // DownloadFailed, InstallerUpdateFailed or Close.
            _operationInProgress = true;
            OnStatusUpdate(Status.StartingDownload, 0);
            string fileName = "";
            string localSetupFile = "";
            string installDirectory = "";
            int progressPercentage = 0;

            try
            {
                //Start from the environment's temp folder.
                installDirectory = Environment.GetEnvironmentVariable("TEMP");
                //Create a random directory for placing the download.
                Guid guid = Guid.NewGuid();
                installDirectory = Path.Combine(installDirectory, guid.ToString("D"));
                Directory.CreateDirectory(installDirectory);

                RegistrySettingRepository registrySettingRepository = new RegistrySettingRepository();
                var setting = registrySettingRepository.Load();

                //Store the delete path.
                setting.DeleteOldInstallerPath = installDirectory;
                // Saved before any network call, so a folder left behind by a failed or finished
                // download can still be found by DeleteOldInstaller.
                registrySettingRepository.Save(setting, Repositories.SaveMode.AllSettings);
                HttpClientHandler httpClientHandler = new HttpClientHandler();
                httpClientHandler.Proxy = WebProxyFactory.GetProxy();
                using (HttpClient httpClient = new HttpClient(httpClientHandler))
                {
                    httpClient.DefaultRequestHeaders.UserAgent.ParseAdd(ApplicationManager.DownloadManagerUserAgent);
                    // ResponseHeadersRead lets the body be streamed in blocks below instead of
                    // being buffered whole before any progress is reported.
                    Task<HttpResponseMessage> httpResponseMessageTask = httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
                                        
                    httpResponseMessageTask.Wait();
                    // Cancellation is noticed only after the headers have arrived; the wait itself
                    // cannot be interrupted.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        //The Guid random directory will be left. Cleanup.
                        System.IO.Directory.Delete(installDirectory, true);
                        OnStatusUpdate(Status.Cancelled, 0);
                        _operationInProgress = false;
                        return;
                    }                    

                    httpResponseMessageTask.Result.EnsureSuccessStatusCode();
                    // The file name is the last segment of the request URI path, e.g.
                    // /files/v2/setup.exe gives setup.exe.
                    string[] tokens = httpResponseMessageTask.Result.RequestMessage.RequestUri.LocalPath.Split(new char[] { '/' });
                    if (tokens.Length > 0)
                    {
                        fileName = tokens[tokens.Length - 1];
                    }
                    localSetupFile = Path.Combine(installDirectory, fileName);
                    using (HttpResponseMessage httpResponseMessage = httpResponseMessageTask.Result)
                    using (FileStream fileStream = new FileStream(localSetupFile, System.IO.FileMode.CreateNew))
                    {
                        using (Task<Stream> streamTask = httpResponseMessageTask.Result.Content.ReadAsStreamAsync())
                        {
                            //Read the stream.
                            //Read the response headers for the content length.
                            long? fileLength = httpResponseMessageTask.Result.Content.Headers.ContentLength;
                            int downloadedLength = 0;
                            //Define our buffer size.
                            int bufferSize = 1024;
                            byte[] buffer = new byte[bufferSize];
                            while (true)
                            {
                                // Computed before each read, so when Content-Length matches the
                                // body the final pass reports 100 before the zero-byte read ends
                                // the loop; e.g. 512000 of 2048000 bytes gives 25.
                                progressPercentage = (fileLength.HasValue && fileLength.Value > 0) ? (int)((downloadedLength * 100.0) / (fileLength.Value)) : 0;
                                OnStatusUpdate(Status.BlockDownloaded, progressPercentage, fileName);
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    fileStream.Close();
                                    System.IO.Directory.Delete(installDirectory, true);
                                    OnStatusUpdate(Status.Cancelled, progressPercentage);
                                    _operationInProgress = false;
                                    return;
                                }
                                // A blocking read of up to 1024 bytes; the cancellation check
                                // above runs between blocks.
                                int bytesRead = streamTask.Result.Read(buffer, 0, bufferSize);
                                if (bytesRead == 0)
                                {
                                    break;
                                }
                                fileStream.Write(buffer, 0, bytesRead);
                                downloadedLength = downloadedLength + bytesRead;
                            }
                            streamTask.Wait();
                        }
                        fileStream.Close();
                    }
                }
            }
            catch (Exception)
            {
                OnStatusUpdate(Status.DownloadFailed, progressPercentage);
                _operationInProgress = false;
                return;
            }
            // A last check, so a download that finished just as Cancel was called does not launch
            // the installer.
            if (cancellationToken.IsCancellationRequested)
            {
                System.IO.Directory.Delete(installDirectory, true);
                OnStatusUpdate(Status.Cancelled, progressPercentage);
                _operationInProgress = false;
                return;
            }
            
            try
            {
                // After a successful start the folder stays recorded in the settings for a later
                // DeleteOldInstaller.
                Process.Start(localSetupFile);
            }
            catch (Exception)
            {
                // A failed start removes the folder and clears the setting before reporting.
                DeleteOldInstaller();
                OnStatusUpdate(Status.InstallerUpdateFailed, progressPercentage);
                _operationInProgress = false;
                return;
            }
            //Close.
            OnStatusUpdate(Status.Close, 100);
            _operationInProgress =  false;
        }

        /// <summary>
        /// Replaces any earlier token source, so a later Cancel reaches only the newest download;
        /// the task is not awaited and its result is not observed.
        /// </summary>
        public void DownloadUpdateAsync(string url)
        {
            cancellationTokenSource = new CancellationTokenSource();
            operationCancelled = false;
            CancellationToken token = cancellationTokenSource.Token;
            Task.Factory.StartNew(() => DownloadUpdate(url, token));
        }

        /// <summary>
        /// Nulling the source makes repeated calls do nothing until the next DownloadUpdateAsync;
        /// the running download sees the token at its next check.
        /// </summary>
        public void Cancel()
        {
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
                operationCancelled = true;
                cancellationTokenSource = null;
            }
        }
        #endregion

        #region Private Fields
        private CancellationTokenSource cancellationTokenSource;
        private bool operationCancelled;
        private bool _operationInProgress;
        #endregion

        /// <summary>
        /// True from the start of DownloadUpdate until it reaches one of its return paths.
        /// </summary>
        public bool OperationInProgress
        {
            get
            {
                return _operationInProgress;
            }
        }
    }
}
