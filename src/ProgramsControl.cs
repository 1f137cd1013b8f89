/*
 * Hosts the scan results screen: it starts update scans through the shared UpdateChecker, follows
 * their progress through StatusChanged events, and then fills three tabs with pending updates,
 * installed programs and ignored updates. A scan begins in RefreshControl, which locks the UI,
 * clears the tabs and shows a spinner; status events tagged with this control's requesterGuid
 * drive the label and spinner and end in either RefreshCompleted or RefreshStopped, which restore
 * the UI. The Display Options menu filters and sorts the update list, and its state is loaded from
 * and saved to the registry settings. A one-minute timer starts scheduled scans in background
 * mode, and a busy counter disables controls while downloads or installers run.
 */
using System;
using System.Windows.Forms;

using MetroFramework;
using MetroFramework.Controls;
using WellaVio.AppManager.Core;
using Exceptionless;
using ResourceManager = WellaVio.AppManager.Core.Resources.ResourceManager;
using System.Linq;
using System.Collections.Generic;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Repositories;
using WellaVio.Shared.Entities.Service;
using System.Drawing;
using WellaVio.AppManager.UI;
using WellaVio.AppManager.ToastNotifications;
using MetroFramework.Components;
using WellaVio.AppManager.Core.Repositories.Registry;
using static WellaVio.AppManager.Core.Resources.ResourceManager;

namespace WellaVio.AppManager
{
  public partial class ProgramsControl : MainContentControl, Core.Resources.ILocalizedContent
  {
    /// <summary>
    /// Rebuilt as a new instance on every list refresh; the current instance is the one ItemCount
    /// and the download dialog read.
    /// </summary>
    private ProgramListControl updateListControl;
    private ProgramListControl ignoredListControl;
    private ProgramListControl installedListControl;
    /// <summary>
    /// Deferred LINQ query over LastResult.Updates after beta filtering and sorting; it is
    /// evaluated each time it is enumerated, and it is also what the download-multiple dialog
    /// receives.
    /// </summary>
    private IEnumerable<ApplicationUpdate> _updates;
    /// <summary>
    /// Tags every scan this instance starts, so updateChecker_StatusChanged can ignore events from
    /// scans requested elsewhere on the shared checker.
    /// </summary>
    private Guid requesterGuid = Guid.NewGuid();
    /// <summary>
    /// Dirty flag set by the menu handlers; SaveDisplaySettings writes to the registry only while
    /// it is true and then clears it.
    /// </summary>
    private bool settingsChanged = false;
    public EventHandler<EventArgs> NotificationOpen;
    /// <summary>
    /// Count of downloads and installers in progress; change it only through BusyProcesses so the
    /// buttons follow it.
    /// </summary>
    private int _busyProcesses = 0;

    public void UpdateContent(System.Globalization.CultureInfo oldCulture, System.Globalization.CultureInfo newCulture)
    {
      // Recomputes tab captions and menu texts with the new culture's strings; the culture
      // arguments are not needed for that.
      LoadCultureDependencies();
    }

    public string Key { get { return "ProgramsControl"; } }

    public ProgramsControl()
    {
      // Must run first, because the settings and culture loading below set properties on the menu
      // items it creates.
      InitializeComponent();
      // The checker is a shared singleton, so this control receives status events for every scan,
      // not only its own.
      UpdateChecker.Instance.StatusChanged += updateChecker_StatusChanged;

      // The size is set once here; ShowSpinner centres the spinner using this width and height.
      spinner.Size = new Size(120, 120);

      // No list exists yet, so this shows zero in all three tab captions.
      LoadCultureDependencies();
      LoadDisplaySettingsFromRegistry();
    }

    private void LoadDisplaySettingsFromRegistry()
    {
      var settingRepo = new RegistrySettingRepository();
      var setting = settingRepo.Load();

      // The registry keeps a hide flag while the menu shows an include flag, so the value is
      // inverted in both directions.
      includeBetaToolStripMenuItem.Checked = !setting.ResultsHideBeta;
      showInstallPathToolStripMenuItem.Checked = setting.ResultsDetailed;
      // Maps 0, 1 and 2 to newest first, oldest first and alphabetical; any other stored value
      // falls back to newest first, matching the 0 that SaveDisplaySettings writes when nothing is
      // checked.
      switch (setting.ResultsSortOrder)
      {
        case 0:
          sortResultsByNewestUpdateToolStripMenuItem.Checked = true;
          sortByAgeToolStripMenuItem.Checked = false;
          sortAlphabeticallyToolStripMenuItem.Checked = false;
          break;
        case 1:
          sortResultsByNewestUpdateToolStripMenuItem.Checked = false;
          sortByAgeToolStripMenuItem.Checked = true;
          sortAlphabeticallyToolStripMenuItem.Checked = false;
          break;
        case 2:
          sortResultsByNewestUpdateToolStripMenuItem.Checked = false;
          sortByAgeToolStripMenuItem.Checked = false;
          sortAlphabeticallyToolStripMenuItem.Checked = true;
          break;
        default:
          sortResultsByNewestUpdateToolStripMenuItem.Checked = true;
          sortByAgeToolStripMenuItem.Checked = false;
          sortAlphabeticallyToolStripMenuItem.Checked = false;
          break;
      }
    }

