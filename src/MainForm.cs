/*
 * Runs the main window: a left column of tiles swaps reusable content controls into panelContent,
 * while a tray icon and tile badge show the update count reported by the programs control. The
 * constructor wires events from the background tasks, the programs, settings and self-update
 * controls and the system clock; Load then restores the saved colour and theme, shows the programs
 * view and may hide the window to the tray. Closing either hides to the tray or, after a tray Exit
 * or a finished self-update, stops background work and saves the colour-theme pair as
 * "Style-Theme", the same format Load splits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Extended;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using WellaVio.AppManager.Core;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Repositories;
using WellaVio.AppManager.Core.Repositories.Registry;
using WellaVio.AppManager.Core.Resources;
using WellaVio.AppManager.Core.WebClient.v1;
using WellaVio.AppManager.Properties;
using WellaVio.AppManager.UI;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using MetroFramework.Drawing;
using MetroFramework.Forms;
using MetroPanel = MetroFramework.Controls.MetroPanel;
using SelfUpdater = WellaVio.AppManager.Core.SelfUpdater;
using ToastNotifications = WellaVio.AppManager.ToastNotifications;

namespace WellaVio.AppManager
{
    public partial class MainForm : MetroForm, ILocalizedContent
    {
        #region Fields

        /// <summary>
        /// The three content controls are created once and reused; each tile click moves one of
        /// them into panelContent instead of building a new one.
        /// </summary>
        private SettingsControl controlSettings = new SettingsControl();
        private ProgramsControl controlPrograms = new ProgramsControl();
        private SelfUpdateControl controlSelfUpdate = new SelfUpdateControl();

        /// <summary>
        /// Index into styles of the designer's colour, set in the constructor.
        /// </summary>
        private int currentStyle;
        private MetroTile activeTile;
        /// <summary>
        /// URL from the last UpdateAvailable status, kept so a later dialog answer or toast click
        /// can start the install with it.
        /// </summary>
        public string LastAppManagerUpdateUrl;
        /// <summary>
        /// Created in MainForm_Load; FormClosing and FormClosed read it, so they depend on Load
        /// having run first.
        /// </summary>
        private RegistrySettingRepository _settingRepository;
        private List<MetroColorStyle> styles = new List<MetroColorStyle>();
        private List<PanelBorderExtender> panelBorderExtenders = new List<PanelBorderExtender>();
        /// <summary>
        /// Last count from controlPrograms, kept so a colour change can redraw the badges with it.
        /// </summary>
        private int numberOfUpdates;
        /// <summary>
        /// Set by the tray Exit item and by a self-update Close, so FormClosing lets the form close
        /// instead of hiding it to the tray.
        /// </summary>
        private bool trayExitCommand;
        /// <summary>
        /// Guards MainForm_Load so its start-up runs a single time.
        /// </summary>
        private bool loaded;
        #endregion

        #region Constructors

        public MainForm()
        {
            // InitializeComponent must come first, as every line below uses the designer's fields.
            InitializeComponent();
            StyleManager = metroStyleManager;

            // The self-updater is cleaned up when the form is created, before any background task
            // could start a new self-update.
            WellaVio.AppManager.Core.SelfUpdater.Instance.DeleteOldInstaller();

            // Populate list of available styles
            this.styles.AddRange(Enum.GetValues(typeof(MetroColorStyle)) as MetroColorStyle[]);

            // Remember the style set by designer
            this.currentStyle = this.styles.IndexOf(metroStyleManager.Style);

            // Listen for background task completion status
            WellaVio.AppManager.Core.BackgroundTasks.Instance.StatusChanged += backgroundTasks_statusChanged;
            // The handler is subscribed before StartAsync, so a status raised early in the task is
            // not missed.
            WellaVio.AppManager.Core.BackgroundTasks.Instance.StartAsync();

            this.controlPrograms.TileCountChanged += this.controlPrograms_TileCountChanged;
            this.controlPrograms.NotificationOpen += OnNotificationOpen;
            this.controlSettings.ThemeStyleChanged += controlSettings_ThemeStyleChanged;
            Microsoft.Win32.SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);

            this.controlSelfUpdate.StatusChanged += OnSelfUpdateStatusChanged;

            AddPanelBorders();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Relays a colour or theme picked in the settings control to the whole window.
        /// </summary>
        private void controlSettings_ThemeStyleChanged(object sender, SettingsControl.ThemeColourArgs themeStyle)
        {
            ChangeColourThemeStyle(themeStyle.Colour, themeStyle.Theme);
        }

        /// <summary>
        /// The White style gets the blue tile images and every other style the white ones. The
        /// style is set before UpdateIconImages runs, because UpdateTileIconImage and
        /// GetTileActiveColor read the current style and would otherwise redraw the badge over the
        /// old colour's image.
        /// </summary>
        private void ChangeColourThemeStyle(MetroColorStyle colour, MetroThemeStyle theme)
        {
            if (colour == MetroColorStyle.White)
            {
                this.tileUpdates.TileImage = Resources.apps_blue_48x58;
                this.tileSettings.TileImage = Resources.settings_blue_48x58;
            }
            else
            {
                this.tileUpdates.TileImage = Resources.apps_white_48x58;
                this.tileSettings.TileImage = Resources.settings_white_48x58;
            }
            this.metroStyleManager.Style = colour;
            this.metroStyleManager.Theme = theme;
            ThemeChangedMonitor.Notify(this, new MetroThemeEventArgs() { Colour = colour, Theme = theme });
            UpdateIconImages(this.numberOfUpdates);
        }

        /// <summary>
        /// Parses names such as "Blue" and "Light" into the enums; Enum.Parse throws
        /// ArgumentException when a name is not a member.
        /// </summary>
        private void ChangeColourThemeStyle(string colour, string theme)
        {
            ChangeColourThemeStyle((MetroColorStyle)Enum.Parse(typeof(MetroColorStyle), colour), (MetroThemeStyle)Enum.Parse(typeof(MetroThemeStyle), theme));
        }

        /// <summary>
        /// When the system clock changes, any stored client/server time relation is invalidated.
        /// </summary>
        public void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            Client.Instance.InvalidateClientServerTime();
        }

        /// <summary>
        /// The tray tooltip comes from a localized format string whose placeholder receives the
        /// count.
        /// </summary>
        private void controlPrograms_TileCountChanged(object sender, MainContentControl.RelatedTileCountChangedEventArgs e)
        {
            this.numberOfUpdates = e.NewTileCount;
            this.UpdateIconImages(e.NewTileCount);
            this.notifyIcon.Text = string.Format(ResourceManager.GetString(ResourceManager.TextString.STR_Tray_AvailableUpdates), e.NewTileCount);
        }

        private void UpdateIconImages(int count)
        {
            UpdateTrayIconImage(count);
            UpdateTileIconImage(count);
        }

        /// <summary>
        /// Draws a right-hand border beside the tile column, padded 10 pixels at top and bottom,
        /// and a top border over the ad panel, padded 10 pixels at left and right; both extenders
        /// stay in panelBorderExtenders for the form's lifetime.
        /// </summary>
        private void AddPanelBorders()
        {
            var borderExtenderLeft = new PanelBorderExtender(this.panelTiles);
            borderExtenderLeft.Border = PanelBorderExtender.BorderType.Right;
            borderExtenderLeft.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.panelBorderExtenders.Add(borderExtenderLeft);

            var borderExtenderBottom = new PanelBorderExtender(this.adPanel);
            borderExtenderBottom.Border = PanelBorderExtender.BorderType.Top;
            borderExtenderBottom.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panelBorderExtenders.Add(borderExtenderBottom);
        }

        /// <summary>
        /// Raised from the background task, so it re-enters itself on the UI thread through
        /// versionLabel.Invoke. Only UpdateAvailable is acted on; every other status is ignored.
        /// </summary>
        private void backgroundTasks_statusChanged(object sender, BackgroundTasks.StatusChangedEventArgs e)
        {
            if (this.versionLabel.InvokeRequired)
            {
                this.versionLabel.Invoke(new Action<object, BackgroundTasks.StatusChangedEventArgs>(this.backgroundTasks_statusChanged), new object[] { sender, e });
            }
            else
            {
                switch (e.Status)
                {
                    case BackgroundTasks.StatusChangedEventStatus.UpdateAvailable:
                        this.UpdateAvailable(e.AdditionalData);
                        break;
                }
            }
        }

        /// <summary>
        /// In background mode the user gets a toast whose click starts the install; otherwise a
        /// Yes/No box is shown and only Yes starts it. Either way the URL is stored first, because
        /// InstallAppManagerUpdate reads it from the field.
        /// </summary>
        private void UpdateAvailable(string url)
        {
            this.LastAppManagerUpdateUrl = url;
            if (ApplicationManager.BackgroundMode)
            {
                var toast = new ToastNotifications.Notification(this.StyleManager);
                toast.Show(
                    ResourceManager.GetString(ResourceManager.TextString.STR_Notify_Notification_Message_Caption),
                    ResourceManager.GetString(
                        ResourceManager.TextString.STR_Notify_SelfUpdateAvailable),
                    14500,
                    ToastNotifications.FormAnimator.AnimationMethod.Fade,
                    ToastNotifications.FormAnimator.AnimationDirection.Up,
                    ToastNotifications.NotificationIcon.Info,
                    this.OnToastOpenAppManagerUpdate);
            }
            else
            {
                DialogResult result = MetroMessageBox.Show(
                        this,
                        ResourceManager.GetString(
                            ResourceManager.TextString.STR_Notify_SelfUpdateAvailable),
                        ResourceManager.GetString(ResourceManager.TextString.STR_Form_Main_Title),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk);

                if (result == DialogResult.Yes)
                {
                    this.InstallAppManagerUpdate();
                }
            }
        }

        private void OnToastOpenAppManagerUpdate(object sender, EventArgs e)
        {
            this.InstallAppManagerUpdate();
        }

        /// <summary>
        /// RelatedTile is cleared so the self-update view is linked to no tile; the Started and
        /// Ended statuses it raises then disable and re-enable the tiles.
        /// </summary>
        private void InstallAppManagerUpdate()
        {
            this.controlSelfUpdate.SetAsMainContent(this.panelContent, this.metroStyleManager);
            this.controlSelfUpdate.RelatedTile = null;
            this.controlSelfUpdate.Start(this.LastAppManagerUpdateUrl);
        }

        /// <summary>
        /// Starts from the plain apps image for the current style and, when count is above 0, draws
        /// a white rounded badge over the right half with the number centred in it. For a bitmap 48
        /// pixels wide the badge starts at x 24 and is 19 wide and 20 high, and the text is centred
        /// at x 35, y 13. With count 0 the plain image is used.
        /// </summary>
        private void UpdateTileIconImage(int count)
        {
            var bmp = this.StyleManager.Style == MetroColorStyle.White ? Resources.apps_blue_48x58 : Resources.apps_white_48x58;
            var screenBitmap = new Bitmap(bmp);
            Graphics g = Graphics.FromImage(screenBitmap);

            if (count > 0)
            {
                var brush = new SolidBrush(Color.White);
                ExtendedGraphics graphics = new ExtendedGraphics(g);
                graphics.FillRoundRectangle(brush, screenBitmap.Width / 2, 0, screenBitmap.Width / 2 - 5, 20, 10);

                Color textColour = this.GetTileActiveColor();

                g.TextRenderingHint =
                    TextRenderingHint.ClearTypeGridFit;

                var textFont = new Font("Segoe UI Light", 12, FontStyle.Regular);
                var textBrush = new SolidBrush(textColour);

                var textFormat = new StringFormat();
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;

                g.DrawString(count.ToString(), textFont, textBrush, screenBitmap.Width - screenBitmap.Width / 4 - 1, 13, textFormat);

                brush.Dispose();
                textFormat.Dispose();
                textBrush.Dispose();
                textFont.Dispose();
            }

            // The previous tile image is replaced before it is disposed, so the tile never paints
            // a disposed image.
            Image oldImage = this.tileUpdates.TileImage;
            this.tileUpdates.TileImage = screenBitmap;
            this.tileUpdates.Refresh();

            g.Dispose();
            bmp.Dispose();
            if (oldImage != null) oldImage.Dispose();
        }

        /// <summary>
        /// Loads the embedded icon, shrinks it to 16x16 and, when tileCount is above 0, draws a red
        /// strip from (2,9) to the bottom-right corner with the white count centred at (9,12), the
        /// strip's middle.
        /// </summary>
        private void UpdateTrayIconImage(int tileCount)
        {
            Icon icon = new Icon(this.GetType(), "blueIconSet.ico");
            var iconSized = new Icon(icon, new Size(16, 16));

            var screenBitmap = iconSized.ToBitmap();
            Graphics g = Graphics.FromImage(screenBitmap);
            if (tileCount > 0)
            {
                var brush = new SolidBrush(Color.Red);
                ExtendedGraphics graphics = new ExtendedGraphics(g);
                graphics.FillRoundRectangle(brush, 2, 9, screenBitmap.Width - 2, screenBitmap.Height - 9, 1);

                g.TextRenderingHint =
                    TextRenderingHint.ClearTypeGridFit;

                var textFont = new Font("Calibri", 6, FontStyle.Bold);
                var textBrush = new SolidBrush(Color.White);

                var textFormat = new StringFormat();
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;

                g.DrawString(tileCount.ToString(), textFont, textBrush, 9, 12, textFormat);

                brush.Dispose();
                textFont.Dispose();
                textBrush.Dispose();
                textFormat.Dispose();
            }

            notifyIcon.Icon = Icon.FromHandle(screenBitmap.GetHicon());

            screenBitmap.Dispose();
            g.Dispose();
            icon.Dispose();
            iconSized.Dispose();
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            //Cycle colours: for testing only, not release quiality code
            this.currentStyle++;
            if (this.currentStyle == this.styles.Count)
            {
                this.currentStyle = 0;
            }
            this.metroStyleManager.Style = this.styles[this.currentStyle];
        }

        private void metroToggle2_CheckedChanged(object sender, EventArgs e)
        {
            this.metroStyleManager.Theme = this.metroStyleManager.Theme == MetroThemeStyle.Dark ? MetroThemeStyle.Light : MetroThemeStyle.Dark;
        }

        private void metroButton2_Click(object sender, EventArgs e)
        {
            MetroMessageBox.Show(this, "Whoops... something went wrong when scanning for updates!", "Error scanning for updates", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
        }

        private void metroLabel5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The settings control sets no RelatedTile, unlike the programs view.
        /// </summary>
        private void tileSettings_Click(object sender, EventArgs e)
        {
            this.controlSettings.SetAsMainContent(this.panelContent, this.metroStyleManager);
            SetActiveTile(this.tileSettings);
        }

        /// <summary>
        /// Also called from MainForm_Load with null arguments to show the programs view first; the
        /// arguments are not read.
        /// </summary>
        private void tileUpdates_Click(object sender, EventArgs e)
        {
            this.controlPrograms.SetAsMainContent(this.panelContent, this.metroStyleManager);
            this.controlPrograms.RelatedTile = this.tileUpdates;
            SetActiveTile(this.tileUpdates);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Called at load and from UpdateContent; the version text comes from a localized format
        /// filled with Application.ProductVersion.
        /// </summary>
        private void LoadCultureDependencies()
        {
            this.tileSettings.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_Main_Settings);
            this.menuItemTrayRestore.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Tray_RestorFromTray);
            this.menuItemTrayExit.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Tray_Exit);
            this.versionLabel.Text = string.Format(ResourceManager.GetString(ResourceManager.TextString.STR_Form_Main_Version),
                                                  Application.ProductVersion);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Windows raises Load once; Mono raises it again each time the window is re-created
            // (ShowInTaskbar in MinimizeToTray and Maximise), and the start must run once.
            if (this.loaded) return;
            this.loaded = true;
            this._settingRepository = new RegistrySettingRepository();
            // The saved value is expected as "Style-Theme", e.g. "Blue-Light" splits into "Blue"
            // and "Light"; a value without '-' makes colourStyle[1] throw
            // IndexOutOfRangeException.
            var setting = this._settingRepository.Load();
            var colourStyle = setting.ColourThemeStyle.Split('-');
            this.ChangeColourThemeStyle(colourStyle[0], colourStyle[1]);
            // initialize culture dependent content
            // (if you change culture after initialization you need to call LoadCultureDependencies() again)
            LoadCultureDependencies();
            // subscribe to culture changes (automatically unsubscribes when form is closed)
            ResourceManager.Subscribe(this);

            this.tileUpdates_Click(null, null);

            // The window and tray icons come from a resource embedded next to MainForm's type.
            Icon = new Icon(this.GetType(), "blueIconSet.ico");
            this.notifyIcon.Icon = this.Icon;

            var commandLineBackgroundMode = false;

            string[] commandLineArgs = Environment.GetCommandLineArgs();
            // Arguments are compared case-insensitively; the first one is the program path and
            // matches neither switch.
            foreach (string value in commandLineArgs)
            {
                if (value.ToLower() == "/debug") ApplicationManager.DebugMode = true;
                else if (value.ToLower() == "/background") commandLineBackgroundMode = true;
            }

            if (commandLineBackgroundMode)
            {
                // BeginInvoke runs the hide after Load returns, so the window's ongoing Show
                // cannot undo it.
                this.BeginInvoke(new Action(this.MinimizeToTray));
            }

            this.SetDebugLabelVisibility();
        }

        /// <summary>
        /// The previous tile drops its custom colour and is repainted; the new tile's colour is
        /// read from the style at the moment of the click.
        /// </summary>
        private void SetActiveTile(MetroTile tile)
        {
            if (this.activeTile != null)
            {
                this.activeTile.UseCustomBackColor = false;
                this.activeTile.Invalidate();
            }
            tile.UseCustomBackColor = true;

            tile.BackColor = GetTileActiveColor();

            this.activeTile = tile;
        }

        /// <summary>
        /// Green for every style except Green and Lime, which get Blue; used both for the active
        /// tile's back colour and for the badge number.
        /// </summary>
        private Color GetTileActiveColor()
        {
            var textColour = MetroPaint.GetStyleColor(MetroColorStyle.Green);
            switch (this.metroStyleManager.Style)
            {
                case MetroColorStyle.Green:
                    textColour = MetroPaint.GetStyleColor(MetroColorStyle.Blue);
                    break;
                case MetroColorStyle.Lime:
                    textColour = MetroPaint.GetStyleColor(MetroColorStyle.Blue);
                    break;
            }
            return textColour;
        }

        /// <summary>
        /// Background tasks and the self-updater are cancelled and the tray icon is hidden and
        /// disposed, then the colour and theme are saved as "Style-Theme" for MainForm_Load to
        /// parse.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            BackgroundTasks.Instance.Cancel();
            this.notifyIcon.Visible = false;
            this.notifyIcon.Dispose();
            SelfUpdater.Instance.Cancel();

            var setting = this._settingRepository.Load();
            setting.ColourThemeStyle = this.metroStyleManager.Style.ToString() + "-" + this.metroStyleManager.Theme.ToString();
            this._settingRepository.Save(setting, SaveMode.AllSettings);
        }

        /// <summary>
        /// Leaves background mode, so a later self-update notice shows a dialog instead of a toast.
        /// It ends in FormWindowState.Normal, so a maximise request brings back the normal-sized
        /// window.
        /// </summary>
        private void Maximise()
        {

            ApplicationManager.BackgroundMode = false;
            this.notifyIcon.Visible = false;
            this.ShowInTaskbar = true;
            this.Visible = true;
            this.BringToFront();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Sets background mode, which makes UpdateAvailable use toasts, and swaps the taskbar
        /// entry for the tray icon.
        /// </summary>
        private void MinimizeToTray()
        {
            ApplicationManager.BackgroundMode = true;
            this.notifyIcon.Visible = true;
            this.ShowInTaskbar = false;
            this.Visible = false;
        }

        /// <summary>
        /// Minimizing hides to the tray and maximizing restores the normal window; a normal state
        /// changes nothing.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.MinimizeToTray();
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                this.Maximise();
            }
        }

        private void MainForm_MouseLeave(object sender, EventArgs e)
        {
            if (this.ActiveControl != null && this.ActiveControl.GetType() == typeof(MetroButton))
            {
                var btn = this.ActiveControl as MetroButton;
                if (btn != null) btn.ClearHighlight();

                this.ActiveControl = null;
            }
        }

        /// <summary>
        /// Public and possibly raised off the UI thread, so Maximise is marshalled with Invoke when
        /// needed.
        /// </summary>
        public void OnNotificationOpen(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                Action action = () => Maximise();
                this.Invoke(action);

            }
            else
            {
                Maximise();
            }
        }

        /// <summary>
        /// Re-invokes itself on the UI thread. The tiles stay disabled from Started until Ended, so
        /// the user cannot swap content during an install.
        /// </summary>
        public void OnSelfUpdateStatusChanged(object sender, SelfUpdateControl.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, SelfUpdateControl.EventArgs>(this.OnSelfUpdateStatusChanged), new object[] { sender, e });
            }
            else
            {
                switch (e.status)
                {
                    case SelfUpdateControl.Status.Started:
                        this.tileSettings.Enabled = false;
                        this.tileUpdates.Enabled = false;
                        break;

                    case SelfUpdateControl.Status.Ended:
                        this.tileSettings.Enabled = true;
                        this.tileUpdates.Enabled = true;
                        break;

                    case SelfUpdateControl.Status.Close:
                        // The new setup replaces the program's files: end it, as the tray's Exit does.
                        this.trayExitCommand = true;
                        this.Close();
                        break;
                }
            }
        }

        private void menuItemTrayRestore_Click(object sender, EventArgs e)
        {
            this.Maximise();
        }

        private void menuItemTrayExit_Click(object sender, EventArgs e)
        {
            this.trayExitCommand = true;
            this.Close();
        }

        /// <summary>
        /// Only the left button restores; the right button is left to the context menu set on
        /// notifyIcon.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Maximise();
            }
        }

        private void adPictureBox_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.dpbolvw.net/click-PUBLISHER_ID-AD_ID");
        }

        /// <summary>
        /// Reads MinimizeOnClose afresh on each close. Unless a tray Exit or a self-update Close
        /// set trayExitCommand, closing is cancelled and the window hides to the tray.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            var setting = this._settingRepository.Load();
            if (setting.MinimizeOnClose && !this.trayExitCommand)
            {
                e.Cancel = true;
                this.MinimizeToTray();
            }
        }

        /// <summary>
        /// Ctrl+Shift+D toggles debug mode; the key still goes on to the base handler, so it is not
        /// consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Shift | Keys.Control | Keys.D))
            {
                ApplicationManager.DebugMode = !ApplicationManager.DebugMode;
                this.SetDebugLabelVisibility();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// May be called off the UI thread, so it marshals through the label when needed.
        /// </summary>
        private void SetDebugLabelVisibility()
        {
            if (this.debugModeLabel.InvokeRequired)
            {
                this.debugModeLabel.Invoke(new Action(() => this.debugModeLabel.Visible = ApplicationManager.DebugMode));
            }
            else
            {
                this.debugModeLabel.Visible = ApplicationManager.DebugMode;
            }
        }

        #endregion

        #region Implementation of ILocalizedContent

        /// <summary>
        /// Called by ResourceManager for this subscriber when the culture changes; both cultures
        /// are ignored and all localized text is reloaded.
        /// </summary>
        public void UpdateContent(System.Globalization.CultureInfo oldCulture, System.Globalization.CultureInfo newCulture)
        {
            LoadCultureDependencies();
        }

        /// <summary>
        /// The same type name for every MainForm instance.
        /// </summary>
        public string Key
        {
            get { return typeof(MainForm).Name; }
        }

        #endregion
    }
}
