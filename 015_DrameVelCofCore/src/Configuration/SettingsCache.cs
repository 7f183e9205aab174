/*
 * Keeps two in-memory stores: per-level maps from setting name to setting object, and one map from
 * upper-cased name to registered meta information. Meta lookups ignore case because names are
 * upper-cased both when stored and when looked up, while the per-level maps use names exactly as
 * given. Type and allowed-level queries only answer for names passed in earlier through
 * FillMetaInformation. Settings are added per level, read back by casting to TypedSetting<T>, and
 * replaced in place on levels that already exist.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Core.Configuration
{
    internal class SettingsCache
    {
        // Stores all already loaded configuration settings at different configuration levels and prefixes.
        // The setting is stored as an Object, because otherwise it would be only possible to store the base type
        // ITypedSetting<object>  at this point.
        // The access of such an object will then be performed by using dynamic calls against the base, if
        // the type of the setting shall be determined.
        private IDictionary<ConfigurationLevel, IDictionary<string, object>> mSettingByLevels = new Dictionary<ConfigurationLevel, IDictionary<string, object>>();

        // Contains meta information about the registered setting
        readonly Dictionary<string, SettingMetaInfo> mSettingsMetaInformationDict = new Dictionary<string, SettingMetaInfo>();
        
        /// <summary>
        /// When two entries share a name apart from case, the first one stays and later ones are
        /// dropped without notice; a null Name throws at ToUpper.
        /// </summary>
        public void FillMetaInformation(List<SettingMetaInfo> configSections)
        {
            foreach (SettingMetaInfo configSection in configSections)
            {
                string upperCaseName = configSection.Name.ToUpper();
                if (!mSettingsMetaInformationDict.ContainsKey(upperCaseName))
                {
                    mSettingsMetaInformationDict.Add(upperCaseName, configSection);
                }
            }
        }

        public bool ContainsSettingForLevel(ConfigurationLevel level, string name)
        {
            if (!mSettingByLevels.ContainsKey(level))
            {
                return false;
            }

            return mSettingByLevels[level].ContainsKey(name);
        }

        /// <summary>
        /// Each level's dictionary is created on first use. If the name is already on the level and
        /// the stored setting is Equals-equal, a warning is traced and nothing changes; if the
        /// stored setting differs, Dictionary.Add throws ArgumentException. TypedSetting equality
        /// ignores the current value, so a second instance with the same name, prefix, default and
        /// flags counts as already cached.
        /// </summary>
        public void AddSettingByLevel<T>(TypedSetting<T> setting, ConfigurationLevel level)
        {
            if (!mSettingByLevels.ContainsKey(level))
            {
                mSettingByLevels.Add(level, new Dictionary<string, object>());
            }
            object o;
            if (mSettingByLevels[level].TryGetValue(setting.Name, out o) && Equals(o, setting))
            {
                // setting already in cache
                Trace.TraceWarning("The setting " + setting.Name + " has already been cached");
                return;
            }

            mSettingByLevels[level].Add(setting.Name, setting);
        }

        /// <summary>
        /// Returns null when the level or the name is missing. The cast throws InvalidCastException
        /// if the stored setting has another T, e.g. a TypedSetting&lt;string&gt; requested as int.
        /// </summary>
        public TypedSetting<T> GetSettingByLevel<T>(string name, ConfigurationLevel configurationRequestLevel)
        {
            if (!mSettingByLevels.ContainsKey(configurationRequestLevel))
            {
                return null;
            }

            TypedSetting<T> setting = null;
            if (mSettingByLevels[configurationRequestLevel].ContainsKey(name))
            {
                setting = (TypedSetting<T>) mSettingByLevels[configurationRequestLevel][name];
            }

            return setting;
        }

        /// <summary>
        /// Does nothing on a level that has never been added to; on an existing level the indexer
        /// replaces the entry or adds it if the name is new.
        /// </summary>
        public void SwitchSettingOnLevel<T>(TypedSetting<T> setting, ConfigurationLevel level)
        {
            if (!mSettingByLevels.ContainsKey(level))
            {
                return;
            }

            mSettingByLevels[level][setting.Name] = setting;
        }

        /// <summary>
        /// The name is upper-cased to match the keys written by FillMetaInformation, so "foo" finds
        /// an entry registered as "Foo".
        /// </summary>
        public string GetTypeFromSettingsMetaInformation(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("Settings name must not be NULL or empty");
            }

            name = name.ToUpper();
            if (!mSettingsMetaInformationDict.ContainsKey(name))
            {
                throw new ApplicationException("Setting " + name + " is not registered");
            }

            return mSettingsMetaInformationDict[name].SettingTypeName;
        }

        /// <summary>
        /// The field is readonly and set at construction, so in practice this is true once at least
        /// one meta entry has been stored.
        /// </summary>
        public bool IsMetaInfoLoaded => mSettingsMetaInformationDict != null && mSettingsMetaInformationDict.Count > 0;

        public bool IsSettingRegisteredCurrently(string settingName)
        {
            if (string.IsNullOrEmpty(settingName))
            {
                return false;
            }

            return mSettingsMetaInformationDict.ContainsKey(settingName.ToUpper());
        }

        /// <summary>
        /// Returns false and leaves allowedLevel at the enum default when the name is unregistered;
        /// a null name throws at ToUpper.
        /// </summary>
        public bool GetAllowedConfigurationLevelFromSettingsMetaInformation(string settingName, out ConfigurationLevel allowedLevel)
        {
            allowedLevel = default(ConfigurationLevel);
            settingName = settingName.ToUpper();
            if (!mSettingsMetaInformationDict.ContainsKey(settingName))
            {
                return false;
            }

            allowedLevel = mSettingsMetaInformationDict[settingName].ConfigLevel;
            return true;
        }
    }
}
