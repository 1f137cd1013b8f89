/*
 * Drives a self-update through the SelfUpdater singleton and shows its progress in a label and a
 * bar drawn from two panels. Start subscribes to SelfUpdater.StatusUpdate and begins the download.
 * Each report is moved to the UI thread, stored by ShowStatus in lastStatus and percent, and drawn
 * by LoadCultureDependencies, which also redraws after a culture change. A failure, cancel or
 * Close report goes through Finish, which unsubscribes and raises StatusChanged.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Drawing;
using WellaVio.AppManager.Core;
using WellaVio.AppManager.Core.Resources;

namespace WellaVio.AppManager
{
    /// <summary>
    /// Downloads and starts the setup of a newer App Manager, showing its progress. StatusChanged
    /// tells the window when the update starts, when it ends without installing, and when the
    /// setup has started and the window should close.
    /// </summary>
    public class SelfUpdateControl : MainContentControl, ILocalizedContent
    {
        public enum Status
        {
            Started,
            Ended,
            Close
        }

        public class EventArgs : System.EventArgs
        {
            public Status status;
        }

        public event EventHandler<SelfUpdateControl.EventArgs> StatusChanged;

        private MetroLabel lblCaption;
        private MetroLabel lblStatus;
        private Panel progressTrack;
        private Panel progressFill;
        private MetroButton btnCancel;

        /// <summary>
        /// True from Start until Finish; the UI-thread half of SelfUpdater_StatusUpdate ignores
        /// reports while it is false.
        /// </summary>
        private bool running;
        /// <summary>
        /// Kept with percent so a culture change can rebuild the status text without waiting for a
        /// new report.
        /// </summary>
        private SelfUpdater.Status lastStatus = SelfUpdater.Status.StartingDownload;
        /// <summary>
        /// Clamped to 0..100 by ShowStatus; read by LoadCultureDependencies and by the track's
        /// Resize handler.
        /// </summary>
        private int percent;

        /// <summary>
        /// Written on SelfUpdater's worker thread: only a changed percentage is passed on to the UI
        /// thread, not every downloaded block.
        /// </summary>
        private volatile int lastPostedPercent = -1;

        public SelfUpdateControl()
        {
            InitializeComponent();
            LoadCultureDependencies();
        }

        /// <summary>
        /// progressFill is docked left inside progressTrack, so only its Width changes. The track's
        /// Resize handler recomputes that width from percent: a 556-pixel track at 40% keeps a
        /// 222-pixel fill (22240 / 100, truncated). Texts are left empty here for
        /// LoadCultureDependencies.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCaption = new MetroLabel();
            this.lblStatus = new MetroLabel();
            this.progressTrack = new Panel();
            this.progressFill = new Panel();
            this.btnCancel = new MetroButton();
            this.progressTrack.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.FontSize = MetroLabelSize.Tall;
            this.lblCaption.Location = new Point(20, 20);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblStatus.Location = new Point(20, 70);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(556, 23);
            this.lblStatus.TabIndex = 1;
            // 
            // progressTrack
            // 
            this.progressTrack.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressTrack.BackColor = Color.FromArgb(204, 204, 204);
            this.progressTrack.Controls.Add(this.progressFill);
            this.progressTrack.Location = new Point(20, 100);
            this.progressTrack.Name = "progressTrack";
            this.progressTrack.Size = new Size(556, 10);
            this.progressTrack.TabIndex = 2;
            this.progressTrack.Resize += (sender, e) => this.progressFill.Width = this.progressTrack.ClientSize.Width * this.percent / 100;
            // 
            // progressFill
            // 
            this.progressFill.Dock = DockStyle.Left;
            this.progressFill.Name = "progressFill";
            this.progressFill.Width = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(20, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(98, 33);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // SelfUpdateControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressTrack);
            this.Controls.Add(this.btnCancel);
            this.Name = "SelfUpdateControl";
            this.Size = new Size(596, 461);
            this.progressTrack.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public string Key
        {
            get { return "SelfUpdateControl"; }
        }

        /// <summary>
        /// Both cultures are ignored: every text is reloaded, and the status line is rebuilt from
        /// lastStatus and percent.
        /// </summary>
        public void UpdateContent(CultureInfo oldCulture, CultureInfo newCulture)
        {
            LoadCultureDependencies();
        }

        /// <summary>
        /// Starts the download of the setup at url. A second call while one runs is ignored. Call it
        /// on the UI thread, once the control is on the window.
        /// </summary>
        public void Start(string url)
        {
            if (this.running)
            {
                return;
            }

            // SelfUpdater reports from a worker thread, and BeginInvoke needs a handle to post to.
            if (!this.IsHandleCreated)
            {
                this.CreateHandle();
            }

            this.running = true;
            // Reset so the first percentage of a new run is posted even when it equals the last
            // one posted by an earlier run.
            this.lastPostedPercent = -1;
            ShowStatus(SelfUpdater.Status.StartingDownload, 0);
            this.btnCancel.Enabled = true;

            SelfUpdater.Instance.StatusUpdate += SelfUpdater_StatusUpdate;
            OnStatusChanged(Status.Started);
            SelfUpdater.Instance.DownloadUpdateAsync(url);
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            // Subscribed only while the control is placed on the window.
            if (this.Parent != null)
            {
                // Refreshes texts that may have missed a culture change while the control was off
                // the window.
                LoadCultureDependencies();
                ResourceManager.Subscribe(this);
            }
            else
            {
                ResourceManager.Unsubscribe(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // SelfUpdater.Instance outlives this control and would keep calling it; removing a
                // handler that Finish already removed does nothing.
                SelfUpdater.Instance.StatusUpdate -= SelfUpdater_StatusUpdate;
                ResourceManager.Unsubscribe(this);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs twice per forwarded report: first on SelfUpdater's thread, where it filters and
        /// posts itself through BeginInvoke, then on the UI thread, where it updates the display.
        /// </summary>
        private void SelfUpdater_StatusUpdate(object sender, SelfUpdater.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Only BlockDownloaded reports are thinned: reports of 41, 41 and 42 percent post
                // 41 and 42. Every other status is always posted.
                if (e.Status == SelfUpdater.Status.BlockDownloaded)
                {
                    if (e.PercentComplete == this.lastPostedPercent)
                    {
                        return;
                    }
                    this.lastPostedPercent = e.PercentComplete;
                }
                try
                {
                    this.BeginInvoke(new Action<object, SelfUpdater.EventArgs>(SelfUpdater_StatusUpdate), sender, e);
                }
                catch (InvalidOperationException)
                {
                    // The control was disposed meanwhile: nobody is left to show the status.
                }
                return;
            }

            // Drops reports posted before Finish but run after it, so a finished update keeps its
            // last status.
            if (!this.running)
            {
                return;
            }

            ShowStatus(e.Status, e.PercentComplete);

            // StartingDownload, BlockDownloaded, DownloadComplete and ExecutingInstaller only
            // change the display; the update keeps running.
            switch (e.Status)
            {
                case SelfUpdater.Status.DownloadFailed:
                case SelfUpdater.Status.InstallerUpdateFailed:
                case SelfUpdater.Status.Cancelled:
                    Finish(Status.Ended);
                    break;
                case SelfUpdater.Status.Close:
                    Finish(Status.Close);
                    break;
            }
        }

        /// <summary>
        /// Unsubscribes so later reports from the singleton no longer reach this control;
        /// StatusChanged is raised last, on the UI thread.
        /// </summary>
        private void Finish(Status status)
        {
            this.running = false;
            SelfUpdater.Instance.StatusUpdate -= SelfUpdater_StatusUpdate;
            this.btnCancel.Enabled = false;
            OnStatusChanged(status);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Disabled at once so a second click cannot call Cancel again; the run ends only when
            // SelfUpdater reports Cancelled or another final status.
            this.btnCancel.Enabled = false;
            SelfUpdater.Instance.Cancel();
        }

        private void ShowStatus(SelfUpdater.Status status, int percentComplete)
        {
            this.lastStatus = status;
            // Clamped, so 130 becomes 100 and -5 becomes 0; the three statuses below show a full
            // bar whatever percentage they carry.
            this.percent = Math.Max(0, Math.Min(100, percentComplete));
            if (status == SelfUpdater.Status.Close || status == SelfUpdater.Status.DownloadComplete || status == SelfUpdater.Status.ExecutingInstaller)
            {
                this.percent = 100;
            }
            LoadCultureDependencies();
        }

        private void LoadCultureDependencies()
        {
            this.lblCaption.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_WellaVioAppUpdate_Caption);
            this.btnCancel.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_WellaVioAppUpdate_Cancel);

            // A status not listed in the switch leaves the label empty.
            string text = "";
            switch (this.lastStatus)
            {
                case SelfUpdater.Status.StartingDownload:
                    text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_WellaVioAppUpdate_Starting);
                    break;
                case SelfUpdater.Status.BlockDownloaded:
                    text = string.Format(ResourceManager.GetString(ResourceManager.TextString.STR_Form_WellaVioAppUpdate_Downloading), this.percent);
                    break;
                case SelfUpdater.Status.DownloadComplete:
                    text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_WellaVioAppUpdate_DownloadFinished);
                    break;
                case SelfUpdater.Status.ExecutingInstaller:
                case SelfUpdater.Status.Close:
                    text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_WellaVioAppUpdate_RunningInstaller);
                    break;
                case SelfUpdater.Status.DownloadFailed:
                    text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_WellaVioAppUpdate_DownloadFailed);
                    break;
                case SelfUpdater.Status.InstallerUpdateFailed:
                    text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_WellaVioAppUpdate_Failed);
                    break;
                case SelfUpdater.Status.Cancelled:
                    text = ResourceManager.GetString(ResourceManager.TextString.STR_Status_Updating_UpdateCancelled);
                    break;
            }
            this.lblStatus.Text = text;

            this.progressFill.BackColor = MetroPaint.GetStyleColor(this.Style);
            // Multiplying before dividing keeps small values: a 556-pixel track at 7% gives 38
            // pixels, while 7 / 100 first would give 0.
            this.progressFill.Width = this.progressTrack.ClientSize.Width * this.percent / 100;
        }

        private void OnStatusChanged(Status status)
        {
            EventHandler<SelfUpdateControl.EventArgs> handler = StatusChanged;
            if (handler != null)
            {
                handler(this, new SelfUpdateControl.EventArgs { status = status });
            }
        }
    }
}
