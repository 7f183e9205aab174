/*
 * Adds a close request to a command-enabled view model: a view subscribes to RequestClose, and
 * CloseCommand or a subclass raises it through ExecuteCloseCommand. Closing is enabled only while
 * a handler is attached.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;

namespace dramevel.ip.bi.pioneer.controls.ViewModels
{
    [ExcludeFromCodeCoverage]

    public abstract class CloseableViewModel : CommandEnabledViewModel, ICloseable
    {
        public event EventHandler<EventArgs> RequestClose;

        public ICommand CloseCommand
        {
            [ExcludeFromCodeCoverage]
            get
            {
                // A new command object is built on each read of the property, with both delegates
                // bound to this instance.
                return new RelayCommand(ExecuteCloseCommand, CanExecuteCloseCommand);
            }
        }

        /// <summary>
        /// default can execute command close when a close handler is attached
        /// </summary>
        protected virtual bool CanExecuteCloseCommand()
        {
            return RequestClose != null;
        }

        /// <summary>
        /// default close node command
        /// </summary>
        protected virtual void ExecuteCloseCommand()
        {
            RequestClose?.Invoke(this, null);
        }
    }
}
