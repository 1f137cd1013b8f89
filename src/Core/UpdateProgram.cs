/*
 * Downloads an installer over HTTP into the download folder and runs it, reporting every stage
 * through the StatusChanged event. The async methods run the blocking DoUpdateProgram and
 * ExecuteInstaller on a thread-pool task, so handlers are invoked on that worker thread. A
 * download reports its saved path in the DownloadCompleted event's AdditionalData, which is the
 * path ExecuteInstaller takes; the two steps are not chained here. Cancel signals the token from
 * the most recent async call.
 */
using WellaVio.AppManager.Core.Factories;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Diagnostics;
using System.Net.Http;

namespace WellaVio.AppManager.Core
{
    public class UpdateProgram
    {
        #region Properties
        /// <summary>
        /// Replaced by each async call, so Cancel reaches only the most recently started operation.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private bool _operationInProgress;
        /// <summary>
        /// Set true only by DoUpdateProgram; every exit of DoUpdateProgram and ExecuteInstaller
        /// clears it, without locking.
        /// </summary>
        public bool OperationInProgress
        {
            get { return _operationInProgress; }
        }

        #endregion

        #region Events & EventArgs

        public event EventHandler<StatusChangedEventArgs> StatusChanged;

        public enum Status
        {
            Started,
            DownloadingUpdate,
            RunningInstaller,
            InstallerUpdateFailed,
            DownloadingUpdateFailed,
            DownloadCompleted,
            InstallerCompleted,
            InstallerUacCancelled,
            Cancelled
        }

        public class StatusChangedEventArgs : EventArgs
        {
            public Status NewStatus { get; set; }
            public string AdditionalData { get; set; }

            /// <summary>
            /// From 0-100.
            /// Can have more than 100 from inaccuracy of keeping track
            /// </summary>
            public double SectionComplete { get; set; }

            /// <summary>
            /// Echoes the Guid passed to the operation so a handler shared by several callers can
            /// tell whose status this is.
            /// </summary>
            public Guid Requester { get; set; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Requests cancellation once and drops the source, so a second call does nothing. The
        /// download notices it only at its checkpoints; ExecuteInstaller takes no token at all.
        /// </summary>
        public void Cancel()
        {
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
                cancellationTokenSource = null;
            }
        }

