using DrameVel.Cof.Core.Interfaces;
using DrameVel.Cof.Interfaces.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrameVel.Cof.Core.Configuration
{
    /// <summary>
    /// A configuration factory that reads configuration settings from files at machine level, roaming user level and local user level.
    /// </summary>
    public class ConfigurationFactoryConfigFiles : IConfigurationFactory,
        IConfigurationDefaultRequestable, IListOfTypedSettingsSettable, IConfigurationSortable
    {
        /// <summary>
        /// The configuration application-level name
        /// </summary>
        private const string CONFIG_APP_LEVEL_NAME = "_app.config";

        /// <summary>
        /// The configuration user roaming level name
        /// </summary>
        private const string CONFIG_USER_ROAMING_LEVEL_NAME = "_user_roaming.config";

        /// <summary>
        /// The configuration user local level name
        /// </summary>
        private const string CONFIG_USER_LOCAL_LEVEL_NAME = "_user_local.config";

        /// <summary>
        /// Joins the prefix and an overriding file name part, so prefix "Cof" with part
        /// "custom.config" gives "Cof_custom.config".
        /// </summary>
        private const string FILE_NAME_SEPARATOR_FOR_OVERRULE = "_";

        /// <summary>
        /// Shared by this class and the tracing subclass through ConfigurationFactoryInstance;
        /// whichever Instance getter runs last decides the concrete type.
        /// </summary>
        private static ConfigurationFactoryConfigFiles _configurationFactory;
        /// <summary>
        /// Created lazily by GetConfigurationFileOverrulableInfo; every path and file name override
        /// is stored here and read again each time a plugin's file map is built.
        /// </summary>
        private ConfigurationPathOverrulableInfo _mConfigurationPathOverrulableInfo;

        class ConfigurationPathOverrulableInfo
        {
            /// <summary>
            /// Gets or sets the local user configuration folder path.
            /// </summary>
            /// <value>
            /// The local user configuration folder path.
            /// </value>
            public string LocalUserConfigFolderPath { get; set; }

            /// <summary>
            /// Gets or sets the local user configuration file name part.
            /// To be used to overrule the default file name which uses CONFIG_USER_LOCAL_LEVEL_NAME as its base name part.
            /// Note: The file name overrule is part after "_" because the actual configuration file prefix handling requires always '{configuration-file-prefix}_{customer-specific-part}'.
            /// </summary>
            /// <value>
            /// The local user configuration file name part.
            /// </value>
            public string LocalUserConfigFileNamePart { get; set; }

            /// <summary>
            /// Gets or sets the roaming user configuration folder path.
            /// </summary>
            /// <value>
            /// The roaming user configuration folder path.
            /// </value>
            public string RoamingUserConfigFolderPath { get; set; }

            /// <summary>
            /// Gets or sets the roaming user configuration file name part.
            /// To be used to overrule the default file name which uses CONFIG_USER_ROAMING_LEVEL_NAME as its base name part.
            /// Note: The file name overrule is part after "_" because the actual configuration file prefix handling requires always '{configuration-file-prefix}_{customer-specific-part}'.
            /// </summary>
            /// <value>
            /// The roaming user file name part.
            /// </value>
            public string RoamingUserConfigFileNamePart { get; set; }

            /// <summary>
            /// Gets or sets the exe configuration folder path.
            /// </summary>
            /// <value>
            /// The exe configuration folder path.
            /// </value>
            public string ExeConfigFolderPath { get; set; }

            /// <summary>
            /// Gets or sets the exe configuration file name part.
            /// To be used to overrule the default file naming scheme which uses CONFIG_APP_LEVEL_NAME as its base name part.
            /// Note: The file name overrule is part after "_" because the actual configuration file prefix handling requires always '{configuration-file-prefix}_{customer-specific-part}'.
            /// </summary>
            /// <value>
            /// The exe configuration file name part.
            /// </value>
            public string ExeConfigFileNamePart { get; set; }
        }

        /// <summary>
        /// Keyed by configuration file prefix; a plugin's file map is computed once on its first
        /// setting and then kept, so later path or name overrides do not reach a prefix already
        /// seen.
        /// </summary>
        private Dictionary<string, ConfigurationFilemap> mConfigurationFileMapsForAddins = new Dictionary<string, ConfigurationFilemap>();
        /// <summary>
        /// Keyed by the container's Prefix, which CreateConfigurationSetting expects to equal the
        /// configPrefix it looked up; otherwise the indexer read below would throw.
        /// </summary>
        private Dictionary<string, PluginConfigurationContainer> mPluginConfigContainerDict = new Dictionary<string, PluginConfigurationContainer>();


        /// <summary>
        /// Flag if defaults should be used in favor of already persisted/remote master values (of course IsDefaultRequestable has to be set to true!). 
        /// </summary>
        private bool mDefaultsAlways;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationFactoryConfigFiles"/> class.
        /// </summary>
        protected ConfigurationFactoryConfigFiles()
        {
        }

        /// <summary>
        /// Gets the instance.
        /// Ensures a configuration factory of type ConfigurationFactoryConfigFiles.
        /// If a type ConfigurationFactoryConfigFilesTracing was assigned before, this method simply returns an existing instance without further modifications.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static ConfigurationFactoryConfigFiles Instance
        {
            // Not synchronized: two threads calling this on first use can each create an instance,
            // and only the last assignment is kept.
            get
            {
                // Keeps an already assigned tracing factory, because that type derives from this
                // one.
                if (ConfigurationFactoryInstance == null)
                {
                    ConfigurationFactoryInstance = new ConfigurationFactoryConfigFiles();
                }
                return ConfigurationFactoryInstance;
            }
        }

        /// <summary>
        /// Assignment or getting of the global Cof ConfigurationFactoryInstance
        /// Protected to prevent any circumventing in the code in order to guarantee singleton only from ConfigurationFactoryConfigFiles 
        /// </summary>
        protected static ConfigurationFactoryConfigFiles ConfigurationFactoryInstance
        {
            get
            {
                return _configurationFactory;
            }
            set
            {
                _configurationFactory = value;
            }
        }

        /// <exclude />
        public ITypedSetting<T> CreateConfigurationSetting<T>(string name, T defaultValue, string configPrefix, bool publish, ConfigurationLevel configurationLevel, bool isComplex, bool isVisibleInConfigurationUi = true, bool isEncrypted = false)
        {
            // The file map has to exist before the container, since the container is built from
            // it.
            if (!this.mConfigurationFileMapsForAddins.ContainsKey(configPrefix))
            {
                ConfigurationFilemap configurationFileMap = SetupConfigurationFileMapForPlugin(configPrefix);
                this.mConfigurationFileMapsForAddins.Add(configPrefix, configurationFileMap);
            }

            if (!this.mPluginConfigContainerDict.ContainsKey(configPrefix))
            {
                ConfigurationFilemap configurationFileMap = this.mConfigurationFileMapsForAddins[configPrefix];
                PluginConfigurationContainer pluginConfigurationContainer = CreatePluginConfigurationContainer(configurationFileMap);

                // Forwards each container's request event so subscribers on the factory see
                // requests for every plugin.
                pluginConfigurationContainer.SettingRequested += (sender, e) => {
                    OnSettingRequested(e);
                };

                // Later lookups use configPrefix, so this works only while the container's Prefix
                // matches the map's prefix.
                this.mPluginConfigContainerDict.Add(pluginConfigurationContainer.Prefix, pluginConfigurationContainer);
            }

            return this.mPluginConfigContainerDict[configPrefix]
                        .GetTypedSetting<T>(name, defaultValue, configPrefix, publish, configurationLevel, isComplex, isVisibleInConfigurationUi, isEncrypted);
        }

        /// <exclude />
        public ITypedSetting<T> CreateConfigurationSetting<T>(string name, T defaultValue, string configPrefix, bool publish, ConfigurationLevel configurationLevel)
        {
            return this.CreateConfigurationSetting(name, defaultValue, configPrefix, publish, configurationLevel,
                false); // isComplex
        }

        /// <exclude />
        public ITypedSetting<string> CreateEncryptedSetting(string name, string defaultValue, string configPrefix, ConfigurationLevel configurationLevel, bool publish = false, bool isVisibleInConfigurationUi = false)
        {
            // The underlying setting is flagged as encrypted before wrapping, because
            // EncryptedSetting rejects a source without that flag.
            var setting = CreateConfigurationSetting(name, defaultValue, configPrefix, publish, configurationLevel, isComplex: false, isVisibleInConfigurationUi, isEncrypted: true);
            return EncryptedSetting.Create(setting);
        }

        /// <exclude />
        public ITypedSettingBuilder<T> CreateTypedSettingBuilder<T>(string settingName)
        {
            var builder = new TypedSettingBuilder<T>(this, settingName);
            return builder;
        }

        /// <exclude />
        public event EventHandler<ConfigurationRequestedEventArgs> SettingRequested;

        /// <exclude />
        protected virtual void OnSettingRequested(ConfigurationRequestedEventArgs e)
        {
            SettingRequested?.Invoke(this, e);
        }

        /// <summary>
        /// Creates the plugin configuration container.
        /// </summary>
        /// <param name="configFileMap">The configuration file map.</param>
        /// <returns>The new instance of PluginConfigurationContainer</returns>
        protected virtual PluginConfigurationContainer CreatePluginConfigurationContainer(ConfigurationFilemap configFileMap)
        {
            // Passes the factory's current flags; a container created later picks up whatever
            // SetRequestDefault and AlwaysSkipPersistingValues last set.
            var pluginConfigurationContainer = new PluginConfigurationContainer(configFileMap, this.mDefaultsAlways, this.mAlwaysSkipPersistingValues);
            return pluginConfigurationContainer;
        }

        /// <summary>
        /// Setups the configuration file map for plugin.
        /// </summary>
        /// <param name="configFilePrefix">The configuration file prefix.</param>
        /// <returns></returns>
        private ConfigurationFilemap SetupConfigurationFileMapForPlugin(string configFilePrefix)
        {
            // User-level folders are created when missing; the machine-wide folder is only
            // resolved, because creating it may need rights the user lacks.
            string appDataPath = EnsureFileDirectory(Environment.SpecialFolder.ApplicationData, createIfNotExists: true);
            string localAppDataPath = EnsureFileDirectory(Environment.SpecialFolder.LocalApplicationData, createIfNotExists: true);
            string allUsersProgramDataPath = EnsureFileDirectory(Environment.SpecialFolder.CommonApplicationData, createIfNotExists: false);


            // Produces one file per level, each named after the prefix, e.g. prefix "Cof" gives
            // "Cof_app.config", "Cof_user_roaming.config" and "Cof_user_local.config" unless
            // overridden.
            var fileMap = new ConfigurationFilemap(configFilePrefix)
            {
                ExeConfigFilename =
                    System.IO.Path.Combine(
                        allUsersProgramDataPath,
                        GetAppLevelFileName(configFilePrefix)),
                RoamingUserConfigFilename =
                    System.IO.Path.Combine(
                        appDataPath,
                        GetRoamingFileName(configFilePrefix)),
                LocalUserConfigFilename =
                    System.IO.Path.Combine(
                        localAppDataPath,
                            GetLocalFileName(configFilePrefix))
            };
            return fileMap;
        }

        /// <summary>
        /// Gets the ConfigurationPathOverrulableInfo.
        /// Instantiates it when not existing.
        /// </summary>
        /// <returns></returns>
        private ConfigurationPathOverrulableInfo GetConfigurationFileOverrulableInfo()
        {
            if (_mConfigurationPathOverrulableInfo == null)
            {
                _mConfigurationPathOverrulableInfo = new ConfigurationPathOverrulableInfo();
            }
            return _mConfigurationPathOverrulableInfo;
        }

        /// <summary>
        /// Ensures the configuration directory is available for the specified settings level (Program Data, %appdata% or %localappdata%).
        /// </summary>
        /// <param name="specialFolder">The special folder.</param>
        /// <param name="createIfNotExists">if set to <c>true</c> [create if not exists].</param>
        /// <returns></returns>
        protected virtual string EnsureFileDirectory(Environment.SpecialFolder specialFolder, bool createIfNotExists)
        {
            var fileOverrulableInfo = GetConfigurationFileOverrulableInfo();
            string configurationDirectoryPath = "";

            // An override for the level wins; other special folders get no override and fall
            // through to the environment folder.
            switch (specialFolder)
            {
                case Environment.SpecialFolder.ApplicationData:
                    if (!string.IsNullOrEmpty(fileOverrulableInfo.RoamingUserConfigFolderPath))
                    {
                        configurationDirectoryPath = fileOverrulableInfo.RoamingUserConfigFolderPath;
                    }
                    break;

                case Environment.SpecialFolder.LocalApplicationData:
                    if (!string.IsNullOrEmpty(fileOverrulableInfo.LocalUserConfigFolderPath))
                    {
                        configurationDirectoryPath = fileOverrulableInfo.LocalUserConfigFolderPath;
                    }

                    break;

                case Environment.SpecialFolder.CommonApplicationData:

                    if (!string.IsNullOrEmpty(fileOverrulableInfo.ExeConfigFolderPath))
                    {
                        configurationDirectoryPath = fileOverrulableInfo.ExeConfigFolderPath;
                    }

                    break;
            }

            // Without an override the folder is the special folder plus the company extension,
            // e.g. the roaming folder combined with "SAP\Cof".
            if (string.IsNullOrEmpty(configurationDirectoryPath))
            {
                string environnementSpecificConfigPath = this.GetEnvironmentFolderPath(specialFolder);
                string cofConfigExtension = this.GetConfigurationPathCompanyExtension();

                configurationDirectoryPath =
                    System.IO.Path.Combine(
                        environnementSpecificConfigPath,
                        cofConfigExtension);
            }

            // Non-short-circuit '&': Directory.Exists runs even when creation is not wanted, and
            // the result is the same as '&&'.
            if (!System.IO.Directory.Exists(configurationDirectoryPath) & createIfNotExists)
            {
                System.IO.Directory.CreateDirectory(configurationDirectoryPath);
            }

            return configurationDirectoryPath;
        }

        /// <summary>
        /// Gets the configuration environment folder path.
        /// </summary>
        /// <param name="specialFolder">The special folder.</param>
        /// <returns></returns>
        protected string GetConfigEnvironmentFolderPath(Environment.SpecialFolder specialFolder)
        {
            // Always the real special folder plus "SAP\Cof", ignoring overrides and subclass
            // changes to GetEnvironmentFolderPath.
            string environnementPath = System.Environment.GetFolderPath(specialFolder);
            string configExtension = System.IO.Path.Combine("SAP", "Cof");

            return System.IO.Path.Combine(environnementPath, configExtension);
        }

        /// <summary>
        /// Resets the cached values.
        /// </summary>
        protected void ResetCachedValues()
        {
            // Drops all file maps and containers so the next setting request rebuilds them from
            // the current folders and overrides.
            this.mConfigurationFileMapsForAddins.Clear();
            this.mPluginConfigContainerDict.Clear();
        }

        /// <summary>
        /// Gets the configuration path company extension.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetConfigurationPathCompanyExtension()
        {
            return System.IO.Path.Combine("SAP", "Cof");
        }

        /// <summary>
        /// Gets the environment folder path.
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        /// <returns></returns>
        protected virtual string GetEnvironmentFolderPath(Environment.SpecialFolder folderPath)
        {
            return System.Environment.GetFolderPath(folderPath);
        }

        /// <summary>
        /// Gets the name of the local configuration file.
        /// </summary>
        /// <param name="configFilePrefix">The configuration file prefix.</param>
        /// <returns></returns>
        protected virtual string GetLocalFileName(string configFilePrefix)
        {
            var fileOverrulableInfo = GetConfigurationFileOverrulableInfo();

            // An override replaces the whole default suffix, so it must carry its own extension.
            if (!string.IsNullOrEmpty(fileOverrulableInfo.LocalUserConfigFileNamePart))
            {
                return configFilePrefix + FILE_NAME_SEPARATOR_FOR_OVERRULE + fileOverrulableInfo.LocalUserConfigFileNamePart;
            }

            return configFilePrefix + CONFIG_USER_LOCAL_LEVEL_NAME;
        }

        /// <summary>
        /// Gets the name of the roaming configuration file.
        /// </summary>
        /// <param name="configFilePrefix">The configuration file prefix.</param>
        /// <returns></returns>
        protected virtual string GetRoamingFileName(string configFilePrefix)
        {
            var fileOverrulableInfo = GetConfigurationFileOverrulableInfo();

            if (!string.IsNullOrEmpty(fileOverrulableInfo.RoamingUserConfigFileNamePart))
            {
                return configFilePrefix + FILE_NAME_SEPARATOR_FOR_OVERRULE + fileOverrulableInfo.RoamingUserConfigFileNamePart;
            }

            return configFilePrefix + CONFIG_USER_ROAMING_LEVEL_NAME;
        }

        /// <summary>
        /// Gets the name of the application level configuration file.
        /// </summary>
        /// <param name="configFilePrefix">The configuration file prefix.</param>
        /// <returns></returns>
        protected virtual string GetAppLevelFileName(string configFilePrefix)
        {
            var fileOverrulableInfo = GetConfigurationFileOverrulableInfo();

            if (!string.IsNullOrEmpty(fileOverrulableInfo.ExeConfigFileNamePart))
            {
                return configFilePrefix + FILE_NAME_SEPARATOR_FOR_OVERRULE + fileOverrulableInfo.ExeConfigFileNamePart;
            }

            return configFilePrefix + CONFIG_APP_LEVEL_NAME;
        }

        /// <summary>
        /// Gets the configuration file maps for addins.
        /// </summary>
        /// <returns></returns>
        protected Dictionary<string, ConfigurationFilemap> GetConfigurationFileMapsForAddins()
        {
            return this.mConfigurationFileMapsForAddins;
        }

        /// <summary>
        /// Ensures that all pre-existing outdated setting definitions from the persisted configuration files are removed from runtime and the outdated definitions are removed from the config file as well.
        /// Does that also for Admin Requiring/Remote Master Configuration if they're not known or not yet loaded etc.
        /// </summary>
        /// <param name="alsoSortAdminRequiringConfiguration"></param>
        public void SortAllPersistedConfiguration(bool alsoSortAdminRequiringConfiguration)
        {
            // Only containers already created at this point are sorted; prefixes that have not
            // produced a setting yet are left out.
            foreach (KeyValuePair<string, PluginConfigurationContainer> keyValuePair in this.mPluginConfigContainerDict)
            {
                keyValuePair.Value.SortPersistedDocument(alsoSortAdminRequiringConfiguration);
            }
        }

        /// <exclude />
        public void SetListTypedSettings(List<ISettingGenericValueIndependentData> listOfSettings)
        {
            // Splits the settings by prefix so each container receives only its own.
            var listOfDictionaries = from s in listOfSettings
                                     group s by s.ConfigFilePrefix into g
                                     select g;
            foreach (var entryRow in listOfDictionaries)
            {
                // Settings whose prefix has no container yet are silently dropped.
                if (this.mPluginConfigContainerDict.ContainsKey(entryRow.Key))
                {
                    this.mPluginConfigContainerDict[entryRow.Key].SetListTypedSettings(entryRow.ToList<ISettingGenericValueIndependentData>());
                }
            }
        }

        /// <exclude />
        public void SetRequestDefault(bool defaultsAlways)
        {
            // Never true, since the dictionary is set at construction and never reassigned.
            if (this.mPluginConfigContainerDict == null)
            {
                return;
            }

            foreach (var pluginConfigurationContainer in this.mPluginConfigContainerDict.Values)
            {
                pluginConfigurationContainer.SetRequestDefault(defaultsAlways);
            }
            // Stored after updating existing containers so containers created later start with the
            // same value.
            this.mDefaultsAlways = defaultsAlways;
        }

        /// <summary>
        /// forces every configuration container to not persist any loaded or default values the tools/addins might load during runtime
        /// </summary>
        private bool mAlwaysSkipPersistingValues;
        /// <summary>
        /// Read only when a container is created, so changing it does not affect containers that
        /// already exist.
        /// </summary>
        public bool AlwaysSkipPersistingValues
        {
            get => this.mAlwaysSkipPersistingValues;
            set => this.mAlwaysSkipPersistingValues = value;
        }

        /// <summary>
        /// For ConfigurationLevel.Machine, allows to overwrite the file path (passing already the resolved value for env variables)
        /// Needs to be called before TraceLog.Info, otherwise ConfigurationLevel.Machine is reused
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        public void SetProgramDataConfigFolderPath(string folderPath)
        {
            // Takes effect only for prefixes whose file map has not been built yet.
            var fileOverrulableInfo = GetConfigurationFileOverrulableInfo();
            fileOverrulableInfo.ExeConfigFolderPath = folderPath;
        }

        /// <summary>
        /// For ConfigurationLevel.Roaming, allows to overwrite the file path (passing already the resolved value for env variables)
        /// Needs to be called before TraceLog.Info, otherwise ConfigurationLevel.Roaming is reused
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        public void SetAppDataConfigFolderPath(string folderPath)
        {
            var fileOverrulableInfo = GetConfigurationFileOverrulableInfo();
            fileOverrulableInfo.RoamingUserConfigFolderPath = folderPath;
        }

        /// <summary>
        /// For ConfigurationLevel.Local, allows to overwrite the file path (passing already the resolved value for env variables)
        /// Needs to be called before TraceLog.Info, otherwise ConfigurationLevel.Local is reused
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        public void SetLocalAppDataConfigFolderPath(string folderPath)
        {
            var fileOverrulableInfo = GetConfigurationFileOverrulableInfo();
            fileOverrulableInfo.LocalUserConfigFolderPath = folderPath;
        }

        /// <summary>
        /// For ConfigurationLevel.Machine, allows to overwrite the file name part itself
        /// Needs to be called before TraceLog.Info, otherwise ConfigurationLevel.Machine is reused
        /// Note: The file name overrule is part after "_" because the actual configuration file prefix handling requires always '{configuration-file-prefix}_{customer-specific-part}'.
        /// </summary>
        /// <param name="fileNamePart">The file name.</param>
        public void SetProgramDataConfigFileNamePart(string fileNamePart)
        {
            // Used as the part after the separator, so "x.config" gives "{prefix}_x.config".
            var fileOverrulableInfo = GetConfigurationFileOverrulableInfo();
            fileOverrulableInfo.ExeConfigFileNamePart = fileNamePart;
        }

        /// <summary>
        /// For ConfigurationLevel.Roaming, allows to overwrite the file name part itself
        /// Needs to be called before TraceLog.Info, otherwise ConfigurationLevel.Roaming is reused
        /// Note: The file name overrule is part after "_" because the actual configuration file prefix handling requires always '{configuration-file-prefix}_{customer-specific-part}'.
        /// </summary>
        /// <param name="fileNamePart">The file name.</param>
        public void SetAppDataConfigFileNamePart(string fileNamePart)
        {
            var fileOverrulableInfo = GetConfigurationFileOverrulableInfo();
            fileOverrulableInfo.RoamingUserConfigFileNamePart = fileNamePart;
        }

        /// <summary>
        /// For ConfigurationLevel.Local, allows to overwrite the file name itself
        /// Needs to be called before TraceLog.Info, otherwise ConfigurationLevel.Local is reused
        /// Note: The file name overrule is part after "_" because the actual configuration file prefix handling requires always '{configuration-file-prefix}_{customer-specific-part}'.
        /// </summary>
        /// <param name="fileNamePart">The file name.</param>
        public void SetLocalAppDataConfigFileNamePart(string fileNamePart)
        {
            var fileOverrulableInfo = GetConfigurationFileOverrulableInfo();
            fileOverrulableInfo.LocalUserConfigFileNamePart = fileNamePart;
        }
    }
}
