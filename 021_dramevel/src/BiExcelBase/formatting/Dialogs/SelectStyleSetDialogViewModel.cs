/*
 * Backs a dialog that lists the style sets offered by an EaStylesManager and lets the user select
 * one, optionally marking it as the default. The constructor fills AvailableStyleSets once:
 * standard sets first, while IncludeSapStyles is true (its starting value), then user sets,
 * skipping any set without a name. It also records the manager's current default. OK stays
 * disabled until SelectedStyleSet is set. Both buttons store true or false in DialogResult before
 * running the inherited CloseCommand, after which the caller reads the selection, SetAsDefault and
 * the other flags.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.excel.formatting;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiExcelBase.formatting.Dialogs
{
    public class SelectStyleSetDialogViewModel : CloseableViewModel, ISupportDialogResult
    {
        #region private data
        /// <summary>
        /// Set only by the constructor and used right away by FillStyles; a null manager makes
        /// FillStyles throw on its first call.
        /// </summary>
        private EaStylesManager _stylesManager;

        private string _styleSetName;
        private string _title;
        private bool _setAsDefault;
        /// <summary>
        /// Starts true and is read only in FillStyles, which runs just from the constructor, so
        /// changing it later does not rebuild the list.
        /// </summary>
        private bool _includeSapStyles = true;
        private bool _isDefaultCheckBoxVisible = true;

        private ObservableCollection<EaStyleSet> _availableStyleSets;
        private bool _styleSetNameIsEditable;
        private EaStyleSet _selectedStyleSet;
        private EaStyleSet _currentDefaultStyleSet;
        #endregion
        #region public properties
        public string Title
        {
            get
            {
                // A title set by the caller wins; a null or empty one falls back to the localized
                // default, so setting Title to "" shows "Apply Style Set".
                if (!string.IsNullOrEmpty(_title))
                    return _title;
                return CoLanguageOptions.GetLocalizedText("lbl.xl.styles.apply.lbl", "Apply Style Set");
                
            }
            set
            {
                Set(ref _title, value);
            }
        }

        public string StyleSetText
        {
            get { return CoLanguageOptions.GetLocalizedText("lbl.xl.dlg.SaveStyl.name", "Style Set Name"); }
        }

        public string StyleSetName
        {
            get { return _styleSetName; }
            set
            {
                Set(ref _styleSetName, value);
            }
        }

        public bool StyleSetNameIsEditable
        {
            get { return _styleSetNameIsEditable; }
            set
            {
                Set(ref _styleSetNameIsEditable, value);
            }
        }

        public EaStyleSet CurrentDefaultStyleSet
        {
            get { return _currentDefaultStyleSet; }
            set
            {
                Set(ref _currentDefaultStyleSet, value);
            }
        }

        public ObservableCollection<EaStyleSet> AvailableStyleSets
        {
            get { return _availableStyleSets; }
            set
            {
                Set(ref _availableStyleSets, value);
            }
        }

        public EaStyleSet SelectedStyleSet
        {
            get { return _selectedStyleSet; }
            set
            {
                Set(ref _selectedStyleSet, value);
            }
        }

        public string SetAsDefaultText
        {
            get { return CoLanguageOptions.GetLocalizedText("chk.xl.dlg.AplyStyl.Setd", "Set as Default"); }
        }

        public bool SetAsDefault
        {
            get { return _setAsDefault; }
            set
            {
                Set(ref _setAsDefault, value);
            }
        }

        public bool IsDefaultCheckBoxVisible
        {
            get { return _isDefaultCheckBoxVisible; }
            set
            {
                Set(ref _isDefaultCheckBoxVisible, value);
            }
        }

        public bool IncludeSapStyles
        {
            get => _includeSapStyles;
            set
            {
                Set(ref _includeSapStyles, value);
            }
        }

        public string OkButtonText => CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");

        public string CancelButtonText => CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");

        public bool? DialogResult { get; private set; }

        #endregion

        #region constructor

        public SelectStyleSetDialogViewModel(EaStylesManager iStylesManager)
        {
            _stylesManager = iStylesManager;

            // The list is built once here; nothing else in this class refills it.
            FillStyles();
        }

        private void FillStyles()
        {
            // A fresh collection is assigned through the property setter, so bindings receive a
            // change notification for the new list.
            AvailableStyleSets = new ObservableCollection<EaStyleSet>();

            // The default set is only stored for display or for the caller; it is not preselected
            // and SelectedStyleSet stays null.
            CurrentDefaultStyleSet = _stylesManager.GetDefaultStyleSet();

            if (IncludeSapStyles)
            {
                foreach (EaStyleSet styleSet in _stylesManager.GetSapStandardStyleSets())
                {
                    // Standard sets with a null or empty name are skipped and never reach the
                    // list.
                    if (string.IsNullOrEmpty(styleSet.Name))
                        continue;

                    AvailableStyleSets.Add(styleSet);
                }
            }

            // User sets are copied into a list before the loop and added after the standard ones;
            // duplicates are not removed, so a set returned by both calls appears twice.
            List<EaStyleSet> listStyleSets = new List<EaStyleSet>(_stylesManager.GetUserStyleSets());
            foreach (var styleSet in listStyleSets)
            {
                if(string.IsNullOrEmpty(styleSet.Name))
                    continue;

                AvailableStyleSets.Add(styleSet);
            }
        }
        #endregion


        #region commands
        public ICommand OkCommand
        {
            get
            {
                return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);
            }
        }

        private bool CanExecuteOkCommand()
        {
            // With nothing selected, OK is disabled no matter what CloseCommand says; after a
            // selection it follows CloseCommand.
            if (SelectedStyleSet == null)
                return false;

            return CloseCommand.CanExecute(null);
        }

        private void ExecuteOkCommand()
        {
            // The result is stored before closing, so the caller sees true even if CloseCommand
            // then declines to run.
            DialogResult = true;
            if (CloseCommand.CanExecute(null))
                CloseCommand.Execute(null);
        }

        public ICommand CancelCommand
        {
            get
            {
                return new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            }
        }

        private bool CanExecuteCancelCommand()
        {
            return CloseCommand.CanExecute(null);
        }
        private void ExecuteCancelCommand()
        {
            // Cancel records false, as opposed to the null that DialogResult holds before either
            // button is used.
            DialogResult = false;

            if (CloseCommand.CanExecute(null))
                CloseCommand.Execute(null);
        }
        #endregion

        #region Command Handling

        /// <summary>
        /// Getter-only overrides with no initialiser, so they return null and false.
        /// </summary>
        public override string CommandProcessorName { get; }
        public override bool CreateCommandProcessor { get; }
        public override bool CreateOwnUndoStack { get; }

        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor,
            CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public override void ContextDeserializedHandler(CoCommandProcessor iSender,
            CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }
        #endregion
    }
}
