/*
 * Backs one filter check box with a label and a checked state that notifies bindings. It also
 * decides whether a given setting passes this filter, either from the checked state alone or from
 * an optional callback that sees both the setting and the checked state.
 */
using System;
using System.Runtime.CompilerServices;
using DrameVel.Cof.Interfaces.Configuration;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Models
{
	public class FilterCheckBoxViewModel : ViewModelBase
	{
		private bool _isChecked;
		private readonly Func<ISettingGenericValueIndependentData, bool, bool> _checkVisibilityCallback;

		public FilterCheckBoxViewModel(string labelText, bool isChecked, Func<ISettingGenericValueIndependentData, bool, bool> checkVisibilityCallback = null)
		{
			// IsChecked goes through the property, so the initial value already uses the same
			// notifying path as later changes.
			IsChecked = isChecked;
			LabelText = labelText;
			_checkVisibilityCallback = checkVisibilityCallback;
		}

		public string LabelText { get; private set; }

		public bool IsChecked
		{
			get
			{
				return _isChecked;
			}
			set
			{
				// MvvmLight's Set raises PropertyChanged for IsChecked only when the value really
				// changes; false means no message is broadcast.
				Set<bool>(ref _isChecked, value, false, "IsChecked");
			}
		}

		/// <summary>
		/// With a callback the result is whatever it returns for this setting and the current
		/// IsChecked, so one box can hide some settings and keep others.
		/// </summary>
		public bool CheckVisibility(ISettingGenericValueIndependentData settingGenericValueIndependentData)
		{
			if (_checkVisibilityCallback == null)
			{
				return IsChecked;
			}

			return _checkVisibilityCallback(settingGenericValueIndependentData, IsChecked);
		}
	}

}
