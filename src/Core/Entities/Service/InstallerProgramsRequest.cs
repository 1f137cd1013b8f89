using System.Collections.Generic;

namespace WellaVio.AppManager.Core.Entities.Service
{
    /// <summary>
    /// The programs listed in the registry's uninstall data, sent to the update service.
    /// </summary>
    public class InstallerProgramsRequest
    {
        public List<InstallerProgramApp> Programs { get; set; }
    }
}
