using System;
using System.Reflection;
using System.Windows.Forms;
using WellaVio.AppManager.Core;
using WellaVio.AppManager.Core.Repositories.Registry;

namespace WellaVio.AppManager
{
    static class Program
    {
        /// <summary>
        /// The start: the first-run choice when none is saved (closing it ends the program), then the
        /// main window. The command line (/background, /debug) is read by MainForm.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Scanner sends this version to the update service and throws without it.
            UpdateChecker.Instance.ApplicationVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            var settingRepository = new RegistrySettingRepository();
            if (!settingRepository.Load().InitialWizardCompleted)
            {
                using (var form = new FirstRunScanSettingsForm())
                {
                    form.ShowDialog();
                }

                // Closed without OK: nothing is saved and the next start asks again.
                if (!settingRepository.Load().InitialWizardCompleted) return;
            }

            Application.Run(new MainForm());
        }
    }
}
