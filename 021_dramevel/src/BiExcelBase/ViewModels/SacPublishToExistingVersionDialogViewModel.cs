/*
 * View model for a dialog that picks an existing public version to save data into. The
 * two-argument constructor titles the dialog with the source version's description and resolves
 * the data provider when none is given. It then lists the provider's cached public versions that
 * accept publishing, preselecting the one the source was copied from. OK is enabled once a version
 * is selected and a RequestClose listener exists. OK and Cancel set DialogResult, then raise
 * RequestClose through CloseCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;
using dramevel.ip.bi.pioneer.core.main;
using GalaSoft.MvvmLight.CommandWpf;


namespace BiExcelBase.ViewModels
{
    public class SacPublishToExistingVersionDialogViewModel : GalaSoft.MvvmLight.ViewModelBase, ISupportDialogResult,
                                                 ICloseable
    {
        private CrModelVersion _selectedVersion;
        /// <summary>
        /// The default title fills the placeholder with the word "Version"; the two-argument
        /// constructor replaces it with the source version's description.
        /// </summary>
        public string DialogTitle { get; } = CoLanguageOptions.GetLocalizedText(
                       "tit.SacPublDialog",
                       "Save Version: {0}",
                       "Version");
        public string OkButtonText { get; } = CoLanguageOptions.GetLocalizedText(
                       "btn.Ok",
                       "OK");
        public string CancelButtonText { get; } = CoLanguageOptions.GetLocalizedText(
                       "btn.Cancel",
                       "Cancel");
        public string VersionLabel { get; } = CoLanguageOptions.GetLocalizedText(
                       "lbl.SacPublDialog.VerToUpdate",
                       "Version to be updated:");
        /// <summary>
        /// Empty after the parameterless constructor; only the two-argument constructor fills it.
        /// </summary>
        public List<CrModelVersion> AvailableVersions { get; }
        public CrModelVersion SelectedVersion
        {
            get { return this._selectedVersion; }
            set { this.Set(ref this._selectedVersion, value); }
        }

        public bool? DialogResult { get; private set; }

        public SacPublishToExistingVersionDialogViewModel()
        {
            AvailableVersions = new List<CrModelVersion>();
        }

        /// <summary>
        /// sourceVersion is required; a null dataProvider is looked up from the session's versions
        /// manager using the source version.
        /// </summary>
        public SacPublishToExistingVersionDialogViewModel(CrModelVersion sourceVersion, ICrDataProvider dataProvider) : this()
        {
            if (sourceVersion == null)
            {
                throw new ArgumentNullException(nameof(sourceVersion), "sourceVersion can not be null");
            }
            this.DialogTitle = CoLanguageOptions.GetLocalizedText(
                       "tit.SacPublDialog",
                       "Save Version: {0}",
                       sourceVersion.Description);
            if (dataProvider == null)
            {
                dataProvider = CrSession.Instance.ActiveApplication.SacVersionsManager.GetDataProviderOfVersion(sourceVersion);
            }
            // Iterates the versions cached for the provider, keeping only public ones. Example:
            // cached versions A (public, can publish), B (public, cannot publish) and C (not
            // public) give a list containing only A. If A's Id equals
            // sourceVersion.SourceVersionId, A is also preselected.
            foreach (var version in
                    CrSession.Instance.ActiveApplication.SacVersionsManager.CachedVersions[dataProvider].Where(
                        version =>
                            version.IsPublic))
            {
                // The version the source was copied from is preselected only when it can be
                // published to, so the selection is always one of the listed versions.
                if (version.IsPublic && version.CanPublishTo)
                {
                    this.AvailableVersions.Add(version);
                }
                // With no matching version, SelectedVersion stays null and OK is disabled until
                // the user picks one.
                if (version.CanPublishTo && version.Id == sourceVersion.SourceVersionId)
                {
                    this.SelectedVersion = version;
                }
            }
        }

        #region Commands

        public ICommand OkCommand
        {
            get
            {
                return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);
            }
        }
        /// <summary>
        /// DialogResult is set before closing, so a RequestClose handler can read it.
        /// </summary>
        private void ExecuteOkCommand()
        {
            DialogResult = true;
            CloseCommand.Execute(null);
        }
        /// <summary>
        /// Requires both a selection and a RequestClose subscriber.
        /// </summary>
        private bool CanExecuteOkCommand()
        {
            if (SelectedVersion == null)
            {
                return false;
            }
            return CloseCommand.CanExecute(null);
        }


        public ICommand CancelCommand
        {
            get
            {
                return new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            }
        }
        private void ExecuteCancelCommand()
        {
            DialogResult = false;
            CloseCommand.Execute(null);
        }
        private bool CanExecuteCancelCommand()
        {
            return CloseCommand.CanExecute(null);
        }


        #endregion Commands

        #region Closeable

        public event EventHandler<EventArgs> RequestClose;


        public ICommand CloseCommand
        {
            get
            {
                return new RelayCommand(ExecuteCloseCommand, CanExecuteCloseCommand);
            }
        }
        /// <summary>
        /// With no RequestClose subscriber, close, OK and Cancel are disabled alike.
        /// </summary>
        protected virtual bool CanExecuteCloseCommand()
        {
            return RequestClose != null;
        }
        protected virtual void ExecuteCloseCommand()
        {
            // Raises RequestClose with null event args.
            RequestClose?.Invoke(this, null);
        }

        #endregion Closeable
    }
}
