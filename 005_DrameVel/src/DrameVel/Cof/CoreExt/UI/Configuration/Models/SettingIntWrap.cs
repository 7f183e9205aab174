/*
 * Wraps an int typed setting for the configuration browser. Edits are held in a local value until
 * SaveValue writes it, and the chosen configuration level is applied as well when admin changes
 * are allowed. IsDirty compares the held value and level with the setting. The int properties give
 * the editor its full Int32 range and a ten-character input limit.
 */
using System;
using System.Windows.Controls;
using DrameVel.Cof.CoreExt.UI.Configuration.ViewModels;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Models
{
	public class SettingIntWrap : SettingWrapBase
	{
		private readonly ITypedSetting<int> _setting;
		private int _valueToStore;

		public SettingIntWrap(ITypedSetting<int> setting, bool allowAdminChanges, SingleSettingControlVisibilityViewModel singleSettingControlVisibilityViewModel)
			: base(setting.Name, setting.ConfigurationLevel, setting.AllowUserChange, singleSettingControlVisibilityViewModel, allowAdminChanges, setting.ConfigFilePrefix, setting.ReadInformation)
		{
			_setting = setting;
			_valueToStore = setting.Value;
		}

		public int MaxInputValue
		{
			get
			{
				return Int32.MaxValue;
			}
		}

		public int MinInputValue
		{
			get
			{
				return Int32.MinValue;
			}
		}

		/// <summary>
		/// 10 is the digit count of Int32.MaxValue, 2147483647; the sign of Int32.MinValue would
		/// need an eleventh character.
		/// </summary>
		public int MaxInputLength
		{
			get
			{
				return 10;
			}
		}

		public override object ValueUntyped
		{
			get
			{
				return _valueToStore;
			}
			set
			{
				// Takes a boxed int or integer text: "12" gives 12, "1.5" throws FormatException
				// and "3000000000" throws OverflowException.
				_valueToStore = int.Parse(value.ToString());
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
		/// The setting is moved to the chosen level only when admin changes are allowed; the value
		/// assignment always follows.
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
				// Plain int comparison; any edit that returns to the original number leaves the
				// wrapper clean.
				return _setting.Value != _valueToStore
					|| _setting.ConfigurationLevel != this.ConfigurationLevelDefinedToStore; // in this case the setting needs to be saved to another file
			}
		}

		public override string TypeName
		{
			get
			{
				return "Int32";
			}
		}
	}
}