    private void SaveDisplaySettings()
    {
      if (settingsChanged)
      {
        // Loads the current settings first so that fields this control does not own keep their
        // stored values when it saves.
        var settingRepo = new RegistrySettingRepository();
        var setting = settingRepo.Load();
        setting.ResultsHideBeta = !includeBetaToolStripMenuItem.Checked;
        setting.ResultsDetailed = showInstallPathToolStripMenuItem.Checked;

        // Inverse of the mapping in LoadDisplaySettingsFromRegistry; the first checked item wins
        // and 0 is the fallback.
        int selectedSortOrder = 0;
        if (sortResultsByNewestUpdateToolStripMenuItem.Checked) { selectedSortOrder = 0; }
        else if (sortByAgeToolStripMenuItem.Checked) { selectedSortOrder = 1; }
        else if (sortAlphabeticallyToolStripMenuItem.Checked) { selectedSortOrder = 2; }

        setting.ResultsSortOrder = selectedSortOrder;
        // Saves with SaveMode.AllExceptIgnoreFileAndProgram, leaving the ignore fields out of this
        // write.
        settingRepo.Save(setting, SaveMode.AllExceptIgnoreFileAndProgram);
        settingsChanged = false;
      }
    }

    private void LoadCultureDependencies()
    {
      // Counts are read from the current lists only after a scan has produced a result and the
      // update list was built; otherwise every caption shows zero.
      if (UpdateChecker.Instance.LastResult != null && updateListControl != null)
      {
        UpdateTabCaptions(updateListControl.ItemCount, InstallerProgramsListUploader.Instance.LastScanResults.Count, ignoredListControl.ItemCount);
      }
      else
      {
        UpdateTabCaptions(0, 0, 0);
      }

      sortResultsByNewestUpdateToolStripMenuItem.Text = ResourceManager.GetString(TextString.STR_Form_Results_Sort_By_Age_Newest);
      sortAlphabeticallyToolStripMenuItem.Text = ResourceManager.GetString(TextString.STR_Form_Results_Sort_By_Alphabetical);
      sortByAgeToolStripMenuItem.Text = ResourceManager.GetString(TextString.STR_Form_Results_Sort_By_Age_Oldest);
      includeBetaToolStripMenuItem.Text = ResourceManager.GetString(TextString.STR_Form_Results_Include_Beta_Updates);
      showInstallPathToolStripMenuItem.Text = ResourceManager.GetString(TextString.STR_Form_Results_Show_Installation_Path);
      btnDownloadMultiple.Text = ResourceManager.GetString(TextString.STR_Form_Results_DownloadAll_Button);
    }

    private void UpdateTabCaptions(int updatesCount, int totalInstalledCount, int totalIgnoredCount)
    {
      // Each resource string is a format with one count placeholder; the update count is also
      // passed on to SetTileCount.
      tabUpdates.Text = string.Format(ResourceManager.GetString(TextString.STR_Form_Results_UpdatesFound), updatesCount);
      tabInstalledPrograms.Text = string.Format(ResourceManager.GetString(TextString.STR_Form_Results_ApplicationsInstalled), totalInstalledCount);
      tabIgnored.Text = string.Format(ResourceManager.GetString(TextString.STR_Form_Results_IgnoredUpdates), totalIgnoredCount);

      SetTileCount(updatesCount);
    }

    /// <summary>
    /// The Tag set here is what btnAction_Click reads to choose between cancelling and scanning; if
    /// both flags are true, cancel wins.
    /// </summary>
    private void SetActionButton(bool setToCancel = false, bool setToScanAgain = false)
    {
      if (setToCancel)
      {
        btnAction.Text = ResourceManager.GetString(TextString.STR_Form_Main_Cancel);
        btnAction.Tag = "cancel";
      }
      else if (setToScanAgain)
      {
        btnAction.Text = ResourceManager.GetString(TextString.STR_Form_Main_Scan_Again);
        btnAction.Tag = "scan";
      }
      else
      {
        btnAction.Text = ResourceManager.GetString(TextString.STR_Form_Main_Scan);
        btnAction.Tag = "scan";
      }

      MetroButtonExtensions.ClearHighlight(btnAction);
    }

    private void ProgramListControl_ResultsLoaded(object sender, EventArgs e)
    {
      // Both the update and ignored lists raise this once their items are loaded, so captions are
      // refreshed from the real ItemCount rather than the raw result count.
      var senderListControl = (ProgramListControl)sender;
      if (senderListControl.ControlMode == ProgramListControl.Mode.Updates)
      {
        tabUpdates.Text = string.Format(ResourceManager.GetString(TextString.STR_Form_Results_UpdatesFound), updateListControl.ItemCount);
        SetTileCount(updateListControl.ItemCount);
      }
      else if (senderListControl.ControlMode == ProgramListControl.Mode.Ignored)
      {
        tabIgnored.Text = string.Format(ResourceManager.GetString(TextString.STR_Form_Results_IgnoredUpdates), ignoredListControl.ItemCount);
      }
      
      // The list is shown only after loading has finished.
      senderListControl.Visible = true;
    }

