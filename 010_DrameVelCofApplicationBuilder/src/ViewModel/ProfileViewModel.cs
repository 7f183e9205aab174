/*
 * Wraps a Profile for the UI. It tracks whether the profile has unsaved edits and whether those
 * edits can be applied on the fly or need a restart. It also holds one tab-control view model per
 * artefact. The Name setter and TrySetIsChanged record changes, and Save and UpdateEditableInfos
 * clear the change flags. The tab controls are built lazily on first use. Validation first reads
 * Profile.CofCustomUi, then asks every tab control to validate itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class ProfileViewModel : CofViewModelBase
    {
        #region Properties
        Profile _profile;
        public Profile Profile
        {
            get { return _profile; }
            private set { _profile = value; }
        }
        /// <summary>
        /// Starts as None. A rename sets OnTheFly only when no status has been recorded yet.
        /// TrySetIsChanged overwrites the status with the kind of the latest model property change.
        /// </summary>
        ProfileChangeStatus _changeStatus;
        public string Name
        {
            get
            {
                return Profile != null ? Profile.Name : null;
            }
            // Does nothing without a profile. The notification is raised here because Profile.Name
            // is not stored through SetProperty.
            set
            {
                if (Profile == null)
                    return;

                Profile.Name = value;
                RaisePropertyChanged("Name");

                if (!IsChanged)
                {
                    IsChanged = true;
                    if (_changeStatus == ProfileChangeStatus.None)
                        _changeStatus = ProfileChangeStatus.OnTheFly;
                }

                if (!NameIsChanged)
                    NameIsChanged = true;
            }
        }

        public bool IsEditableProfile
        {
            get
            {
                // Also false whenever the last InternalValidate stored an error message, even if
                // the profile itself is editable.
                return Profile != null && Profile.IsEditableProfile && string.IsNullOrEmpty(ValidationError);
            }
        }

        bool _isChanged;
        public bool IsChanged
        {
            get { return _isChanged; }
            private set { SetProperty(() => IsChanged, ref _isChanged, value); }
        }

        bool _nameIsChanged;
        public bool NameIsChanged
        {
            get { return _nameIsChanged; }
            set { SetProperty(() => NameIsChanged, ref _nameIsChanged, value); }
        }

        /// <summary>
        /// Once a restart-needing change is recorded, later changes cannot downgrade it to OnTheFly
        /// until IsChanged is cleared. For example, OnTheFly followed by RestartNeeded ends as
        /// RestartNeeded. RestartNeeded followed by OnTheFly stays RestartNeeded.
        /// </summary>
        public void TrySetIsChanged(PropertyChangedEventArgs e)
        {
            if (IsChanged && _changeStatus == ProfileChangeStatus.RestartNeeded)
                return;

            string propertyName = e.PropertyName;

            // Only model properties count as edits, so purely visual property changes leave the
            // flags untouched.
            if (!CofElementThreeStateViewModel.IsModelProperty(propertyName))
                return;

            if (!IsChanged)
                IsChanged = true;
            // The artefact is null when plain PropertyChangedEventArgs arrive, and it is passed on
            // unchanged.
            CofArtefact artefact = (e as CofElementPropertyChangedEventArgs)?.Artefact;
            _changeStatus = (CofElementThreeStateViewModel.IsOnTheFlyProperty(propertyName, artefact)) ? ProfileChangeStatus.OnTheFly : ProfileChangeStatus.RestartNeeded;
        }

        public bool CanApplyChangesOnTheFly
        {
            get { return _changeStatus == ProfileChangeStatus.OnTheFly; }
        }
        #endregion
        #region Construction
        public ProfileViewModel(Profile profile)
        {
            Profile = profile;
        }
        #endregion
        #region Artefacts
        /// <summary>
        /// Passes this so each tab control can reach the profile. An artefact without a mapping
        /// throws, and that exception surfaces from the first access to TabControlViewModels.
        /// </summary>
        ICofArtefactTabControlViewModel BuildArtefactTabControlViewModel(CofArtefact artefact)
        {
            if (artefact.Equals(CofArtefact.RibbonArtefact))
                return new CofRibbonTabControlViewModel(this);

            if (artefact.Equals(CofArtefact.ContextMenuArtefact))
                return new CofContextMenuTabControlViewModel(this);

            if (artefact.Equals(CofArtefact.BackstageArtefact))
                return new CofBackstageTabControlViewModel(this);

            if (artefact.Equals(CofArtefact.SidePanelArtefact))
                return new CofSidePanelControlTabViewModel(this);

            throw new NotImplementedException(string.Format("Artefact Customization {0} is not yet implemented", artefact.Id));
        }
        #endregion
        #region Commands
        /// <summary>
        /// Profile.Save runs first, so if it throws, both flags stay set.
        /// </summary>
        public void Save()
        {
            Profile.Save();
            IsChanged = false;
            NameIsChanged = false;
        }

        public bool CanModifyProfileDefinition
        {
            get
            {
                return Profile.CanModifyProfileDefinition;
            }
        }

        public bool CanModifyProfileName
        {
            get
            {
                // Embedded profiles cannot be renamed even when they are editable.
                return Profile.IsEditableProfile && !(Profile is EmbeddedProfile);
            }
        }

        /// <summary>
        /// Meant for after the profile's editability changes. It refreshes the derived bindings and
        /// treats the current state as unchanged.
        /// </summary>
        public void UpdateEditableInfos()
        {
            RaisePropertyChanged("IsEditableProfile");
            RaisePropertyChanged("CanModifyProfileDefinition");
            RaisePropertyChanged("CanModifyProfileName");
            IsChanged = false;
            NameIsChanged = false;
        }
        #endregion
        #region ArtefactTabControls
        Dictionary<CofArtefact, ICofArtefactTabControlViewModel> _tabControlViewModels;
        /// <summary>
        /// Built once on first access, with one entry for each artefact that ForEachArtefact
        /// yields. Because it assigns by indexer, a repeated artefact would replace its earlier
        /// entry.
        /// </summary>
        Dictionary<CofArtefact, ICofArtefactTabControlViewModel> TabControlViewModels
        {
            get
            {
                if(_tabControlViewModels == null)
                {
                    _tabControlViewModels = new Dictionary<CofArtefact, ICofArtefactTabControlViewModel>();
                    CofArtefactManager.ForEachArtefact((CofArtefact artefact) =>
                    {
                        ICofArtefactTabControlViewModel tabControl = BuildArtefactTabControlViewModel(artefact);
                        _tabControlViewModels[artefact] = tabControl;
                    });
                }
                return _tabControlViewModels;
            }
        }

        public IReadOnlyCollection<ICofArtefactTabControlViewModel> CofArtefactTabControlViewModels
        {
            get
            {
                // Returns a fresh copy on each call, so callers cannot alter the dictionary
                // through it.
                return TabControlViewModels.Values.ToList().AsReadOnly();
            }
        }

        /// <summary>
        /// Returns false and a null view model for an artefact that has no entry.
        /// </summary>
        public bool TryGetArtefactControlViewModel(CofArtefact artefact, out ICofArtefactTabControlViewModel artefactControlViewModel)
        {
            return TabControlViewModels.TryGetValue(artefact, out artefactControlViewModel);
        }
        #endregion
        #region Utilities
        public override string ToString()
        {
            return Profile.Name;
        }
        #endregion
        #region Validation
        bool _isValid;
        /// <summary>
        /// The name starts valid, while the profile as a whole stays invalid until validation has
        /// run.
        /// </summary>
        bool _isNameValid = true;
        public bool IsValid
        {
            get { return _isValid; }
            set { SetProperty(() => IsValid, ref _isValid, value); }
        }
        public bool IsNameValid
        {
            get { return _isNameValid; }
            set { SetProperty(() => IsNameValid, ref _isNameValid, value); }
        }
        public string ValidationError { get; private set; }
        public bool ArtefactValidationChanged { get; set; }

        /// <summary>
        /// Recursive validation lets each tab control validate its own children as well.
        /// </summary>
        public void Validate()
        {
            InternalValidate(true);
        }

        /// <summary>
        /// Non-recursive, and unlike Validate it also raises the ArtefactValidationChanged
        /// notification.
        /// </summary>
        public void UpdateValidationStatus()
        {
            InternalValidate(false);
        }

        void InternalValidate(bool recursive)
        {
            // Only the read matters here: if the getter throws, its message becomes
            // ValidationError and IsValid is set false. In that case the tab controls are not
            // consulted and no artefact notification is raised.
            try
            {
                CofCustomUi gComCustomizing = Profile.CofCustomUi;
            }
            catch (Exception e)
            {
                IsValid = false;
                ValidationError = e.Message;
                return;
            }
            ValidationError = null;
            bool profileIsValid = true;

            // Every tab control is validated without stopping at the first failure, so each one
            // updates its own state.
            CofArtefactManager.ForEachArtefact((CofArtefact artefact) =>
            {
                ICofArtefactTabControlViewModel tabControl = TabControlViewModels[artefact];
                if (!tabControl.Validate(recursive))
                    profileIsValid = false;
            });
            if (!recursive)
                RaisePropertyChanged("ArtefactValidationChanged");

            // Set last, so listeners see the result only after all tab controls have been
            // validated.
            IsValid = profileIsValid;
        }
        #endregion
    }
}
