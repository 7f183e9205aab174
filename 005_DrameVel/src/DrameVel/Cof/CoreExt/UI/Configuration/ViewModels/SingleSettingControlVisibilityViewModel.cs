/*
 * Decides whether one setting's control is shown, from the state of all prefix filter check boxes.
 * It keeps the filter models and the setting data it was built with. It listens to each box and
 * raises a change notification for Visible whenever a box's IsChecked changes. Visible has no
 * stored value: its getter asks every box, so bindings re-read the current result.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DrameVel.Cof.CoreExt.UI.Configuration.Models;
using DrameVel.Cof.Interfaces.Configuration;
using GalaSoft.MvvmLight;

namespace DrameVel.Cof.CoreExt.UI.Configuration.ViewModels
{
	public class SingleSettingControlVisibilityViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Shared with the filter boxes, which are owned by the caller and may feed several
		/// settings at once.
		/// </summary>
		private List<FilterCheckBoxViewModel> _filterCheckBoxViewModels;
		private readonly ISettingGenericValueIndependentData _settingGenericValueIndependentData;

		public SingleSettingControlVisibilityViewModel(List<FilterCheckBoxViewModel> filterCheckBoxViewModels,
			ISettingGenericValueIndependentData settingGenericValueIndependentData)
		{
			_filterCheckBoxViewModels = filterCheckBoxViewModels;
			_settingGenericValueIndependentData = settingGenericValueIndependentData;

			// Handlers are attached once here; the boxes hold references to this object while
			// subscribed.
			foreach (var item in _filterCheckBoxViewModels)
			{
				item.PropertyChanged += FilterCheckBoxViewModel_PropertyChanged;
			}
		}

		/// <summary>
		/// Other property names are ignored, so a label change does not make bindings re-evaluate
		/// visibility.
		/// </summary>
		private void FilterCheckBoxViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != nameof(FilterCheckBoxViewModel.IsChecked))
			{
				return;
			}

			// The assigned value is discarded; the assignment only raises PropertyChanged so
			// bindings call the getter again.
			Visible = true;
		}

		public bool Visible
		{
			get
			{
				// Shown only if every box passes the setting; e.g. "Cof" checked and "Ao"
				// unchecked without callbacks gives false. An empty list gives true.
				return _filterCheckBoxViewModels.TrueForAll(x => x.CheckVisibility(_settingGenericValueIndependentData));
			}
			// Private so only the check box handler can trigger a refresh.
			private set
			{
				OnPropertyChanged(nameof(Visible));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// Copying the handler first means a handler removed on another thread after the null
			// check is still safe to call.
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

}