    /// <summary>
    /// Disabled kind of most things if we're about to start any process
    /// </summary>
    private int BusyProcesses
    {
      get { return _busyProcesses; }
      set { 
        // Each control is enabled only at zero; e.g. two downloads raise the count to 2, one
        // finishing leaves 1 and the buttons stay disabled until the second ends.
        _busyProcesses = value;
        btnAction.Enabled = _busyProcesses == 0;
        displayOptionsLink.Enabled = _busyProcesses == 0;
        btnDownloadMultiple.Enabled = _busyProcesses == 0;
      }
    }

    private void ProgramItemControl_UpdateStatus(object sender, ProgramItemControl.ProgramItemUpdateEventArgs e)
    {
      // Raised by item controls inside the update and ignored lists; each start status adds one to
      // BusyProcesses and each end status takes one off.
      var senderControl = (ProgramItemControl)sender;

      switch (e.Status)
      {
        case ProgramItemControl.Status.StartingDownload:
          BusyProcesses++;
          break;

        case ProgramItemControl.Status.InstallerRunning:
          BusyProcesses++;
          break;

        case ProgramItemControl.Status.InstallerCompleted:
          // An installer may have changed what is installed, so the tab captions are recomputed.
          LoadCultureDependencies();
          BusyProcesses--;
          break;

        case ProgramItemControl.Status.FailedDownload:
          BusyProcesses--;
          // The message box is given the control two levels up as its owner.
          MetroMessageBox.Show(this.Parent.Parent, ResourceManager.GetString(TextString.STR_Form_Results_DownloadUpdateFailed), ResourceManager.GetString(TextString.STR_Form_Results_DownloadUpdateFailed_Caption), MessageBoxButtons.OK, MessageBoxIcon.Error);
          break;

        case ProgramItemControl.Status.CompletedDownload:
        case ProgramItemControl.Status.CancelledDownload:
          BusyProcesses--;
          break;

        case ProgramItemControl.Status.IgnoreFileClicked:
        case ProgramItemControl.Status.IgnoreProgramClicked:
        case ProgramItemControl.Status.UnignoreFileClicked:
        case ProgramItemControl.Status.UnignoreProgramClicked:
          // Ignoring or unignoring moves an item between tabs, so both lists are rebuilt from the
          // last result; the installed tab is left as is.
          RefreshUpdateList();
          RefreshIgnoreList();
          break;

        default:
          break;
      }
    }

    public override void SetStyleManager(MetroStyleManager metroStyleManager)
    {
      base.SetStyleManager(metroStyleManager);

      // Lists built later receive StyleManager in their constructors; this only restyles an update
      // list that already exists.
      if (updateListControl != null)
      {
        this.updateListControl.SetStyleManager(this.StyleManager);
      }
    }

    private void ShowSpinner()
    {
      // Scans run off the UI thread, so the spinner setup is marshalled through Invoke when
      // needed; both branches do the same work.
      if (this.InvokeRequired)
      {
        this.Invoke(new Action(() =>
        {
          spinner.Value = 0;
          spinner.Speed = 1;
          // Centres the spinner in the client area; e.g. a 575-pixel-wide client area gives X =
          // (575 - 120) / 2 = 227.
          spinner.Location = new Point((this.ClientRectangle.Width - spinner.Width) / 2, (this.ClientRectangle.Height - spinner.Height) / 2);

          this.Controls.Add(spinner);
          spinner.BringToFront();
        }));
      }
      else
      {
        spinner.Value = 0;
        spinner.Speed = 1;
        spinner.Location = new Point((this.ClientRectangle.Width - spinner.Width) / 2, (this.ClientRectangle.Height - spinner.Height) / 2);

        this.Controls.Add(spinner); 
        spinner.BringToFront();
      }
    }

    private void SetEnabled(bool enabled)
    {
      btnDownloadMultiple.Enabled = enabled;
      tabControl.Enabled = enabled;
      btnAction.Enabled = enabled;
      // Display options rebuild lists from LastResult, so the link stays disabled until a scan has
      // produced a result.
      displayOptionsLink.Enabled = (enabled && UpdateChecker.Instance.LastResult != null);
    }

    private void RefreshControl(UpdateChecker.ScanType scanType)
    {
      // Disables everything, then re-enables only the action button so that it can serve as
      // Cancel.
      SetEnabled(false);
      btnAction.Enabled = true;

      SetActionButton(setToCancel: true, setToScanAgain: false);

      // Old lists are removed before the scan so stale results are not shown while the spinner
      // runs.
      tabUpdates.Controls.Clear();
      tabIgnored.Controls.Clear();
      tabInstalledPrograms.Controls.Clear();
      UpdateTabCaptions(0, 0, 0);
      SetTileCount(0);
      ShowSpinner();

      // Returns without waiting; progress and the outcome arrive through
      // updateChecker_StatusChanged, tagged with requesterGuid.
      UpdateChecker.Instance.CheckForUpdatesAsync(requesterGuid, scanType);
    }

