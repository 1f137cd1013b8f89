namespace WellaVio.Shared.Entities.Service
{
    /// <summary>
    /// Common part of every answer of the update service.
    /// </summary>
    public class WebServiceResponseBase
    {
        public WebServiceStatus Status { get; set; }

        public string Message { get; set; }
    }
}
