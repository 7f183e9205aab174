/*
 * Defines the measure display dialog window and the view model behind it, which offers how
 * negative numbers and zero values are shown. The constructor loads localized labels, fills fixed
 * option lists and preselects whatever the given query view currently uses, if a query view with
 * an inner QueryView is supplied. Choosing the custom zero option enables a free text field, and
 * any other choice clears and disables it. The OK command records a true dialog result before
 * closing. The view model only reads from the query view and writes nothing back to it.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.core.models;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using BiControls.Views.Dialogs;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiControls.MeasureDisplayDialog
{
    /// <summary>
    /// Interaction logic for MeasureDisplayDialog.xaml
    /// </summary>
    public partial class MeasureDisplayDialog : BaseDialog
    {
        /// <summary>
        /// Code-behind only loads the XAML and does not set a data context itself.
        /// </summary>
        public MeasureDisplayDialog()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// The view model for the measure dialog
    /// </summary>
    public class MeasureDisplayDialogViewModel : CloseableViewModel, ISupportDialogResult, IDisposable
    {
        #region Member

        /// <summary>
        /// Kept from the constructor. When it or its inner QueryView is null, the option lists
        /// below are never created and stay null.
        /// </summary>
        private CrQueryView _queryView;

        private ObservableCollection<SignPresentation> _negativeValuePresentations;

        private bool _zeroValueCustomStringEnabled;

        private string _zeroValueCustomString;

        /// <summary>
        /// Starts as null, so the constructor's first assignment of any option counts as a change
        /// and runs the setter's branch.
        /// </summary>
        private DataCell.ZeroPresentation _selectedZeroValuePresentation;

        private SignPresentation _selectedNegativeValuePresentation;

        private ObservableCollection<DataCell.ZeroPresentation> _zeroValuePresentations;

        #endregion

        #region Properties

        public string Title { get; }

        public string DisplayOfNegativeValuesText { get; }

        public string DisplayZeroAsText { get; }

        public string OkText { get; }

        public string CancelText { get; }

        public ObservableCollection<SignPresentation> NegativeValuePresentations
        {
            get { return _negativeValuePresentations; }
            // The constructor does not use this setter: it assigns the backing field directly and
            // then fills the list through the getter.
            private set { Set(ref _negativeValuePresentations, value); }
        }

        public SignPresentation SelectedNegativeValuePresentation
        {
            get
            {
                return _selectedNegativeValuePresentation;
            }
            set
            {
                Set(ref _selectedNegativeValuePresentation, value);
            }
        }

        public ObservableCollection<DataCell.ZeroPresentation> ZeroValuePresentations
        {
            get { return _zeroValuePresentations; }
            private set { Set(ref _zeroValuePresentations, value); }
        }

        public DataCell.ZeroPresentation SelectedZeroValuePresentation
        {
            get { return _selectedZeroValuePresentation; }
            set
            {
                // Set returns false when the value is unchanged, so selecting the same option
                // again leaves the custom text and enabled state as they are.
                if (Set(ref _selectedZeroValuePresentation, value))
                {
                    // Only the custom option enables the text box, and text typed earlier is kept
                    // when switching back to it.
                    if (value.Equals(DataCell.ZeroPresentation.CUSTOM_STRING))
                    {
                        ZeroValueCustomStringEnabled = true;
                    }
                    else
                    {
                        // Switching away clears the text before disabling it, so going from
                        // CUSTOM_STRING to EMPTY_STRING drops whatever was typed.
                        ZeroValueCustomString = string.Empty;
                        ZeroValueCustomStringEnabled = false;
                    }
                }
            }
        }

        public string ZeroValueCustomString
        {
            get
            {
                return _zeroValueCustomString;
            }
            set
            {
                Set(ref _zeroValueCustomString, value);
            }
        }

        public bool ZeroValueCustomStringEnabled
        {
            get { return _zeroValueCustomStringEnabled; }
            // The setter is private so the enabled state can only follow from
            // SelectedZeroValuePresentation.
            private set { Set(ref _zeroValueCustomStringEnabled, value); }
        }

        /// <summary>
        /// To check if clicked "Ok" button
        /// </summary>
        public bool? DialogResult { get; private set; }

        #endregion

        /// <summary>
        /// Execute OkCommand  
        /// </summary>
        public ICommand OkCommand
        {
            // A new RelayCommand is built on each read. OK is available exactly when the base
            // close command is.
            get { return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand); }
        }

        /// <summary>
        /// Execute OkCommand
        /// </summary>
        private void ExecuteOkCommand()
        {
            // The result is set before closing, so it is already true while the close runs. This
            // class has no cancel path, so without OK the result stays null.
            DialogResult = true;
            if (CanExecuteCloseCommand())
            {
                ExecuteCloseCommand();
            }
        }

        /// <summary>
        /// Check whether can Execute Ok Command
        /// </summary> 
        private bool CanExecuteOkCommand()
        {
            return CanExecuteCloseCommand();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iQueryView">Query view</param>
        public MeasureDisplayDialogViewModel(CrQueryView iQueryView)
        {
            Title = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplay" , "General Format");
            DisplayOfNegativeValuesText = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayNegative", "Display of Negative Values:");
            DisplayZeroAsText = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZero", "Display Zero as:");
            OkText = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            CancelText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");

            _queryView = iQueryView;

            // Without a query view, the lists stay null and nothing is preselected. Dispose copes
            // with this through its null-conditional calls.
            if (_queryView?.QueryView != null)
            {
                // Assigning the backing field raises no change notification for the new list,
                // which is then filled through the getter.
                _negativeValuePresentations = new ObservableCollection<SignPresentation>();
                NegativeValuePresentations.Add(SignPresentation.BEFORE_NUMBER);
                NegativeValuePresentations.Add(SignPresentation.AFTER_NUMBER);
                NegativeValuePresentations.Add(SignPresentation.BRACKETS);

                var currentSignPresentation = _queryView.QueryView.getSignPresentation();
                // A current value outside the three offered options leaves the selection empty
                // rather than showing an item the list does not contain.
                if (NegativeValuePresentations.Contains(currentSignPresentation))
                {
                    SelectedNegativeValuePresentation = currentSignPresentation;
                }

                _zeroValuePresentations = new ObservableCollection<DataCell.ZeroPresentation>();
                ZeroValuePresentations.Add(DataCell.ZeroPresentation.NORMAL);
                ZeroValuePresentations.Add(DataCell.ZeroPresentation.NO_CURRENCIES_UNITS);
                ZeroValuePresentations.Add(DataCell.ZeroPresentation.EMPTY_STRING);
                ZeroValuePresentations.Add(DataCell.ZeroPresentation.CUSTOM_STRING);

                var currentZeroPresentation = _queryView.QueryView.getZeroPresentation();
                if (ZeroValuePresentations.Contains(currentZeroPresentation))
                {
                    // This runs before the custom string is loaded. For any option other than
                    // CUSTOM_STRING, the setter first clears the text.
                    SelectedZeroValuePresentation = currentZeroPresentation;
                }

                // Loaded after the selection so the setter's clearing branch cannot wipe it. With
                // NORMAL selected, the stored text is still held but the field stays disabled.
                ZeroValueCustomString = _queryView.QueryView.getZeroPresentationCustomString();
            }
        }

        #region Dialog handling code for using this view model as a dialog, ignore this

        /// <summary>
        /// These overrides ask the base for a command processor under this name but no own undo
        /// stack. The handlers below do nothing.
        /// </summary>
        public override string CommandProcessorName { get { return "MeasureDisplayDialogCommandProcessor"; } }

        public override bool CreateCommandProcessor { get { return true; } }

        public override bool CreateOwnUndoStack { get { return false; } }

        public override void ProcessingFinishedHandler(object sender, dramevel.ip.bi.pioneer.common.commands.CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public override void CommandDeserializedHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor, dramevel.ip.bi.pioneer.common.commands.CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public override void ContextDeserializedHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor iSender, dramevel.ip.bi.pioneer.common.commands.CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public override void InitializeCommandsHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor)
        {
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Public Dispose() implementation of IDisposable interface.
        /// </summary>
        public void Dispose()
        {
            //clear collections with bound items, so that GC is able to free up memory.
            NegativeValuePresentations?.Clear();
            ZeroValuePresentations?.Clear();

            // Base cleanup runs only after both bound lists have been emptied.
            Cleanup();
        }
        #endregion Dispose
    }
}
