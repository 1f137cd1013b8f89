namespace WellaVio.AppManager.Core.Repositories
{
    /// <summary>
    /// Which part of the settings a save writes.
    /// </summary>
    public enum SaveMode
    {
        AllSettings,
        AllExceptIgnoreFileAndProgram,
        IgnoreFileAndProgramOnly
    }
}
