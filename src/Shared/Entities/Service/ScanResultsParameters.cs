/*
 * Three settable flags for scan results; the class holds no logic.
 */
namespace WellaVio.Shared.Entities.Service
{
    public class ScanResultsParameters
    {
        public bool ShowAll { get; set; }

        public bool HideBeta { get; set; }

        public bool ShowDetailed { get; set; }
    }
}
