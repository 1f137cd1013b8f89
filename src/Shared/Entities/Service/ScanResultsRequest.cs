using System.Collections.Generic;

namespace WellaVio.Shared.Entities.Service
{
    /// <summary>
    /// What a scan found on this machine, sent to the update service.
    /// </summary>
    public class ScanResultsRequest
    {
        public List<ScanResultsProgram> Programs { get; set; }

        public double Time { get; set; }

        public string ClientVersion { get; set; }

        public string ResVersion { get; set; }

        public ScanResultsSystem System { get; set; }

        public ScanResultsParameters Parameters { get; set; }

        public string ScanType { get; set; }
    }
}
