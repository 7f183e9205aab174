/*
 * Backs the application builder window: it loads the profiles from ProfileManager into
 * ProfileViewModel wrappers, picks the current, applied and default profiles, and exposes the
 * bindable captions, warnings and commands for saving, save-as, deleting, setting the default and
 * embedding profiles in Office documents. Initialize must run before the view reads any property.
 * State is shared with ProfileManager (CurrentProfile, AppliedProfile, default user profile) and
 * with ApplicationBuilderManager.ProfileChanges, which moves from None to OnTheFly to
 * RestartNeeded and never back down except through ApplyDefaultProfileChangesOnTheFly. Embedding
 * or removing an embedded profile closes the window with the save prompt suppressed, waits for the
 * close on CloseWaitHandle, does the work, then asks ApplicationBuilderManager to restart the
 * builder. On close, OnClosing offers to save changed profiles and applies on-the-fly changes to
 * the default profile.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles;
using DrameVel.Cof.ApplicationBuilder.View;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Core.Help;
using DrameVel.Cof.Core.Ppt;
using DrameVel.Cof.Core.Word;
using DrameVel.Cof.Framework;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using GalaSoft.MvvmLight.CommandWpf;
using static DrameVel.Cof.Interfaces.Localisation.LocalisationGlobals;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
  /// <summary>
  /// Implements IHelpParamsProvider so that HelpCommand can pass this instance to
  /// OnlineHelp.ShowHelp, which receives the fixed values of the nested
  /// ApplicationBuilderHelpParams.
  /// </summary>
  internal class ApplicationBuilderViewModel : CofViewModelBase, IHelpParamsProvider
  {
    /// <summary>
    /// True only while CloseApplicationBuilderBeforeProfilePublicationOrDeletion runs Close;
    /// OnClosing returns at once while it is set, so a close made for publishing or deleting skips
    /// the save prompt and the on-the-fly apply.
    /// </summary>
    private bool _restart;
    private ObservableCollection<ProfileViewModel> _profiles;
    private ProfileViewModel _currentProfile;
    /// <summary>
    /// Each assignment through the AppliedProfile setter is mirrored into
    /// ProfileManager.AppliedProfile.
    /// </summary>
    private ProfileViewModel _appliedProfile;
    private ProfileViewModel _defaultProfile;
    /// <summary>
    /// Fallbacks for DefaultProfile when the user default is cleared: the company default is used
    /// when present, otherwise the standard profile.
    /// </summary>
    private ProfileViewModel _standardProfile;
    private ProfileViewModel _companyDefaultProfile;
    /// <summary>
    /// Warning types dismissed by DeleteWarningCommand; UpdateWarnings checks this set for three of
    /// the four types, so only the restart warning reappears after being dismissed.
    /// </summary>
    private readonly HashSet<WarningType> _removedWarnings = new HashSet<WarningType>();
    private ObservableCollection<WarningMessage> _warnings = new ObservableCollection<WarningMessage>();
    /// <summary>
    /// Built lazily on the first read of CofArtefacts and then reused for the lifetime of the view
    /// model.
    /// </summary>
    private ReadOnlyCollection<CofArtefactViewModel> _cofArtefacts;
    private CofArtefactViewModel _selectedCofArtefact;

    private RelayCommand<WarningMessage> _deleteWarningCommand;
    private RelayCommand<CofArtefactViewModel> _artefactCommand;
    private RelayCommand _saveCommand;
    private RelayCommand _saveAsCommand;
    private RelayCommand _profileSelectionChangedCommand;
    private ICommand _setDefaultProfileCommand;
    private RelayCommand<ProfileViewModel> _deleteProfileCommand;
    private RelayCommand<ProfileViewModel> _massPublicationCommand;
    private RelayCommand<ProfileViewModel> _inlinePublicationCommand;
    private RelayCommand _removeProfiles;
    private RelayCommand _helpCommand;
    /// <summary>
    /// Waited on by PublishToCurrentDocument after it requests the close, with a 20 second limit; a
    /// new unsignaled handle is created both in Initialize and before each publication.
    /// </summary>
    internal AutoResetEvent CloseWaitHandle { get; private set; }
    /// <summary>
    /// Cached publication status; fetched from the publication manager only while it still reads
    /// NotInitialized, then returned unchanged.
    /// </summary>
    private ProfilePublicationStatusEnum _inlinePublicationStatus;

    /// <summary>
    /// Order matters: Profiles must exist before InitializeCurrentAndDefaultProfiles selects from
    /// it, and CurrentProfile must be set before UpdateWarnings reads it.
    /// </summary>
    public void Initialize()
    {
      CloseWaitHandle = new AutoResetEvent(false); // false: starts off as "not signaled"

      var profiles = ProfileManager.GetProfiles();
      
      Profiles = new ObservableCollection<ProfileViewModel>(profiles.Select(p => new ProfileViewModel(p)));
      InitializeCurrentAndDefaultProfiles();
      UpdateWarnings();

      // Search receives this view model, so it is created last, once profiles and warnings are in
      // place.
      Search = new SearchViewModel(this);
    }

    public SearchViewModel Search { get; private set; }

    /// <summary>
    /// Resolves the default, standard and company default entries by matching against
    /// ProfileManager, then chooses the profile the editor opens on.
    /// </summary>
    private void InitializeCurrentAndDefaultProfiles()
    {

      //Initialize the default profile
      DefaultProfile = Profiles.FirstOrDefault(p => ProfileManager.IsDefaultProfile(p.Profile));
      // First needs a StandardProfile in the list; with none it throws InvalidOperationException.
      _standardProfile = Profiles.First(p => p.Profile is StandardProfile);
      _companyDefaultProfile =
        Profiles.FirstOrDefault(p => p.Profile.Path == ProfileManager.GetDefaultCompanyProfilePath());

      // Find an embedded profile
      var embeddedProfileViewModel = Profiles.FirstOrDefault(pvm => pvm.Profile is EmbeddedProfile);

      // The current and applied profiles are chosen only when the list has entries.
      if (Profiles.Count > 0)
      {
        // Priority is the embedded profile, then the default, then the entry whose path equals the
        // applied profile's path; for example, a workbook carrying an embedded profile opens the
        // editor on it even when a user default exists.
        CurrentProfile = embeddedProfileViewModel
                         ?? DefaultProfile
                         ?? Profiles.FirstOrDefault(p => p.Profile.Path == ProfileManager.AppliedProfile.Path);

        UpdateAppliedProfile();
      }
    }

    /// <summary>
    /// Picks the applied view model with the embedded profile first, then the path match, else a
    /// new wrapper that is not added to Profiles.
    /// </summary>
    private void UpdateAppliedProfile()
    {
      var editableProfile = Profiles.FirstOrDefault(pvm => pvm.Profile is EmbeddedProfile);
      var profile = Profiles.FirstOrDefault(p => p.Profile.Path == ProfileManager.AppliedProfile.Path);
      // The AppliedProfile setter writes this choice into ProfileManager.AppliedProfile; when an
      // embedded profile and a path match both exist, the lines below then point ProfileManager
      // back at the path-matched instance.
      AppliedProfile = editableProfile ?? profile ?? new ProfileViewModel(ProfileManager.AppliedProfile);

      // With a path match, ProfileManager.AppliedProfile is replaced by the instance held in the
      // list, so later comparisons against it, such as in DeleteProfileCommand, see the list's
      // object.
      if (profile != null)
      {
        ProfileManager.AppliedProfile = profile.Profile;
      }
    }

    public ObservableCollection<ProfileViewModel> Profiles
    {
      get { return _profiles; }
      set { SetProperty(() => Profiles, ref _profiles, value); }
    }

    /// <summary>
    /// The three artefact control view models resolve through CurrentProfile and are null when no
    /// profile is current or the profile has no control for that artefact; the CurrentProfile
    /// setter re-raises all three.
    /// </summary>
    public ICofArtefactTabControlViewModel RibbonArtefactControlViewModel => GetArtefactControlViewModel(CofArtefact.RibbonArtefact);

    public ICofArtefactTabControlViewModel ContextMenuArtefactControlViewModel => GetArtefactControlViewModel(CofArtefact.ContextMenuArtefact);

    public ICofArtefactTabControlViewModel BackstageArtefactControlViewModel => GetArtefactControlViewModel(CofArtefact.BackstageArtefact);

    private ICofArtefactTabControlViewModel GetArtefactControlViewModel(CofArtefact artefact)
    {
      return CurrentProfile != null && CurrentProfile.TryGetArtefactControlViewModel(artefact, out var viewModel) ? viewModel : null;
    }

    /// <summary>
    /// Dependent notifications are raised only when the value actually changes, while syncing
    /// ProfileManager.CurrentProfile and validating run on every assignment, even one with the same
    /// profile.
    /// </summary>
    public ProfileViewModel CurrentProfile
    {
      get { return _currentProfile; }
      set
      {
        if (SetProperty(() => CurrentProfile, ref _currentProfile, value))
        {
          RaisePropertyChanged(() => SelectedCofArtefact);
          RaisePropertyChanged(() => RibbonArtefactControlViewModel);
          RaisePropertyChanged(() => ContextMenuArtefactControlViewModel);
          RaisePropertyChanged(() => BackstageArtefactControlViewModel);
        }

        if (CurrentProfile != null)
        {
          ProfileManager.CurrentProfile = CurrentProfile.Profile; //ensure XML First directory is correct
          CurrentProfile.Validate(); //Do not call ProfileChanged. Just validate artefacts before commit.
        }
      }
    }

    /// <summary>
    /// The setter validates before renaming: a changed name, or the same name while IsNameValid is
    /// false, goes through CheckProfileNameBeforeSave with throwing enabled, and an
    /// ArgumentException leaves the name unchanged.
    /// </summary>
    public string CurrentProfileName
    {
      get { return _currentProfile.Name; }
      set
      {
        var nameIsInvalid = value != _currentProfile.Name || !_currentProfile.IsNameValid;
        if (nameIsInvalid)
        {
          //throws an exception if name not valid
          CheckProfileNameBeforeSave(value,true);

          if (value != _currentProfile.Name)
          {
            _currentProfile.Name = value;
          }
        }
      }
    }

    /// <summary>
    /// The value must not be null, because its Profile is pushed into ProfileManager on every
    /// assignment, whether or not it changed.
    /// </summary>
    public ProfileViewModel AppliedProfile
    {
      get { return _appliedProfile; }
      set
      {
        SetProperty(() => AppliedProfile, ref _appliedProfile, value);
        ProfileManager.AppliedProfile = _appliedProfile.Profile;
      }
    }

    /// <summary>
    /// Delegates to the profile's own check, passing the profiles of every entry in Profiles, and
    /// records the outcome in CurrentProfile.IsNameValid; with throwException true an invalid name
    /// surfaces as ArgumentException after IsNameValid is cleared.
    /// </summary>
    private bool CheckProfileNameBeforeSave(string newName,bool throwException)
    {
      try
      {
        // Check will exception if invalid
        if (CurrentProfile.Profile.CheckProfileNameBeforeSave(
          newName,
          throwException,
          Profiles.Select(p => p.Profile).ToList()))
        {
          CurrentProfile.IsNameValid = true;
          return true;
        }

        //resulted in false...
        CurrentProfile.IsNameValid = false;
      }
      catch (System.ArgumentException)
      {
        CurrentProfile.IsNameValid = false;
        throw; //preserve original callstack
      }

      return false; //result will be discarded if no throw
    }

    public ProfileViewModel DefaultProfile
    {
      get { return _defaultProfile; }
      set
      {
        SetProperty(() => DefaultProfile, ref _defaultProfile, value);
      }
    }

    /// <summary>
    /// On first read builds one CofArtefactViewModel per artefact from CofArtefactManager, then
    /// restores the interface area saved in configuration.
    /// </summary>
    public ReadOnlyCollection<CofArtefactViewModel> CofArtefacts
    {
      get
      {
        if (_cofArtefacts == null)
        {
          var artefactViewModels = new List<CofArtefactViewModel>();

          CofArtefactManager.ForEachArtefact(artefact => { artefactViewModels.Add(new CofArtefactViewModel(artefact)); });

          // Assigned before SelectedCofArtefact is set below, because that setter loops over
          // _cofArtefacts.
          _cofArtefacts = new ReadOnlyCollection<CofArtefactViewModel>(artefactViewModels);

          // Select the default interface area
          string previousSelectedAread = AppBuilderConfiguration.AppBuilderDefaultInterfaceArea.Value;
          CofArtefactViewModel selectedArtefact = null;

          // A saved Id that matches no artefact leaves selectedArtefact null, so the first
          // artefact is used instead; with no artefacts nothing is selected.
          if (!string.IsNullOrEmpty(previousSelectedAread))
          {
            selectedArtefact = _cofArtefacts.FirstOrDefault(a => a.CofArtefact.Id == previousSelectedAread);
          }

          if (selectedArtefact == null && _cofArtefacts.Count > 0)
          {
            selectedArtefact = _cofArtefacts[0];
          }

          if (selectedArtefact != null)
          {
            SelectedCofArtefact = selectedArtefact;
          }
        }
        return _cofArtefacts;
      }
    }

    public ObservableCollection<WarningMessage> Warnings
    {
      get { return _warnings; }
      set { SetProperty(() => Warnings, ref _warnings, value); }
    }

    /// <summary>
    /// On a change, marks exactly the artefact with the matching Id as selected, saves that Id as
    /// the default interface area, and makes the profile's tab control re-select its current tab; a
    /// changed value must be non-null, and CofArtefacts must have been read first.
    /// </summary>
    public CofArtefactViewModel SelectedCofArtefact
    {
      get { return _selectedCofArtefact; }
      set
      {
        if (SetProperty(() => SelectedCofArtefact, ref _selectedCofArtefact, value))
        {
          foreach (var model in _cofArtefacts)
          {
            model.IsSelected = model.CofArtefact.Id == _selectedCofArtefact.CofArtefact.Id;
          }

          // Save last selected area in global config
          AppBuilderConfiguration.AppBuilderDefaultInterfaceArea.Value = _selectedCofArtefact.CofArtefact.Id;

          ICofArtefactTabControlViewModel artefactControlViewModel;
          // When the current profile has a control for this artefact, its selected tab item is
          // forced to re-select so the newly shown area displays it.
          if (CurrentProfile.TryGetArtefactControlViewModel(value.CofArtefact, out artefactControlViewModel))
          {
            var forceSelectedItem = artefactControlViewModel.SelectedTabItem;

            if (forceSelectedItem != null)
            {
              forceSelectedItem.ForceSelectedItem();
            }
          }
        }
      }
    }

    /// <summary>
    /// Chooses the localized text for Excel, PowerPoint or Word and fills in the current profile's
    /// name; any other application gets an empty string.
    /// </summary>
    public string MassPublicationMenuCaption
    {
      get
      {
        switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
        {
          case OfficeApplicationEnum.Excel:
            return CofTexts.GetLocalizedText("mnh.ApplyProfileToXl", "Embed '{0}' in one or more Workbooks...",CurrentProfileName);
          case OfficeApplicationEnum.PowerPoint:
            return CofTexts.GetLocalizedText("mnh.ApplyProfileToPpt", "Embed '{0}' in one or more Presentations...",CurrentProfileName);
          case OfficeApplicationEnum.Word:
            return CofTexts.GetLocalizedText("mnh.ApplyProfileToWord", "Embed '{0}' in one or more Documents...",CurrentProfileName);
        }

        return string.Empty;
      }
    }

    /// <summary>
    /// Null when the current profile is valid, meaning no status text is shown.
    /// </summary>
    public string MassPublicationStatusCaption
    {
      get
      {
        if (!CurrentProfile.IsValid)
        {
          return CofTexts.GetLocalizedText("lbl.ProfileIsNotValid", "The profile is not valid.");
        }

        return null;
      }
    }

    /// <summary>
    /// ActiveDocumentName throws NotSupportedException outside Excel and PowerPoint, so reading
    /// this caption does too.
    /// </summary>
    public string InlinePublicationMenuCaption
    {
      get
      {
        return CofTexts.GetLocalizedText(
          "mnh.ApplyProfileToActiveDoc",
          "Embed '{0}' in '{1}'",
          CurrentProfileName,
          ActiveDocumentName);
      }
    }

    /// <summary>
    /// Profile validity is checked first, so an invalid profile's message wins over any document
    /// problem; Ok and any unlisted status give null.
    /// </summary>
    public string InlinePublicationStatusCaption
    {
      get
      {
        if (!CurrentProfile.IsValid)
        {
          return CofTexts.GetLocalizedText("lbl.ProfileIsNotValid", "The profile is not valid.");
        }

        switch (InlinePublicationStatus)
        {
          case ProfilePublicationStatusEnum.ActiveDocumentMissing:
            return CofTexts.GetLocalizedText("ttp.NoActiveDocument", "There is no active document.");
          case ProfilePublicationStatusEnum.ActiveDocumentNotSaved:
            return CofTexts.GetLocalizedText(
              "ttp.SaveBeforePublish",
              "You must save '{0}' to be able to embed a profile in it.",
              ActiveDocumentName);
          case ProfilePublicationStatusEnum.ActiveDocumentWrongFormat:
            return CofTexts.GetLocalizedText("ttp.OpenXmlFormatRequired", "'{0}' is not an Open XML document.", ActiveDocumentName);
          case ProfilePublicationStatusEnum.ActiveDocumentReadOnly:
            return CofTexts.GetLocalizedText("ttp.OfficeDocReadOnly", "'{0}' is read-only.", ActiveDocumentName);
          case ProfilePublicationStatusEnum.NonLocalFile:
            return CofTexts.GetLocalizedText("ttp.NonLocalDocument", "The document '{0}' is a not a local file.",
              ActiveDocumentName);
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Both the document status and profile validity must pass; because InlinePublicationStatus is
    /// cached, the document part reflects its first evaluation in this instance.
    /// </summary>
    public bool CanProcessInlinePublication
    {
      get
      {
        return InlinePublicationStatus == ProfilePublicationStatusEnum.Ok
               && CurrentProfile.IsValid;
      }
    }

    public bool CanProcessMassPublication
    {
      get { return CurrentProfile.IsValid; }
    }

    /// <summary>
    /// True only when the host is Excel.
    /// </summary>
    public bool ProfilePublicationIsSupported
    {
      get { return FrameworkGlobals.CofOfficeApplication.OfficeApplication == OfficeApplicationEnum.Excel; }
    }

    /// <summary>
    /// Returns the active workbook or presentation name, or an empty string when there is none or
    /// the cast fails; any other host, including Word, throws NotSupportedException.
    /// </summary>
    private string ActiveDocumentName
    {
      get
      {
        var name = string.Empty;
        switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
        {
          case OfficeApplicationEnum.Excel:
            var excelApplication = FrameworkGlobals.CofOfficeApplication as CofExcelApplication;
            if (excelApplication != null && excelApplication.ActiveWorkbook != null)
            {
              name = excelApplication.ActiveWorkbook.Workbook.Name;
            }
            break;
          case OfficeApplicationEnum.PowerPoint:
            var pptApplication = FrameworkGlobals.CofOfficeApplication as CofPptApplication;
            if (pptApplication != null && pptApplication.ActivePresentation != null)
            {
              name = pptApplication.ActivePresentation.Presentation.Name;
            }
            break;
          default:
            throw new NotSupportedException(
              string.Format("Unsupported Office Application: {0}", FrameworkGlobals.CofOfficeApplication.OfficeApplication));
        }

        return name;
      }
    }


    /// <summary>
    /// Same host switch as MassPublicationMenuCaption, without the profile name; an unlisted host
    /// gets an empty string.
    /// </summary>
    public string RemoveProfilesMenuCaption
    {
      get
      {
        switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
        {
          case OfficeApplicationEnum.Excel:
            return CofTexts.GetLocalizedText("mnh.RemoveProfileFromExcel", "Remove Profile from Workbooks...");
          case OfficeApplicationEnum.PowerPoint:
            return CofTexts.GetLocalizedText("mnh.RemoveProfileFromPpt", "Remove Profile from Presentations...");
          case OfficeApplicationEnum.Word:
            return CofTexts.GetLocalizedText("mnh.RemoveProfileFromWord", "Remove Profile from Documents...");
        }

        return string.Empty;
      }
    }

    /// <summary>
    /// Removes the message from the visible list and records its type so UpdateWarnings does not
    /// add it again; OfficeRestartNeeded is not checked against that record, so it returns on the
    /// next update.
    /// </summary>
    public ICommand DeleteWarningCommand
    {
      get
      {
        if (_deleteWarningCommand == null)
        {
          _deleteWarningCommand = new RelayCommand<WarningMessage>(
            warningMessage =>
            {
              _warnings.Remove(warningMessage);
              _removedWarnings.Add(warningMessage.Type);
            });
        }

        return _deleteWarningCommand;
      }
    }

    /// <summary>
    /// Routes artefact buttons through the SelectedCofArtefact setter, so selection flags,
    /// configuration and tab re-selection stay in one place.
    /// </summary>
    public ICommand ArtefactCommand
    {
      get
      {
        if (_artefactCommand == null)
        {
          _artefactCommand = new RelayCommand<CofArtefactViewModel>(cofArtefactViewModel => { SelectedCofArtefact = cofArtefactViewModel; });
        }

        return _artefactCommand;
      }
    }

    public ICommand SaveCommand
    {
      get
      {
        if (_saveCommand == null)
        {
          _saveCommand = new RelayCommand(Save, CanSave);
        }

        return _saveCommand;
      }
    }

    /// <summary>
    /// Save is enabled only for an editable profile that has changes and a valid name; for example,
    /// an unchanged or read-only profile disables it.
    /// </summary>
    private bool CanSave()
    {
      return CurrentProfile != null
        && CurrentProfile.IsEditableProfile
        && CurrentProfile.IsChanged
        && CurrentProfile.IsNameValid;
    }

    /// <summary>
    /// Save As is always enabled; SaveAs itself returns when no profile is current.
    /// </summary>
    public ICommand SaveAsCommand
    {
      get { return _saveAsCommand ?? (_saveAsCommand = new RelayCommand(SaveAs)); }
    }

    /// <summary>
    /// A new command is created on every read rather than cached.
    /// </summary>
    public ICommand CloseCommand
    {
      get { return new RelayCommand(Close); }
    }

    public ICommand ProfileSelectionChangedCommand
    {
      get
      {
        if (_profileSelectionChangedCommand == null)
        {
          // Re-raises the selection-related properties and rebuilds the warnings for the newly
          // selected profile.
          _profileSelectionChangedCommand = new RelayCommand(() =>
                                                             {
                                                               RaisePropertyChanged(() => Profiles);
                                                               RaisePropertyChanged(() => CurrentProfile);
                                                               UpdateWarnings();
                                                               Profiles = Profiles;
                                                             });
        }

        return _profileSelectionChangedCommand;
      }
    }

    /// <summary>
    /// Clears and rebuilds up to four messages, one per WarningType, skipping dismissed types
    /// except the restart message; CurrentProfile must be set.
    /// </summary>
    private void UpdateWarnings()
    {
      Warnings.Clear();

      if (!CurrentProfile.IsEditableProfile && !_removedWarnings.Contains(WarningType.SelectedProfileIsReadOnly))
      {
        Warnings.Add(new WarningMessage(CofTexts.GetLocalizedText("lbl.WarningReadOnlyMode",
                                   "The profile cannot be changed. Click Save As to create a new profile."),
                                 WarningType.SelectedProfileIsReadOnly));
      }

      if (EmbeddedProfileHelper.ActiveDocumentContainsProfile &&
          !_removedWarnings.Contains(WarningType.WorkbookContainsEmbeddedProfile))
      {
        Warnings.Add(new WarningMessage(CofTexts.GetLocalizedText("lbl.WarningEmbeddedWorkbook", "The current workbook contains an embedded profile."),
                                        WarningType.WorkbookContainsEmbeddedProfile));
      }

      if (CurrentProfile.Profile is EmbeddedProfile && !_removedWarnings.Contains(WarningType.SelectedProfileIsEmbeddedProfile))
      {
        Warnings.Add(new WarningMessage(CofTexts.GetLocalizedText("lbl.WarningEmbeddedProfile", "The selected profile is an embedded profile."),
                                        WarningType.SelectedProfileIsEmbeddedProfile));
      }

      // Shown whenever a restart is pending, whatever the selected profile.
      if (ApplicationBuilderManager.ProfileChanges == ProfileChangeStatus.RestartNeeded)
      {
        Warnings.Add(new WarningMessage(CofTexts.GetLocalizedText("lbl.RestartApplication",
                                                                  "If you want\x0A0your changes to be applied,\x0A0you need to restart the Office application."),
                                        WarningType.OfficeRestartNeeded));
      }
    }

    /// <summary>
    /// Bound to a checked state: checking makes the current profile the user default; unchecking
    /// clears it and shows the company default, or the standard profile when there is none. Either
    /// way a restart is marked as needed.
    /// </summary>
    public ICommand SetDefaultProfileCommand
    {
      get
      {
        return _setDefaultProfileCommand ??
               (_setDefaultProfileCommand = new RelayCommand<bool>(isChecked =>
                                                                   {
                                                                     if (isChecked)
                                                                     {
                                                                       ProfileManager.SetDefaultUserProfile(CurrentProfile.Profile);
                                                                       DefaultProfile = CurrentProfile;
                                                                     }
                                                                     else
                                                                     {
                                                                       ProfileManager.SetDefaultUserProfile(null);
                                                                       DefaultProfile = _companyDefaultProfile ?? _standardProfile;
                                                                     }
                                                                     UpdateProfileChangesType(ProfileChangeStatus.RestartNeeded);
                                                                   }));
      }
    }

    /// <summary>
    /// RestartNeeded is sticky: once set, any later request, including OnTheFly, returns unchanged.
    /// Only a move to RestartNeeded rebuilds the warnings, so the restart message appears at once.
    /// </summary>
    private void UpdateProfileChangesType(ProfileChangeStatus changes)
    {
      // Restart overwrites on-the-fly
      if (ApplicationBuilderManager.ProfileChanges == ProfileChangeStatus.RestartNeeded)
      {
        return;
      }

      ApplicationBuilderManager.ProfileChanges = changes;

      if (changes == ProfileChangeStatus.RestartNeeded)
      {
        UpdateWarnings();
      }
    }

    /// <summary>
    /// After a Yes confirmation, an embedded profile is removed from the active document and the
    /// builder restarts; a file-based profile has its file deleted when it exists. In every
    /// confirmed case the current profile switches to the default and the entry leaves the list.
    /// </summary>
    public ICommand DeleteProfileCommand
    {
      get
      {
        if (_deleteProfileCommand == null)
        {
          _deleteProfileCommand = new RelayCommand<ProfileViewModel>(
            profileToDelete =>
            {
              string question = CofTexts.GetLocalizedText("lbl.RemoveProfile", "Are you sure you want to delete this profile?");

              var result = MessageBox.Show(question,
                                           CofTexts.GetLocalizedText("lbl.DeleteProfile", "Delete profile"),
                                           MessageBoxButton.YesNo,
                                           MessageBoxImage.Question);

              if (result == MessageBoxResult.Yes)
              {
                bool restartNeeded = false;

                //Embedded Profile, only the publication need to be removed
                if (profileToDelete.Profile is EmbeddedProfile)
                {
                  // Closes the window first, with the save prompt suppressed, before removing the
                  // profile from the document.
                  RemoveProfileFromCurrentDocument();
                  restartNeeded = true;

                  //No need to UpdateProfileChangesType, handled by Restart
                }
                else if (File.Exists(profileToDelete.Profile.Path))
                {
                  File.Delete(profileToDelete.Profile.Path);

                  // Deleting the user default clears it, falls back to the company or standard
                  // profile, and marks a restart.
                  if (ProfileManager.IsDefaultProfile(profileToDelete.Profile)) //Business Default
                  {
                    ProfileManager.SetDefaultUserProfile(null);
                    DefaultProfile = _companyDefaultProfile ?? _standardProfile;

                    UpdateProfileChangesType(ProfileChangeStatus.RestartNeeded);
                  }

                  // The applied profile is kept but renamed with a deleted suffix and given a
                  // marker path, so it no longer matches the path of any profile file.
                  if (ProfileManager.AppliedProfile == profileToDelete.Profile)
                  {
                    ProfileManager.AppliedProfile.Name = ProfileManager.AppliedProfile.Name + " "
                                                         + CofTexts.GetLocalizedText("lbl.SuffixDeleted", "(deleted)");
                    ProfileManager.AppliedProfile.Path = "THIS_PROFILE_HAS_BEEN_DELETED";
                  }
                }

                // Switched before removal so the selection never points at the removed entry; for
                // a deleted default, DefaultProfile already holds the fallback.
                CurrentProfile = DefaultProfile;

                Profiles.Remove(profileToDelete);
                RaisePropertyChanged(() => CurrentProfile);
                RaisePropertyChanged(() => AppliedProfile);

                if (restartNeeded)
                {
                  // Restart runs last, after the list and notifications reflect the removal.
                  RestartApplicationBuilder();
                }
              }
            });
        }

        return _deleteProfileCommand;
      }
    }

    /// <summary>
    /// Opens the publication dialog modally for the given profile; the command is enabled only for
    /// a non-null, valid profile.
    /// </summary>
    public ICommand MassPublicationCommand
    {
      get
      {
        if (_massPublicationCommand == null)
        {
          _massPublicationCommand = new RelayCommand<ProfileViewModel>(
            currentProfile =>
            {
              var publicationDialog = new PublishWorkbookProfileDialog(currentProfile);
              ViewManager.ShowAsOfficeDialog(publicationDialog, true);
            }, CanProcessMassPublicationPredicat);
        }

        return _massPublicationCommand;
      }
    }

    public ICommand InlinePublicationCommand
    {
      get
      {
        return _inlinePublicationCommand ?? (_inlinePublicationCommand = new RelayCommand<ProfileViewModel>(PublishToCurrentDocument, CanPublishToCurrentDocument));
      }
    }

    /// <summary>
    /// Opens the same dialog as the mass publication, passing null instead of a profile.
    /// </summary>
    public ICommand RemoveProfilesCommand
    {
      get
      {
        if (_removeProfiles == null)
        {
          _removeProfiles = new RelayCommand(() =>
                                             {
                                               var removeProfileDialog = new PublishWorkbookProfileDialog(null);
                                               ViewManager.ShowAsOfficeDialog(removeProfileDialog, true);
                                             });
        }

        return _removeProfiles;
      }
    }

    public ICommand HelpCommand
    {
      get
      {
        if (_helpCommand == null)
        {
          _helpCommand = new RelayCommand(() => { OnlineHelp.ShowHelp(this); });
        }

        return _helpCommand;
      }
    }

    /// <summary>
    /// Dispatcher.Invoke runs the close synchronously on the UI thread, so this can be called from
    /// the background task in PublishToCurrentDocument; _restart is set only for the duration of
    /// Close so OnClosing skips its prompt.
    /// </summary>
    private void CloseApplicationBuilderBeforeProfilePublicationOrDeletion()
    {
      Application.Current.Dispatcher.Invoke(() =>
                                            {
                                              _restart = true;
                                              Close();
                                              _restart = false;
                                            });
    }

    /// <summary>
    /// MethodImplOptions.Synchronized locks on the instance, so concurrent restart requests run one
    /// at a time; the applied profile is refreshed before the instance is handed to
    /// ApplicationBuilderManager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    private void RestartApplicationBuilder()
    {
      UpdateAppliedProfile();

      //Execute the restart code
      ApplicationBuilderManager.RestartApplicationBuilder(this);
    }

    /// <summary>
    /// Order: close the window, remove the profile from the active document, then invalidate the
    /// ribbon so it reflects the removal.
    /// </summary>
    private void RemoveProfileFromCurrentDocument()
    {
      CloseApplicationBuilderBeforeProfilePublicationOrDeletion();
      ProfilePublicationManagerFactory.PublicationManager.RemoveProfileFromActiveDocument();
      FrameworkGlobals.CofOfficeApplication.RibbonFactory.Invalidate();
    }

    /// <summary>
    /// Runs on a thread-pool task so that waiting for the close does not block the UI thread that
    /// performs it; the actual publishing then returns to the dispatcher.
    /// </summary>
    private async void PublishToCurrentDocument(ProfileViewModel profileToPublish)
    {
      // Note: Required to ensure correct instance of AB is in Application.Current.
      await Task.Run(() =>
      {
        // A fresh unsignaled handle, so only a signal from this close ends the wait below.
        CloseWaitHandle  = new AutoResetEvent(false);

        CloseApplicationBuilderBeforeProfilePublicationOrDeletion();

        // Wait for our app builder to be fully closed before opening again as a new app builder with embedded profile
        // Application.Current is null when testing
        if (!CloseWaitHandle.WaitOne(timeout: TimeSpan.FromSeconds(20)))
        {
          // On timeout the wait is logged and publishing continues anyway.
          TraceLog.Warn(ApplicationBuilderLogCategory.Default, "Failed to close ApplicationBuilder window within 20s.");
        }

        if (Application.Current?.Dispatcher != null)
        {
          // InvokeAsync is not awaited; the task ends once the publish is queued, and confirmation
          // and publishing run later on the UI thread.
          Application.Current.Dispatcher.InvokeAsync(() => { PublishToCurrentDocument(profileToPublish, true); });
        }
        else
        {
          PublishToCurrentDocument(profileToPublish, true);
        }
       
      });
    }

    /// <summary>
    /// With askForConfirmation false, as from Save, the confirmation dialog is skipped; a declined
    /// confirmation returns before anything is published.
    /// </summary>
    private void PublishToCurrentDocument(ProfileViewModel profileToPublish, bool askForConfirmation)
    {
      if (askForConfirmation && !ProfilePublicationManagerFactory.PublicationManager.ConfirmPublishToActiveDocument())
      {
        return;
      }

      ProfilePublicationManagerFactory.PublicationManager.PublishToActiveDocument(profileToPublish.Profile);

      // Republishing an embedded profile only refreshes its editable details; publishing a file
      // profile replaces any embedded entry in the list with a fresh wrapper around the profile
      // now read from the document and selects it.
      if (profileToPublish.Profile is EmbeddedProfile)
      {
        profileToPublish.UpdateEditableInfos();
      }
      else
      {
        var embeddedProfileToRemove = Profiles.FirstOrDefault(pvm => pvm.Profile is EmbeddedProfile);
        if (embeddedProfileToRemove != null)
        {
          Profiles.Remove(embeddedProfileToRemove);
        }

        var embeddedProfile = EmbeddedProfileHelper.GetEmbeddedProfile();
        if (embeddedProfile != null)
        {
          var profileViewModel = new ProfileViewModel(embeddedProfile);
          Profiles.Add(profileViewModel);
          CurrentProfile = profileViewModel;
        }
      }
      // Every path that publishes ends in a builder restart.
      RestartApplicationBuilder();
    }

    /// <summary>
    /// Enables mass publication only for a non-null, valid profile.
    /// </summary>
    private bool CanProcessMassPublicationPredicat(ProfileViewModel profileToPublish)
    {
      return profileToPublish != null && profileToPublish.IsValid;
    }

    /// <summary>
    /// The parameter is ignored; enablement depends only on the current profile and the cached
    /// document status.
    /// </summary>
    private bool CanPublishToCurrentDocument(ProfileViewModel profileToPublish)
    {
      return CanProcessInlinePublication;
    }

    private ProfilePublicationStatusEnum InlinePublicationStatus
    {
      get
      {
        if (_inlinePublicationStatus == ProfilePublicationStatusEnum.NotInitialized)
        {
          _inlinePublicationStatus = ProfilePublicationManagerFactory.PublicationManager.GetInlinePublicationStatus();
        }

        return _inlinePublicationStatus;
      }
    }

    /// <summary>
    /// Shows the Save As dialog modally and, once it is validated, adds the new profile, switches
    /// to the profile the dialog reports as current, and updates the applied and default profiles
    /// to match.
    /// </summary>
    private void SaveAs()
    {
      if (CurrentProfile == null)
      {
        return;
      }

      // Cache if Applied Profile was the default otherwise update warning
      bool appliedProfileWasTheDefault = AppliedProfile == CurrentProfile;

      var saveAsView = new SaveAsView(CurrentProfile.Profile, Profiles.Select(p => p.Profile).ToList());
      ViewManager.ShowAsOfficeDialog(saveAsView, true);

      if (!saveAsView.IsSaveAsValidated)
      {
        return;
      }

      if (saveAsView.AddedProfile != null)
      {
        Profiles.Add(new ProfileViewModel(saveAsView.AddedProfile));
      }

      if (saveAsView.CurrentProfile != null)
      {
        var currentProfileViewModel = CurrentProfile;
        // First throws when the dialog's current profile is not in the list.
        CurrentProfile = _profiles.First(pvm => pvm.Profile == saveAsView.CurrentProfile);

        // Special case if Embedded
        var embeddedProfile = currentProfileViewModel.Profile as EmbeddedProfile;
        // An embedded profile left with unsaved edits gets its view model replaced by a new
        // wrapper around the same embedded profile.
        if (embeddedProfile != null && currentProfileViewModel.IsChanged)
        {
          _profiles.Remove(currentProfileViewModel);
          _profiles.Add(new ProfileViewModel(embeddedProfile));
        }

        // If saved as
        if (CurrentProfile != null)
        {
          RaisePropertyChanged(() => CurrentProfileName);
          UpdateWarnings();
          // The name is copied back from the profile because the save-as service may have changed
          // it.
          CurrentProfile.Name = CurrentProfile.Profile.Name;  // Updated by service
          CurrentProfile.UpdateEditableInfos(/*Updates Changed property*/);

          // When the applied profile was the one being edited and the dialog kept it as current,
          // the applied profile moves to the newly added one.
          if (appliedProfileWasTheDefault && CurrentProfile.Profile != saveAsView.AddedProfile)
          {
            AppliedProfile = _profiles.FirstOrDefault(pvm => pvm.Profile == saveAsView.AddedProfile);
          }
        }
      }

      // Update the default field if relevant
      var newDefaultProfile = _profiles.FirstOrDefault(pvm => pvm.Profile.Path == ProfileManager.DefaultProfilePath);
      // The default is re-read by path because the dialog may have set a new one; with no match
      // the old DefaultProfile stays.
      if (newDefaultProfile != null)
      {
        DefaultProfile = newDefaultProfile;
      }

      // The dialog has already stored the default, so only the restart status is updated here.
      if (saveAsView.SetAsDefault)
      {
        // default already set by save as, but mark for restart
        UpdateProfileChangesType(ProfileChangeStatus.RestartNeeded);
      }
    }

    /// <summary>
    /// Queued on the dispatcher at ContextIdle priority, below input and render work;
    /// CurrentProfile is checked for null first.
    /// </summary>
    private async void Save()
    {
      if (CurrentProfile == null)
      {
        return;
      }

      await Application.Current.Dispatcher.InvokeAsync(() =>
      {
        //Not necessary because list of profile contains embeded profile
        if (!(CurrentProfile.Profile is EmbeddedProfile) &&
            !EmbeddedProfileHelper.ActiveDocumentContainsProfile)
        {
          // check in viewModel already done in CanSave
          if (!CurrentProfile.Profile.CheckProfileNameBeforeSave(CurrentProfile.Name, false,Profiles.Select(p => p.Profile)))
          {
            //false == user did not cancel
            CurrentProfile.IsNameValid = false;
            return;
          }
        }
      
        // Reached for embedded profiles, for documents that contain a profile, and after a passing
        // name check.
        CurrentProfile.IsNameValid = true;

        if (CurrentProfile.Profile is EmbeddedProfile)
        {
          PublishToCurrentDocument(CurrentProfile, false);
        }
        else
        {
          // Read before Save so the on-the-fly decision uses the state of the edits just saved.
          bool applyChangesOnTheFly = CurrentProfile.CanApplyChangesOnTheFly;

          CurrentProfile.Save();

          // Only saving the default profile affects the change status: on-the-fly when it can be
          // applied live, otherwise a restart; DefaultProfile must be set.
          if (CurrentProfile.Profile == DefaultProfile.Profile)
          {
            UpdateProfileChangesType(applyChangesOnTheFly ? ProfileChangeStatus.OnTheFly : ProfileChangeStatus.RestartNeeded);
          }
        }
      }, DispatcherPriority.ContextIdle);
    }

    /// <summary>
    /// Prompts once for all changed profiles; Yes saves them, Cancel keeps the window open, No
    /// closes without saving.
    /// </summary>
    internal void OnClosing(object sender, CancelEventArgs e)
    {
      if (_restart)
        return;

      var modifiedProfiles = new List<string>();
      // A restart is needed when one is already pending or when the changed default profile cannot
      // apply its changes on the fly.
      var restart = ApplicationBuilderManager.ProfileChanges == ProfileChangeStatus.RestartNeeded;

      foreach (var profileViewModel in Profiles)
      {
        if (profileViewModel.IsChanged)
        {
          modifiedProfiles.Add(profileViewModel.Name);

          if (profileViewModel.Profile == DefaultProfile.Profile
              && !profileViewModel.CanApplyChangesOnTheFly)
          {
            restart = true;
          }
        }
      }

      if (modifiedProfiles.Count > 0)
      {
        string question =
          CofTexts.GetLocalizedText("lbl.SaveProfileOnCloseCaption", "Want to save your changes to {0}?", modifiedProfiles[0]);

        string caption = CofTexts.GetLocalizedText("tit.SaveProfileOnClose", "Changed Profile");

        // With several changes the question lists each name on its own line, indented by five
        // spaces; for changed profiles A and B the question is followed by a new line and A, then
        // a new line and B.
        if (modifiedProfiles.Count > 1)
        {
          string listOfModifiedProfiles = string.Empty;

          for (int index = 0; index < modifiedProfiles.Count; index++)
          {
            listOfModifiedProfiles += Environment.NewLine;

            string profileName = modifiedProfiles[index];

            listOfModifiedProfiles += "     ";
            listOfModifiedProfiles += profileName;
          }

          question = CofTexts.GetLocalizedText("lbl.SaveProfilesOnCloseCaption",
                                               "Want to save your changes to the following profiles?") +
                     listOfModifiedProfiles;

          caption = CofTexts.GetLocalizedText("tit.SaveProfilesOnClose", "Changed Profiles");

        }

        // The restart notice is appended only to the prompt; it is acted on below after a Yes.
        if (restart)
        {
          question += Environment.NewLine + Environment.NewLine +
                      CofTexts.GetLocalizedText("lbl.RestartAppIfSaved", "If yes, so that your changes are applied, you need to restart the Office application.");
        }

        var result =
          MessageBox.Show(question, caption, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);

        if (result == MessageBoxResult.Yes)
        {
          foreach (ProfileViewModel profileViewModel in Profiles)
          {
            if (profileViewModel.IsChanged)
            {
              // Save on the fly before saving
              if (ApplicationBuilderManager.ProfileChanges != ProfileChangeStatus.RestartNeeded
                  && profileViewModel.Profile == DefaultProfile.Profile
                  && profileViewModel.CanApplyChangesOnTheFly)
              {
                UpdateProfileChangesType(ProfileChangeStatus.OnTheFly);
              }

              profileViewModel.Save();
            }
          }

          // Escalation comes last and overrides any on-the-fly status set in the loop.
          if (restart)
          {
            // Restart overwrites on-the-fly
            UpdateProfileChangesType(ProfileChangeStatus.RestartNeeded);
          }
        }
        else if (result == MessageBoxResult.Cancel)
        {
          // Cancelling also skips the on-the-fly apply below.
          e.Cancel = true;
        }
      }

      // Runs after a No answer too, when an earlier Save already marked the default profile for
      // on-the-fly changes.
      if (!e.Cancel && ApplicationBuilderManager.ProfileChanges == ProfileChangeStatus.OnTheFly)
      {
        ApplyDefaultProfileChangesOnTheFly();
      }
    }

    /// <summary>
    /// Makes the default profile the applied one, validates and applies it through the
    /// ApplicationBuilderManager with the host's exception service, then redraws the ribbon.
    /// </summary>
    private void ApplyDefaultProfileChangesOnTheFly()
    {
      if (ApplicationBuilderManager.ProfileChanges != ProfileChangeStatus.OnTheFly)
      {
        return;
      }

      //Ensure the Default Profile is set before applying them
      ProfileManager.AppliedProfile = ProfileManager.GetDefaultProfile();
      // When the host's builder service is not an ApplicationBuilderManager, nothing is applied,
      // but the status is still reset below.
      var manager = FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService as ApplicationBuilderManager;

      if (manager != null)
      {
        IHandleExceptionService exceptionService = null;

        // Each matching host type overwrites exceptionService; when none matches, null is passed
        // to the manager.
        var excelApplication = FrameworkGlobals.CofOfficeApplication as CofExcelApplication;
        if (excelApplication != null)
        {
          exceptionService = excelApplication.HandleExceptionService;
        }

        var pptApplication = FrameworkGlobals.CofOfficeApplication as CofPptApplication;
        if (pptApplication != null)
        {
          exceptionService = pptApplication.HandleExceptionService;
        }

        var wordApplication = FrameworkGlobals.CofOfficeApplication as CofWordApplication;
        if (wordApplication != null)
        {
          exceptionService = wordApplication.HandleExceptionService;
        }

        manager.ValidateAndApplyDefaultProfile(exceptionService);
        FrameworkGlobals.CofOfficeApplication.RibbonFactory.Invalidate();
      }

      // Reset so a later close does not apply the same changes again.
      ApplicationBuilderManager.ProfileChanges = ProfileChangeStatus.None;
    }

    /// <summary>
    /// Explicit interface implementation returning a new params object on every read.
    /// </summary>
    IHelpParams IHelpParamsProvider.HelpParams
    {
      get { return new ApplicationBuilderHelpParams(); }
    }

    /// <summary>
    /// Immutable pair of the localized text and its WarningType; the type is what
    /// DeleteWarningCommand records to keep the warning dismissed.
    /// </summary>
    internal class WarningMessage
    {
      public WarningMessage(string message, WarningType type)
      {
        Message = message;
        Type = type;
      }

      public string Message { get; private set; }
      public WarningType Type { get; private set; }
    }

    /// <summary>
    /// Fixed help topic Id paired with the default product Id from OnlineHelpParameters.
    /// </summary>
    private class ApplicationBuilderHelpParams : IHelpParams
    {
      public string TopicId
      {
        get { return "ef00f910a5ba45ea8a3dde0f56bb825f"; }
      }

      public string ProductId
      {
        get { return OnlineHelpParameters.DefaultProductId; }
      }
    }

    /// <summary>
    /// One value for each warning UpdateWarnings can add.
    /// </summary>
    internal enum WarningType
    {
      WorkbookContainsEmbeddedProfile,
      SelectedProfileIsReadOnly,
      SelectedProfileIsEmbeddedProfile,
      OfficeRestartNeeded
    }
  }
}
