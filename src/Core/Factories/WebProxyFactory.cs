/*
 * Turns the stored proxy settings into an IWebProxy for HTTP clients. The parameterless overload
 * loads the registry settings and forwards their proxy fields to the explicit overload, which maps
 * each ProxyMode to no proxy, the system default proxy, or a manually built proxy with optional
 * credentials.
 */
using System;
using System.Net;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Repositories.Registry;

namespace WellaVio.AppManager.Core.Factories
{
    public class WebProxyFactory
    {
        /// <summary>
        /// Gets a proxy according to configured setting
        /// </summary>
        public static IWebProxy GetProxy()
        {
            var loadedSetting = new RegistrySettingRepository().Load();

            return GetProxy(loadedSetting.ProxySetting,
                            loadedSetting.ProxyAddress,
                            loadedSetting.ProxyPort,
                            loadedSetting.ProxyUsername,
                            loadedSetting.ProxyPassword,
                            loadedSetting.ProxyDomain);
        }

        public static IWebProxy GetProxy(Setting.ProxyMode setting, string address, int port, string username, string password, string domain)
        {
            switch (setting)
            {
                case Setting.ProxyMode.Off:
                    // Off yields null rather than an empty proxy object.
                    return null;

                case Setting.ProxyMode.Auto:
                    return WebRequest.DefaultWebProxy;

                case Setting.ProxyMode.ManualConfiguration:
                    WebProxy manualProxy = new WebProxy(address, port);
                    // Credentials are attached only when a user name is set, and the domain only
                    // when it is non-empty, so an empty domain never reaches NetworkCredential.
                    if (!String.IsNullOrEmpty(username))
                    {
                        if (String.IsNullOrEmpty(domain))
                        {
                            manualProxy.Credentials = new NetworkCredential(username, password);
                        }
                        else
                        {
                            manualProxy.Credentials = new NetworkCredential(username, password, domain);
                        }
                    };
                    return manualProxy;
            }

            // Reached for any ProxyMode value not matched above, including an undefined numeric
            // value cast to the enum.
            throw new InvalidOperationException("Unsupported WellaVio.AppManager.Core.Entities.Setting.ProxyMode value!");
        }
    }
}
