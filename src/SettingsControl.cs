/*
 * Provides the settings page of the app manager. It loads a Setting object from the registry
 * repository, shows it across the General, Custom Locations, Connection and Background Scanning
 * tabs, and writes the edited values back when Apply is pressed. SettingsControl_Load must run
 * first: it creates the repository, reads the settings, fills the language, colour and hour lists,
 * then calls ResetAllChanges to copy the stored values into the controls. Most change handlers set
 * IsDirty, which enables or disables Apply and Cancel together, and Cancel reloads the controls
 * from the in-memory settings. Colour and dark-mode changes are not held for Apply but are raised
 * at once through ThemeStyleChanged, and language changes reach the control through UpdateContent,
 * which rebuilds all localized text.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using WellaVio.AppManager.Core;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Repositories;
using WellaVio.AppManager.Core.Repositories.Registry;
using WellaVio.AppManager.Core.Resources;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Drawing;

#endregion Namespaces

namespace WellaVio.AppManager
{
    public partial class SettingsControl : MainContentControl, ILocalizedContent
    {
        #region Public Events

        /// <summary>
        /// Public delegate field raised by SendThemeStyleTo_ThemeStyleChanged when the colour combo
        /// or the dark-mode toggle changes while a colour is selected; listeners receive the colour
        /// style and the Light or Dark theme.
        /// </summary>
        public EventHandler<ThemeColourArgs> ThemeStyleChanged;

        /// <summary>
        /// Payload for ThemeStyleChanged: Colour is the chosen accent style, and Theme is Dark when
        /// the toggle is on and Light otherwise.
        /// </summary>
        public class ThemeColourArgs : EventArgs
        {
            #region Properties

            public MetroColorStyle Colour { get; set; }
            public MetroThemeStyle Theme { get; set; }

            #endregion Properties
        }

        /// <summary>
        /// Callback of ILocalizedContent after a culture change. Both culture arguments are
        /// ignored; every caption, column header and colour name is reloaded from ResourceManager
        /// for whatever culture is current at that moment.
        /// </summary>
        public void UpdateContent(CultureInfo oldCulture, CultureInfo newCulture)
        {
            LoadCultureDependencies();
        }

        /// <summary>
        /// Fixed identifier of this localized content, the same for every instance.
        /// </summary>
        public string Key
        {
            get { return "SettingsControl"; }
        }

        #endregion Public Events

        #region Private Fields

        /// <summary>
        /// Recursion mode of each custom folder, in the same order as the gridLocations rows,
        /// because the grid only holds the displayed text. Entry i belongs to row i, so every add
        /// and remove on the grid must be mirrored here, and btnApply_Click pairs the two by
        /// counting rows.
        /// </summary>
        private readonly List<Setting.CustomFolder.RecursionMode> _locationListRecursion =
            new List<Setting.CustomFolder.RecursionMode>();

        /// <summary>
        /// Settings read from the registry in SettingsControl_Load. ResetAllChanges copies from it
        /// into the controls and btnApply_Click overwrites its fields before saving, so it is null
        /// until Load has run.
        /// </summary>
        private Setting _appSettings;

        /// <summary>
        /// Maps each colour style to its resource key. LoadCultureDependencies looks up every
        /// MetroColorStyle except White and Black through the indexer, so a style without an entry
        /// throws KeyNotFoundException while the theme list is built.
        /// </summary>
        private readonly Dictionary<MetroColorStyle, ResourceManager.TextString> _colourTranslations =
            new Dictionary<MetroColorStyle, ResourceManager.TextString>()
            {
                {MetroColorStyle.Black, ResourceManager.TextString.STR_Colour_Black},
                {MetroColorStyle.Blue, ResourceManager.TextString.STR_Colour_Blue},
                {MetroColorStyle.Brown, ResourceManager.TextString.STR_Colour_Brown},
                {MetroColorStyle.Default, ResourceManager.TextString.STR_Colour_Default},
                {MetroColorStyle.Green, ResourceManager.TextString.STR_Colour_Green},
                {MetroColorStyle.Lime, ResourceManager.TextString.STR_Colour_Lime},
                {MetroColorStyle.Magenta, ResourceManager.TextString.STR_Colour_Magenta},
                {MetroColorStyle.Orange, ResourceManager.TextString.STR_Colour_Orange},
                {MetroColorStyle.Pink, ResourceManager.TextString.STR_Colour_Pink},
                {MetroColorStyle.Purple, ResourceManager.TextString.STR_Colour_Purple},
                {MetroColorStyle.Red, ResourceManager.TextString.STR_Colour_Red},
                {MetroColorStyle.Silver, ResourceManager.TextString.STR_Colour_Silver},
                {MetroColorStyle.Teal, ResourceManager.TextString.STR_Colour_Teal},
                {MetroColorStyle.White, ResourceManager.TextString.STR_Colour_White},
                {MetroColorStyle.Yellow, ResourceManager.TextString.STR_Colour_Yellow}
            };

        /// <summary>
        /// Folder shown in the download caption and opened by the link. It is set from the settings
        /// on load and reset, replaced when the user picks a folder, and only written back to the
        /// settings on Apply.
        /// </summary>
        private string _downloadPath;
        /// <summary>
        /// Backing field for IsDirty; always set through the property so the buttons stay in step
        /// with it.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Created on load and reused by Apply for saving.
        /// </summary>
        private RegistrySettingRepository _settingRepository;

        #endregion Private Fields

        #region Constructors

        public SettingsControl()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Private Methods

        private void metroButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Choosing another language only marks the page dirty; the culture itself is switched when
        /// Apply is pressed.
        /// </summary>
        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void LoadCultureDependencies()
        {
            // tab general
            tabGeneral.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_General_Caption);
            // downloads
            lblDownloadsTitle.Text =
                ResourceManager.GetString(
                    ResourceManager.TextString.STR_Form_Settings_Tab_General_Downloads_Title_Caption);
            // The caption resource is a format string whose {0} slot receives the current download
            // path; for a path of D:\Downloads the caption shows D:\Downloads in place of {0}.
            lblDownloadToCaption.Text = String.Format(ResourceManager.GetString(
                ResourceManager.TextString.STR_Form_Settings_Tab_General_DownloadPath_Label_Caption), _downloadPath);
            lnkOpenDownloadPath.Text =
                ResourceManager.GetString(
                    ResourceManager.TextString.STR_Form_Settings_Tab_General_Downloads_Open_Folder_Caption);
            lblLanguage.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_General_Language);
            btnApply.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_OK);
            btnCancel.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Cancel);
            btnConnectionTest.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Connection_Test_Caption);
            tabCustomLocations.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Locations_Caption);
            lblCustomLocationText.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Locations_Text);
            colLocation.HeaderText =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Locations_Location);
            colRecurse.HeaderText =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Locations_Recurse);
            btnAddLocation.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Locations_Add);
            btnRemoveLocation.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Locations_Remove);
            tabConnection.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Connection_Caption);
            rbConnectionDirect.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Connection_DirectConnectText);
            rbConnectionAutoProxy.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Connection_AutoProxyText);
            rbConnectionManualProxy.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Connection_ManualProxyText);
            lblConnectionAddress.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Connection_Address);
            lblConnectionPort.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Connection_Port);
            lblConnectionUsername.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Connection_Username);
            lblConnectionPassword.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Connection_Password);
            lblConnectionDomain.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Connection_Domain);
            cbAdvancedStartWithWindows.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_Advanced_AutostartText);
            tabBackgroundScanning.Text =
                ResourceManager.GetString(
                    ResourceManager.TextString.STR_Form_Settings_Tab_Background_Scanning_Windows_Title);
            cbAdvancedStartWithWindows.Text =
                ResourceManager.GetString(
                    ResourceManager.TextString.STR_Form_Settings_Tab_Background_Scanning_Start_Background);
            cbBackgroundUpdateCheck.Text =
                ResourceManager.GetString(
                    ResourceManager.TextString.STR_Form_Settings_Tab_Background_Scanning_Background_Update_Check);
            lblScheduling.Text =
                ResourceManager.GetString(
                    ResourceManager.TextString.STR_Form_Settings_Tab_Background_Scanning_Scheduling);
            btnSelectDownloadPath.Text =
                ResourceManager.GetString(
                    ResourceManager.TextString.STR_Form_Settings_Tab_General_Select_Download_Path_Caption);
            // Refreshes the On/Off text in the new language without changing the toggle itself.
            UpdateDarkModeLabel(tglDarkMode.Checked);

            // The list is rebuilt on every language change so colour names follow the new culture.
            // The selected colour is selected again in the rebuilt list.
            var selectedStyle = cboTheme.SelectedItem as StyleComboBoxItem;
            cboTheme.Items.Clear();
            lblBehaviour.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_General_Behaviour_Caption);
            cbMinimizeOnClose.Text =
                ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Tab_General_Behaviour_Minimize_On_Close);

            // Builds the colour list: each MetroColorStyle value except White and Black becomes an
            // item whose text is the localized colour name.
            var cbStyleItems = new List<StyleComboBoxItem>();
            foreach (object val in Enum.GetValues(typeof(MetroColorStyle)))
            {
                var metroColorStyle = (MetroColorStyle)Enum.ToObject(typeof(MetroColorStyle), val);
                if (metroColorStyle != MetroColorStyle.White && metroColorStyle != MetroColorStyle.Black)
                {
                    var item = new StyleComboBoxItem()
                    {
                        ColourStyle = metroColorStyle,
                        Text = ResourceManager.GetString(_colourTranslations[metroColorStyle])
                    };
                    cbStyleItems.Add(item);
                }
            }

            // Items are sorted by their translated text, so the order changes with the language.
            // For that reason the previous choice is found again by ColourStyle, not by index.
            cboTheme.Items.AddRange(cbStyleItems.OrderBy(x => x.Text).ToArray());
            // On the first call from Load nothing is selected yet, so nothing is reselected; the
            // stored colour is chosen later in SettingsControl_Load.
            if (selectedStyle != null)
                cboTheme.SelectedItem = cboTheme.Items.Cast<StyleComboBoxItem>().First(x => x.ColourStyle == selectedStyle.ColourStyle);
        }

        /// <summary>
        /// Reacts to application theme changes. With the Dark theme the check boxes and radio
        /// buttons drop their custom fore colour and take the theme's; with any other theme they
        /// keep the custom colour. Refresh repaints the control with the new setting.
        /// </summary>
        private void ThemeChangedHandler(Object sender, MetroThemeEventArgs e)
        {
            bool useCustomForeColor = (e.Theme != MetroThemeStyle.Dark);
            cbAdvancedStartWithWindows.UseCustomForeColor = useCustomForeColor;
            cbBackgroundUpdateCheck.UseCustomForeColor = useCustomForeColor;
            rbConnectionDirect.UseCustomForeColor = useCustomForeColor;
            rbConnectionAutoProxy.UseCustomForeColor = useCustomForeColor;
            rbConnectionManualProxy.UseCustomForeColor = useCustomForeColor;
            cbMinimizeOnClose.UseCustomForeColor = useCustomForeColor;
            this.Refresh();
        }

        private void SettingsControl_Load(object sender, EventArgs e)
        {
            // Subscribes before anything else, so theme changes that happen during loading already
            // reach ThemeChangedHandler.
            ThemeChangedMonitor.ThemeChanged += ThemeChangedHandler;
            _settingRepository = new RegistrySettingRepository();
            _appSettings = _settingRepository.Load();
            _downloadPath = _appSettings.DownloadFolderPath;

            // Registers for culture-change notification, then fills every text and the colour
            // list. The colour list must exist before the loop below selects the stored colour.
            ResourceManager.Subscribe(this);
            LoadCultureDependencies();

            foreach (var availableCulture in ResourceManager.SupportedCultures)
            {
                // Capitalizes the native name and cuts it just before the first space. For
                // example, "français (France)" has its space at index 8, giving 'F' plus the seven
                // characters "rançais", so "Français".
                string cultureTitle = availableCulture.NativeName.ToUpper()[0] +
                                      availableCulture.NativeName.Substring(1,
                                          availableCulture.NativeName.IndexOf(' ') - 1);
                // Applies the same trimming to the English name; for example, "French (France)"
                // gives "French", which is shown in brackets after the native title.
                string cultureTitleTrans = availableCulture.EnglishName.ToUpper()[0] +
                                           availableCulture.EnglishName.Substring(1,
                                               availableCulture.EnglishName.IndexOf(' ') - 1);

                // English is listed by its native title alone; every other culture is shown as
                // "Native (English)", for example "Français (French)".
                if (String.Compare(availableCulture.TwoLetterISOLanguageName, "en", true) == 0)
                {
                    cbLanguage.Items.Add(new AvailableCultureItem(availableCulture, cultureTitle));
                }
                else
                {
                    cbLanguage.Items.Add(new AvailableCultureItem(availableCulture,
                        cultureTitle + " (" + cultureTitleTrans + ")")); 
                }
            }

            // The stored style is the colour name and the theme joined by a dash, for example
            // "Blue-Dark". Part 0 is parsed as a MetroColorStyle to pick the colour item, and part
            // 1 decides the dark-mode toggle.
            string[] themeStrings = _appSettings.ColourThemeStyle.Split('-');
            foreach (var cbItem in cboTheme.Items)
            {
                var item = (StyleComboBoxItem)cbItem;
                var metroStyle = (MetroColorStyle)Enum.Parse(typeof(MetroColorStyle), themeStrings[0]);
                if (item.ColourStyle == metroStyle)
                {
                    // Setting SelectedIndex fires cboTheme_SelectedIndexChanged, which raises
                    // ThemeStyleChanged with the stored colour.
                    cboTheme.SelectedIndex = cboTheme.Items.IndexOf(cbItem);
                    break;
                }
            }

            // Only the exact text "Dark" turns the toggle on. When the value changes, its handler
            // updates the On/Off label and raises ThemeStyleChanged again.
            tglDarkMode.Checked = (themeStrings[1] == "Dark");

            // Adds one item per hour from 0 to 23, so an item's index equals its hour.
            // ResetAllChanges and btnApply_Click rely on this when they map ScheduleScanAt to
            // SelectedIndex and back.
            for (int i = 0; i < 24; i++) cboScanDailyAt.Items.Add(new ScanAtComboBoxItem(i));

            // Runs last, so that the lists it selects into are already filled.
            ResetAllChanges();
        }

        /// <summary>
        /// Copies the in-memory settings back into every control; it is called at the end of
        /// loading, after Apply and by Cancel. Each assignment can fire a change handler that sets
        /// IsDirty, which is why the flag is cleared only at the very end.
        /// </summary>
        private void ResetAllChanges()
        {
            // A new item with an empty title is enough to select the matching language, because
            // AvailableCultureItem.Equals compares only culture names.
            cbLanguage.SelectedItem = new AvailableCultureItem(ResourceManager.CurrentCulture, string.Empty);
            gridLocations.Rows.Clear();
            // Grid rows and the recursion list are cleared together so their indexes stay aligned.
            _locationListRecursion.Clear();
            foreach (var customFolder in _appSettings.CustomFolders)
            {
                string recursionString = "";
                var recursion = customFolder.Recursion;
                // A recursion mode without a case here leaves the Recurse cell empty, but the mode
                // is still stored in the parallel list.
                switch (recursion)
                {
                    case Setting.CustomFolder.RecursionMode.AllSubfolders:
                        recursionString =
                            ResourceManager.GetString(
                                ResourceManager.TextString.STR_Form_Settings_Tab_Locations_AllSubfolders);
                        break;
                    case Setting.CustomFolder.RecursionMode.IntelliScan:
                        recursionString =
                            ResourceManager.GetString(
                                ResourceManager.TextString.STR_Form_Settings_Tab_Locations_IntelliScan);
                        break;
                    case Setting.CustomFolder.RecursionMode.NoRecursion:
                        recursionString =
                            ResourceManager.GetString(
                                ResourceManager.TextString.STR_Form_Settings_Tab_Locations_FolderOnly);
                        break;
                }
                gridLocations.Rows.Add(new[] {customFolder.Path, recursionString});
                _locationListRecursion.Add(customFolder.Recursion);
            }

            // Checking a radio button fires its handler, which enables the manual proxy fields
            // only for ManualConfiguration.
            switch (_appSettings.ProxySetting)
            {
                case Setting.ProxyMode.Auto:
                    rbConnectionAutoProxy.Checked = true;
                    break;
                case Setting.ProxyMode.ManualConfiguration:
                    rbConnectionManualProxy.Checked = true;
                    break;
                case Setting.ProxyMode.Off:
                    rbConnectionDirect.Checked = true;
                    break;
            }
            txtConnectionAddress.Text = _appSettings.ProxyAddress;
            // The port is shown as its number text, so a stored 0 appears as "0".
            txtConnectionPort.Text = _appSettings.ProxyPort.ToString();
            txtConnectionUsername.Text = _appSettings.ProxyUsername;
            txtConnectionPassword.Text = _appSettings.ProxyPassword;
            txtConnectionDomain.Text = _appSettings.ProxyDomain;
            cbAdvancedStartWithWindows.Checked = _appSettings.RunAtStartup;
            cbBackgroundUpdateCheck.Checked = _appSettings.BackgroundCheckUpdate;
            // The hour list can only be used while background checks are on, matching
            // cbBackgroundUpdateCheck_CheckedChanged.
            cboScanDailyAt.Enabled = _appSettings.BackgroundCheckUpdate;
            cboScanDailyAt.SelectedIndex = _appSettings.ScheduleScanAt;
            cbMinimizeOnClose.Checked = _appSettings.MinimizeOnClose;

            // The caption is formatted with the value DownloadFolderPath.Get returns for the
            // stored path.
            _downloadPath = DownloadFolderPath.Get(_appSettings.DownloadFolderPath);
            lblDownloadToCaption.Text = String.Format(ResourceManager.GetString(
                ResourceManager.TextString.STR_Form_Settings_Tab_General_DownloadPath_Label_Caption), _downloadPath);

            // Must stay last: the assignments above fire handlers that set IsDirty to true.
            IsDirty = false;
        }

        /// <summary>
        /// Writes every control value into _appSettings and saves it. It then applies the chosen
        /// culture and reloads the controls from the saved object, which also clears IsDirty.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            _appSettings.Culture = ((AvailableCultureItem)cbLanguage.SelectedItem).Culture;

            // The folder list is rebuilt from the grid: row n takes its path from its first cell
            // and its mode from _locationListRecursion[n].
            _appSettings.CustomFolders.Clear();
            int row = 0;
            foreach (DataGridViewRow gridRow in gridLocations.Rows)
            {
                _appSettings.CustomFolders.Add(new Setting.CustomFolder
                {
                    Path = (string) gridRow.Cells[0].Value,
                    Recursion = _locationListRecursion[row]
                });
                row++;
            }

            _appSettings.ProxySetting = FormProxyModeToEnum();
            _appSettings.ProxyAddress = txtConnectionAddress.Text;
            _appSettings.ProxyDomain = txtConnectionDomain.Text;

            _appSettings.ProxyUsername = txtConnectionUsername.Text;
            _appSettings.ProxyPassword = txtConnectionPassword.Text;

            int port = 0;
            // Text that does not parse as an integer is saved as port 0; for example, "8080" gives
            // 8080, while "" or "abc" give 0.
            _appSettings.ProxyPort = Int32.TryParse(txtConnectionPort.Text, out port) ? port : 0;

            _appSettings.BackgroundCheckUpdate = cbBackgroundUpdateCheck.Checked;
            _appSettings.RunAtStartup = cbAdvancedStartWithWindows.Checked;
            // The selected index is the hour, since the list holds hours 0 to 23 in order.
            _appSettings.ScheduleScanAt = cboScanDailyAt.SelectedIndex;
            _appSettings.DownloadFolderPath = Core.DownloadFolderPath.Get(_downloadPath);
            _appSettings.MinimizeOnClose = cbMinimizeOnClose.Checked;

            // The updated settings are passed to the repository's Save together with
            // SaveMode.AllExceptIgnoreFileAndProgram.
            _settingRepository.Save(_appSettings, SaveMode.AllExceptIgnoreFileAndProgram);

            // The culture is switched only after the save, and ResetAllChanges then fills the
            // Recurse cells with ResourceManager strings for the now-current culture.
            ResourceManager.SetCurrentCulture(_appSettings.Culture);

            ResetAllChanges();
        }

        /// <summary>
        /// True when a change handler has fired since the last reset or apply. The setter enables
        /// Apply and Cancel exactly while the page is dirty.
        /// </summary>
        private bool IsDirty
        {
            get { return _isDirty; }
            set
            {
                btnApply.Enabled = value;
                btnCancel.Enabled = value;
                _isDirty = value;
            }
        }

        /// <summary>
        /// Discards edits by reloading every control from _appSettings, which still holds the last
        /// loaded or saved values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ResetAllChanges();
        }

        /// <summary>
        /// Lets the user pick an existing folder, then asks how deep to scan it. The folder is
        /// added with its mode only when both dialogs return OK and the path is not already listed.
        /// </summary>
        private void btnAddLocation_Click(object sender, EventArgs e)
        {
            var addDuplicateFolder = false;
            // The dialog is shared with the download-path picker, which turns the New Folder
            // button on, so it is switched off again here.
            folderBrowserDialog.ShowNewFolderButton = false;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                var recursionForm = new SettingsSelectRecursionForm();
                // Passes this control's StyleManager to the recursion dialog, so the dialog shows
                // in the same style.
                recursionForm.SetStyleManager(this.StyleManager);

                DialogResult result = recursionForm.ShowDialog();

                if (result == DialogResult.OK)
                {
                    string recursionString = "";
                    // Defaults to folder-only with an empty Recurse text if the dialog returns a
                    // value not handled below.
                    Setting.CustomFolder.RecursionMode recursionSetting =
                        Setting.CustomFolder.RecursionMode.NoRecursion;
                    switch (recursionForm.ReturnValue)
                    {
                        case SettingsSelectRecursionForm.EnumReturnValues.AllSubFolders:
                            recursionString =
                                ResourceManager.GetString(
                                    ResourceManager.TextString.STR_Form_Settings_Tab_Locations_AllSubfolders);
                            recursionSetting = Setting.CustomFolder.RecursionMode.AllSubfolders;
                            break;
                        case SettingsSelectRecursionForm.EnumReturnValues.FolderOnly:
                            recursionString =
                                ResourceManager.GetString(
                                    ResourceManager.TextString.STR_Form_Settings_Tab_Locations_FolderOnly);
                            recursionSetting = Setting.CustomFolder.RecursionMode.NoRecursion;
                            break;
                        case SettingsSelectRecursionForm.EnumReturnValues.IntelligentSubFolders:
                            //Intelli-scan
                            recursionSetting = Setting.CustomFolder.RecursionMode.IntelliScan;
                            recursionString =
                                ResourceManager.GetString(
                                    ResourceManager.TextString.STR_Form_Settings_Tab_Locations_IntelliScan);
                            break;
                    }

                    foreach (DataGridViewRow row in gridLocations.Rows)
                    {
                        // Paths are compared case-insensitively, so "C:\Apps" and "c:\apps" count
                        // as the same folder.
                        if (((string) row.Cells[0].Value).ToLower() == folderBrowserDialog.SelectedPath.ToLower())
                        {
                            addDuplicateFolder = true;
                            break;
                        }
                    }

                    if (!addDuplicateFolder)
                    {
                        gridLocations.Rows.Add(new[]
                        {
                            folderBrowserDialog.SelectedPath,
                            recursionString
                        });
                        // Added right after the grid row, so index i in both lists still refers to
                        // the same folder.
                        _locationListRecursion.Add(recursionSetting);
                    }
                }
                // The recursion dialog is disposed whether or not it returned OK.
                recursionForm.Dispose();

                // IsDirty stays as it was only when the chosen folder was a duplicate; in every
                // other case, once the folder dialog returned OK, the page is marked dirty.
                IsDirty = IsDirty || !addDuplicateFolder;
            }
        }

        /// <summary>
        /// Enables or disables the address, port, user name, password and domain boxes together;
        /// only the manual proxy choice enables them.
        /// </summary>
        private void setEnabledConnectionManualDetails(bool enabled)
        {
            txtConnectionAddress.Enabled = enabled;
            txtConnectionPort.Enabled = enabled;
            txtConnectionUsername.Enabled = enabled;
            txtConnectionPassword.Enabled = enabled;
            txtConnectionDomain.Enabled = enabled;
        }

        private void btnRemoveLocation_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gridLocations.SelectedRows)
            {
                // The index is taken before the row is removed, so the matching recursion entry is
                // dropped from the same position and both lists stay aligned.
                _locationListRecursion.RemoveAt(gridLocations.Rows.IndexOf(row));
                gridLocations.Rows.Remove(row);
            }
            // The page is marked dirty even when no row was selected.
            IsDirty = true;
        }

        /// <summary>
        /// Manual proxy is the only mode whose address and credential fields can be edited.
        /// </summary>
        private void rbConnectionManualProxy_CheckedChanged(object sender, EventArgs e)
        {
            setEnabledConnectionManualDetails(true);
            IsDirty = true;
        }

        /// <summary>
        /// Auto-detection needs no manual details, so the fields are disabled.
        /// </summary>
        private void rbConnectionAutoProxy_CheckedChanged(object sender, EventArgs e)
        {
            setEnabledConnectionManualDetails(false);
            IsDirty = true;
        }

        /// <summary>
        /// A direct connection uses none of the proxy details, so the fields are disabled.
        /// </summary>
        private void rbConnectionDirect_CheckedChanged(object sender, EventArgs e)
        {
            setEnabledConnectionManualDetails(false);
            IsDirty = true;
        }

        /// <summary>
        /// Add a translation to _colourTranslations for each style you add
        /// </summary>
        private class StyleComboBoxItem
        {
            public MetroColorStyle ColourStyle { get; set; }

            public string Text { get; set; }

            /// <summary>
            /// The combo box shows this text, which is the localized colour name.
            /// </summary>
            public override string ToString()
            {
                return Text.ToString();
            }
        }

        /// <summary>
        /// One hour-of-day entry for the scan-time combo, shown on the 12-hour clock.
        /// </summary>
        private class ScanAtComboBoxItem
        {
            private int _hour;

            public int Hour
            {
                get { return _hour; }
            }

            public ScanAtComboBoxItem(int hour)
            {
                _hour = hour;
            }

            public override string ToString()
            {
                // Converts 0–23 to the 12-hour clock. Hour 0 gives 0 and shows as 12:00 AM; hour
                // 12 gives 0 and shows as 12:00 PM; hour 13 gives 1 and shows as 01:00 PM.
                var value = _hour%12;
                return String.Format("{0:00}:00 {1}", value == 0 ? 12 : value, _hour > 11 ? "PM" : "AM");
            }
        }

        /// <summary>
        /// Language combo entry holding a culture and its display title, which is also the shown
        /// text.
        /// </summary>
        private class AvailableCultureItem
        {
            private CultureInfo _culture;
            private string _title;

            public CultureInfo Culture
            {
                get { return _culture; }
                private set { _culture = value; }
            }

            public string Title
            {
                get { return _title; }
                private set { _title = value; }
            }

            public override string ToString()
            {
                return _title;
            }

            public AvailableCultureItem(CultureInfo culture, string title)
            {
                Culture = culture;
                Title = title;
            }

            /// <summary>
            /// Two items are equal when their culture names match ignoring case, and the title is
            /// ignored. This lets ResetAllChanges select an entry using an item with an empty
            /// title.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is AvailableCultureItem &&
                       string.Compare(Culture.Name, ((AvailableCultureItem) obj).Culture.Name, true) == 0;
            }
        }

        /// <summary>
        /// Reads the radio buttons in a fixed order: auto-detect wins, then manual, and any other
        /// state, including none checked, means Off.
        /// </summary>
        private Setting.ProxyMode FormProxyModeToEnum()
        {
            var mode = Setting.ProxyMode.Off;
            if (rbConnectionAutoProxy.Checked)
            {
                mode = Setting.ProxyMode.Auto;
            }
            else if (rbConnectionManualProxy.Checked)
            {
                mode = Setting.ProxyMode.ManualConfiguration;
            }
            else
            {
                mode = Setting.ProxyMode.Off;
            }
            return mode;
        }

        /// <summary>
        /// Tests the connection with the values currently typed, not the saved ones, so a proxy can
        /// be checked before Apply.
        /// </summary>
        private void btnConnectionTest_Click(object sender, EventArgs e)
        {
            // Disabled during the synchronous check to block repeated clicks; enabled again once
            // the result message is closed.
            btnConnectionTest.Enabled = false;
            var success = false;
            try
            {
                var mode = FormProxyModeToEnum();
                int port = 0;
                // The port is parsed as in Apply, so unparsable text is sent as 0.
                success = UpdateChecker.Instance.IsOnline(mode,
                    txtConnectionAddress.Text,
                    Int32.TryParse(txtConnectionPort.Text, out port) ? port : 0,
                    txtConnectionUsername.Text,
                    txtConnectionPassword.Text,
                    txtConnectionDomain.Text);
            }
            catch (Exception)
            {
                // Any exception thrown by the check is reported the same way as an offline result.
                success = false;
            }
            finally
            {
                if (!success)
                {
                    // The message box is owned by this control's parent's parent.
                    MetroMessageBox.Show(this.Parent.Parent,
                        ResourceManager.GetString(
                            ResourceManager.TextString.STR_Form_Settings_Tab_Connection_Test_Error_Message),
                        ResourceManager.GetString(
                            ResourceManager.TextString.STR_Form_Settings_Tab_Connection_Test_Error_Message_Caption),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MetroMessageBox.Show(this.Parent.Parent,
                        ResourceManager.GetString(
                            ResourceManager.TextString.STR_Form_Settings_Tab_Connection_Test_Success_Message),
                        ResourceManager.GetString(
                            ResourceManager.TextString.STR_Form_Settings_Tab_Connection_Test_Success_Message_Caption),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            btnConnectionTest.Enabled = true;
        }

        private void cbAdvancedCloseIfNoUpdates_CheckedChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void cbAdvancedStartWithWindows_CheckedChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void lblLanguage_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A colour change is published at once through ThemeStyleChanged instead of marking the
        /// page dirty.
        /// </summary>
        private void cboTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            SendThemeStyleTo_ThemeStyleChanged();
        }

        /// <summary>
        /// Whenever cboTheme or tglDarkMode are changed do this
        /// </summary>
        private void SendThemeStyleTo_ThemeStyleChanged()
        {
            var styleComboBoxItem = (StyleComboBoxItem)cboTheme.SelectedItem;
            // Nothing is raised while no colour is selected, for example after
            // cboTheme.Items.Clear in LoadCultureDependencies.
            if (styleComboBoxItem == null) return;
            if (ThemeStyleChanged != null)
                ThemeStyleChanged(this,
                    new ThemeColourArgs()
                    {
                        Colour = styleComboBoxItem.ColourStyle,
                        Theme = tglDarkMode.Checked ? MetroThemeStyle.Dark : MetroThemeStyle.Light
                    });
        }

        /// <summary>
        /// Shows the localized On or Off text beside the toggle, whose own status text is turned
        /// off in the designer.
        /// </summary>
        private void UpdateDarkModeLabel(bool on)
        {
            lblDarkModeOnOff.Text =
                (on)
                    ? ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Toggle_On)
                    : ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_Toggle_Off);
        }

        /// <summary>
        /// Updates the label first, then publishes the new Light or Dark theme together with the
        /// selected colour.
        /// </summary>
        private void tglDarkMode_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDarkModeLabel(tglDarkMode.Checked);
            SendThemeStyleTo_ThemeStyleChanged();
        }

        private void cbAdvancedStartWithWindows_CheckedChanged_1(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        /// <summary>
        /// The scan hour can only be chosen while background update checks are enabled.
        /// </summary>
        private void cbBackgroundUpdateCheck_CheckedChanged(object sender, EventArgs e)
        {
            cboScanDailyAt.Enabled = cbBackgroundUpdateCheck.Checked;
            IsDirty = true;
        }

        private void metroCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void cboScanDailyAt_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void lnkOpenDownloadPath_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an existing folder is opened, through Process.Start. A missing folder shows
                // the not-found message, and any exception while opening shows the general error
                // message.
                if (Directory.Exists(_downloadPath))
                {
                    Process.Start(_downloadPath);
                }
                else
                {
                    MetroMessageBox.Show(this.Parent.Parent,
                        ResourceManager.GetString(
                            ResourceManager.TextString.STR_Form_Settings_Open_Download_Folder_Doesnt_Exist_Message),
                        ResourceManager.GetString(
                            ResourceManager.TextString.STR_Form_Settings_Open_Download_Folder_Error_Caption),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this.Parent.Parent,
                    ResourceManager.GetString(
                        ResourceManager.TextString.STR_Form_Settings_Open_Download_Folder_Error_Message),
                    ResourceManager.GetString(
                        ResourceManager.TextString.STR_Form_Settings_Open_Download_Folder_Error_Caption),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSelectDownloadPath_Click(object sender, EventArgs e)
        {
            // Unlike adding a custom location, choosing a download folder allows creating a new
            // one.
            folderBrowserDialog.ShowNewFolderButton = true;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The new path is kept only in _downloadPath and the caption until Apply writes it
                // to the settings; Cancel brings back the path from _appSettings.
                _downloadPath = folderBrowserDialog.SelectedPath;
                lblDownloadToCaption.Text = String.Format(ResourceManager.GetString(
                    ResourceManager.TextString.STR_Form_Settings_Tab_General_DownloadPath_Label_Caption), _downloadPath);
                IsDirty = true;
            }
        }

        private void cbMinimizeOnClose_CheckedChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        /// <summary>
        /// Each proxy text box marks the page dirty on any text change, including the assignments
        /// made by ResetAllChanges before it clears the flag.
        /// </summary>
        private void txtConnectionAddress_TextChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void txtConnectionPort_TextChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void txtConnectionUsername_TextChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void txtConnectionPassword_TextChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void txtConnectionDomain_TextChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }
        #endregion Private Methods
    }
}
