/*
 * View model for a dialog that asks for a name and a category for a private copy of data. OK is
 * enabled only when the name has non-whitespace text, a category from AvailableCategories is
 * chosen, and something listens to RequestClose. OK and Cancel set DialogResult to true or false,
 * then raise RequestClose through CloseCommand. No category is selected at start, so OK stays
 * disabled until the user picks one. Example: name "Q3 plan" with Budget chosen and a listener
 * attached enables OK; a name of only spaces disables it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;
using BiExcelBase.ViewModels.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;
using dramevel.ip.bi.pioneer.core.main;


namespace BiExcelBase.ViewModels
{
    public class SacCopyVersionDialogViewModel : GalaSoft.MvvmLight.ViewModelBase, ISupportDialogResult,
                                                 ICloseable, ISacCopyVersionDialogViewModel
    {
        private string _versionDescriptionText;
        /// <summary>
        /// Backs SelectedCategory; null means nothing has been chosen.
        /// </summary>
        private CrModelCategories? _selectedVersionOrCategory;
        public string DialogTitle { get; } = CoLanguageOptions.GetLocalizedText(
                       "tit.SacCopyDialog",
                       "Copy Data to Private Version");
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
            get { return this._selectedVersionOrCategory; }
            set { this.Set(ref this._selectedVersionOrCategory, value); }
        }

        public bool? DialogResult { get; private set; }

        public SacCopyVersionDialogViewModel()
        {
            // Five choices in this order; SelectedCategory must be one of them for OK to be
            // enabled.
            AvailableCategories = new List<CrModelCategories>
            {
                CrModelCategories.Planning,
                CrModelCategories.Actuals,
                CrModelCategories.SIMULATION,
                CrModelCategories.Budget,
                CrModelCategories.Forecast
            };
        }

        #region Commands

        /// <summary>
        /// Each command property returns a new RelayCommand on every read.
        /// </summary>
        public ICommand OkCommand
        {
            get
            {
                return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);
            }
        }
        /// <summary>
        /// DialogResult is set before the close is raised, so a RequestClose handler can already
        /// read it.
        /// </summary>
        private void ExecuteOkCommand()
        {
            DialogResult = true;
            CloseCommand.Execute(null);
        }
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
        /// With no RequestClose subscriber, close, OK and Cancel all report that they cannot
        /// execute.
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
