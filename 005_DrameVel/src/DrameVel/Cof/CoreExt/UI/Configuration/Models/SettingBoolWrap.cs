/*
 * Wraps a boolean typed setting for the configuration browser. Edits are buffered in a local
 * value, compared with the setting to report whether a save is needed, and written back only in
 * SaveValue. Name, level, prefix and read information go to the base wrapper straight from the
 * setting.
 */
using System.Windows.Controls;
using DrameVel.Cof.CoreExt.UI.Configuration.ViewModels;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Models
{
	public class SettingBoolWrap : SettingWrapBase
	{
		private readonly ITypedSetting<bool> _setting;
		private bool _valueToStore;

		public SettingBoolWrap(ITypedSetting<bool> setting, bool allowAdminChanges, SingleSettingControlVisibilityViewModel singleSettingControlVisibilityViewModel)
			: base(setting.Name, setting.ConfigurationLevel, setting.AllowUserChange, singleSettingControlVisibilityViewModel, allowAdminChanges, setting.ConfigFilePrefix, setting.ReadInformation)
		{
			_setting = setting;
			_valueToStore = setting.Value;
		}

		public override object ValueUntyped
		{
			get
			{
				return _valueToStore;
			}
			set
			{
				// Throws InvalidCastException unless the object is a boxed bool.
				_valueToStore = (bool)value;
			}
		}

		public override object DefaultValueUntyped
		{
			get
			{
				return _setting.DefaultValue;
			}
		}

		/// <summary>
		/// The setting is moved to the chosen configuration level only when admin changes are
		/// allowed; the buffered value is assigned in every case.
		/// </summary>
		public override void SaveValue()
		{
			if (AllowAdminChanges)
			{
				_setting.UpdateConfigurationLevelToReadFrom(ConfigurationLevelDefinedToStore);
			}

			// ReSharper disable once PossibleInvalidCastExceptionInFormattingMethod
			_setting.Value = _valueToStore;
		}

		public override bool IsDirty
		{
			get
			{
				// For example, an untouched value whose chosen level moved from Machine to Roaming
				// still counts as dirty.
				return _setting.Value != _valueToStore
					|| _setting.ConfigurationLevel != this.ConfigurationLevelDefinedToStore; // in this case the setting needs to be saved to another file
			}
		}

		public override string TypeName
		{
			get
			{
				return "Bool";
			}
		}
	}
}
