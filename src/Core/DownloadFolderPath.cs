using System;
using System.IO;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Repositories.Registry;
using WellaVio.AppManager.Core.Resources;

namespace WellaVio.AppManager.Core
{
    public static class DownloadFolderPath
    {
        /// <summary>
        /// Gets the folder where files should be temporarily downloaded to. This folder comes from the application usersettings.
        /// </summary>
        public static string Get()
        {
            // Get from Settings
            var repository = new RegistrySettingRepository();
            // Settings are reloaded from the registry on every call, so recent changes are seen.
            Setting setting = repository.Load();

            string specifiedPath = setting.DownloadFolderPath;
            string folder = Get(specifiedPath);

            return folder;
        }

        public static string Get(string specifiedPath)
        {
            // A configured path is returned as it is, without checking that it exists and without
            // creating it.
            if (!string.IsNullOrEmpty(specifiedPath))
            {
                return specifiedPath;
            }

            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (string.IsNullOrEmpty(folder))
            {
                // can't get My Documents folder for some reason.
                folder = Directory.GetCurrentDirectory();
            }

            // The subfolder name comes from resources, so it can differ by language.
            string downloadFolder = Path.Combine(folder, ResourceManager.GetString(ResourceManager.TextString.STR_UpdateProgram_Download_Subfolder));

            return downloadFolder;
        }
    }
}
