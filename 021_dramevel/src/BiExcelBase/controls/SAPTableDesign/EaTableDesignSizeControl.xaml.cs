using BiControls.Views.Dialogs;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.excel.utils.Tracing;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Windows.Input;

namespace BiExcelBase.controls.SAPTableDesign
{
    /// <summary>
    /// Interaction logic for EaTableDesignSizeControl.xaml
    /// </summary>
    public partial class EaTableDesignSizeControl : BaseDialog
    {
        public EaTableDesignSizeControl()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Interface for setting size of excel columns and rows (Table design -> Settings -> Cells -> Column size and Row size)
    /// </summary>
    public class EaTableDesignSizeControlViewModel : CloseableViewModel, ITraceableViewModel, ITraceableDialogServiceUser, ICnCommandEnabledDialog, ICnCommandEnabledControl, IDisposable, ISupportDialogResult
    {
        #region Dependendy Property

        /// <summary>
        /// Auto fit radio button label
        /// </summary>
        private string _autoFitLabel;
        public string AutoFitLabel
        {
            get { return _autoFitLabel; }
            set { Set(ref _autoFitLabel, value); }
        }

        /// <summary>
        /// Fixed column/row size radio button label
        /// </summary>
        private string _fixedToLabel;
        public string FixedToLabel
        {
            get { return _fixedToLabel; }
            set { Set(ref _fixedToLabel, value); }
        }

        /// <summary>
        /// Condition to enable text box configuration: detremines number constraints for allowed values.
        /// </summary>
        private bool _isValueFixed;
        public bool IsValueFixed
        {
            get { return _isValueFixed; }
            set { Set(ref _isValueFixed, value); }
        }

        /// <summary>
        /// Minimum number in column/row text box
        /// </summary>
        private int _minInputValue;
        public int MinInputValue
        {
            get { return _minInputValue; }
            set { Set(ref _minInputValue, value); }
        }

        /// <summary>
        /// Maximum number in column/row text box
        /// </summary>
        private int _maxInputValue;
        public int MaxInputValue
        {
            get { return _maxInputValue; }
            set { Set(ref _maxInputValue, value); }
        }

        /// <summary>
        /// Maximum input length(in digits) in column/row text box
        /// </summary>
        private int _maxInputLength;
        public int MaxInputLength
        {
            get { return _maxInputLength; }
            set { Set(ref _maxInputLength, value); }
        }

        /// <summary>
        /// Current number in column/row text box
        /// </summary>
        private Nullable<int> _inputValue;
        public Nullable<int> InputValue
        {
            get
            {
                return _inputValue;
            }
            set
            {
                // Raising the command requery only on a real change makes WPF re-ask
                // CanExecuteOkCommand, so the OK button enables or disables as the typed value
                // moves in or out of range.
                if (Set(ref _inputValue, value))
                {
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        private CnTraceableDialogService mTraceableDialogService;

        /// <summary>
        /// Dialog title
        /// </summary>
        private string _title;
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                Set(ref _title, value);
            }
        }

        public string OkButtonText { get; set; }
        public string CancelButtonText { get; set; }

        public bool? DialogResult { get; private set; }


        #endregion

        #region Command Properties

        public ICommand OkCommand
        {
            get
            {
                // A new RelayCommand is built on every get; the binding reads it once, so there is
                // no shared instance to keep.
                return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);
            }
        }

        public RelayCommand CancelCommand
        {
            get
            {
                return new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            }
        }

        private bool CanExecuteOkCommand()
        {
            // OK is blocked only in fixed mode, and only when the value is empty or outside
            // MinInputValue..MaxInputValue inclusive. In auto fit mode any value, even null, is
            // accepted, e.g. with limits 0..999 a value of 1000 blocks OK only while IsValueFixed
            // is true.
            if (IsValueFixed && (!this.InputValue.HasValue || this.InputValue < this.MinInputValue || this.InputValue > this.MaxInputValue))
            {
                return false;
            }
            return true;
        }

        private void ExecuteOkCommand()
        {
            // DialogResult is set before the dialog service handler runs, so whatever that handler
            // triggers already sees the result.
            this.DialogResult = true;
            mTraceableDialogService.CallOkHandler();
        }

        private bool CanExecuteCancelCommand()
        {
            return CanExecuteCloseCommand();
        }

        private void ExecuteCancelCommand()
        {
            this.DialogResult = false;
            mTraceableDialogService.CallCancelHandler();
        }

        #endregion

        #region Constructor

        public EaTableDesignSizeControlViewModel()
        {
            // This parameterless path never calls SetTraceableDialogService, so
            // mTraceableDialogService stays null and OK, Cancel, ActivateForNextStepExecution and
            // Dispose would dereference null unless a service is set afterwards.
            this.Title = CoLanguageOptions.GetLocalizedText("cmd.TableFormat.ColumnWidth", "Column Width");
            this.AutoFitLabel = CoLanguageOptions.GetLocalizedText("lbl.btn.AutoFit", "Auto fit");
            // The default title is passed both into the fallback text and as a format argument, so
            // the localized label can embed it.
            this.FixedToLabel = CoLanguageOptions.GetLocalizedText("lbl.btn.FixTo", "Fix " + Title + " to:", Title);
            this.OkButtonText = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            this.CancelButtonText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
        }

