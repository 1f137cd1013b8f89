/*
 * Lists the updates in a scrolling panel with one check box and one status label per update, and
 * downloads the checked ones. On Load one Row is built for each update. The Download button queues
 * checked rows, StartQueued starts them while running slots are free, and each finished or failed
 * download frees a slot and starts the next. Downloader events arrive on worker threads and are
 * re-posted to the UI thread, so the rows, the queue and the running count are changed only there.
 * Closing the form empties the queue and cancels the downloads that are still running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WellaVio.AppManager.Core;
using WellaVio.AppManager.Core.Resources;
using WellaVio.Shared.Entities.Service;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace WellaVio.AppManager
{
  /// <summary>
  /// Downloads the checked updates to the download folder, at most
  /// ApplicationManager.MultipleDownloadMaxSimulatious at a time, each row showing its progress.
  /// </summary>
  public partial class DownloadMultipleUpdatesForm : MetroForm, ILocalizedContent
  {
    /// <summary>
    /// A row moves from Idle to Queued to Downloading, then to Completed or Failed. A Failed row
    /// can be queued again.
    /// </summary>
    private enum RowState
    {
      Idle,
      Queued,
      Downloading,
      Completed,
      Failed
    }

    /// <summary>
    /// One update with its check box, status label and downloader.
    /// </summary>
    private class Row
    {
      public ApplicationUpdate Update;
      public MetroCheckBox CheckBox;
      public MetroLabel Status;
      public UpdateProgram Downloader;
      /// <summary>
      /// A new Guid per row, passed to DoUpdateProgramAsync and returned in every event. Since all
      /// downloaders share one handler, this is how an event finds its row.
      /// </summary>
      public Guid Requester;
      public RowState State;
      /// <summary>
      /// Kept between 0 and 100 and shown only while the row is Downloading.
      /// </summary>
      public int Percent;

      /// <summary>
      /// Written on the downloader's worker thread: only a changed percentage is posted to the UI
      /// thread, not every downloaded block.
      /// </summary>
      public volatile int LastPostedPercent = -1;
    }

    /// <summary>
    /// Rows are spaced 28 pixels apart, and each control is 4 pixels shorter, which leaves a gap
    /// between rows.
    /// </summary>
    private const int RowHeight = 28;

    private readonly List<Row> _rows = new List<Row>();
    private readonly Queue<Row> _queue = new Queue<Row>();
    /// <summary>
    /// Number of rows in the Downloading state. StartQueued raises it, EndDownload lowers it, and
    /// it never goes above the limit.
    /// </summary>
    private int _running;

    /// <summary>
    /// Read once, on Load, so it must be set before the form is shown. Null gives an empty panel.
    /// </summary>
    public IEnumerable<ApplicationUpdate> Updates { get; set; }

    public string Key
    {
      get { return "DownloadMultipleUpdatesForm"; }
    }

    public DownloadMultipleUpdatesForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Relabels the buttons, caption and every row status for the current culture. Neither culture
    /// argument is used.
    /// </summary>
    public void UpdateContent(CultureInfo oldCulture, CultureInfo newCulture)
    {
      LoadCultureDependencies();
    }

    public void SetStyleManager(MetroStyleManager metroStyleManager)
    {
      this.StyleManager = (MetroStyleManager)metroStyleManager.Clone(this);
      this.StyleManager.Owner = this;
    }

    private void LoadCultureDependencies()
    {
      this.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_DownloadMultiple_Form_Caption);
      btnSelectAll.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_DownloadMultiple_Select_All);
      btnSelectNone.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_DownloadMultiple_Select_None);
      btnDownload.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_DownloadMultiple_Download_Button);
      btnClose.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_DownloadMultiple_Close_Button);
      foreach (Row row in _rows)
      {
        ShowRowStatus(row);
      }
    }

    private void DownloadMultipleUpdatesForm_Load(object sender, EventArgs e)
    {
      // Rows are stacked from the top of the panel, and AutoScroll handles any that fall below its
      // height.
      int y = 0;
      foreach (ApplicationUpdate update in Updates ?? Enumerable.Empty<ApplicationUpdate>())
      {
        Row row = new Row { Update = update, Requester = Guid.NewGuid() };

        string title = update.Title;
        // Size is divided by 1048576 bytes per MB. For example, 5242880 gives " (5.0 MB)". A size
        // of zero or less shows the title alone.
        if (update.Size > 0)
        {
          title += string.Format(" ({0:0.0} MB)", update.Size / 1048576.0);
        }
        row.CheckBox = new MetroCheckBox
        {
          AutoEllipsis = true,
          Checked = true,
          Location = new Point(0, y),
          Size = new Size(300, RowHeight - 4),
          Text = title,
          UseSelectable = true
        };
        row.Status = new MetroLabel
        {
          FontSize = MetroLabelSize.Small,
          TextAlign = ContentAlignment.MiddleLeft,
          Location = new Point(306, y),
          Size = new Size(panelUpdates.ClientSize.Width - 306 - SystemInformation.VerticalScrollBarWidth, RowHeight - 4),
          Text = ""
        };
        panelUpdates.Controls.Add(row.CheckBox);
        panelUpdates.Controls.Add(row.Status);
        _rows.Add(row);
        y += RowHeight;
      }

      // Texts are set after the rows exist so their statuses are filled too. The form then
      // subscribes for culture changes, which is undone in FormClosed.
      LoadCultureDependencies();
      ResourceManager.Subscribe(this);
    }

    private void btnSelectAll_Click(object sender, EventArgs e)
    {
      SetAllChecked(true);
    }

    private void btnSelectNone_Click(object sender, EventArgs e)
    {
      SetAllChecked(false);
    }

    /// <summary>
    /// Disabled check boxes belong to queued or downloading rows, so those rows keep their state.
    /// </summary>
    private void SetAllChecked(bool value)
    {
      foreach (Row row in _rows.Where(x => x.CheckBox.Enabled))
      {
        row.CheckBox.Checked = value;
      }
    }

    /// <summary>
    /// Queues every checked row that is not already queued or downloading; a queued row shows no
    /// status until its download starts. A completed row is unchecked, so pressing Download again
    /// does not fetch it twice; a failed one stays checked and is tried again.
    /// </summary>
    private void btnDownload_Click(object sender, EventArgs e)
    {
      foreach (Row row in _rows.Where(x => x.CheckBox.Checked && x.CheckBox.Enabled))
      {
        // Percent is reset so a failed row that is tried again starts from 0. Disabling the check
        // box keeps the row out of Select All/None and out of later Download presses until
        // EndDownload.
        row.State = RowState.Queued;
        row.Percent = 0;
        row.CheckBox.Enabled = false;
        ShowRowStatus(row);
        _queue.Enqueue(row);
      }
      StartQueued();
    }

    /// <summary>
    /// With a limit of 2 and five queued rows, two start here. Each EndDownload then starts one
    /// more until the queue is empty.
    /// </summary>
    private void StartQueued()
    {
      while (_running < ApplicationManager.MultipleDownloadMaxSimulatious && _queue.Count > 0)
      {
        Row row = _queue.Dequeue();
        row.State = RowState.Downloading;
        // Reset so the first progress report of a retried download is posted even if its
        // percentage equals the last posted one.
        row.LastPostedPercent = -1;
        // A new downloader is made for each attempt. The handler is attached before the download
        // starts so no event is missed.
        row.Downloader = new UpdateProgram();
        row.Downloader.StatusChanged += Downloader_StatusChanged;
        _running++;
        ShowRowStatus(row);
        row.Downloader.DoUpdateProgramAsync(row.Update.DownloadUrl, row.Requester);
      }
    }

    private void Downloader_StatusChanged(object sender, UpdateProgram.StatusChangedEventArgs e)
    {
      Row row = _rows.FirstOrDefault(x => x.Requester == e.Requester);
      // Events for a requester that belongs to no row are dropped.
      if (row == null)
      {
        return;
      }

      if (this.InvokeRequired)
      {
        // Only on the worker thread: for progress events, a report is posted only when the whole
        // percentage changes. A download reporting thousands of blocks therefore posts at most
        // about 101 progress updates. Every other status is always posted.
        if (e.NewStatus == UpdateProgram.Status.DownloadingUpdate)
        {
          int percent = (int)e.SectionComplete;
          if (percent == row.LastPostedPercent)
          {
            return;
          }
          row.LastPostedPercent = percent;
        }
        try
        {
          this.BeginInvoke(new Action<object, UpdateProgram.StatusChangedEventArgs>(Downloader_StatusChanged), sender, e);
        }
        catch (InvalidOperationException)
        {
          // The form was closed meanwhile.
        }
        return;
      }

      // Events that arrive after a row has ended, such as a late one following completion, are
      // ignored. This way EndDownload runs only once per download, and _running is not lowered
      // twice.
      if (row.State != RowState.Downloading)
      {
        return;
      }

      switch (e.NewStatus)
      {
        case UpdateProgram.Status.DownloadingUpdate:
          // For example, 104.7 truncates to 104 and is clamped to 100. A negative value shows as
          // 0.
          row.Percent = Math.Max(0, Math.Min(100, (int)e.SectionComplete));
          break;
        case UpdateProgram.Status.DownloadCompleted:
          // Unchecked so a later Download press does not fetch it again.
          row.CheckBox.Checked = false;
          EndDownload(row, RowState.Completed);
          break;
        case UpdateProgram.Status.DownloadingUpdateFailed:
        // A cancelled download counts as failed, so it stays checked and is queued again on the
        // next Download press.
        case UpdateProgram.Status.Cancelled:
          EndDownload(row, RowState.Failed);
          break;
      }
      ShowRowStatus(row);
    }

    /// <summary>
    /// Detaches the handler, gives the check box back to the user, frees a slot, and immediately
    /// fills it from the queue.
    /// </summary>
    private void EndDownload(Row row, RowState state)
    {
      row.State = state;
      row.Downloader.StatusChanged -= Downloader_StatusChanged;
      row.CheckBox.Enabled = true;
      _running--;
      StartQueued();
    }

    private void ShowRowStatus(Row row)
    {
      switch (row.State)
      {
        case RowState.Downloading:
          row.Status.Text = string.Format(ResourceManager.GetString(ResourceManager.TextString.STR_Form_DownloadMultiple_Status_Download_Progress), row.Percent);
          break;
        case RowState.Completed:
          row.Status.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_DownloadMultiple_Status_Download_Completed);
          break;
        case RowState.Failed:
          row.Status.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_DownloadMultiple_Status_Download_Failed);
          break;
        // Idle and Queued rows show no text.
        default:
          row.Status.Text = "";
          break;
      }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Closing by any means stops the queue and cancels the downloads still running.
    /// </summary>
    private void DownloadMultipleUpdatesForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      ResourceManager.Unsubscribe(this);
      _queue.Clear();
      foreach (Row row in _rows.Where(x => x.State == RowState.Downloading))
      {
        row.Downloader.StatusChanged -= Downloader_StatusChanged;
        row.Downloader.Cancel();
      }
    }
  }
}
