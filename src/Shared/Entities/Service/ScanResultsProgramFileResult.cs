namespace WellaVio.Shared.Entities.Service
{
    /// <summary>
    /// One file found for a program, with its file and product versions.
    /// </summary>
    public class ScanResultsProgramFileResult
    {
        public string File { get; set; }

        public string VerFv { get; set; }

        public string VerFvr { get; set; }

        public string VerPv { get; set; }

        public string VerPvr { get; set; }

        public long Len { get; set; }

        public string Md5 { get; set; }
    }
}