    private void RefreshCompleted()
    {
      try
      {
        // This must run before the counts below, because it replaces updateListControl, and
        // ItemCount is read from the new list.
        this.RefreshListsAndFocus();

        var refreshed = UpdateChecker.Instance.LastResult;
        if (refreshed != null && refreshed.Updates != null)
        {
          // Counts raw entries with HasUpdate before beta filtering, while ItemCount is the
          // filtered list; a toast is shown only when both agree on one, or both exceed one. E.g.
          // 3 raw and 2 shown gives a toast with 2, while 2 raw and 1 shown gives none.
          var downloadedUpdates = refreshed.Updates.Where(x => x.HasUpdate);
          if (downloadedUpdates.Count() == 1 && updateListControl.ItemCount == 1)
          {
            DisplayToastNotification(ResourceManager.GetString(TextString.STR_Notify_1Update0BetaUpdates), NotificationIcon.Info);
          }
          else if (downloadedUpdates.Count() > 1 && updateListControl.ItemCount > 1)
          {
            DisplayToastNotification(string.Format(ResourceManager.GetString(TextString.STR_Notify_2To4Updates0BetaUpdates), updateListControl.ItemCount), NotificationIcon.Info);
          }
        }
      }
      catch (Exception ex)
      {
        ex.ToExceptionless().AddTags("potential_comm_error_source", "refresh_completed").Submit();
        if (ApplicationManager.DebugMode) MessageBox.Show(ex.ToString());
      }
      finally
      {
        // Runs on success and on failure, so the UI always leaves the scanning state.
        RefreshStopped();
      }
    }

    private void RefreshListsAndFocus()
    {
      RefreshLists();
      // Every tab holds a single list control after RefreshLists, so the first child is the list
      // to focus.
      tabControl.SelectedTab.Controls[0].Focus();
    }

    private void RefreshLists()
    {
      // Saves any pending menu changes before the lists are rebuilt from them.
      SaveDisplaySettings();

      var lastResult = UpdateChecker.Instance.LastResult;
      // Without a result there is nothing to show, and the tabs stay as RefreshControl left them.
      if (lastResult != null && lastResult.Updates != null)
      {
        _updates = UpdateChecker.Instance.LastResult.Updates.Where(x => x.HasUpdate);

        if (!includeBetaToolStripMenuItem.Checked)
        {
          _updates = _updates.Where(x => !x.IsBeta);
        } 
        else
        {
          // When betas are shown, programs that have both a beta and a stable update keep only the
          // newer of the two; groups with a single entry, or with only betas, are left untouched.
          var groupedUpdates = _updates.GroupBy(x => x.ProgramID).Where(y => y.Count() > 1).ToList();
          var updatesToRemove = new List<ApplicationUpdate>();
          foreach (var group in groupedUpdates)
          {
            // Only the first beta and first stable entry of a group are compared, so extra entries
            // of the same kind stay in the list.
            var beta = group.Where(x => x.IsBeta).FirstOrDefault();
            var nonBeta = group.Where(x => !x.IsBeta).FirstOrDefault();

            if (beta != null && nonBeta != null)
            {
              // Ties keep the beta: with equal DatePublished values the stable entry is dropped.
              if (beta.DatePublished >= nonBeta.DatePublished)
              {
                updatesToRemove.Add(nonBeta);
              }
              else
              {
                updatesToRemove.Add(beta);
              }
            }
          }

          // Removal goes through Except, which compares with ApplicationUpdate's equality and also
          // drops duplicate entries from the sequence.
          _updates = _updates.Except(updatesToRemove);
        }
        // Exactly one sort item is normally checked; if none is, the filtered order is kept.
        // Alphabetical order breaks ties in Title by the installed version's publish date.
        if (sortAlphabeticallyToolStripMenuItem.Checked)
        {
          _updates = _updates.OrderBy(x => x.Title).ThenBy(x => x.InstalledDatePublished);
        }
        else if (sortByAgeToolStripMenuItem.Checked)
        {
          _updates = _updates.OrderBy(x => x.InstalledDatePublished);
        }
        else if (sortResultsByNewestUpdateToolStripMenuItem.Checked)
        {
          _updates = _updates.OrderByDescending(x => x.DatePublished);
        }

        // The installed tab is rebuilt as a new control on every refresh, and its caption counts
        // the last installer scan rather than the update result.
        var newInstalledList = new InstalledAppsControl();
        newInstalledList.SetStyleManager(this.StyleManager);
        newInstalledList.Dock = DockStyle.Fill;

        this.tabInstalledPrograms.Controls.Clear();
        this.tabInstalledPrograms.Controls.Add(newInstalledList);
        newInstalledList.Visible = true;

        tabInstalledPrograms.Text = string.Format(ResourceManager.GetString(TextString.STR_Form_Results_ApplicationsInstalled), InstallerProgramsListUploader.Instance.LastScanResults.Count);

        // The install-path flag is passed both to the constructor and to the property below.
        updateListControl = new ProgramListControl(ProgramListControl.Mode.Updates, showInstallPathToolStripMenuItem.Checked, StyleManager);
        updateListControl.SetStyleManager(StyleManager);

        updateListControl.ProgramItemUpdateStatus += ProgramItemControl_UpdateStatus;
        updateListControl.ResultsLoaded += ProgramListControl_ResultsLoaded;

        updateListControl.Dock = DockStyle.Fill;
        // Receives the deferred query, so filtering and sorting run when the list enumerates it.
        updateListControl.Updates = _updates;
        updateListControl.ShowInstallationPath = showInstallPathToolStripMenuItem.Checked;

        this.tabUpdates.Controls.Clear();
        this.tabUpdates.Controls.Add(updateListControl);

        // Rebuilding the ignored tab last means all three tabs reflect the same LastResult.
        RefreshIgnoreList();
      }
    }

