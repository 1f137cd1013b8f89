/*
 * Scan findings for one program: its Id plus lists of file results and registry results.
 */
using System.Collections.Generic;

namespace WellaVio.Shared.Entities.Service
{
    public class ScanResultsProgram
    {
        public int Id { get; set; }

        public List<ScanResultsProgramFileResult> Files { get; set; }

        public List<ScanResultsProgramRegistryResult> Registry { get; set; }
    }
}
