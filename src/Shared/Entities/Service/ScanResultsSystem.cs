/*
 * Describes the scanned system: operating system version parts (major, minor, revision, service
 * pack, text form), plus Bit, IsServer and the graphics card names.
 */
using System.Collections.Generic;

namespace WellaVio.Shared.Entities.Service
{
    public class ScanResultsSystem
    {
        public int VersionMajor { get; set; }

        public int VersionMinor { get; set; }

        public int Revision { get; set; }

        public string ServicePack { get; set; }

        public int Bit { get; set; }

        public bool IsServer { get; set; }

        public string VersionString { get; set; }

        public List<string> GraphicsCards { get; set; }
    }
}
