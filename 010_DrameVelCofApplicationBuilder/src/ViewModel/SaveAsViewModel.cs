/*
 * Backs the "save as" dialog for a profile: it proposes a name, checks each typed name, then
 * creates and saves the new profile and closes. Standard and embedded profiles start with an empty
 * name, and other profiles with a cleaned-up name. The ProfileName setter reports a rejected name
 * by throwing after clearing IsNameValid. SaveProfile checks the name again, builds the new
 * profile in a different way for each kind of profile, and can optionally move images out to files
 * and make the result the default profile. IsSaveAsValidated and AddedProfile let the caller tell
 * a save apart from a cancel and get the result.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class SaveAsViewModel : CofViewModelBase
    {
        private Profile _currentProfile;
        private Profile _addedProfile;
        private bool _isNameValid = true;
        /// <summary>
        /// Name the typed name is compared against, because saving under it again is refused. It
        /// stays null for standard and embedded profiles.
        /// </summary>
        private readonly string _originalName;
        private string _profileName;
        private readonly List<Profile> _profiles;
        private bool _isSaveAsValidated;
        private bool _isDefaultProfile;
        private bool _noEmbeddedImages;
        private RelayCommand _cancelCommand;
        private RelayCommand _saveProfileCommand;

        public Profile CurrentProfile => this._currentProfile;

        public SaveAsViewModel(Profile currentProfile, List<Profile> profiles)
        {
            this._profiles = profiles;
            this._currentProfile = currentProfile;
            this._isSaveAsValidated = false;
            // Standard and embedded profiles have no usable name to propose, so the field starts
            // empty and Save is blocked until a name is typed.
            if (currentProfile is StandardProfile || currentProfile is EmbeddedProfile)
            {
                this._profileName = string.Empty;
                this.IsNameValid = false;
            }
            else
            {
                string localizedText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.EndOfCompanyProfileName", " (company)");
                string localizedText2 = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.EndOfReadOnlyProfileName", " (read-only)");
                this._originalName = this.CurrentProfile.Name;
                // For company and read-only profiles the suffix and the spaces before it are cut
                // off (the label adds a space before the suffix, which may itself begin with
                // one), so the proposed name can be saved unchanged.
                // _originalName keeps the full name with the suffix.
                if (this._currentProfile.Name.EndsWith(localizedText))
                    this._profileName = this._currentProfile.Name.Substring(0, this._currentProfile.Name.Length - localizedText.Length).TrimEnd();
                else if (this._currentProfile.Name.EndsWith(localizedText2))
                {
                    this._profileName = this._currentProfile.Name.Substring(0, this._currentProfile.Name.Length - localizedText2.Length).TrimEnd();
                }
                else
                {
                    // For any other profile the proposed name is its file name without extension.
                    // That equals _originalName, so it starts invalid, and the setter would reject
                    // it unchanged.
                    this._originalName = Path.GetFileNameWithoutExtension(this._currentProfile.Path);
                    this._profileName = this._originalName;
                    this.IsNameValid = false;
                }
            }
        }

        public string ProfileName
        {
            get => this._profileName;
            // The name is checked before it is stored, so a rejected value never reaches
            // _profileName. The exception is rethrown after IsNameValid is cleared, so the binding
            // can show the error while the previous name stays.
            set
            {
                try
                {
                    this.CurrentProfile.CheckProfileNameBeforeSave(value, true,this._profiles);
                    if (this._originalName == value)
                        throw new ArgumentException(LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ProfileNameAlreadyExist","A profile with this name already exists."));
                    this.SetProperty(() => this.ProfileName, ref this._profileName, value);
                    this.IsNameValid = true;
                }
                catch
                {
                    this.IsNameValid = false;
                    throw;
                }
            }
        }

        public bool IsNameValid
        {
            get => this._isNameValid;
            set => this.SetProperty(() => this.IsNameValid, ref this._isNameValid, value);
        }

        /// <summary>
        /// Reads false when there is no current profile.
        /// </summary>
        public bool HasImages => this._currentProfile?.CofCustomUi.HasImageData() ?? false;

        public bool NoEmbeddedImages
        {
            get => this._noEmbeddedImages;
            set => this.SetProperty(() => this.NoEmbeddedImages, ref this._noEmbeddedImages, value);
        }

        public bool IsDefaultProfile
        {
            get => this._isDefaultProfile;
            set => this.SetProperty(() => this.IsDefaultProfile, ref this._isDefaultProfile, value);
        }

        public ICommand CancelCommand => this._cancelCommand ?? (this._cancelCommand = new RelayCommand(this.Close));

        public ICommand SaveProfileCommand => this._saveProfileCommand ?? (this._saveProfileCommand = new RelayCommand(new Action(this.SaveProfile)));

        public bool IsSaveAsValidated => this._isSaveAsValidated;

        public Profile AddedProfile => this._addedProfile;

        /// <summary>
        /// The name is checked again through its boolean result. If the check fails the dialog
        /// stays open and IsSaveAsValidated stays false. The default is set after CreateNewProfile,
        /// so it applies to the profile that was just created, not to the one the dialog opened
        /// with.
        /// </summary>
        private void SaveProfile()
        {
            if (!this._currentProfile.CheckProfileNameBeforeSave(this._profileName, false, this._profiles))
                return;
            this.CreateNewProfile();
            if (this._isDefaultProfile)
                ProfileManager.SetDefaultUserProfile(this._currentProfile);
            this._isSaveAsValidated = true;
            this.Close();
        }

        /// <summary>
        /// Writes each image into the image directory under the profile's path, keyed file name by
        /// file name, and then strips the image data from the profile. Embedded profiles and
        /// profiles with a blank path use the user profile directory instead. Any exception is
        /// logged and swallowed, so saving goes on with the images kept.
        /// </summary>
        private static void RemoveImageData(Profile profile)
        {
            try
            {
                var allImageInfo = profile?.CofCustomUi.GetAllImageInfo();
                if (allImageInfo == null || !allImageInfo.Any())
                    return;
                string path1 = profile.Path;
                if (profile is EmbeddedProfile || string.IsNullOrWhiteSpace(path1))
                    path1 = AppBuilderConfiguration.AppBuilderUserProfileDirectory.Value;
                if (string.IsNullOrWhiteSpace(path1))
                    return;
                string path2 = Path.Combine(path1, Globals.Instance.ImageDirectory);
                if (!Directory.Exists(path2))
                    Directory.CreateDirectory(path2);
                foreach (var keyValuePair in allImageInfo)
                {
                    string filename = Path.Combine(path2, keyValuePair.Key);
                    keyValuePair.Value.Save(filename);
                }
                profile.CofCustomUi.RemoveAllImageData();
            }
            catch (Exception ex)
            {
                TraceLog.Error(ApplicationBuilderLogCategory.Default, ex);
            }
        }

        private void CreateNewProfile()
        {
            // A standard profile gets a fresh initial profile under the new name. An embedded
            // profile's custom UI moves into a new profile, and the embedded one is unloaded. In
            // both cases images are removed before SaveAs, and the new object replaces
            // _currentProfile.
            if (this._currentProfile is StandardProfile)
            {
                Profile initialProfile = Profile.GetInitialProfile(new Profile());
                initialProfile.Name = this._profileName;
                this._addedProfile = initialProfile;
                this._currentProfile = initialProfile;
                if (this.NoEmbeddedImages)
                    SaveAsViewModel.RemoveImageData(initialProfile);
                initialProfile.SaveAs();
            }
            else
            {
                if (this._currentProfile is EmbeddedProfile embeddedProfile)
                {
                    Profile profile = new Profile { CofCustomUi = embeddedProfile.CofCustomUi, Name = this._profileName };
                    embeddedProfile.Unload();
                    if (this.NoEmbeddedImages)
                        SaveAsViewModel.RemoveImageData(profile);
                    profile.SaveAs();
                    this._addedProfile = profile;
                    this._currentProfile = profile;
                }
                else
                {
                    // Any other profile is renamed in place and saved. The saved profile is then
                    // looked up by the path read before SaveAs, and image removal runs on that
                    // looked-up instance after saving.
                    this._currentProfile.Name = this._profileName;
                    string path = this._currentProfile.Path;
                    this._currentProfile.SaveAs();
                    this._addedProfile = ProfileManager.GetProfile(path);
                    if (this.NoEmbeddedImages)
                        SaveAsViewModel.RemoveImageData(this._addedProfile);
                }
            }
        }
    }
}
