/*
 * Backs a dialog in which the user picks which of a supplied list of styles to keep checked,
 * wrapping each IStyle in a nested CustomStyle row that carries a check flag and the style's name.
 * Changing AllSelected pushes its value onto every row, and every row starts checked. OK and
 * Cancel store true or false in DialogResult and then run the inherited CloseCommand, so the
 * caller reads DialogResult and the rows' IsChecked flags after the dialog closes. The
 * command-processor overrides do nothing.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.excel.xl;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiExcelBase.formatting.Dialogs
{
    public class SelectCustomStylesDialogViewModel : CloseableViewModel, ISupportDialogResult
    {
        #region private data

        private ObservableCollection<CustomStyle> _availableCustomStyles;
        private bool _allSelected;

        #endregion

        #region public properties

        public string Title => CoLanguageOptions.GetLocalizedText("lbl.sty.exp.DlgText", "Extend Style Set");

        public string SelectStylesText => CoLanguageOptions.GetLocalizedText("lbl.sty.exp.ExplainText", "Define the styles the style set should be extended with.");

        public ObservableCollection<CustomStyle> AvailableCustomStyles
        {
            get { return _availableCustomStyles; }
            set
            {
                Set(ref _availableCustomStyles, value);
            }
        }

        public bool AllSelected
        {
            get { return _allSelected; }
            set
            {
                // Set returns true only when the value really changes, so assigning the current
                // value again does not overwrite rows the user toggled one by one.
                if (Set(ref _allSelected, value))
                {
                    if (AvailableCustomStyles != null)
                        foreach (CustomStyle customStyle in AvailableCustomStyles)
                        {
                            // The flow goes one way only: unchecking a single row leaves
                            // AllSelected true, and no code here recomputes it from the rows.
                            customStyle.IsChecked = _allSelected;
                        }
                }
            }
        }

        #endregion

        #region constructor
        public SelectCustomStylesDialogViewModel(List<IStyle> iStylesList)
        {
            // Set before the list exists, so the setter finds no items to update; each item
            // added below takes this value.
            AllSelected = true;

            AvailableCustomStyles = new ObservableCollection<CustomStyle>();

            // A null or empty list still leaves an empty collection rather than null, so bindings
            // and the AllSelected loop find no rows instead of failing.
            if (iStylesList == null || iStylesList.Count == 0)
                return;

            foreach (IStyle iStyle in iStylesList)
            {
                CustomStyle customStyle = new CustomStyle(iStyle);
                // Each row copies the current AllSelected value, which is true at this point, so
                // every row starts checked.
                customStyle.IsChecked = AllSelected;
                AvailableCustomStyles.Add(customStyle);
            }
        }

        /// <summary>
        /// Passing null gives a dialog with an empty list and AllSelected true.
        /// </summary>
        public SelectCustomStylesDialogViewModel()
            : this(null)
        {
        }
        #endregion

        #region public properties
        public bool? DialogResult { get; private set; }

        #endregion


        #region commands
        public ICommand OkCommand
        {
            get
            {
                // Each read of the property builds a new RelayCommand, so its enabled state is
                // always taken from CloseCommand at that moment.
                return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);
            }
        }

        private bool CanExecuteOkCommand()
        {
            // OK needs no checked row; whenever closing is allowed, the dialog can be accepted
            // with nothing selected.
            return CloseCommand.CanExecute(null);
        }

        private void ExecuteOkCommand()
        {
            // The result is stored before closing, so it is already set when the close is
            // processed, even if CloseCommand then refuses to run.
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
            // Cancel records false, which lets the caller tell an explicit cancel apart from the
            // null that DialogResult holds before any button is used.
            DialogResult = false;

            if (CloseCommand.CanExecute(null))
                CloseCommand.Execute(null);
        }
        #endregion

        /// <summary>
        /// Row for one IStyle; StyleName is copied once in the constructor and is not refreshed if
        /// the style's Name changes later.
        /// </summary>
        public class CustomStyle : ViewModelBase
        {
            #region private data
            private bool _isChecked;
            private string _styleName;
            #endregion private data

            #region public properties
            public bool IsChecked
            {
                get { return _isChecked; }
                set
                {
                    Set(ref _isChecked, value);
                }
            }

            public string StyleName
            {
                get { return _styleName; }
                set
                {
                    Set(ref _styleName, value);
                }
            }

            public IStyle Style
            {
                get;
                set;
            }
            #endregion properties

            public CustomStyle(IStyle iStyle)
            {
                Style = iStyle;
                // Reading iStyle.Name throws NullReferenceException if the list holds a null
                // entry, which aborts the dialog's constructor.
                StyleName = iStyle.Name;
            }
        }

        
        #region Command Handling

        /// <summary>
        /// These overrides have getters only and no initialiser, so they always return null and
        /// false.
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
