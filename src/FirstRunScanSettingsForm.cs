/*
 * A first-run dialog asks how silent scans should run, then writes that choice into the stored
 * settings and closes itself. Its texts come from resource strings through
 * LoadCultureDependencies, which runs on Load and again from UpdateContent when the culture
 * changes. On Ok, the current settings are read from the registry repository, marked as past the
 * initial wizard, changed according to the checked radio button, and saved back in full.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using WellaVio.AppManager.Core.Repositories.Registry;
using MetroFramework.Forms;
using WellaVio.AppManager.Core.Resources;
using WellaVio.AppManager.Core.Repositories;

namespace WellaVio.AppManager
{
    public partial class FirstRunScanSettingsForm : MetroForm, ILocalizedContent
    {
        public FirstRunScanSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts, so the open form can be relabelled after a
        /// culture switch.
        /// </summary>
        private void LoadCultureDependencies()
        {
            lblWelcome.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FirstScan_Schedule_Setting_Welcome);
            lblQuestion.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FirstScan_Schedule_Setting_Silent_Scan_Question);
            rbEveryDayAt9Am.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FirstScan_Schedule_Setting_RadioButton_EveryDay_9am);
            rbAtStartup.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FirstScan_Schedule_Setting_RadioButton_At_Startup);
            rbManually.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FirstScan_Schedule_Setting_RadioButton_Manually);
            btnOk.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_Settings_OK);
        }

        #region ILocalizedContent

        public void UpdateContent(CultureInfo oldCulture, CultureInfo newCulture)
        {
            LoadCultureDependencies();
        }

        #endregion

        #region IContentKey

        public string Key
        {
            get
            {
                return "FirstRunScanOptionsForm";
            }
        }

        #endregion

        private void FirstRunScanSettingsForm_Load(object sender, EventArgs e)
        {
            LoadCultureDependencies();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Loading before saving keeps every field this method does not touch at its stored
            // value, since the save mode writes all settings back.
            ISettingRepository settingRepository = new RegistrySettingRepository();
            var setting = settingRepository.Load();
            setting.InitialWizardCompleted = true;

            // The designer checks the 9am option by default; if none were checked, only
            // InitialWizardCompleted would change.
            if (rbEveryDayAt9Am.Checked)
            {
                setting.ScheduleScanAt = 9; // 9 AM
                setting.BackgroundCheckUpdate = true;
                setting.RunAtStartup = true;
                setting.MinimizeOnClose = true;
            }
            else if (rbAtStartup.Checked)
            {
                // This branch does not touch ScheduleScanAt or MinimizeOnClose, so their stored
                // values stay as they were.
                setting.BackgroundCheckUpdate = true;
                setting.RunAtStartup = true;
            }
            else if (rbManually.Checked)
            {
                setting.RunAtStartup = false;
                setting.BackgroundCheckUpdate = false;
            }

            settingRepository.Save(setting, SaveMode.AllSettings);
            this.Close();
        }
    }
}
