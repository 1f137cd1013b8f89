/*
 * One registry finding: hive and key, with value names mapped to their string values.
 */
using System.Collections.Generic;

namespace WellaVio.Shared.Entities.Service
{
    public class ScanResultsProgramRegistryResult
    {
        public string Hive { get; set; }

        public string Key { get; set; }

        public Dictionary<string, string> Values { get; set; }
    }
}
