/*
 * Wraps a decimal typed setting for the configuration browser. The edited value stays in a local
 * buffer until SaveValue writes it, together with the chosen configuration level when admin
 * changes are allowed. IsDirty compares the buffer and level with the setting. The editor reads
 * its input bounds from the three int properties.
 */
using System;
using System.Windows.Controls;
using DrameVel.Cof.CoreExt.UI.Configuration.ViewModels;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Models
{
	public class SettingDecimalWrap : SettingWrapBase
	{
		private readonly ITypedSetting<decimal> _setting;
		private decimal _valueToStore;

		public SettingDecimalWrap(ITypedSetting<decimal> setting, bool allowAdminChanges, SingleSettingControlVisibilityViewModel singleSettingControlVisibilityViewModel)
			: base(setting.Name, setting.ConfigurationLevel, setting.AllowUserChange, singleSettingControlVisibilityViewModel, allowAdminChanges, setting.ConfigFilePrefix, setting.ReadInformation)
		{
			_setting = setting;
			_valueToStore = setting.Value;
		}

		/// <summary>
		/// The bounds given to the editor are the Int32 range, not the decimal range.
		/// </summary>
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
		/// 10 equals the number of digits in Int32.MaxValue, 2147483647.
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
			// The value goes through its text in the current culture, so a boxed double 1.5
			// becomes "1.5" and then 1.5m. Null throws NullReferenceException and non-numeric text
			// throws FormatException.
			set
			{
				// seems to be the only working way to parse the decimal, not the double value
				_valueToStore = decimal.Parse(value.ToString());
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
		/// The level switch is done only with admin rights; the buffered value is assigned either
		/// way.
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
				// Decimal Equals compares numeric value, so 1.50m against 1.5m is not dirty.
				return !_setting.Value.Equals(_valueToStore)
					|| _setting.ConfigurationLevel != this.ConfigurationLevelDefinedToStore; // in this case the setting needs to be saved to another file
			}
		}

		public override string TypeName
		{
			get
			{
				return "Decimal";
			}
		}
	}
}
