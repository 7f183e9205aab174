/*
 * Wraps an enum setting through an EnumSettingChange helper, so the browser handles enums without
 * knowing their type. The current value is buffered as an object, and the helper supplies the list
 * of value strings for the choice list. SaveValue gives the buffered object back to the helper.
 * The edited value can arrive as text through CurrentEnumValue or as an integer through
 * ValueUntyped.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using DrameVel.Cof.CoreExt.UI.Configuration.Helpers;
using DrameVel.Cof.CoreExt.UI.Configuration.ViewModels;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Models
{
	public class SettingEnumWrap : SettingWrapBase
	{
		private readonly EnumSettingChange _enumSettingChange;
		private object _valueToStore;
		/// <summary>
		/// Filled once in the constructor; later changes to the enum's values are not picked up.
		/// </summary>
		private readonly List<string> _allEnumValues;

		public SettingEnumWrap(EnumSettingChange enumSettingChange, bool allowAdminChanges, SingleSettingControlVisibilityViewModel singleSettingControlVisibilityViewModel)
			: base(enumSettingChange.Name, enumSettingChange.ConfigurationLevel, enumSettingChange.AllowUserChange, singleSettingControlVisibilityViewModel, allowAdminChanges, enumSettingChange.ConfigFilePrefix, enumSettingChange.ReadInformation)
		{
			_enumSettingChange = enumSettingChange;
			_valueToStore = enumSettingChange.GetValue();
			_allEnumValues = _enumSettingChange.GetAllEnumValues();
		}

		/// <summary>
		/// The getter gives the text of whatever object is buffered. The setter stores the string
		/// as is, while ValueUntyped stores a parsed int, so the buffered object's type depends on
		/// which property was set last.
		/// </summary>
		public string CurrentEnumValue
		{
			get
			{
				return _valueToStore.ToString();
			}
			set
			{
				_valueToStore = value;
			}
		}

		public IReadOnlyCollection<string> AllEnumValues
		{
			get
			{
				// A new read-only wrapper over the same list is returned on each call, so callers
				// cannot change the list.
				return _allEnumValues.AsReadOnly();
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
				// Integer text or a boxed number gives an int, e.g. "2" becomes 2; a member name
				// such as "Red" makes int.Parse throw FormatException.
				_valueToStore = int.Parse(value.ToString());
			}
		}

		public override object DefaultValueUntyped
		{
			get
			{
				return _enumSettingChange.DefaultValueUntyped;
			}
		}

		/// <summary>
		/// The level is switched only with admin rights, before the buffered object is handed to
		/// the helper.
		/// </summary>
		public override void SaveValue()
		{
			if (AllowAdminChanges)
			{
				_enumSettingChange.UpdateConfigurationLevelToReadFrom(ConfigurationLevelDefinedToStore);
			}
			_enumSettingChange.SetValue(_valueToStore);
		}

		public override bool IsDirty
		{
			get
			{
				return _enumSettingChange.GetValue() != _valueToStore
					   || _enumSettingChange.ConfigurationLevel != this.ConfigurationLevelDefinedToStore;  // in this case the setting needs to be saved to another file
			}
		}

		public override string TypeName
		{
			get
			{
				// For an enum type name Mode this gives "Enum: Mode".
				return "Enum: " + _enumSettingChange.EnumTypeName;
			}
		}
	}
}
