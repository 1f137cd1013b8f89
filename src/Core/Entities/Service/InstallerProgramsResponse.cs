/*
 * Response type deriving from CallHomeResponse and adding no members.
 */
using WellaVio.Shared.Entities.Service;
using System.Xml.Serialization;

namespace WellaVio.AppManager.Core.Entities.Service
{
    public class InstallerProgramsResponse : CallHomeResponse
    {
    }
}