    private void RefreshIgnoreList()
    {
      var lastResult = UpdateChecker.Instance.LastResult;
      // Expects LastResult and its Updates to be set; RefreshLists checks that before calling. The
      // ignored list gets the unfiltered Updates collection, not _updates.
      var ignoredUpdates = lastResult.Updates;
      ignoredListControl = new ProgramListControl(ProgramListControl.Mode.Ignored, true, StyleManager);
      ignoredListControl.ResultsLoaded += ProgramListControl_ResultsLoaded;
      ignoredListControl.SetStyleManager(StyleManager);
      ignoredListControl.ProgramItemUpdateStatus += ProgramItemControl_UpdateStatus;

      ignoredListControl.Dock = DockStyle.Fill;
      ignoredListControl.Ignored = ignoredUpdates;

      this.tabIgnored.Controls.Clear();
      this.tabIgnored.Controls.Add(ignoredListControl);
    }

    private void RefreshUpdateList()
    {
      // Filters and sorts with the same rules as RefreshLists but rebuilds only the update tab; a
      // change to those rules must be made in both places.
      SaveDisplaySettings();

      _updates = UpdateChecker.Instance.LastResult.Updates.Where(x => x.HasUpdate);

      if (!includeBetaToolStripMenuItem.Checked)
      {
        _updates = _updates.Where(x => !x.IsBeta);
      }
      else
      {
        var groupedUpdates = _updates.GroupBy(x => x.ProgramID).Where(y => y.Count() > 1).ToList();
        var updatesToRemove = new List<ApplicationUpdate>();
        foreach (var group in groupedUpdates)
        {
          var beta = group.Where(x => x.IsBeta).FirstOrDefault();
          var nonBeta = group.Where(x => !x.IsBeta).FirstOrDefault();

          if (beta != null && nonBeta != null)
          {
            if (beta.DatePublished >= nonBeta.DatePublished)
            {
              updatesToRemove.Add(nonBeta);
            }
            else
            {
              updatesToRemove.Add(beta);
            }
          }
        }

        _updates = _updates.Except(updatesToRemove);
      }

      if (sortAlphabeticallyToolStripMenuItem.Checked)
      {
        _updates = _updates.OrderBy(x => x.Title).ThenBy(x => x.InstalledDatePublished);
      }
      else if (sortByAgeToolStripMenuItem.Checked)
      {
        _updates = _updates.OrderBy(x => x.InstalledDatePublished);
      }
      else if (sortResultsByNewestUpdateToolStripMenuItem.Checked)
      {
        _updates = _updates.OrderByDescending(x => x.DatePublished);
      }

      updateListControl = new ProgramListControl(ProgramListControl.Mode.Updates, showInstallPathToolStripMenuItem.Checked, StyleManager);
      updateListControl.SetStyleManager(StyleManager);

      updateListControl.ProgramItemUpdateStatus += ProgramItemControl_UpdateStatus;
      updateListControl.ResultsLoaded += ProgramListControl_ResultsLoaded;

      updateListControl.Dock = DockStyle.Fill;
      updateListControl.Updates = _updates;

      this.tabUpdates.Controls.Clear();
      this.tabUpdates.Controls.Add(updateListControl);
    }

    private void ClearProgramListControlReferences()
    {
      // Detaches this control's status handler from each list before dropping the reference, so a
      // detached list no longer drives BusyProcesses or refreshes.
      if (updateListControl != null)
      {
        updateListControl.ProgramItemUpdateStatus -= ProgramItemControl_UpdateStatus;
        updateListControl = null;
      }
      if (ignoredListControl != null)
      {
        ignoredListControl.ProgramItemUpdateStatus -= ProgramItemControl_UpdateStatus;
        ignoredListControl = null;
      }
      if (installedListControl != null)
      {
        installedListControl.ProgramItemUpdateStatus -= ProgramItemControl_UpdateStatus;
        installedListControl = null;
      }
    }

