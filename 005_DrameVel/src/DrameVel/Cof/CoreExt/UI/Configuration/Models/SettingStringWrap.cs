/*
 * Edits a string setting through a local buffer. The UI reads and writes ValueUntyped, which
 * touches only the buffer. SaveValue later pushes the buffer to the setting, first moving the
 * setting to the chosen configuration level when admin changes are allowed.
 */
using DrameVel.Cof.CoreExt.UI.Configuration.ViewModels;
using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Models
{
    public class SettingStringWrap : SettingWrapBase
    {
        private readonly ITypedSetting<string> _setting;

        private string _valueToStore;

        public SettingStringWrap(
            ITypedSetting<string> setting,
            bool allowAdminChanges,
            SingleSettingControlVisibilityViewModel singleSettingControlVisibilityViewModel)
            : base(
                setting.Name,
                setting.ConfigurationLevel,
                setting.AllowUserChange,
                singleSettingControlVisibilityViewModel,
                allowAdminChanges,
                setting.ConfigFilePrefix,
                setting.ReadInformation)
        {
            _setting = setting;
            _valueToStore = _setting.Value;
        }

        public override object ValueUntyped
        {
            get
            {
                return _valueToStore;
            }

            set
            {
                // Throws InvalidCastException for a non-string; null passes.
                _valueToStore = (string)value;
            }
        }

        public override object DefaultValueUntyped
        {
            get
            {
                return _setting.DefaultValue;
            }
        }

        public override void SaveValue()
        {
            if (AllowAdminChanges)
            {
                // Runs before the value assignment; without admin rights the setting's level is
                // left as it was.
                _setting.UpdateConfigurationLevelToReadFrom(ConfigurationLevelDefinedToStore);
            }

            _setting.Value = _valueToStore;
        }

        public override bool IsDirty
        {
            get
            {
                // String != compares contents, and a changed level alone also counts as dirty, for
                // example the same text with the store level moved away from the loaded level.
                return _setting.Value != _valueToStore || _setting.ConfigurationLevel != ConfigurationLevelDefinedToStore;
            }
        }

        public override string TypeName
        {
            get
            {
                return "String";
            }
        }
    }
}
