/*
 * Builds three configuration folder paths, each the company subfolder and then the application
 * subfolder under an OS special folder: the machine-wide application data folder, the roaming user
 * folder and the local user folder. The constructor only computes the paths. EnsureFolders
 * recomputes the two per-user paths and creates whichever folders are missing.
 * GetEnvironmentFolderPath is the one place the OS is asked for a root, and since it is virtual a
 * subclass can supply other roots.
 */
namespace DrameVel.Cof.Framework.Utilities
{
    using System;
    using System.IO;

    public class ConfigurationFolders
    {
        private const string APP_NAME_FOR_CONFIG_FOLDER = "Cof";
        private const string COMPANY_NAME = "SAP";

        public string ProgramDataCof { get; set; }

        public string AppDataRoamingCof { get; set; }

        public string AppDataLocalCof { get; set; }

        /// <summary>
        /// Determines the paths of the config folders for COF in %ProgramData% , %AppData% and %LocalAppData%.
        /// </summary>
        public ConfigurationFolders()
        {
            ProgramDataCof = GetSpecialPath(Environment.SpecialFolder.CommonApplicationData);
            AppDataLocalCof = GetSpecialPath(Environment.SpecialFolder.LocalApplicationData);
            AppDataRoamingCof = GetSpecialPath(Environment.SpecialFolder.ApplicationData);
        }

        public void EnsureFolders()
        {
            bool createDirectoryIfNotExist = true;
            
            // Only the roaming and local paths are refreshed and created here; ProgramDataCof
            // keeps the constructor's value, and its folder is never created by this class.
            AppDataRoamingCof = EnsureFileDirectory(Environment.SpecialFolder.ApplicationData, createDirectoryIfNotExist);
            AppDataLocalCof = EnsureFileDirectory(Environment.SpecialFolder.LocalApplicationData, createDirectoryIfNotExist);
        }

        private string EnsureFileDirectory(Environment.SpecialFolder folderPath, bool createIfNotExists)
        {
            var directory = GetSpecialPath(folderPath);

            if (!Directory.Exists(directory) && createIfNotExists)
            {
                // CreateDirectory also creates missing parent folders, so the company folder is
                // made along with the application folder beneath it.
                Directory.CreateDirectory(directory);
            }

            return directory;
        }

        private string GetSpecialPath(Environment.SpecialFolder folderPath)
        {
            // For a root R this yields R\<COMPANY_NAME>\Cof.
            return Path.Combine(GetEnvironmentFolderPath(folderPath), COMPANY_NAME, APP_NAME_FOR_CONFIG_FOLDER);
        }

        protected virtual string GetEnvironmentFolderPath(Environment.SpecialFolder folderPath)
        {
            return Environment.GetFolderPath(folderPath);
        }
    }
}
