/*
 * Web service response carrying a list of update detection definitions.
 */
using System.Collections.Generic;

namespace WellaVio.Shared.Entities.Service
{
    public class ProgramDefinitionsResponse : WebServiceResponseBase
    {
        public List<UpdateDetectionDefinition> Definitions { get; set; }
    }
}
