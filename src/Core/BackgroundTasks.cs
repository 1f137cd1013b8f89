/*
 * Runs two endless background loops for the application: one regularly sends a call-home request
 * carrying the OS version string, the other regularly asks the service whether a newer app build
 * exists and raises StatusChanged with its URL. StartAsync creates a separate cancellation source
 * and long-running task for each loop, and Cancel signals both and then blocks until they end.
 * Both loops follow one pattern: make the service call, report any exception to Exceptionless and
 * carry on, then wait out the interval in one-second sleeps so a cancellation is noticed within
 * about a second.
 */
using Exceptionless;
using WellaVio.AppManager.Core.Entities.Service;
using WellaVio.AppManager.Core.WebClient.v1;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WellaVio.AppManager.Core
{
    public class BackgroundTasks
    {
        #region Enumerations
        public enum StatusChangedEventStatus
        {
            UpdateAvailable
        }
        #endregion

        #region Event Arguments Classes
        public class StatusChangedEventArgs : EventArgs
        {
            public StatusChangedEventStatus Status;
            public string AdditionalData;
        }
        #endregion

        #region Public Events
        /// <summary>
        /// Declared as a plain delegate field, not an event, so subscribers must use += or they
        /// replace every handler already attached.
        /// </summary>
        public EventHandler<StatusChangedEventArgs> StatusChanged;
        #endregion

        #region Singleton implementation
        /// <summary>
        /// Lazy defers construction to the first Instance read and builds exactly one object even
        /// when threads race for it.
        /// </summary>
        private static readonly Lazy<BackgroundTasks> instance
            = new Lazy<BackgroundTasks>(() => new BackgroundTasks());

        public static BackgroundTasks Instance
        {
            get
            {
                return instance.Value;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Called from the update-check task, so handlers run on that background thread, not on a
        /// UI thread; with no handlers attached the notification is dropped.
        /// </summary>
        public void OnStatusChanged(StatusChangedEventStatus status, string additionalData = null)
        {
            if (StatusChanged != null)
            {
                StatusChanged(this, new StatusChangedEventArgs() { Status = status, AdditionalData = additionalData });
            }
        }
        #endregion

        #region Private Fields
        private CancellationTokenSource cancellationTokenSourceCallHome;
        private CancellationTokenSource cancellationTokenSourceAppUpdate;
        private bool operationCancelled = false;
        private Task taskCallHome;
        private Task taskAppUpdate;
        #endregion

        #region Public Methods
        /// <summary>
        /// Signals both loops, then waits first for the update loop and then for the call-home
        /// loop; since each loop checks its token once a second, this blocks for about a second per
        /// loop plus any service call already in flight. Before StartAsync all fields are null and
        /// nothing happens.
        /// </summary>
        public void Cancel()
        {
            if (cancellationTokenSourceCallHome != null)
            {
                cancellationTokenSourceCallHome.Cancel();
            }
            if (cancellationTokenSourceAppUpdate != null)
            {
                cancellationTokenSourceAppUpdate.Cancel();
            }

            if (taskAppUpdate != null)
                taskAppUpdate.Wait();
            if (taskCallHome != null)
                taskCallHome.Wait();
        }
        #endregion

        #region Private Methods
        void StartCallHome(CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                CallHomeRequest callHomeRequest = new CallHomeRequest();
                callHomeRequest.OperatingSystem = Environment.OSVersion.VersionString;
                try
                {
                    Client.Instance.CallHome(callHomeRequest);
                }
                catch (Exception ex)
                {
                    // The failure is reported and swallowed, so the loop keeps running and simply
                    // tries again after the interval.
                    ex.ToExceptionless().AddTags("WellaVio.AppManager.Core.BackgroundTasks").Submit();
                }
                // Waits IntervalCallHome milliseconds in 1000 ms steps so cancellation is seen
                // between sleeps; a value that is not a multiple of 1000 rounds up, e.g. 2500
                // sleeps at elapsed 0, 1000 and 2000, three seconds in all, and 0 or less skips
                // the wait.
                for (int elapsed = 0; elapsed < ApplicationManager.IntervalCallHome; elapsed += 1000)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                    Thread.Sleep(1000);
                }
            }
        }

        void StartAppUpdate(CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                AppUpdateCheckResponse appUpdateCheckResponse = null;
                try
                {
                    appUpdateCheckResponse = Client.Instance.AppUpdateCheck();
                    // A null response or UpdateAvailable false raises nothing; an available update
                    // raises StatusChanged on every pass, so subscribers hear about it again after
                    // each interval.
                    if (appUpdateCheckResponse != null && appUpdateCheckResponse.UpdateAvailable)
                    {
                        //Update App Instance with Url.
                        OnStatusChanged(StatusChangedEventStatus.UpdateAvailable, appUpdateCheckResponse.Url);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToExceptionless().AddTags("WellaVio.AppManager.Core.BackgroundTasks").Submit();
                }
                for (int elapsed = 0; elapsed < ApplicationManager.IntervalSelfCheckUpdate; elapsed += 1000)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// LongRunning asks the scheduler for dedicated threads, because each loop blocks in
        /// Thread.Sleep for its whole life; Cancel has something to stop only after this has run.
        /// </summary>
        public void StartAsync()
        {
            cancellationTokenSourceCallHome = new CancellationTokenSource();
            cancellationTokenSourceAppUpdate = new CancellationTokenSource();
            operationCancelled = false;

            taskCallHome = Task.Factory.StartNew(() => StartCallHome(cancellationTokenSourceCallHome.Token), TaskCreationOptions.LongRunning);
            taskAppUpdate = Task.Factory.StartNew(() => StartAppUpdate(cancellationTokenSourceAppUpdate.Token), TaskCreationOptions.LongRunning);
        }
        #endregion
    }
}
