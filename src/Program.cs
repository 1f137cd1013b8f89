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
        /// The start: the first-run choice until it is saved, then the main window. The command line
        /// (/background, /debug) is read by MainForm.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Scanner sends this version to the update service and throws without it.
            UpdateChecker.Instance.ApplicationVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            while (!new RegistrySettingRepository().Load().InitialWizardCompleted)
            {
                using (var form = new FirstRunScanSettingsForm())
                {
                    form.ShowDialog();
                }
            }

            Application.Run(new MainForm());
        }
    }
}
