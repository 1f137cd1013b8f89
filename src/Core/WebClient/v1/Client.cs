using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Entities.Service;
using WellaVio.AppManager.Core.Factories;
using WellaVio.AppManager.Core.Repositories.Registry;
using WellaVio.Shared.Entities.Service;

namespace WellaVio.AppManager.Core.WebClient.v1
{
    /// <summary>
    /// Talks to version 1 of the update service at ApplicationManager.RootURL. Bodies are XML of
    /// the entity classes; each request carries the client's id and the server's time as this
    /// client reckons it.
    /// </summary>
    public class Client
    {
        private static readonly Lazy<Client> instance = new Lazy<Client>(() => new Client());

        public static Client Instance
        {
            get { return instance.Value; }
        }

        /// <summary>
        /// Server time less this machine's time; null until the server has been asked.
        /// </summary>
        private TimeSpan? clientServerOffset;

        private Client()
        {
        }

        public CallHomeResponse CallHome(CallHomeRequest request)
        {
            return Send<CallHomeResponse>("POST", "v1/callhome", request);
        }

        public AppUpdateCheckResponse AppUpdateCheck()
        {
            return Send<AppUpdateCheckResponse>("GET", "v1/appupdate?version=" + Uri.EscapeDataString(UpdateChecker.Instance.ApplicationVersion), null);
        }

        /// <summary>
        /// A server that cannot be reached throws the WebException.
        /// </summary>
        public ProgramDefinitionsResponse ProgramDefinitionsFetch()
        {
            return Send<ProgramDefinitionsResponse>("GET", "v1/programs", null);
        }

        /// <summary>
        /// A server that cannot be reached gives a response with Status FailureSendingQuery.
        /// </summary>
        public ScanResultsResponse ScanResultsUpload(ScanResultsRequest request)
        {
            try
            {
                return Send<ScanResultsResponse>("POST", "v1/scanresults", request);
            }
            catch (WebException ex)
            {
                return new ScanResultsResponse { Status = WebServiceStatus.FailureSendingQuery, Message = ex.Message };
            }
        }

        public InstallerProgramsResponse InstallerProgramsUpload(InstallerProgramsRequest request)
        {
            try
            {
                return Send<InstallerProgramsResponse>("POST", "v1/installedprograms", request);
            }
            catch (WebException ex)
            {
                return new InstallerProgramsResponse { Status = WebServiceStatus.FailureSendingQuery, Message = ex.Message };
            }
        }

        /// <summary>
        /// Forgets the server's time, so the next call asks for it again (after the clock changed).
        /// </summary>
        public void InvalidateClientServerTime()
        {
            clientServerOffset = null;
        }

        private T Send<T>(string method, string path, object body)
        {
            Setting setting = new RegistrySettingRepository().Load();
            if (!clientServerOffset.HasValue)
            {
                DateTimeResponse serverTime = Exchange<DateTimeResponse>(setting, "GET", "v1/datetime", null);
                clientServerOffset = serverTime.GetTime().ToUniversalTime() - DateTime.UtcNow;
            }
            return Exchange<T>(setting, method, path, body);
        }

        private T Exchange<T>(Setting setting, string method, string path, object body)
        {
            var request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(ApplicationManager.RootURL + "/"), path));
            request.Method = method;
            request.Proxy = WebProxyFactory.GetProxy(setting.ProxySetting, setting.ProxyAddress, setting.ProxyPort,
                                                     setting.ProxyUsername, setting.ProxyPassword, setting.ProxyDomain);
            request.UserAgent = ApplicationManager.DownloadManagerUserAgent;
            request.Headers["ClientId"] = setting.ClientId.ToString("D");
            if (clientServerOffset.HasValue)
            {
                request.Headers["ClientServerTime"] = (DateTime.UtcNow + clientServerOffset.Value).ToString("O");
            }

            if (body != null)
            {
                request.ContentType = "application/xml";
                using (Stream requestStream = request.GetRequestStream())
                {
                    new DataContractSerializer(body.GetType()).WriteObject(requestStream, body);
                }
            }

            using (WebResponse response = request.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(responseStream);
            }
        }
    }
}