        /// <summary>
        /// Constructor (Table design -> Settings -> Cells -> Column size and Row size)
        /// </summary>
        /// <param name="iTitle">Column and Row</param>
        /// <param name="iInitialValue">Initialisation from settings</param>
        /// <param name="iHasFixedValue">Configuration for auto fit radio button and fixed column/row size radio button</param>
        public EaTableDesignSizeControlViewModel(string iTitle, int iInitialValue, bool iHasFixedValue)
            : this(iTitle, iInitialValue, iHasFixedValue, 0, 999, 3)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iTitle">Column and Row</param>
        /// <param name="iInitialValue">Initialisation from settings</param>
        /// <param name="iHasFixedValue">Configuration for auto fit radio button and fixed column/row size radio button</param>
        /// <param name="iMinValue">Number constraint for minimum</param>
        /// <param name="iMaxValue">Number constraint for maximum</param>
        /// <param name="iMaxInputLength">Maximum length of input possible</param>
        public EaTableDesignSizeControlViewModel(string iTitle, int iInitialValue, bool iHasFixedValue, int iMinValue, int iMaxValue, int iMaxInputLength)
        {
            this.Title = iTitle;
            // InputValue is assigned before the limits are set; the clamping below runs after
            // them, so the order of these assignments matters.
            this.InputValue = iInitialValue;
            this.IsValueFixed = iHasFixedValue;
            // The service must exist before the OK and Cancel commands run, since both call into
            // it without a null check.
            SetTraceableDialogService(new CnTraceableDialogService(this));
            this.AutoFitLabel = CoLanguageOptions.GetLocalizedText("lbl.btn.AutoFit", "Auto fit");
            // Title must already be assigned here, because it goes into both the fallback text and
            // the format argument.
            this.FixedToLabel = CoLanguageOptions.GetLocalizedText("lbl.btn.FixTo", "Fix " + Title + " to:", Title);
            this.OkButtonText = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            this.CancelButtonText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
            this.MinInputValue = iMinValue;
            this.MaxInputValue = iMaxValue;
            this.MaxInputLength = iMaxInputLength;
            // Clamp the initial setting into range so a fixed value opens with OK enabled, e.g.
            // with limits 0..999 an initial 1200 becomes 999 and -5 becomes 0. If iMinValue
            // exceeds iMaxValue the second check wins and the value ends at the maximum.
            if (InputValue < MinInputValue)
            {
                InputValue = MinInputValue;
            }

            if (InputValue > MaxInputValue)
            {
                InputValue = MaxInputValue;
            }
        }

        #endregion

        #region Methods

        public void OKHandler()
        {
            // OKHandler and CancelHandler close only when closing is currently allowed; otherwise
            // DialogResult is left unchanged.
            if (CanExecuteCloseCommand())
            {
                this.DialogResult = true;
                ExecuteCloseCommand();
            }
        }

        /// <summary>
        /// Handle press on cancel button
        /// </summary>
        public void CancelHandler()
        {
            if (CanExecuteCloseCommand())
            {
                this.DialogResult = false;
                ExecuteCloseCommand();
            }
        }
        #endregion

        #region ITraceableViewModel Implementation

        /// <summary>
        /// Gets the model name.
        /// </summary>
        /// <value>
        /// The model name.
        /// </value>
        public override string CommandProcessorName
        {
            get { return "TableDesignSizeControlViewModel"; } // Reference to the command group this ViewModel is associated to
        }

        public void ActivateForNextStepExecution()
        {
            mTraceableDialogService.DoActivate();
        }

        /// <summary>
        /// Signals that the implementing ViewModel does not have it's own command processor.
        /// Normally in combination with CreateOwnUndoStack = false. 
        /// </summary>
        public override bool CreateCommandProcessor
        {
            // No own command processor, so no own undo stack either; the two overrides must stay
            // consistent.
            get { return false; }
        }

        /// <summary>
        /// Signals that the implementing ViewModel wants to use the parent ViewModel's.
        /// undo stack. Can never be true if CreateCommandProcessor == true.
        public override bool CreateOwnUndoStack
        {
            get { return false; }
        }

        /// <summary>
        /// Event Handler that will be executed when the processing of executed commands finished.
        /// </summary>
        /// <param name="sender"> the command provider object that sent this event.</param>
        /// <param name="eventArgs"> the event argument that transports the data.</param>
        public override void ProcessingFinishedHandler(object sender, dramevel.ip.bi.pioneer.common.commands.CoProcessingFinishedEventArgs eventArgs) { return; }

        /// <summary>
        /// Event Handler that will be executed when a command is deserialized.
        /// </summary>
        /// <param name="commandProcessor"> is the command provider object that sent this event. </param>
        /// <param name="iEventArgs"> the event argument that transports the data. </param>
        public override void CommandDeserializedHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor, dramevel.ip.bi.pioneer.common.commands.CoCommandDeserializedEventArgs iEventArgs) { return; }

        /// <summary>
        /// Event Handler that will be executed when the context is deserialized.
        /// </summary>
        /// <param name="iSender"> the command provider object that sent this event. </param>
        /// <param name="iEventArgs"> the event argument that transports the data. </param>
        public override void ContextDeserializedHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor iSender, dramevel.ip.bi.pioneer.common.commands.CoContextDeserializedEventArgs iEventArgs) { return; }

        /// <summary>
        /// Initializing Command Handler
        /// </summary>
        /// <param name="commandProcessor"> the processor that should execute the contained commands.</param>
        public override void InitializeCommandsHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor) { return; }

        /// <summary>
        /// Sets the traceable component handling commands.
        /// </summary>
        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            this.mTraceableDialogService = service;
            // The service is initialized right away, so a replacement service passed in later is
            // also ready to use.
            mTraceableDialogService.InitializeCommandInfrastructure(true, null);
        }

        public void Dispose()
        {
            // After Dispose the service reference is null, so the dialog must not run OK, Cancel
            // or activation again.
            mTraceableDialogService.Dispose();
            mTraceableDialogService = null;

            // Cleanup messenger map for this model
            this.Cleanup();
        }

        #endregion
    }
}
