/*
 * Wraps a double typed setting for the configuration browser. The value edited in the UI is
 * buffered locally and reaches the setting only in SaveValue, which first moves the setting to the
 * chosen level when admin changes are allowed. IsDirty compares the buffer and level with the
 * setting. Int32 limits are handed to the editor as input bounds.
 */
using System;
using System.Windows.Controls;
using DrameVel.Cof.CoreExt.UI.Configuration.ViewModels;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Models
{
	public class SettingDoubleWrap : SettingWrapBase
	{
		private readonly ITypedSetting<double> _setting;
		private double _valueToStore;

		public SettingDoubleWrap(ITypedSetting<double> setting, bool allowAdminChanges, SingleSettingControlVisibilityViewModel singleSettingControlVisibilityViewModel)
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
		/// 10 matches the digit count of 2147483647, the largest value MaxInputValue reports.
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
				// Any object with numeric text works, e.g. a boxed int 3 gives "3" and then 3.0.
				// The text must suit the current culture or Parse throws FormatException.
				_valueToStore = double.Parse(value.ToString());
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
		/// Only with admin rights is the setting pointed to the chosen level; the value assignment
		/// always follows.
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
				// Double Equals treats NaN as equal to NaN, unlike ==, so an untouched NaN value
				// does not count as dirty.
				return !_setting.Value.Equals(_valueToStore)
					|| _setting.ConfigurationLevel != this.ConfigurationLevelDefinedToStore; // in this case the setting needs to be saved to another file
			}
		}

		public override string TypeName
		{
			get
			{
				return "Double";
			}
		}
	}

}
