namespace WellaVio.Shared.Entities.Service
{
    /// <summary>
    /// How to detect one program: file groups (fp/fn with loc or pfloc) and registry keys (reg/k/v).
    /// </summary>
    public class UpdateDetectionDefinition
    {
        public int ProgramId { get; set; }

        public string DetectionXML { get; set; }
    }
}
