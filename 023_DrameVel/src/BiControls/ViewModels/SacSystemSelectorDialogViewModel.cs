/*
 * Backs a dialog for picking a cloud system from the stored connections, and for adding, editing
 * and deleting those connections. The list is loaded from the cloud data source helper at
 * construction. It preselects the system saved as last selected, or else the first one. Add and
 * edit go through the connection dialog service, then persist through the helper before the list
 * changes; delete asks for confirmation first. OK saves the chosen SystemId as the new last
 * selection and closes with DialogResult true, or starts the add flow when the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.ui;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;
using BiControls.UiServices;

namespace BiControls.ViewModels
{
	/// <summary>
	/// The view model for the dialog to choose a SAP Analytics Cloud system.
	/// </summary>
	public class SacSystemSelectorDialogViewModel : CloseableViewModel, ISupportDialogResult
	{
		private readonly ICloudDataSourceHelper _cloudDataSourceHelper;

		private readonly ISacConnectionDialogService _sacConnectionDialogService;

		private readonly IWarningDialogService _warningDialogService;

		private readonly ISacConfiguration _sacConfiguration;

		private readonly ILocalizedTextsService _textService;

	  private readonly IMessagePresenterService _messagePresenter;

		private ISacSystemInfo _selectedSystem;

		public ISacSystemInfo SelectedSystem
		{
			get
			{
				return _selectedSystem;
			}
			set
			{
				Set(ref _selectedSystem, value);
			}
		}

		public bool? DialogResult { get; private set; }

		public ICommand OkCommand => new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);

		public ICommand CancelCommand => new RelayCommand(ExecuteCancelCommand);

		public ICommand CreateNewSystemCommand => new RelayCommand(ExecuteAddNewSystemCommand);

		public ICommand DeleteSelectedSystemCommand => new RelayCommand(ExecuteDeleteSelectedConnectionCommand, CanExecuteDeleteSelectedConnectionCommand);

		public ICommand EditSelectedSystemCommand => new RelayCommand(ExecuteEditSelectedSystemCommand, CanExecuteEditSelectedSystemCommand);

    public DrameVel.Cof.FrameworkExt.UI.Utilities.ObservableCollectionWithRanges<ISacSystemInfo> AvailableSystems { get; } = new DrameVel.Cof.FrameworkExt.UI.Utilities.ObservableCollectionWithRanges<ISacSystemInfo>();

    /// <summary>
    /// Every service is required; a null one throws ArgumentNullException before anything is
    /// loaded.
    /// </summary>
    public SacSystemSelectorDialogViewModel(ICloudDataSourceHelper cloudDataSourceHelper, ISacConnectionDialogService sacConnectionDialogService, IWarningDialogService warningDialogService, ISacConfiguration sacConfiguration, ILocalizedTextsService textService, IMessagePresenterService messagePresenter)
    {
      _cloudDataSourceHelper = cloudDataSourceHelper ?? throw new ArgumentNullException("cloudDataSourceHelper");
      _sacConnectionDialogService = sacConnectionDialogService ?? throw new ArgumentNullException("sacConnectionDialogService");
      _warningDialogService = warningDialogService ?? throw new ArgumentNullException("warningDialogService");
      _sacConfiguration = sacConfiguration ?? throw new ArgumentNullException("sacConfiguration");
      _textService = textService ?? throw new ArgumentNullException("textService");
      _messagePresenter = messagePresenter ?? throw new ArgumentNullException("messagePresenter");
      UpdateAvailableSacSystems();
    }

		/// <summary>
		/// Rebuilds the list from the helper. With no systems it returns early without touching
		/// SelectedSystem. A stored last-selected id is matched against each SystemId. If nothing
		/// matches and SelectedSystem is still null, the first system is chosen, so an existing
		/// selection is kept across a reload.
		/// </summary>
		private void UpdateAvailableSacSystems()
		{
			AvailableSystems.Clear();
			List<ISacSystemInfo> range = _cloudDataSourceHelper.GetCloudSystems<ISacSystemInfo>().Cast<ISacSystemInfo>().ToList();
			AvailableSystems.AddRange(range);
			if (!AvailableSystems.Any())
			{
				return;
			}
			if (!string.IsNullOrWhiteSpace(_sacConfiguration.LastSelectedSacSystem?.Value))
			{
				ISacSystemInfo iSacSystemInfo = AvailableSystems.FirstOrDefault((ISacSystemInfo si) => si.SystemId == _sacConfiguration.LastSelectedSacSystem.Value);
				if (iSacSystemInfo != null)
				{
					SelectedSystem = iSacSystemInfo;
				}
			}
			if (SelectedSystem == null)
			{
				SelectedSystem = AvailableSystems[0];
			}
		}

		private void ExecuteAddNewSystemCommand()
		{
			try
			{
				(bool, ISacSystemInfo) tuple = _sacConnectionDialogService.CreateNewConnection();
				bool saved = tuple.Item1;
				ISacSystemInfo systemInfo = tuple.Item2;
				// Item1 tells whether the user saved. The new system joins the list and becomes
				// selected only if it was saved and the helper also accepted it.
				if (saved)
				{
					if (_cloudDataSourceHelper.AddConnection(systemInfo))
					{
						AvailableSystems.Add(systemInfo);
						SelectedSystem = systemInfo;
					}
					else
					{
						// A refusal by the helper and a thrown exception both show the same error
						// toast code, so the user sees one message for either failure.
						_messagePresenter.ShowToast(114214, CoeMessageType.Error);
					}
				}
			}
			catch (Exception exception)
			{
        _messagePresenter.ShowToast(114214, exception, CoeMessageType.Error);
      }
		}

		private void ExecuteEditSelectedSystemCommand()
		{
			try
			{
				(bool, ISacSystemInfo) tuple = _sacConnectionDialogService.EditConnection(SelectedSystem);
				bool saved = tuple.Item1;
				ISacSystemInfo systemInfo = tuple.Item2;
				if (saved)
				{
					if (_cloudDataSourceHelper.EditConnection(systemInfo, SelectedSystem))
					{
						// Replaces the entry in place at the old selection's index, so the list
						// order is kept. The helper is given both the edited and the original
						// system.
						AvailableSystems[AvailableSystems.IndexOf(SelectedSystem)] = systemInfo;
						SelectedSystem = systemInfo;
					}
					else
					{
						_messagePresenter.ShowToast(114213, CoeMessageType.Error);
					}
				}
			}
			catch (Exception exception)
			{
        _messagePresenter.ShowToast(114213, exception, CoeMessageType.Error);
      }
    }

		private bool CanExecuteEditSelectedSystemCommand()
		{
			return SelectedSystem != null;
		}

		private void ExecuteDeleteSelectedConnectionCommand()
		{
			try
			{
				bool? confirmed = _warningDialogService.ShowWarning(_textService.GetLocalizedText("lbl.ConnectToSacDlgDelMsg", "Do you want to delete the connection \"{0}\" now?", SelectedSystem.DisplayName));
				// Only an explicit true deletes; a null or false answer does nothing.
				if (confirmed.HasValue && confirmed.Value)
				{
					if (!_cloudDataSourceHelper.DeleteConnection(SelectedSystem))
					{
						_messagePresenter.ShowToast(114212, CoeMessageType.Error);
						// After a failed delete, the list is reloaded from the helper so it
						// matches the stored state.
						UpdateAvailableSacSystems();
					}
					else
					{
						AvailableSystems.Remove(SelectedSystem);
						// Selects the first remaining system, or null once the last one is
						// deleted, which disables edit and delete.
						SelectedSystem = AvailableSystems.FirstOrDefault();
					}
				}
			}
			catch (Exception exception)
			{
        _messagePresenter.ShowToast(114212, exception, CoeMessageType.Error);
      }
    }

		private bool CanExecuteDeleteSelectedConnectionCommand()
		{
			return SelectedSystem != null;
		}

		private void ExecuteCancelCommand()
		{
			// Cancel has no CanExecute condition, so it can always close with DialogResult false.
			DialogResult = false;
			CloseCommand.Execute(null);
		}

		private void ExecuteOkCommand()
		{
			// With no systems, OK acts as the create-new command and returns without closing the
			// dialog.
			if (AvailableSystems.Count == 0)
			{
				CreateNewSystemCommand.Execute(null);
				return;
			}
			// UpdateAvailableSacSystems matches this saved SystemId the next time the dialog
			// opens, so this system is preselected.
			_sacConfiguration.LastSelectedSacSystem.Value = SelectedSystem.SystemId;
			DialogResult = true;
			CloseCommand.Execute(null);
		}

		private bool CanExecuteOkCommand()
		{
			// For example, with no systems and no selection this gives true, so OK can start the
			// add flow. With three systems and nothing selected it gives false.
			if (SelectedSystem == null)
			{
				return AvailableSystems.Count == 0;
			}
			return true;
		}
	}
}