    private void DisplayToastNotification(string message, NotificationIcon icon)
    {
      try
      {
        // Toasts are shown only in background mode; in the foreground the status label already
        // carries the message.
        if (!ApplicationManager.BackgroundMode) return;

        var notification = new Notification(StyleManager);
        // The toast stays for 14500 ms, fades in upward, and calls OnNotificationOpen when the
        // user opens it.
        notification.Show(ResourceManager.GetString(TextString.STR_Notify_Notification_Message_Caption), message, 14500,
          FormAnimator.AnimationMethod.Fade, FormAnimator.AnimationDirection.Up, icon, OnNotificationOpen);
      }
      catch (Exception ex)
      {
        // Failures are reported to Exceptionless and shown only in debug mode, so a toast error
        // never interrupts the scan flow.
        ex.ToExceptionless().AddTags("potential_comm_error_source", "toast_notification").Submit();
        if (ApplicationManager.DebugMode) MessageBox.Show(ex.ToString());
      }
    }

    private void OnNotificationOpen(object sender, EventArgs e)
    {
      // Forwards a toast being opened to whoever subscribed to NotificationOpen, passing through
      // the toast's sender and arguments.
      if (NotificationOpen != null)
      {
        NotificationOpen(sender, e);
      }
    }

    private void RefreshStopped()
    {
      try
      {
        // Common exit for every scan outcome: enables the controls, offers Scan Again, recomputes
        // captions and removes the spinner.
        SetEnabled(true);

        SetActionButton(setToCancel: false, setToScanAgain: true);

        LoadCultureDependencies();

        this.Controls.Remove(spinner);
        MetroButtonExtensions.ClearHighlight(btnAction);
      }
      catch (Exception ex)
      {
        ex.ToExceptionless().AddTags("potential_comm_error_source", "refresh_stopped").Submit();
        if (ApplicationManager.DebugMode) MessageBox.Show(ex.ToString());
      }
    }
    
    private void btnAction_Click(object sender, EventArgs e)
    {
      MetroButtonExtensions.ClearHighlight(btnAction);

      // A null Tag means SetActionButton has not run, and that case is treated as a scan request.
      if (btnAction.Tag != null && btnAction.Tag.ToString() == "cancel")
      {
        UpdateChecker.Instance.Cancel();
        // Stays disabled until the checker reports Cancelled and RefreshStopped enables it again.
        btnAction.Enabled = false;
        lblStatus.Text = ResourceManager.GetString(TextString.STR_Status_Cancelling);
      }
      else
      {
        RefreshControl(UpdateChecker.ScanType.Manual);
      }
    }

    private void ProgramsControl_Load(object sender, EventArgs e)
    {

      // Registers with ResourceManager as ILocalizedContent, whose UpdateContent reloads the texts
      // for a new culture.
      ResourceManager.Subscribe(this);

      tabControl.SelectedTab = tabUpdates;
      // A manual scan starts as soon as the control loads.
      RefreshControl(UpdateChecker.ScanType.Manual);
    }

    private void UpdateStatusLabel(string newValue)
    {
      try
      {

        // Status events arrive on the checker's thread, so the write is marshalled to the UI
        // thread when needed.
        if (lblStatus.InvokeRequired)
        {
          lblStatus.Invoke(new Action(() =>
          {
            lblStatus.Text = newValue;
          }));
        }
        else
        {
          lblStatus.Text = newValue;
        }
      }
      catch (Exception ex)
      {
        ex.ToExceptionless().AddTags("potential_comm_error_source", "UI general").Submit();
        if (ApplicationManager.DebugMode) MessageBox.Show(ex.ToString());
      }
    }

    private void UpdateSpinner(int newValue)
    {
      try
      {
        // Same marshalling as UpdateStatusLabel; the values passed in are 25, 50, 75 and 100 as
        // the scan moves through its stages.
        if (spinner.InvokeRequired)
        {
          spinner.Invoke(new Action(() =>
          {
            spinner.Value = newValue;
          }));
        }
        else
        {
          spinner.Value = newValue;
        }
      }
      catch (Exception ex)
      {
        ex.ToExceptionless().AddTags("potential_comm_error_source", "UI general").Submit();
        if (ApplicationManager.DebugMode) MessageBox.Show(ex.ToString());
      }
    }

