using System.Net;
using System.Net.Sockets;
using WellaVio.AppManager.Core.Repositories;
using WellaVio.AppManager.Core.Repositories.Registry;
using WellaVio.AppManager.Core.WebClient.v1;

namespace WellaVio.AppManager.Tests
{
    /// <summary>
    /// Points the program's settings at a server on this machine.
    /// </summary>
    public static class TestService
    {
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// An address on this machine where nothing listens.
        /// </summary>
        public static string ClosedPortUrl()
        {
            return "http://127.0.0.1:" + FreePort();
        }

        /// <summary>
        /// Starts from fresh settings that use the server at url.
        /// </summary>
        public static void PointSettingsAt(string url)
        {
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(RegistrySettingRepository.SettingsKeyPath, false);
            var repository = new RegistrySettingRepository();
            var setting = repository.Load();
            setting.WebServiceUrl = url;
            repository.Save(setting, SaveMode.AllSettings);
            Client.Instance.InvalidateClientServerTime();
        }
    }
}
