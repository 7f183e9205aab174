using System;
using System.Linq;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Core.Configuration
{
	/// <summary>
	/// A specialized configuration factory provided by Cof.Core that reads configuration settings from files (additionally to the ConfigurationFactory which will later read the settings from the remote master configuration).
	/// Provides support for configuration tracing (for recording and saving settings in a defined directory, and loading settings from a defined directory (for replay)
	/// </summary>
	public class ConfigurationFactoryConfigFilesTracing : ConfigurationFactoryConfigFiles, IConfigurationRemappable
	{
        /// <summary>
        /// Extension of exported trace copies; ImportConfiguration turns it back into ".config".
        /// </summary>
        private const string TRACE_CONFIG_EXTENTION = ".config_trc";
        private const string CONFIG_EXTENTION = ".config";
        private const string SETTINGS_DIR_NAME = "Settings";

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationFactoryConfigFilesTracing" /> class.
        /// </summary>
        protected ConfigurationFactoryConfigFilesTracing() : base()
		{
		}

		/// <summary>
		/// Gets the instance.
		/// Ensures a configuration factory of type ConfigurationFactoryConfigFilesTracing.
		/// If a type ConfigurationFactoryConfigFiles was assigned before, this method assigns a new instance of type ConfigurationFactoryConfigFilesTracing.
		/// </summary>
		public static new ConfigurationFactoryConfigFilesTracing Instance
		{
			// Swaps in a new tracing instance when the shared one is a plain factory, which
			// discards that instance's cached maps, containers and overrides.
			get
			{
				if (!(ConfigurationFactoryInstance is ConfigurationFactoryConfigFilesTracing))
				{
					ConfigurationFactoryInstance = new ConfigurationFactoryConfigFilesTracing();	   
				}

				// The cast cannot fail because the branch above guarantees the tracing type.
				return (ConfigurationFactoryConfigFilesTracing)ConfigurationFactoryInstance;
			}
		}

        /// <summary>
        /// Gets the Environment.SpecialFolder folder path or the specified <see cref="FolderPathToLoadSettingsFrom"/>
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">'FolderPathToLoadSettingsFrom' must point to TraceSettings.SettingsFolderLocation during recording and Settings dir in trace dir during replay</exception>
        protected override string GetEnvironmentFolderPath(Environment.SpecialFolder folderPath)
        {
            switch (folderPath)
            {
                // User levels fall back to the real special folder when no settings folder is set,
                // so normal use still works.
                case Environment.SpecialFolder.ApplicationData:
                case Environment.SpecialFolder.LocalApplicationData:
                    var settingsFolderPath = this.FolderPathToLoadSettingsFrom;
                    if (string.IsNullOrEmpty(settingsFolderPath))
                    {
                        return base.GetEnvironmentFolderPath(folderPath);
                    }
                    return settingsFolderPath;

                // The machine level has no fallback: while tracing it must come from the settings
                // folder, so a missing one is an error.
                case Environment.SpecialFolder.CommonApplicationData:
                    {
                        var settingsFolderPath2 = this.FolderPathToLoadSettingsFrom;
                        if (string.IsNullOrEmpty(settingsFolderPath2))
                        {
                            throw new ArgumentNullException(
                                "'FolderPathToLoadSettingsFrom' must point to TraceSettings.SettingsFolderLocation during recording and Settings dir in trace dir during replay");
                        }
                        return settingsFolderPath2;
                    }

                // Only the three levels used by the base class are handled.
                default:
                    throw new NotSupportedException(folderPath.ToString());
            }
        }

        /// <summary>
        /// Gets or sets the folder path to load settings from.
        /// </summary>
        /// <value>
        /// The folder path to load settings from.
        /// </value>
        public string FolderPathToLoadSettingsFrom { get; set; }



        /// <summary>
        /// During Recording mode, this exports all configuration files to the specified <para>iDestinationFolderPath</para>/Settings as *.config_trc files.
        /// </summary>
        /// <param name="iDestinationFolderPath">The i destination folder path.</param>
        public void ExportConfiguration(string iDestinationFolderPath)
        {
            var configFiles = GetConfigFiles();
            // Creates "{destination}\Settings" first so the copies have a target.
            var configSubDirPath = EnsureSettingsDirectory(iDestinationFolderPath);
            CopyConfigFiles(configFiles, configSubDirPath);

        }

        /// <summary>
        /// Copies all .config files to the specified sub directory and renames them to *.config_trc files.
        /// </summary>
        /// <param name="configFiles">The configuration files.</param>
        /// <param name="configSubDirPath">The configuration sub dir path.</param>
        private static void CopyConfigFiles(System.Collections.Generic.IEnumerable<System.IO.FileInfo> configFiles, string configSubDirPath)
        {
            foreach (var configFile in configFiles)
            {
                // Keeps the base name and swaps ".config" for ".config_trc", e.g. "Cof_app.config"
                // becomes "Cof_app.config_trc"; existing copies are overwritten.
                var traceSettingFilePath = System.IO.Path.ChangeExtension(System.IO.Path.Combine(configSubDirPath, configFile.Name), "config_trc");
                {
                    configFile.CopyTo(traceSettingFilePath, true);
                }
            }
        }

        /// <summary>
        /// Ensures the replay Settings subdirectory.
        /// </summary>
        /// <param name="iDestinationFolderPath">The i destination folder path.</param>
        /// <returns></returns>
        private static string EnsureSettingsDirectory(string iDestinationFolderPath)
        {
            var settingsDirPath = System.IO.Path.Combine(iDestinationFolderPath, "Settings");
            if (!System.IO.Directory.Exists(settingsDirPath))
            {
                System.IO.Directory.CreateDirectory(settingsDirPath);
            }
            return settingsDirPath;
        }

        /// <summary>
        /// Collects the configuration files depending on the LoadFolderPath.
        /// </summary>
        private System.Collections.Generic.IEnumerable<System.IO.FileInfo> GetConfigFiles()
        {
            System.Collections.Generic.IEnumerable<System.IO.FileInfo> configFiles;

            string loadFolderPath = null;
            // Matches "*.config" in the searched folders.
            string fileNamePattern = String.Format("*{0}", CONFIG_EXTENTION);

            if (!String.IsNullOrEmpty(this.FolderPathToLoadSettingsFrom))
            {
                loadFolderPath = Environment.ExpandEnvironmentVariables(this.FolderPathToLoadSettingsFrom);
            }

            // With no usable settings folder the files are gathered from the three default
            // "SAP\Cof" folders; GetFiles throws if one of them does not exist.
            if (String.IsNullOrEmpty(loadFolderPath) || (!System.IO.Directory.Exists(loadFolderPath)))
            {
                string localAppDataFolderPath = this.GetConfigEnvironmentFolderPath(Environment.SpecialFolder.LocalApplicationData);
                string appDataPath = this.GetConfigEnvironmentFolderPath(Environment.SpecialFolder.ApplicationData);
                string progDataFolderPath = this.GetConfigEnvironmentFolderPath(Environment.SpecialFolder.CommonApplicationData);

                var localAppDataFolderInfo = new System.IO.DirectoryInfo(localAppDataFolderPath);
                var appDataFolderInfo = new System.IO.DirectoryInfo(appDataPath);
                var progDataFolderInfo = new System.IO.DirectoryInfo(progDataFolderPath);

                System.Collections.Generic.IEnumerable<System.IO.FileInfo> localAppDataFiles = localAppDataFolderInfo.GetFiles(fileNamePattern);
                System.Collections.Generic.IEnumerable<System.IO.FileInfo> appDataFiles = appDataFolderInfo.GetFiles(fileNamePattern);
                System.Collections.Generic.IEnumerable<System.IO.FileInfo> progDataFiles = progDataFolderInfo.GetFiles(fileNamePattern);

                // Union compares FileInfo by reference, so it removes no duplicates; files with
                // the same name in two folders overwrite each other in the export, and the last
                // one copied wins.
                configFiles = localAppDataFiles.Union(appDataFiles).Union(progDataFiles);
            }
            else
            {
                var settingsFolderInfo = new System.IO.DirectoryInfo(loadFolderPath);
                configFiles = settingsFolderInfo.GetFiles(fileNamePattern);
            }

            return configFiles;
        }

        /// <summary>
        /// Gets the configuration path company extension.
        /// </summary>
        /// <returns></returns>
        protected override string GetConfigurationPathCompanyExtension()
        {
            // Empty because the settings folder is used as given, with no "SAP\Cof" added
            // underneath.
            return "";
        }


        /// <summary>
        /// During Replay mode, imports all *.config_trc files from the specified <para>iDestinationFolderPath</para>/Settings to become their original name *.config.
        /// </summary>
        /// <param name="iDestinationFolderPath">The i destination folder path.</param>
        public void ImportConfiguration(string iDestinationFolderPath)
        {
            var configSubDirPath = Environment.ExpandEnvironmentVariables(iDestinationFolderPath);
            // Imports from "{path}\Settings", the layout ExportConfiguration writes.
            configSubDirPath = System.IO.Path.Combine(configSubDirPath, SETTINGS_DIR_NAME);
            if (!System.IO.Directory.Exists(configSubDirPath))
            {
                TraceLog.Warn(FrameworkLogCategory.Default, String.Format("Settings to import at {0} not available, skipping import", configSubDirPath));
                return;
            }

            var configFilesSubDir = new System.IO.DirectoryInfo(configSubDirPath);
            foreach (var traceSettingFile in configFilesSubDir.GetFiles(String.Format("*{0}", TRACE_CONFIG_EXTENTION)))
            {
                // The ".config" file is written beside its ".config_trc" source inside the
                // Settings folder, not in the original locations.
                var destinationSettingFilePath = System.IO.Path.ChangeExtension(traceSettingFile.FullName, "config");
                var configSetting = new System.IO.FileInfo(destinationSettingFilePath);
                if (configSetting.Exists)
                {
                    // Clears the read-only flag so CopyTo can overwrite the existing file.
                    configSetting.IsReadOnly = false;
                }

                traceSettingFile.CopyTo(destinationSettingFilePath, true);

                TraceLog.Info(FrameworkLogCategory.Default, String.Format("Settings {0} successfully imported", destinationSettingFilePath));
            }

            // Clearing the caches before switching the folder makes later settings reload from the
            // imported files.
            this.ResetCachedValues();
            TraceLog.Info(FrameworkLogCategory.Default,
                String.Format("Import the settings: change FolderPathToLoadSettingsFrom  from '{0}' to '{1}'",
                this.FolderPathToLoadSettingsFrom ?? "", configSubDirPath ?? ""));
            this.FolderPathToLoadSettingsFrom = configSubDirPath;
        }
    }
}
