/*
 * Holds the operating system text that a call-home request carries.
 */
namespace WellaVio.AppManager.Core.Entities.Service
{
    public class CallHomeRequest
    {
        public string OperatingSystem { get; set; }
    }
}
