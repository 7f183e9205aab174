namespace DrameVel.Cof.FrameworkExt.UI.ViewModels
{
    using System;
    using System.Windows.Input;
    using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.CommandWpf;

    /// <summary>
    /// Provides base functionality and events to enable a class to be closed.
    /// </summary>
    public class CloseableViewModel : ViewModelBase, ICloseable
    {
        /// <summary>
        /// Indicates that the close was requested.
        /// </summary>
        public event EventHandler<EventArgs> RequestClose;

        /// <summary>
        /// Gets the command to close the view model. 
        /// Executes <see cref="ExecuteCloseCommand"/> and can_execute <see cref="CanExecuteCloseCommand"/>.
        /// </summary>
        public virtual ICommand CloseCommand
        {
            get
            {
                // Created on each get, so CanExecute is evaluated against the handlers subscribed
                // at that time.
                return new RelayCommand(
                    this.ExecuteCloseCommand, 
                    this.CanExecuteCloseCommand);
            }
        }

        /// <summary>
        /// A minimal condition that must be met to execute <see cref="ExecuteCloseCommand"/>.
        /// </summary>
        protected virtual bool CanExecuteCloseCommand()
        {
            // Without a RequestClose subscriber there is nothing to close, so the command stays
            // disabled.
            return this.RequestClose != null;
        }

        /// <summary>
        /// The action executed by <see cref="CloseCommand"/>.
        /// </summary>
        protected virtual void ExecuteCloseCommand()
        {
            // Passes null instead of EventArgs.Empty, so handlers must not rely on the args.
            this.RequestClose?.Invoke(this, null);
        }
    }
}
