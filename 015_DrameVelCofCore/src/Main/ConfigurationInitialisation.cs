/*
 * Installs the global configuration factories once, then decides whether tracing settings come
 * from a separate folder. The default factory and a tracing factory that never persists values are
 * set first. Configuration request logging is hooked up only when info-level logging is on. If
 * SettingsFolderLocation expands to an existing folder that holds at least one file, the tracing
 * factory is pointed there and switched on; otherwise the method returns without calling
 * SwitchFactoryForTracing.
 */
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Core.Configuration.Tools;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.IO;

namespace DrameVel.Cof.Core.Main
{
    public class ConfigurationInitialisation
    {
        #region Setting Configuration
        /// <summary>
        /// Set the configuration to operate and log (if enabled) but do not save anything.
        /// This prevent overwriting the settings and logging done during setup process.
        /// </summary>
        public void SetupConfiguration()
        {
            //prevent being called more than once
            if (ConfigurationGlobals.Factory != null)
            {
                return;
            }

            // Assigning Factory makes later calls stop at the guard. It must also precede
            // ConfigurationLogging, which returns early while Factory is null.
            ConfigurationGlobals.Factory = ConfigurationFactoryConfigFiles.Instance;
            var tracingConfiguration = ConfigurationFactoryConfigFilesTracing.Instance;
            // Set before the factory is registered, so it never writes values back.
            tracingConfiguration.AlwaysSkipPersistingValues = true;
            ConfigurationGlobals.SetFactoryForTracing(tracingConfiguration);

            //logging settings requests
            if (TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Info))
            {
                var configLogging = new ConfigurationLogging();
                configLogging.InitializeConfigurationLogging();
            }

            var tracingConfig = new TracingConfiguration();
            var configFilesFolder = tracingConfig.SettingsFolderLocation.Value;
            if (string.IsNullOrEmpty(configFilesFolder))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "'SettingsFolderLocation' is NULL or empty. Use ConfigurationFactoryConfigFiles");
                return;
            }
            // Environment variables in the configured path are expanded before the existence
            // check.
            configFilesFolder = Environment.ExpandEnvironmentVariables(configFilesFolder);
            if (!Directory.Exists(configFilesFolder))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "'SettingsFolderLocation' points to '{0}' which does not exist. Use ConfigurationFactoryConfigFiles", configFilesFolder);
                return;
            }
            var dir = new DirectoryInfo(configFilesFolder);
            // Only files directly inside the folder count, so a folder containing only subfolders
            // is treated as empty.
            if (dir.GetFiles().Length == 0)
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "'SettingsFolderLocation' points to '{0}' does not contain any files. Use ConfigurationFactoryConfigFiles", configFilesFolder);
                return;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "'SettingsFolderLocation' points to '{0}'. Use ConfigurationFactoryConfigFilesTracing", configFilesFolder);
            // The folder is handed over before the switch, so the tracing factory already knows
            // where to load from when it becomes active.
            tracingConfiguration.FolderPathToLoadSettingsFrom = configFilesFolder;
            ConfigurationGlobals.SwitchFactoryForTracing();
        }
        #endregion
    }
}
