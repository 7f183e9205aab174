namespace BiControls.ViewModels
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Input;

    using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;

    using dramevel.ip.bi.pioneer.controls.commands;
    using dramevel.ip.bi.pioneer.controls.ViewModels;

    using GalaSoft.MvvmLight.CommandWpf;
    using dramevel.ip.bi.pioneer.common.commands;

    /// <summary>
    /// Dialog to select a valid OData service name for DW-BW connections
    /// </summary>
    internal class ServiceNameDialogViewModel : CloseableViewModel, ISupportDialogResult, ICnCommandEnabledDialog
    {
        private ObservableCollection<string> _serviceNames;
        private string _selectedServiceName;

        /// <summary>
        /// All the service names
        /// </summary>
        public ObservableCollection<string> ServiceNames { get => this._serviceNames; set => this.Set(ref this._serviceNames, value); }

        /// <summary>
        /// The selected service name
        /// </summary>
        public string SelectedServiceName { get => this._selectedServiceName; set => this.Set(ref this._selectedServiceName, value); }

        /// <summary>
        /// Returns the Dialog Result - can be null, false or true
        /// </summary>
        public bool? DialogResult { get; private set; }

        #region Commands for GUI
        /// <summary>
        /// Command to accept the dialog
        /// </summary>
        public ICommand OkCommand => new RelayCommand(this.ExecuteOkCommand, this.CanExecuteOkCommand);

        /// <summary>
        /// Execute Command for accepting the dialog
        /// </summary>
        private void ExecuteOkCommand()
        {
            this.OKHandler();
        }

        /// <summary>
        /// CanExecute function for accepting the dialog
        /// </summary>
        /// <returns>True if and only if something special in the dialog is selected</returns>
        private bool CanExecuteOkCommand()
        {
            // Ok stays disabled until a service name is selected, and the dialog must also be
            // closeable.
            if(this.SelectedServiceName == null)
            {
                return false;
            }
            return this.CanExecuteCloseCommand();
        }

        /// <summary>
        /// Command to cancel the dialog
        /// </summary>
        public ICommand CancelCommand => new RelayCommand(this.ExecuteCancelCommand, this.CanExecuteCancelCommand);

        /// <summary>
        /// Execute Command for canceling the diaglog
        /// </summary>
        private void ExecuteCancelCommand()
        {
            this.CancelHandler();
        }

        /// <summary>
        /// CanExecute function for cancelling the dialog - so in other words CanClose
        /// </summary>
        /// <returns>True if the dialog can be closed in general</returns>
        private bool CanExecuteCancelCommand()
        {
            return this.CanExecuteCloseCommand();
        }
        #endregion
        /// <summary>
        /// Constructor for dialog - enter all Odata Services valid for this model as argument;
        /// </summary>
        /// <param name="serviceList">An enumeration of all valid OData service variants</param>
        public ServiceNameDialogViewModel(IEnumerable<string> serviceList)
        {
            this.ServiceNames = new ObservableCollection<string>();
            // The names are copied in enumeration order with duplicates kept. A null list throws
            // here.
            foreach(string service in serviceList)
            {
                this.ServiceNames.Add(service);
            }
        }

        /// <summary>
        /// Accepts the dialog
        /// </summary>
        public void OKHandler()
        {
            // OKHandler can also be reached outside the command, so closeability is checked again.
            // If the dialog cannot close, DialogResult stays null.
            if (!this.CanExecuteCloseCommand())
            {
                return;
            }
            this.DialogResult = true;
            this.ExecuteCloseCommand();
        }

        /// <summary>
        /// Cancels the dialog
        /// </summary>
        public void CancelHandler()
        {
            // As with OKHandler, cancelling does nothing if the dialog cannot be closed.
            if (!this.CanExecuteCloseCommand())
            {
                return;
            }
            this.DialogResult = false;
            this.ExecuteCloseCommand();
        }

        #region Implementation of DialogViewModelBase
        /// <summary>
        /// Name of the command processor    
        /// </summary>
        public override string CommandProcessorName { get; }
        /// <summary>        
        /// Create a command processor 
        /// </summary>
        public override bool CreateCommandProcessor { get; }
        /// <summary>
        /// Create undo
        /// </summary>
        public override bool CreateOwnUndoStack { get; }

        /// <summary>
        /// Command processing finished
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            
        }

        /// <summary>
        /// Commands were dersialized
        /// </summary>
        /// <param name="commandProcessor"></param>
        /// <param name="iEventArgs"></param>
        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            
        }

        /// <summary>    
        /// Contexts were deserialized
        /// </summary>    
        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
            
        }

        /// <summary>
        /// Initialize commands 
        /// </summary>
        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }
        #endregion // Implementation of DialogViewModelBase
    }
}
