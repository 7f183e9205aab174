namespace BiControls.ViewModels
{
    using System;
    using System.Windows.Input;

    using DrameVel.Cof.ConnectionService;
    using DrameVel.Cof.ConnectionService.Http;
    using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
    using DrameVel.Cof.Interfaces.Connection.Destination;
    using DrameVel.Cof.ConnectionService.ViewModel.Model;

    using GalaSoft.MvvmLight.CommandWpf;

    /// <summary>
    /// DW-BW INA workaround page method
    /// </summary>
    internal class EditBwInaConnectionViewModel : SAPUILandscapeEditViewModel, ICloseable, ISupportDialogResult
    {
        #region Public Properties

        /// <summary>
        ///     Gets the dialog result of ISupportDialogResult
        /// </summary>
        public bool? DialogResult { get; private set; }

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EditBwInaConnectionViewModel" /> class.
        /// </summary>
        /// <param name="destination">The destination.</param>
        public EditBwInaConnectionViewModel(IDestination destination)
            : base(destination, null)
        { }
        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// The determine if we can execute the Ok command
        /// </summary>
        /// <param name="parameter"> The Command Parameter</param>
        /// <returns>Whether we can execute the Ok Command</returns>
        protected override bool CanExecuteOkCommand(object parameter)
        {
            // Ok is disabled unless a view has subscribed to RequestClose, because otherwise the
            // dialog could not close after accepting.
            return base.CanExecuteOkCommand(parameter) && this.CloseCommand.CanExecute(null);
        }

        /// <summary>
        /// The execute Ok command. Overriden so we can close the view
        /// </summary>
        /// <param name="parameter"> The Command Parameter</param>
        protected override void ExecuteOkCommand(object parameter)
        {
            try
            {
                // An empty message server ID defaults to the system value before the dialog
                // accepts.
                if (string.IsNullOrEmpty(this.Destination.Msid))
                {
                    // Set the message server ID to the default.
                    this.Destination.Msid = this.System;
                }
                
                this.DialogResult = true;
                this.CloseCommand.Execute(null);
            }
            catch
            {
                // wrong input    
            }
        }

        /// <summary>
        /// The execute cancel command. Overriden so we can close the view 
        /// </summary>
        /// <param name="parameter"> The Command Parameter</param>
        protected override void ExecuteCancelCommand(object parameter)
        {
            // The result is set to false even when no view is listening and the close is skipped.
            this.DialogResult = false;
            if (this.CloseCommand.CanExecute(null))
            {
                this.CloseCommand.Execute(null);
            }
        }

        #endregion

        /// <summary>
        /// Fired when the view wants to be closed
        /// </summary>
        public event EventHandler<EventArgs> RequestClose;

        #region Commands
        /// <summary>
        /// Close command property for notifying the view to close the dialog
        /// </summary>
        public ICommand CloseCommand => new RelayCommand(this.ExecuteCloseCommand, this.CanExecuteCloseCommand);

        /// <summary>
        /// Returns wether the CloseCommand can be executed
        /// </summary>
        /// <returns>True if it can be executed</returns>
        protected virtual bool CanExecuteCloseCommand()
        {
            // True only while some view is subscribed. The view's subscription is what makes the
            // dialog closeable.
            return this.RequestClose != null;
        }

        /// <summary>
        /// Executes the close command
        /// </summary>
        protected virtual void ExecuteCloseCommand()
        {
            // Null event args are passed, so handlers must not dereference them.
            this.RequestClose?.Invoke(this, null);
        }
        #endregion
    }
}
