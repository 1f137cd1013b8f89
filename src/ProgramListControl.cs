/*
 * Shows a scrollable, vertically stacked list of program item controls. The items are built from
 * application updates, filtered by this list's mode against ignore settings loaded from the
 * registry, or from installed programs through AddItemInstall. Each item is placed at the running
 * lastY offset, and RemoveItemFromList moves later items up to close the gap. Item status events
 * drive a shared busy counter and a single download-and-run slot, and UpdateSubControls pushes
 * both back to every item. The add paths marshal onto the UI thread with Invoke, and ResultsLoaded
 * fires once after each batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WellaVio.AppManager.Core.Repositories.Registry;
using WellaVio.Shared.Entities.Service;
using MetroFramework.Components;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Repositories;
using Application = System.Windows.Forms.Application;

namespace WellaVio.AppManager
{
  public partial class ProgramListControl :MetroFramework.Controls.MetroUserControl
  {
    public enum Mode
    {
      All,
      Ignored,
      Updates
    }

    /// <summary>
    /// The list starts hidden, and the owner shows it when it is ready. The scroll message filter
    /// is only created here; it is registered with the application on Load.
    /// </summary>
    public ProgramListControl(Mode mode, bool showInstallationPath, MetroStyleManager styleManager)
    {
      InitializeComponent();
      Items = new List<ProgramItemControl>();
      Visible = false;
      _controlMode = mode;
      _showInstallationPath = showInstallationPath;
      SetStyleManager(styleManager);
      _scrollMessageFilter = new ScrollPanelMessageFilter(panelItems);
    }

    /// <summary>
    /// Counts items as they are added and removed, so it tracks the panel's item controls rather
    /// than the Items list.
    /// </summary>
    int itemCount;
    public int ItemCount {
      get { return itemCount; }
    }

    public MetroFramework.Controls.MetroPanel Panel
    {
      get { return panelItems; }
    }

    public bool _showInstallationPath;
    public bool ShowInstallationPath
    {
      set
      {
        _showInstallationPath = value;
        UpdateSubControls();
      }
    }

    ProgramItemControl downloadAndRunCtrl;
    /// <summary>
    /// Raised on the UI thread after each batch of updates has been added.
    /// </summary>
    public System.EventHandler<System.EventArgs> ResultsLoaded;

    private Mode _controlMode;
    public Mode ControlMode
    {
      get { return _controlMode; }
    }

    /// <summary>
    /// The counter goes up when a download starts or an installer runs, and down when one
    /// completes, fails or is cancelled. While it is above zero, every item is told that its parent
    /// is busy.
    /// </summary>
    private int _busyProcesses = 0;

    /// <summary>
    /// Gets or sets the number of processes currently busy (i.e. handed off to some external instance - launched/running setup runner, downloader, etc)
    /// </summary>
    public int BusyProcesses
    {
      get
      {
        return _busyProcesses;
      }
      set
      {
        _busyProcesses = value;
        UpdateSubControls();
      }
    }

    public List<ProgramItemControl> Items { get; set; }

    /// <summary>
    /// Triggered when a item in the list has a status update
    /// </summary>
    public System.EventHandler<ProgramItemControl.ProgramItemUpdateEventArgs> ProgramItemUpdateStatus;


    /// <summary>
    /// Keeps the busy counter and the download-and-run slot in step with each item's status,
    /// refreshes the items, and then always forwards the event to ProgramItemUpdateStatus. For
    /// example, if item A starts a download while the slot is empty, A takes the slot and the
    /// counter goes from 0 to 1. When A completes, the slot is freed, A switches to Run and the
    /// counter returns to 0.
    /// </summary>
    private void ProgramItemControlStatusUpdate(object sender, ProgramItemControl.ProgramItemUpdateEventArgs e)
    {
      ProgramItemControl item = (ProgramItemControl) sender;
      switch (e.Status)
      {
        case ProgramItemControl.Status.CompletedDownload:
          if (sender == downloadAndRunCtrl)
          {
            downloadAndRunCtrl = null;
          }
          if (item.ControlMode == ProgramItemControl.Mode.Download)
            //Update the control mode if it needs, so that it will update it's state
            item.ControlMode = ProgramItemControl.Mode.Run;
          _busyProcesses--;
          UpdateSubControls();
          break;

        case ProgramItemControl.Status.FailedDownload:
          if (sender == downloadAndRunCtrl)
          {
            downloadAndRunCtrl = null;
          }
          // A failed download drops the item back to Download mode, so it can be tried again.
          item.ControlMode = ProgramItemControl.Mode.Download;
          _busyProcesses--;
          UpdateSubControls();
          break;

        case ProgramItemControl.Status.StartingDownload:
          // Only the first item to start downloading takes the slot; later starts only raise the
          // busy count.
          if (downloadAndRunCtrl == null)
            downloadAndRunCtrl = item;

          _busyProcesses++;
          UpdateSubControls();
          break;
        
        case ProgramItemControl.Status.InstallerRunning:
          _busyProcesses++;
          UpdateSubControls();
          break;
        
        case ProgramItemControl.Status.InstallerCompleted:
          _busyProcesses--;
          // A finished installation removes the item from this list.
          RemoveItemFromList(item);
          UpdateSubControls();
          break;

        case ProgramItemControl.Status.CancelledDownload:
          if (sender == downloadAndRunCtrl)
          {
            downloadAndRunCtrl = null;
          }
          _busyProcesses--;
          UpdateSubControls();
          break;

        case ProgramItemControl.Status.IgnoreFileClicked:
          //Remove it from the current control
          RemoveItemFromList(item);
          break;

        case ProgramItemControl.Status.IgnoreProgramClicked:
          //Remove it from the current control
          RemoveItemFromList(item);
          break;

        case ProgramItemControl.Status.UnignoreFileClicked:
          //Remove it from the current control
          RemoveItemFromList(item);
          break;

        case ProgramItemControl.Status.UnignoreProgramClicked:
          //Remove it from the current control
          RemoveItemFromList(item);
          break;
      }

      ProgramItemUpdateStatus(sender, e);
    }


    /// <summary>
    /// Keeps at most one item in DownloadAndRun mode while the slot is held, and turns
    /// DownloadAndRun back into Download on all others. When the slot is free, every idle Download
    /// item is offered DownloadAndRun instead. Controls that are not ProgramItemControl are
    /// skipped, so other panel children are left alone.
    /// </summary>
    private void UpdateSubControls()
    {
      foreach (Control ctrl in panelItems.Controls)
      {
        
        //NOTE: On an edit, ensure we don't strip other controls from the panel!
        if (ctrl.GetType() != typeof (ProgramItemControl))
          continue;

        ProgramItemControl programItem = ctrl as ProgramItemControl;
        programItem.IsParentBusy = _busyProcesses > 0;

        if (programItem == downloadAndRunCtrl)
        {
          //If it's the item in question, DownloadAndRun!
          programItem.ControlMode = ProgramItemControl.Mode.DownloadAndRun;
          programItem.ShowInstallationPath = _showInstallationPath;
          continue;
        }
        else
        {
          if (downloadAndRunCtrl == null)
          {
            //If no "DownloadAndRuns" are in process, offer DownloadAndRun on all items that are not downloading
            if (programItem.ControlMode == ProgramItemControl.Mode.Download && !programItem.IsDownloading)
              programItem.ControlMode = ProgramItemControl.Mode.DownloadAndRun;
            
          }
          else
          {
            if (programItem.ControlMode == ProgramItemControl.Mode.DownloadAndRun)
              programItem.ControlMode = ProgramItemControl.Mode.Download;
          }
          //Additional Settings if Required
          programItem.ShowInstallationPath = _showInstallationPath;
        }        
      }
    }

    /// <summary>
    /// Re-enters itself through Invoke when called off the UI thread, so handlers always run on the
    /// UI thread.
    /// </summary>
    private void NotifyResultsLoaded()
    {
      if (this.InvokeRequired)
      {
        Action action = NotifyResultsLoaded;
        Invoke(action);
      }
      else
      {
        if (ResultsLoaded != null)
          ResultsLoaded(this, new EventArgs());
      }
    }

    /// <summary>
    /// In Ignored mode only items whose file or program is in the ignore settings are added; in
    /// Updates mode only items that are not ignored are added; in All mode every item is added. An
    /// item that is added is placed at lastY, set to the panel's client width, and lastY then grows
    /// by its height.
    /// </summary>
    private void AddItemUpdate(ApplicationUpdate update, Setting setting)
    {
      if (this.InvokeRequired)
      {
        Action<ApplicationUpdate, Setting> action = AddItemUpdate;
        Invoke(action, new object[]{update, setting});
      }
      else
      {
        ProgramItemControl control = new ProgramItemControl(update, _controlMode, _showInstallationPath);
        // An item counts as ignored if its file ID is in IgnoreFiles or its program ID is in
        // IgnorePrograms.
        control.IgnoreFile = setting.IgnoreFiles.Where(x => x == update.FileID).Count() > 0;
        control.IgnoreProgram = setting.IgnorePrograms.Where(x => x == update.ProgramID).Count() > 0;

        if (_controlMode == Mode.Ignored)
        {
          //Don't add if it's not ignored
          if (!control.IgnoreProgram && !control.IgnoreFile)
            return;
        }
        else if (_controlMode == Mode.Updates)
        {
          //Don't add if it's ignored
          if (control.IgnoreProgram || control.IgnoreFile)
            return;
        }
        
        control.Top = lastY;
        control.Width = panelItems.ClientRectangle.Width;


        control.UpdateStatus += ProgramItemControlStatusUpdate;
        control.SetStyleManager(StyleManager);
          
        panelItems.Controls.Add(control);
        
        itemCount++;
        lastY += control.Height;
      }
    }

    /// <summary>
    /// Installed-program items are added without any ignore filtering and without a style manager;
    /// they are stacked at lastY in the same way.
    /// </summary>
    private void AddItemInstall(InstallerProgramApp install)
    {
      if (this.InvokeRequired)
      {
        Action<InstallerProgramApp> action = AddItemInstall;
        Invoke(action, new object[]{install});
      }
      else
      {
        ProgramItemControl control = new ProgramItemControl(install);
        control.Top = lastY;
        control.Width = panelItems.ClientRectangle.Width;
        control.UpdateStatus += ProgramItemControlStatusUpdate;

        panelItems.Controls.Add(control);
        itemCount++;
        lastY += control.Height;
      }
    }

    /// <summary>
    /// Sets the updates for the control, and updates the view
    /// </summary>
    public IEnumerable<ApplicationUpdate> Updates
    {
      set
      {
        _updates = value;
        AddControls(value);
      }
    }

    /// <summary>
    /// Sets the ingnored for the control, and updates the view
    /// </summary>
    public IEnumerable<ApplicationUpdate> Ignored 
    {
      set
      {
        _ignored = value;
        AddControls(value);
      }
    }

    public IEnumerable<ApplicationUpdate> _updates;
    public IEnumerable<ApplicationUpdate> _ignored;

    /// <summary>
    /// Loads the ignore settings once per batch on the calling thread, then adds each update, which
    /// may marshal to the UI thread, and finally raises ResultsLoaded. An empty sequence still
    /// raises the event.
    /// </summary>
    private void AddControls(IEnumerable<ApplicationUpdate> updates)
    {
      //Load the ignore settings
      RegistrySettingRepository rep = new RegistrySettingRepository();
      Setting ignoreSettings = rep.Load();

      //Set the new updates
      foreach (ApplicationUpdate item in updates)
      {
        AddItemUpdate(item, ignoreSettings);
      }
      NotifyResultsLoaded();

    }


    /// <summary>
    /// Removes the item and moves every later item up by the removed item's height. For example,
    /// with three 60-pixel items at Top 0, 60 and 120, removing the first leaves the others at 0
    /// and 60, and lastY drops from 180 to 120. This relies on the panel's control order matching
    /// the top-to-bottom order, which holds because items are added in stacking order.
    /// </summary>
    public void RemoveItemFromList(ProgramItemControl item)
    {

      int vscroll = panelItems.VerticalScroll.Value;
      int hscroll = panelItems.HorizontalScroll.Value;
      // Child locations in a scrolled panel are relative to the visible area, so the scroll is
      // reset to zero first so that moved positions match the unscrolled layout. The saved offset
      // is put back afterwards if it still fits.
      panelItems.VerticalScroll.Value = 0;
      int index = panelItems.Controls.IndexOf(item);
      panelItems.Controls.Remove(item);
      itemCount--;
      lastY -= item.Height;

      for (int i = index; i < panelItems.Controls.Count; i++)
      {
        if (panelItems.Controls[i].GetType() == typeof(ProgramItemControl))
        {
          ProgramItemControl c = (ProgramItemControl)panelItems.Controls[i];
          Point p = c.Location;
          p.Offset(0, -c.Height);
          c.Location = p;

        }
      }

      if (vscroll <= panelItems.VerticalScroll.Maximum)
      {
        panelItems.VerticalScroll.Value = vscroll;
      }
    }

    /// <summary>
    /// The control gets its own clone of the style manager, owned by this control, while the panel
    /// keeps the manager that was passed in.
    /// </summary>
    public void SetStyleManager(MetroStyleManager metroStyleManager)
    {
      this.StyleManager = (MetroStyleManager)metroStyleManager.Clone(this);
      this.StyleManager.Owner = this;
      this.panelItems.StyleManager = metroStyleManager;
    }
    private ScrollPanelMessageFilter _scrollMessageFilter;

    int lastY;

    private void ProgramListControl_Load(object sender, EventArgs e)
    {
      AddScrollFilter();
    }  

    /// <summary>
    /// Registers the panel's scroll message filter with the application, which Load does
    /// automatically; RemoveScrollFilter unregisters it again.
    /// </summary>
    public void AddScrollFilter()
    {
      Application.AddMessageFilter(_scrollMessageFilter);
    }

    public void RemoveScrollFilter()
    {
      Application.RemoveMessageFilter(_scrollMessageFilter);
    }
  }
}
