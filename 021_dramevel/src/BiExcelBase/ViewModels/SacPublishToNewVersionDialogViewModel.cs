/*
 * View model for a dialog that asks for a name and a category when saving a version as a new one.
 * The constructor titles the dialog with the given version's description. It preselects that
 * version's category when it is one of the four offered. OK needs a non-whitespace name, a listed
 * category and a RequestClose listener. OK and Cancel set DialogResult, then raise RequestClose
 * through CloseCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;
using dramevel.ip.bi.pioneer.core.main;
using BiExcelBase.ViewModels.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;


namespace BiExcelBase.ViewModels
{
    public class SacPublishToNewVersionDialogViewModel : GalaSoft.MvvmLight.ViewModelBase, ISupportDialogResult,
                                                 ICloseable, ISacCopyVersionDialogViewModel
    {
        private string _versionDescriptionText;
        private CrModelCategories? _selectedCategory;

        /// <summary>
        /// Get-only; assigned once in the constructor from the given version's description.
        /// </summary>
        public string DialogTitle { get; }
        public string VersionDescriptionText
        {
            get { return _versionDescriptionText; }
            set { Set(ref this._versionDescriptionText, value); }
        }
        public string OkButtonText { get; } = CoLanguageOptions.GetLocalizedText(
                       "btn.Ok",
                       "OK");
        public string CancelButtonText { get; } = CoLanguageOptions.GetLocalizedText(
                       "btn.Cancel",
                       "Cancel");
        public string VersionDescriptionLabel { get; } = CoLanguageOptions.GetLocalizedText(
                       "lbl.SacCopyDialog.VersionName",
                       "Version Name:");
        public string CategoryLabel { get; } = CoLanguageOptions.GetLocalizedText(
                       "lbl.SacCopyDialog.Category",
                       "Category:");

        public List<CrModelCategories> AvailableCategories { get; }
        public CrModelCategories? SelectedCategory
        {
            get { return this._selectedCategory; }
            set { this.Set(ref this._selectedCategory, value); }
        }

        public bool? DialogResult { get; private set; }

        /// <summary>
        /// selectedVersion must be non-null, since its Description and Category are read directly.
        /// </summary>
        public SacPublishToNewVersionDialogViewModel(CrModelVersion selectedVersion)
        {
            DialogTitle = CoLanguageOptions.GetLocalizedText(
                       "tit.SacPublNewDialog",
                       "Save Version As: {0}", selectedVersion.Description);
            // Planning is not offered here, unlike the copy dialog. A Planning source therefore
            // starts with no category, and OK stays disabled until one is chosen.
            AvailableCategories = new List<CrModelCategories>
            {
                CrModelCategories.Actuals,
                CrModelCategories.SIMULATION,
                CrModelCategories.Budget,
                CrModelCategories.Forecast
            };
            if (AvailableCategories.Contains(selectedVersion.Category))
            {
                SelectedCategory = selectedVersion.Category;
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
        /// DialogResult is set before the close is raised, so handlers can read it.
        /// </summary>
        private void ExecuteOkCommand()
        {
            DialogResult = true;
            CloseCommand.Execute(null);
        }
        /// <summary>
        /// Example: name "Forecast v2" with category Forecast and a close listener enables OK; an
        /// empty or blank name disables it whatever the category.
        /// </summary>
        private bool CanExecuteOkCommand()
        {
            if (string.IsNullOrWhiteSpace(this.VersionDescriptionText))
            {
                return false;
            }
            return SelectedCategory.HasValue && AvailableCategories.Contains(SelectedCategory.Value)
                    && CloseCommand.CanExecute(null);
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
        /// With no RequestClose subscriber, close, OK and Cancel are all disabled.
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
