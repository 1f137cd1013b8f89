using WellaVio.Shared.Entities.Service;

namespace WellaVio.AppManager.Core.Entities.Service
{
    public class AppUpdateCheckResponse : WebServiceResponseBase
    {
        public bool UpdateAvailable { get; set; }

        /// <summary>
        /// Address of the new setup program when UpdateAvailable is set.
        /// </summary>
        public string Url { get; set; }
    }
}
