/*
 * Runs an update check as a process-wide singleton on a worker task. It loads registry settings,
 * fetches program definitions from the web service, scans the machine against them, and uploads
 * the scan results. It then flags programs from the installer list as compatible when their
 * install directory or name matches the scanned files or registry keys. Callers learn progress and
 * outcome only through StatusChanged events carrying their requester Guid, and LastResult holds
 * the response of the latest run that reached Completed. CheckForUpdatesAsync and Cancel share a
 * token source and a cancelled flag that OnStatusChanged consults, and errors are submitted to
 * Exceptionless.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Factories;
using WellaVio.AppManager.Core.LegacyComponents;
using System.Text;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using WellaVio.Shared.Entities.Service;
using WellaVio.AppManager.Core.WebClient.v1;
using WellaVio.AppManager.Core.Repositories.Registry;
using WellaVio.AppManager.Core.Resources;
using Exceptionless;

namespace WellaVio.AppManager.Core
{
    public class UpdateChecker
    {
        #region PostUp

        #region Variables

        /// <summary>
        /// Values raised through StatusChanged. The scan pipeline uses DownloadingDefs, Scanning,
        /// SendingData, Completed, Cancelled, the failure values, WebError and XmlError.
        /// OnStatusChanged treats Failed, FailedCommunication, FailedScanningUpdates,
        /// ScanErrorDownloadingDefinitions and ScanError as failures when tracking the last good
        /// status.
        /// </summary>
        public enum Status
        {
            None,
            ChangingSettings,
            DownloadingDefs,
            InvalidDefs,
            OpeningResults,
            Ready,
            ScanAborted,
            ScanComplete,
            ScanError,
            ScanErrorDownloadingDefinitions,
            Scanning,
            SendingData,
            SettingsSaved,
            WebError,
            XmlError,
            OwnMessage,
            Completed,
            Failed,
            FailedCommunication,
            Cancelled,
            FailedScanningUpdates
        }

        /// <summary>
        /// Its name is written as text into the scan request's ScanType field.
        /// </summary>
        public enum ScanType
        {
            Manual,
            Scheduled
        }

        /// <summary>
        /// Payload of StatusChanged. Requester echoes the Guid passed to CheckForUpdates so
        /// listeners can tell whose run an event belongs to, and AdditionalData carries an error
        /// message for WebError and ScanError.
        /// </summary>
        public class StatusChangedEventArgs : EventArgs
        {
            public Status NewStatus
            {
                get;
                set;
            }

            public string AdditionalData
            {
                get;
                set;
            }

            public Guid Requester
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Written only in debug mode by OnStatusChanged, holding the most recent non-failure
        /// status so that a later failure can be logged together with the step it followed.
        /// </summary>
        public Status _lastKnownPositiveStatus;

        public event EventHandler<StatusChangedEventArgs> StatusChanged;

        #endregion
        /// <summary>
        /// Singleton implementation of the UpdateChecker
        /// </summary>
        private static readonly Lazy<UpdateChecker> instance = new Lazy<UpdateChecker>(() => new UpdateChecker());

        /// <summary>
        /// Created on first access through Lazy, which by default builds the single instance
        /// thread-safely.
        /// </summary>
        public static UpdateChecker Instance
        {
            get { return instance.Value; }
        }

        private UpdateChecker()
        {
            
        }

        /// <summary>
        /// What version of UDC is this. Is used for communication purposes
        /// with the Update service
        /// </summary>
        public string ApplicationVersion
        {
            // Must be set before a scan or before ConfigureWebClient runs; it is handed to the
            // scanner and stripped into the version request headers.
            get;
            set;
        }

        /// <summary>
        /// Last found response which was successfully sent to the server
        /// </summary>
        private ScanResultsResponse lastResult;

        /// <summary>
        /// Null while a run is in progress and after any run that failed or was cancelled, because
        /// CheckForUpdates clears it at the start and assigns it only just before raising
        /// Completed.
        /// </summary>
        public ScanResultsResponse LastResult
        {
            get
            {
                return this.lastResult;
            }
        }

        /// <summary>
        /// Replaced on every CheckForUpdatesAsync call and set to null by Cancel, so it only ever
        /// refers to the most recent run.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        #region Start the check

        /// <summary>
        /// Once set by Cancel, OnStatusChanged turns final outcomes into Cancelled and drops every
        /// other status until CheckForUpdatesAsync resets it.
        /// </summary>
        private bool operationCancelled = false;

        /// <summary>
        /// Start the update check - which downloads the definitions and
        /// check the version of each file and post back the results
        /// </summary>
        /// <param name="scanType">the type of scan - whether Scheduled or Manual</param>
        public void CheckForUpdatesAsync(Guid requester, ScanType scanType)
        {
            // A fresh source and a cleared flag are needed because Cancel nulls the previous
            // source, which cannot be reused after cancellation.
            this.cancellationTokenSource = new CancellationTokenSource();
            this.operationCancelled = false;
            CancellationToken token = this.cancellationTokenSource.Token;

            // Fire-and-forget: the task is not returned, so results come only through
            // StatusChanged and LastResult, and exceptions are handled inside CheckForUpdates.
            System.Threading.Tasks.Task.Factory.StartNew(() => CheckForUpdates(token, requester, scanType));
        }

        /// <summary>
        /// Calling this when no run was started, or calling it twice, does nothing because the
        /// source is null.
        /// </summary>
        public void Cancel()
        {
            if (this.cancellationTokenSource != null)
            {
                this.cancellationTokenSource.Cancel();
                this.operationCancelled = true;
                this.cancellationTokenSource = null;
            }
        }

        /// <summary>
        /// Pipeline: definitions, scan, upload, compatibility marking, then Completed. Each step
        /// that can end the run raises exactly one terminal status and returns. Cancellation is
        /// polled only between steps, so a step in progress runs to its end before Cancelled is
        /// raised.
        /// </summary>
        public void CheckForUpdates(CancellationToken cancellationToken, Guid requester, ScanType scanType)
        {
            Setting settings = null;
            this.lastResult = null;
            try
            {
                // Loaded before anything else so the general catch block can attach the settings
                // to its error report, and so the scanner receives the custom folders.
                settings = new RegistrySettingRepository().Load();

                double serviceQueryDuration = 0;
                if (cancellationToken.IsCancellationRequested)
                {
                    OnStatusChanged(Status.Cancelled, requester);
                    return;
                }

                // Download the definitions
                this.OnStatusChanged(Status.DownloadingDefs, requester);
                // Times only the definitions fetch; the seconds are passed to the scanner as the
                // time taken.
                Stopwatch sw = new Stopwatch();
                sw.Start();

                ProgramDefinitionsResponse definitionsResponse = Client.Instance.ProgramDefinitionsFetch();
                
                sw.Stop();
                serviceQueryDuration = sw.Elapsed.TotalSeconds;
                if (cancellationToken.IsCancellationRequested)
                {
                    this.OnStatusChanged(Status.Cancelled, requester);
                    return;
                }

                // On any non-success status the run ends here with ScanErrorDownloadingDefinitions
                // and a log entry carrying the service message, and no Completed event follows.
                if (definitionsResponse.Status != Shared.Entities.Service.WebServiceStatus.Success)
                {
                    this.OnStatusChanged(Status.ScanErrorDownloadingDefinitions, requester);
                    ExceptionlessClient.Default.SubmitLog(string.Format("Error downloading definition. Error: {0}", definitionsResponse.Message));
                }
                else if (definitionsResponse.Status == Shared.Entities.Service.WebServiceStatus.Success)
                {
                    // Start the scanning

                    this.OnStatusChanged(Status.Scanning, requester);

                    ScanResultsRequest request = null;
                    try
                    {
                        // Scan the machine
                        request = CreateScanResultsRequest(definitionsResponse.Definitions, serviceQueryDuration, settings, requester, scanType, cancellationToken);
                    }
                    catch (Exception scanException)
                    {
                        // CreateScanResultsRequest may already have raised ScanError with the
                        // scanner's message, so listeners can see ScanError followed by
                        // FailedScanningUpdates.
                        this.OnStatusChanged(Status.FailedScanningUpdates, requester);
                        scanException.ToExceptionless().AddTags("WellaVio.AppManager.Core.UpdateChecker").Submit();
                        return;
                    }

                    if (cancellationToken.IsCancellationRequested)
                    {
                        this.OnStatusChanged(Status.Cancelled, requester);
                        return;
                    }

                    // Upload results
                    this.OnStatusChanged(Status.SendingData, requester);

                    ScanResultsResponse response = Client.Instance.ScanResultsUpload(request);
                    
                    // Only these two failure statuses stop the run; any other status continues to
                    // the compatibility step and Completed.
                    if (response.Status == Shared.Entities.Service.WebServiceStatus.Failure || response.Status == Shared.Entities.Service.WebServiceStatus.FailureSendingQuery)
                    {
                            this.OnStatusChanged(Status.FailedCommunication, requester);
                            return;
                    }
                    // Stamps the response with the UTC time it was received.
                    response.TimeStamp = DateTime.UtcNow;

                    // Start showing results
                    if (cancellationToken.IsCancellationRequested)
                    {
                        this.OnStatusChanged(Status.Cancelled, requester);
                        return;
                    }

                    //Save Package Management Scan Results
                    InstallerProgramsListUploader.Instance.ScanAndUpload();
                    // Uses the installer list just produced by ScanAndUpload and sets
                    // IsWellavioCompatible on its entries from the scanned programs' file paths
                    // and registry keys.
                    if (request.Programs.Count > 0)
                    {
                        // One array of file entries per scanned program. Because these are
                        // deferred Select queries, the arrays are rebuilt each time the loops
                        // enumerate them.
                        var filesList = request.Programs.Select(x => x.Files)?.Select(x => x.ToArray());
                        var registryList = request.Programs.Select(x => x.Registry)?.Select(x => x.ToArray());
                        foreach (var installerProgramApp in InstallerProgramsListUploader.Instance.LastScanResults)
                        {
                            if (filesList != null)
                            {
                                foreach (var files in filesList)
                                {
                                    // The flag is true if any file path starts,
                                    // case-insensitively, with the install directory and is longer
                                    // than it. For example, directory "C:\App" and file
                                    // "C:\App\run.exe" compare "c:\app" with "c:\app", which
                                    // matches. Each program array overwrites the flag until one
                                    // matches and the loop breaks.
                                    installerProgramApp.IsWellavioCompatible =
                                        files.Where(
                                            x =>
                                                x.File != null && !string.IsNullOrEmpty(installerProgramApp.InstalledDirectory) &&
                                                x.File.Length > installerProgramApp.InstalledDirectory.Length &&
                                                x.File.Substring(0, installerProgramApp.InstalledDirectory.Length).ToLower() ==
                                                installerProgramApp.InstalledDirectory.ToLower()).Count() > 0;
                                    if (installerProgramApp.IsWellavioCompatible)
                                        break;
                                }

                            }
                            if (registryList != null)
                            {
                                foreach (var registries in registryList)
                                {
                                    foreach (var registry in registries)
                                    {
                                        // The last backslash-separated segment of the key is
                                        // compared as a case-insensitive prefix of the program
                                        // name. For example, "SOFTWARE\Vendor\Tool" gives "Tool",
                                        // which matches the name "Tool Suite". This step can only
                                        // set the flag to true, never back to false.
                                        var splitedKey = registry.Key.Split('\\');
                                        if (splitedKey.Length > 0 &&
                                            installerProgramApp.Name.ToLower().StartsWith(splitedKey[splitedKey.Length - 1].ToLower()))
                                        {
                                            installerProgramApp.IsWellavioCompatible = true;
                                            // Leaves only the inner loop, so the remaining
                                            // registry arrays are still checked, though the flag
                                            // can no longer change.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Assigned before Completed so that listeners reacting to Completed can read
                    // LastResult.
                    lastResult = response;
                    this.OnStatusChanged(Status.Completed, requester);

                }
            }
            catch (WebException wex)
            {
                // Listeners get two events, WebError with the exception message followed by
                // Failed.
                this.OnStatusChanged(Status.WebError, requester, wex.Message);
                this.OnStatusChanged(Status.Failed, requester);
                wex.ToExceptionless().AddTags("WellaVio.AppManager.Core.UpdateChecker", "WebError").MarkAsCritical().Submit();
            }
            catch (Exception ex)
            {
                this.OnStatusChanged(Status.Failed, requester);
                var builder = ex.ToExceptionless().AddTags("WellaVio.AppManager.Core.UpdateChecker", "General Error");
                // Settings are null if the registry load itself threw, so they are attached only
                // when available.
                if (settings != null)
                {
                    builder.AddObject(settings);
                }
                builder.Submit();
            }
        }

        /// <summary>
        /// Returns true only when a GET on the root URL answers 200. Any exception yields false
        /// instead of propagating.
        /// </summary>
        private bool IsOnline(IWebProxy proxy)
        {
            try
            {
                HttpWebRequest request = WebRequest.Create(ApplicationManager.RootURL) as HttpWebRequest;
                request.Proxy = proxy;

                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    return (response != null && response.StatusCode == HttpStatusCode.OK);
                }
            }
            catch (WebException wex)
            {
                HttpWebResponse response = wex.Response as HttpWebResponse;
                // Only server-side errors of 500 or above are reported as critical, excluding 502
                // and 504.
                if (response != null && response.StatusCode >= HttpStatusCode.InternalServerError)
                    if (response.StatusCode != HttpStatusCode.BadGateway && response.StatusCode != HttpStatusCode.GatewayTimeout)
                        wex.ToExceptionless().AddTags("WellaVio.AppManager.Core.UpdateChecker").MarkAsCritical().Submit();

                // Closes the error response so its connection is released.
                wex.Response?.Close();
                return false;
            }
            catch (Exception ex)
            {
                ex.ToExceptionless().AddTags("WellaVio.AppManager.Core.UpdateChecker").Submit();
                return false;
            }
        }

        /// <summary>
        /// Probes with the proxy that WebProxyFactory builds without arguments.
        /// </summary>
        public bool IsOnline()
        {
            //loading settings to load proxy if exists             
            Setting settings = new RegistrySettingRepository().Load();
            return this.IsOnline(WebProxyFactory.GetProxy());
        }

        /// <summary>
        /// Tests connectivity with proxy values given by the caller rather than with the saved
        /// ones.
        /// </summary>
        public bool IsOnline(Entities.Setting.ProxyMode setting, string address, int port, string username, string password, string domain)
        {
            return this.IsOnline(WebProxyFactory.GetProxy(setting, address, port, username, password, domain));
        }

        private void OnStatusChanged(Status newStatus, Guid requester, string additionalData = null)
        {
            // Debug-only bookkeeping: failures log the transition from the last good status, and
            // any other status becomes the new last good one.
            if (ApplicationManager.DebugMode)
            {
                if (newStatus == Status.Failed || newStatus == Status.FailedCommunication || newStatus == Status.FailedScanningUpdates || Status.ScanErrorDownloadingDefinitions == newStatus || Status.ScanError == newStatus)
                {
                    ExceptionlessClient.Default.SubmitLog("Last known good status: " + _lastKnownPositiveStatus.ToString() + ", new status is : " + newStatus.ToString());
                }
                else
                {
                    _lastKnownPositiveStatus = newStatus;
                }
            }

            // The delegate is copied to a local so that a listener unsubscribing on another thread
            // cannot null it between the check and the call.
            var handler = StatusChanged;
            // After Cancel, a final status of a scan that is still finishing on the worker thread
            // is raised as Cancelled, and every other status except Cancelled is suppressed.
            // Listeners therefore do not see late progress or failure events, yet still get one
            // final status.
            if (this.operationCancelled && (newStatus == Status.Completed || newStatus == Status.Failed || newStatus == Status.FailedCommunication || newStatus == Status.FailedScanningUpdates || newStatus == Status.ScanErrorDownloadingDefinitions))
            {
                newStatus = Status.Cancelled;
            }
            // Events are raised synchronously on the calling thread, which for scans is the worker
            // task, so UI listeners must marshal back to their own thread.
            if (handler != null && (this.operationCancelled == false || newStatus == Status.Cancelled))
            {
                handler(this, new StatusChangedEventArgs() { NewStatus = newStatus, AdditionalData = additionalData, Requester = requester });
            }
        }

        #endregion


        #region Steps following each other: downloading the definitions, scan the PC, post the results to the server and more

        /// <summary>
        /// Download the definitions from the server and return its stringified answer
        /// </summary>
        /// <returns></returns>
        private string DownloadProgramDefinitions()
        {
            // Downloads the definitions with a WebClient configured for proxy and version headers,
            // choosing the debug URL when debug mode is on.
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                string programDefinitionUrl = ApplicationManager.DebugMode ? ApplicationManager.ProgramDefinitionURL_Debug : ApplicationManager.ProgramDefinitionURL;
                ConfigureWebClient(client);
                byte[] result = client.DownloadData(programDefinitionUrl);
                // The bytes are decoded as ASCII, so any byte above 127 turns into '?'.
                string stringDefinitions = Encoding.ASCII.GetString(result);
                return stringDefinitions;
            }
        }

        /// <summary>
        /// Using the provided programDefinitions - scan the computer for a list of installed programs
        /// </summary>
        /// <param name="programDefinitions"></param>
        /// <returns></returns>
        private ScanResultsRequest CreateScanResultsRequest(IList<UpdateDetectionDefinition> programDefinitions, double timeTaken, Setting settings, Guid requester, ScanType scanType, CancellationToken cancellationToken )
        {

            // Configures the scanner for full output: detailed results, betas included, all
            // programs shown, plus the saved custom folders.
            Scanner scanner = new Scanner();
            scanner.ApplicationVersion = this.ApplicationVersion;
            scanner.CustomFolders = settings.CustomFoldersRaw;
            scanner.DebugMode = ApplicationManager.DebugMode;
            scanner.ResultDetailed = true;
            scanner.ResultHideBeta = false;
            scanner.ResultShowAll = true;
            scanner.XmlErrorTranslatedDescription = ResourceManager.GetString(ResourceManager.TextString.STR_Error_ScanXmlError);

            // The scanner reports failure through ErrorScan rather than by throwing. That error is
            // turned into an exception here so that CheckForUpdates ends the run with
            // FailedScanningUpdates.
            ScanResultsRequest request = scanner.DoScan(programDefinitions, timeTaken, true, cancellationToken);
            if (request != null)
            {
                request.ScanType = scanType.ToString();
            }
            if (scanner.ErrorScan != null)
            {
                this.OnStatusChanged(Status.ScanError, requester, scanner.ErrorScan.Message);
                throw new InvalidOperationException("Error scanning for updates.", scanner.ErrorScan);
            }

            return request;
        }

        /// <summary>
        /// Check whether there is any update available and post the results to the server.
        /// Response here is expected as XML
        /// </summary>
        /// <param name="installedPrograms">XML of programs installed inside the user system</param>
        /// <returns>Returns an UpdateCheckResult if the CheckForUpdates is successful, else throws an Exception</returns>
        private UpdateCheckResult CheckForAvailableUpdates(string installedPrograms, Guid requester)
        {
            try
            {
                // Form-posts the encoded XML as "xmldata" through a configured WebClient and
                // parses the UTF-8 reply with UpdateCheckResult.FromXML.
                string encodedInstalledPrograms = EncodeInstalledProgramXML(installedPrograms);
                IWebProxy proxy = WebProxyFactory.GetProxy();

                // The setting is applied to the shared ServicePoint for this URL and proxy, so it
                // also affects later requests to the same endpoint.
                ServicePoint postingPoint = ServicePointManager.FindServicePoint(ApplicationManager.ProgramUpdatePostURL, proxy);
            
                //To remove 417 Error
                postingPoint.Expect100Continue = false;

                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    ConfigureWebClient(client);
                    client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

                    NameValueCollection collection = new NameValueCollection();

                    collection.Add("xmldata", encodedInstalledPrograms);
                    byte[] responseBytes = client.UploadValues(ApplicationManager.ProgramUpdatePostURL, "POST", collection);
                    string rawResponse = Encoding.UTF8.GetString(responseBytes);

                    UpdateCheckResult result = UpdateCheckResult.FromXML(rawResponse);
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Any failure, network or parse, raises XmlError, is reported, and is then
                // rethrown to the caller.
                this.OnStatusChanged(Status.XmlError, requester);
                ex.ToExceptionless().AddTags("WellaVio.AppManager.Core.UpdateChecker", "XmlError").Submit();
                throw;
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Replace only a few special characters which cause trouble during 
        /// the build of update results for the server and are potentially botching the XML
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private string EncodeInstalledProgramXML(string xml)
        {
            // remove invalid characters
            xml = xml.Replace(System.Environment.NewLine, "");

            // replace the ampersand quickly
            xml = xml.Replace("&", "[xmlreference]");

            // Only line breaks matching Environment.NewLine are removed, and every "&" becomes
            // "[xmlreference]". No other characters are changed.
            return xml;
        }

        /// <summary>
        /// Configure WebClient to contain correctly formatted headers and potential
        /// web proxies
        /// </summary>
        /// <param name="client">WebClient in question</param>
        private void ConfigureWebClient(System.Net.WebClient client)
        {
            string version = ApplicationVersion.Replace(".0.0", "").Replace(".0","");

            client.Proxy = WebProxyFactory.GetProxy();
            client.Headers.Add("UDCVersion", version);
            client.Headers.Add("user-agent", string.Format("UDC {0}", version));
        }

        #endregion

        #endregion
    }
}