        /// <summary>
        /// Blocks for the whole download. Each exit raises one final status, Cancelled,
        /// DownloadingUpdateFailed or DownloadCompleted, and clears OperationInProgress.
        /// </summary>
        public void DoUpdateProgram(string url, CancellationToken cancellationToken, Guid requester)
        {
            _operationInProgress = true;
            OnStatusChanged(Status.Started, requester, 0);  

            string fileName = "";
            string filePath = "";
            string folder = "";

            try
            {
                // The folder is created when missing, and a same-named file is deleted below, so
                // each download replaces the previous copy.
                folder = DownloadFolderPath.Get();
                
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                HttpClientHandler httpClientHandler = new HttpClientHandler();
                httpClientHandler.Proxy = WebProxyFactory.GetProxy();

                using (HttpClient httpClient = new HttpClient(httpClientHandler))
                {
                    httpClient.DefaultRequestHeaders.UserAgent.ParseAdd(ApplicationManager.DownloadManagerUserAgent);

                    // ResponseHeadersRead lets GetAsync complete once headers arrive, so the body
                    // is streamed to disk in the loop below rather than buffered whole in memory.
                    using (Task<HttpResponseMessage> sendTask = httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
                    {
                        sendTask.Wait();

                        // The token is not passed to GetAsync, so cancellation is seen only after
                        // the response headers arrive.
                        if (cancellationToken.IsCancellationRequested)
                        {
                            // Cancell
                            OnStatusChanged(Status.Cancelled, requester, 0);
                            _operationInProgress = false;
                            return;
                        }

                        // A non-success status throws here and ends in the catch as
                        // DownloadingUpdateFailed.
                        sendTask.Result.EnsureSuccessStatusCode();
                        // The name comes from the final request URI, which differs from url after
                        // a followed redirect. For the path /files/setup.exe the split gives an
                        // empty part, files and setup.exe, and the last part is used.
                        string[] urlParts = sendTask.Result.RequestMessage.RequestUri.LocalPath.Split('/');
                        if (urlParts.Length > 0)
                        {
                            fileName = urlParts[urlParts.Length-1];
                        }

                        filePath = Path.Combine(folder, fileName);
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }

                        using (HttpResponseMessage response = sendTask.Result)
                        using (FileStream fs = new FileStream(filePath, FileMode.CreateNew))
                        {
                            using (Task<Stream> streamTask = sendTask.Result.Content.ReadAsStreamAsync())
                            {
                                Nullable<long> totalSize = sendTask.Result.Content.Headers.ContentLength;
                                int totalRead = 0;
                                int bufferSize = 1024;
                                byte[] buffer = new byte[bufferSize];

                                while (true)
                                {
                                    // Progress is reported before every read, including the final
                                    // zero-byte one, so with an exact Content-Length the last
                                    // report is 100. Example: length 4096 with 2048 bytes read
                                    // gives 50; with no length or a zero length it stays 0.
                                    double sectionComplete = totalSize.HasValue && totalSize.Value > 0 ? ((double)totalRead / totalSize.Value) * 100 : 0;
                                    OnStatusChanged(Status.DownloadingUpdate, requester, sectionComplete, fileName);
                                    if (cancellationToken.IsCancellationRequested)
                                    {
                                        // Cancell!
                                        fs.Close();
                                        OnStatusChanged(Status.Cancelled, requester, 0);
                                        _operationInProgress = false;
                                        return;
                                    }

                                    // Blocks until up to 1024 bytes arrive; a return of 0 marks
                                    // the end of the body.
                                    int read = streamTask.Result.Read(buffer, 0, bufferSize);
                                    if (read == 0)
                                    {
                                        // Done
                                        break;
                                    }
                                    else
                                    {
                                        fs.Write(buffer, 0, read);
                                        totalRead += read;
                                    }
                                }

                                // The stream task had already completed when Result was first
                                // read, so this wait returns at once.
                                streamTask.Wait();
                            }
                            fs.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnStatusChanged(Status.DownloadingUpdateFailed, requester, 0);
                _operationInProgress = false;
                return;
            }

            // Catches a cancellation requested after the last in-loop check, so a fully written
            // file can still end as Cancelled.
            if (cancellationToken.IsCancellationRequested)
            {
                // Cancell!
                OnStatusChanged(Status.Cancelled, requester, 0);
                _operationInProgress = false;
                return;
            }

            _operationInProgress = false;
            // Here AdditionalData carries the full saved path, whereas progress events carry only
            // the file name.
            OnStatusChanged(Status.DownloadCompleted, requester, 100, filePath);
        }

        /// <summary>
        /// Blocks until the launched process exits.
        /// </summary>
        public void ExecuteInstaller(string installerFilePath, Guid requester)
        {    
            // Execute
            try
            {
                OnStatusChanged(Status.RunningInstaller, requester, 0);

                Process process;
                process = Process.Start(installerFilePath);
                process.WaitForExit();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Check if an UAC
                if (ex.NativeErrorCode == 1223)
                {
                    OnStatusChanged(Status.InstallerUacCancelled, requester, 0);
                }
                else
                {
                    OnStatusChanged(Status.InstallerUpdateFailed, requester, 0);
                }

                _operationInProgress = false;
                return;
            }
            catch (Exception ex)
            {
                OnStatusChanged(Status.InstallerUpdateFailed, requester, 0);

                _operationInProgress = false;
                return;
            }

            _operationInProgress = false;
            OnStatusChanged(Status.InstallerCompleted, requester, 0);
        } 

        public void DoUpdateProgramAsync(string url, Guid requester)
        {
            // The token is captured before the task starts, so Cancel later nulling the field does
            // not detach the running download from it.
            cancellationTokenSource = new CancellationTokenSource();
            CancellationToken token = cancellationTokenSource.Token;
            // The method returns at once, and results arrive only through StatusChanged.
            Task.Factory.StartNew(() =>
            {
                DoUpdateProgram(url, token, requester);
            });
        }

        public void ExecuteInstallerAsync(string installerFilePath, Guid requester)
        {
            cancellationTokenSource = new CancellationTokenSource();
            Task.Factory.StartNew(() =>
            {
                ExecuteInstaller(installerFilePath, requester);
            });
        }

        /// <summary>
        /// With no subscribers the status is dropped. Handlers run synchronously on the worker
        /// thread, so a slow handler delays the download loop between reads.
        /// </summary>
        private void OnStatusChanged(Status newStatus, Guid requester, Double sectionComplete, string additionalData = null)
        {
            if (StatusChanged != null)
            {
                StatusChanged(this, new StatusChangedEventArgs() { 
                    NewStatus = newStatus, 
                    AdditionalData = additionalData, 
                    SectionComplete = sectionComplete,
                    Requester = requester
                });
            }
        }

        #endregion
    }
}
