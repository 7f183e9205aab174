/*
 * Base for the editable setting wrappers. The constructor copies a setting's name, permissions and
 * read metadata, then derives the load location and the configuration levels offered for
 * selection. Subclasses hold the value buffer, the dirty check and the save.
 * ConfigurationLevelDefined is the level the UI edits; its setter copies each change into
 * ConfigurationLevelDefinedToStore, which subclasses compare with the setting's own level and use
 * when saving.
 */
using DrameVel.Cof.CoreExt.UI.Configuration.ViewModels;
using DrameVel.Cof.Interfaces.Configuration;
using System.Collections.Generic;
using System.Linq;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Models
{
    public abstract class SettingWrapBase
    {
        private IConfigReadInformation _readInformation;

        /// <summary>
        /// The level a subclass saves to; within this class it is written only through
        /// ConfigurationLevelDefined's setter.
        /// </summary>
        private ConfigurationLevel _configurationLevelDefinedToStore;

        private ConfigurationLevel _configurationLevelDefined;

        private SingleSettingControlVisibilityViewModel _singleSettingControlVisibilityViewModel;

        public SingleSettingControlVisibilityViewModel SingleSettingControlVisibilityViewModel
        {
            get
            {
                return _singleSettingControlVisibilityViewModel;
            }

            private set
            {
                _singleSettingControlVisibilityViewModel = value;
            }
        }

        public abstract object ValueUntyped { get; set; }

        public abstract object DefaultValueUntyped { get; }

        public string LoadLocationText { get; set; }

        public string ConfigPrefixLabelText { get; set; }

        public string AllowedConfigurationLevelLabelText { get; set; }

        public string LoadLocationLabelText { get; set; }

        public string PublishLabelText { get; set; }

        public string TypeNameLabelText { get; set; }

        public string DefaultValueText { get; set; }

        public string SettingName { get; private set; }

        public string ConfigFilePrefix { get; private set; }

        public bool AllowUserChange { get; private set; }

        public bool AllowAdminChanges { get; private set; }

        public string LoadLocation { get; set; }

        public bool IsCreatedFromDefault { get; set; }

        public bool Publish { get; private set; }

        public Registration RegistrationMode { get; set; }

        public ConfigurationLevel ConfigurationLevelDefined
        {
            get
            {
                return this._configurationLevelDefined;
            }

            set
            {
                // The store level is copied only on a real change. At construction both fields
                // start at the enum's default, so passing that default skips the body and leaves
                // them equal anyway.
                if (_configurationLevelDefined != value)
                {
                    _configurationLevelDefined = value;
                    ConfigurationLevelDefinedToStore = value;
                }
            }
        }

        protected ConfigurationLevel ConfigurationLevelDefinedToStore
        {
            get
            {
                return this._configurationLevelDefinedToStore;
            }

            set
            {
                this._configurationLevelDefinedToStore = value;
            }
        }

        public List<ConfigurationLevel> AllAllowedConfigurationLevels { get; private set; }

        public abstract bool IsDirty { get; }

        public abstract string TypeName { get; }

        /// <summary>
        /// Value editing is open when either admin changes or user changes are allowed; a subclass
        /// may override this.
        /// </summary>
        public virtual bool IsValueControlEnabled => AllowAdminChanges || AllowUserChange;

        public bool IsConfigurationLevelsControlEnabled => AllowAdminChanges;

        public SettingWrapBase(
            string settingName,
            ConfigurationLevel configurationLevelDefined,
            bool allowUserChange,
            SingleSettingControlVisibilityViewModel singleSettingControlVisibilityViewModel,
            bool allowAdminChanges,
            string configFilePrefix,
            IConfigReadInformation readInformation)
        {
            SettingName = settingName;
            AllowUserChange = allowUserChange;
            SingleSettingControlVisibilityViewModel = singleSettingControlVisibilityViewModel;
            AllowAdminChanges = allowAdminChanges;
            ConfigFilePrefix = configFilePrefix;
            this._readInformation = readInformation;

            // readInformation must not be null; a null or empty load path falls back to
            // LoadLocationText.
            LoadLocation = string.IsNullOrEmpty(readInformation.LocationLoadedFromPath) ? LoadLocationText : readInformation.LocationLoadedFromPath;

            RegistrationMode = readInformation.RegistrationMode;

            // The requested level, not the defined one, bounds the selectable levels below.
            var configurationLevelRequested = readInformation.ConfigurationLevelRequested;

            // Goes through the property setter, so the store level is set too.
            ConfigurationLevelDefined = configurationLevelDefined;

            List<ConfigurationLevel> allowedConfigurationLevels = GetPossibleRegistrationValues(configurationLevelRequested);

            AllAllowedConfigurationLevels = allowedConfigurationLevels;

            IsCreatedFromDefault = readInformation.IsCreatedFromDefault;

            Publish = readInformation.Publish;
        }

        public abstract void SaveValue();

        /// <summary>
        /// Keeps every declared level whose value is at least the given one, in GetValues order
        /// (ascending by value); with values 0, 1, 2 and a requested 1, the list is 1, 2.
        /// </summary>
        private List<ConfigurationLevel> GetPossibleRegistrationValues(ConfigurationLevel configurationLevelDefined)
        {
            var configurationLevels = ((ConfigurationLevel[])ConfigurationLevel.GetValues(typeof(ConfigurationLevel))).ToList();

            return configurationLevels.Where(x => x >= configurationLevelDefined).ToList();
        }
    }
}