    private void updateChecker_StatusChanged(object sender, UpdateChecker.StatusChangedEventArgs e)
    {
      // Events from scans started by other requesters are ignored entirely.
      if (e.Requester == requesterGuid)
      {
        switch (e.NewStatus)
        {
          case UpdateChecker.Status.ChangingSettings:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_ChangingSettings));
            break;
          case UpdateChecker.Status.DownloadingDefs:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_DownloadingDefs));
            UpdateSpinner(25);
            break;
          case UpdateChecker.Status.InvalidDefs:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_InvalidDefs));
            // Every end status runs RefreshStopped on the UI thread, since it touches many
            // controls.
            if (this.InvokeRequired)
            {
              this.Invoke(new Action(() =>
              {
                RefreshStopped();
              }));
            }
            else
            {
              RefreshStopped();
            }
            break;
          case UpdateChecker.Status.OpeningResults:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_OpeningResults));
            break;
          case UpdateChecker.Status.Ready:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_ReadyStarting));
            break;
          case UpdateChecker.Status.ScanAborted:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_ScanAborted));
            if (this.InvokeRequired)
            {
              this.Invoke(new Action(() =>
              {
                RefreshStopped();
              }));
            }
            else
            {
              RefreshStopped();
            }
            break;
          case UpdateChecker.Status.ScanComplete:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_ScanComplete));
            UpdateSpinner(100);
            if (this.InvokeRequired)
            {
              this.Invoke(new Action(() =>
              {
                RefreshStopped();
              }));
            }
            else
            {
              RefreshStopped();
            }
            break;
          case UpdateChecker.Status.ScanError:
            UpdateStatusLabel(string.Format(ResourceManager.GetString(TextString.STR_Status_ScanError), e.AdditionalData));
            // Invoke blocks until the label is set, so lblStatus.Text already holds the formatted
            // error when it is read here.
            DisplayToastNotification(lblStatus.Text, NotificationIcon.Exclamation);
            if (this.InvokeRequired)
            {
              this.Invoke(new Action(() =>
              {
                RefreshStopped();
              }));
            }
            else
            {
              RefreshStopped();
            }
            break;
          case UpdateChecker.Status.Scanning:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_Scanning));
            UpdateSpinner(50);
            break;
          case UpdateChecker.Status.SendingData:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_SendingData));
            UpdateSpinner(75);
            break;
          case UpdateChecker.Status.SettingsSaved:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_SettingsSaved));
            break;
          case UpdateChecker.Status.WebError:
            UpdateStatusLabel(string.Format(ResourceManager.GetString(TextString.STR_Status_WebError), e.AdditionalData));
            DisplayToastNotification(lblStatus.Text, NotificationIcon.Exclamation);

            if (this.InvokeRequired)
            {
              this.Invoke(new Action(() =>
              {
                RefreshStopped();
              }));
            }
            else
            {
              RefreshStopped();
            }
            break;

          case UpdateChecker.Status.Completed:
            UpdateSpinner(100);

            // The status text is set only when a result exists; the spinner is set to 100 in
            // either case.
            if (UpdateChecker.Instance.LastResult != null)
            {
              UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_ScanComplete));
            }

            if (this.InvokeRequired)
            {
              this.Invoke(new Action(() =>
              {
                // RefreshCompleted rebuilds all three lists, and it calls RefreshStopped itself.
                RefreshCompleted();
              }));
            }
            else
            {
              RefreshCompleted();
            }
            break;

          case UpdateChecker.Status.Cancelled:
            // Uses a form string for the label text, unlike the status strings used by the other
            // cases.
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Form_ScanComplete_Button_Cancel));

            if (this.InvokeRequired)
            {
              this.Invoke(new Action(() =>
              {
                RefreshStopped();
              }));
            }
            else
            {
              RefreshStopped();
            }
            break;

          case UpdateChecker.Status.ScanErrorDownloadingDefinitions:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_ScanErrorDownloadingDefinitions));
            DisplayToastNotification(lblStatus.Text, NotificationIcon.Exclamation);

            if (this.InvokeRequired)
            {
              this.Invoke(new Action(() =>
              {
                RefreshStopped();
              }));
            }
            else
            {
              RefreshStopped();
            }
            break;

          case UpdateChecker.Status.Failed:
            UpdateStatusLabel("Error, please try again later.");
            DisplayToastNotification(lblStatus.Text, NotificationIcon.Exclamation);

            if (this.InvokeRequired)
            {
              this.Invoke(new Action(() =>
              {
                RefreshStopped();
              }));
            }
            else
            {
              RefreshStopped();
            }
            break;

          case UpdateChecker.Status.XmlError:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_XmlError));
            DisplayToastNotification(lblStatus.Text, NotificationIcon.Exclamation);
            if (this.InvokeRequired)
            {
              this.Invoke(new Action(() =>
              {
                RefreshStopped();
              }));
            }
            else
            {
              RefreshStopped();
            }
            break;

          case UpdateChecker.Status.FailedCommunication:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_FailedCommunication));
            DisplayToastNotification(lblStatus.Text, NotificationIcon.Exclamation);
            if (this.InvokeRequired)
            {
              this.Invoke(new Action(() =>
              {
                RefreshStopped();
              }));
            }
            else
            {
              RefreshStopped();
            }
            break;

          case UpdateChecker.Status.FailedScanningUpdates:
            UpdateStatusLabel(ResourceManager.GetString(TextString.STR_Status_FailedScanningUpdates));
            DisplayToastNotification(lblStatus.Text, NotificationIcon.Exclamation);
            if (this.InvokeRequired)
            {
              this.Invoke(new Action(() =>
              {
                RefreshStopped();
              }));
            }
            else
            {
              RefreshStopped();
            }
            break;
        }
      }
    }

    private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
      // An empty tab, as during a scan, has no child to focus; a failed focus attempt is ignored.
      if (tabControl.SelectedTab.Controls.Count > 0)
      {
        try
        {
          tabControl.SelectedTab.Controls[0].Focus();
        }
        catch { }
      }

      // Display options only affect the update list, so the link is shown only on the first tab.
      if (tabControl.SelectedIndex == 0)
      {
        displayOptionsLink.Visible = true;
      }
      else
      {
        displayOptionsLink.Visible = false;
      }
    }

    private void btnAction_MouseLeave(object sender, EventArgs e)
    {
      MetroButtonExtensions.ClearHighlight(btnAction);
    }

    private void displayOptionsLink_Click(object sender, EventArgs e)
    {
      Point pos = displayOptionsLink.Location;
      // Anchors the menu just inside the link's bottom-right corner; e.g. a link at (452, 53)
      // sized 106 by 20 gives (555, 73) before conversion to screen coordinates.
      pos.Offset(displayOptionsLink.Width-3, displayOptionsLink.Height);
      pos = this.PointToScreen(pos);
      // BelowLeft makes the menu open downward and extend to the left of that point.
      displayOptionsContextMenu.Show(pos, ToolStripDropDownDirection.BelowLeft);
    }

    /// <summary>
    /// With CheckOnClick, Checked has already been toggled when this runs.
    /// </summary>
    private void includeBetaToolStripMenuItem_Click(object sender, EventArgs e)
    {
      settingsChanged = true; 
      // Only the update list depends on the beta choice, so the other tabs are not rebuilt.
      RefreshUpdateList();
    }

    private void sortAlphabeticallyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      settingsChanged = true;
      // The three sort items are set explicitly so exactly one stays checked; this overrides the
      // CheckOnClick toggle, which would otherwise uncheck an item clicked a second time.
      sortByAgeToolStripMenuItem.Checked = false;
      sortAlphabeticallyToolStripMenuItem.Checked = true;
      sortResultsByNewestUpdateToolStripMenuItem.Checked = false;

      // Unlike the beta handler, sorting rebuilds all three tabs.
      RefreshLists();
    }

    private void sortByAgeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      settingsChanged = true;
      sortByAgeToolStripMenuItem.Checked = true;
      sortAlphabeticallyToolStripMenuItem.Checked = false;
      sortResultsByNewestUpdateToolStripMenuItem.Checked = false;

      RefreshLists();
    }

    private void sortResultsByNewestUpdateToolStripMenuItem_Click(object sender, EventArgs e)
    {
      settingsChanged = true;
      sortByAgeToolStripMenuItem.Checked = false;
      sortAlphabeticallyToolStripMenuItem.Checked = false;
      sortResultsByNewestUpdateToolStripMenuItem.Checked = true;

      RefreshLists();
    }

    private void showInstallPathToolStripMenuItem_Click(object sender, EventArgs e)
    {
      settingsChanged = true;
      // Updates the existing list in place instead of rebuilding it, then saves right away.
      updateListControl.ShowInstallationPath = showInstallPathToolStripMenuItem.Checked;
      SaveDisplaySettings();
    }

    /// <summary>
    /// Start of the hour in which the last scheduled scan fired; used so each hour triggers at most
    /// one scan.
    /// </summary>
    private DateTime _lastScheduledScan = DateTime.MinValue;
    private MetroProgressSpinner spinner = new MetroProgressSpinner();

    private void tmrRefreshResults_Tick(object sender, EventArgs e)
    {
      var settingRepository = new RegistrySettingRepository();
      var settings = settingRepository.Load();

      var now = DateTime.Now;
      // Settings are reloaded on every tick, so schedule changes apply without a restart.
      if (settings.BackgroundCheckUpdate && ApplicationManager.BackgroundMode)
      {
        // E.g. with ScheduleScanAt = 9, the first tick between 9:00 and 9:59 starts a scan and
        // stores 9:00 today; later ticks in that hour match date and hour and are skipped, and the
        // next day's 9 o'clock tick fires again.
        if (now.Date != _lastScheduledScan.Date || now.Hour != _lastScheduledScan.Hour)
        {
          if (now.Hour == settings.ScheduleScanAt)
          {
            _lastScheduledScan = now.Date + TimeSpan.FromHours(settings.ScheduleScanAt);
            RefreshControl(UpdateChecker.ScanType.Scheduled);
          }
        }
      }
      else 
      { 
        // Keeps the marker at the current time while scheduling is off, so turning it on during
        // the scheduled hour does not start a scan until the next day.
        _lastScheduledScan = now;
      }
    }

    private void btnDownloadMultiple_Click(object sender, EventArgs e)
    {
      var downloadMultipleUpdatesForm = new DownloadMultipleUpdatesForm();

      // The scroll filters of both lists are removed while the modal dialog is open and added back
      // after it closes.
      this.updateListControl.RemoveScrollFilter();
      this.ignoredListControl.RemoveScrollFilter();

      // Receives the same filtered and sorted query the update tab shows; ShowDialog blocks until
      // the dialog closes, after which it is disposed.
      downloadMultipleUpdatesForm.Updates = _updates;
      downloadMultipleUpdatesForm.ShowDialog();
      downloadMultipleUpdatesForm.Dispose();

      this.updateListControl.AddScrollFilter();
      this.ignoredListControl.AddScrollFilter();
    }
  }
}
