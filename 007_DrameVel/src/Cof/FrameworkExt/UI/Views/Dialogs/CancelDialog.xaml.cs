/*
 * A cancel dialog bound to a CancelDialogViewModel. It closes with a false result when the view
 * model raises Cancelled, and the Escape key runs the view model's cancel command. GetDialogResult
 * and Close(bool) run their work on the window's dispatcher, so callers on other threads can use
 * them. _isClosing, set from the Closing event, makes a repeated close a no-op.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for CancelDialog.xaml
    /// </summary>
    public partial class CancelDialog
    {
        /// <summary>
        /// Volatile because it is written in the Closing handler and read inside dispatcher
        /// callbacks started from other threads.
        /// </summary>
        private volatile bool _isClosing;

        public CancelDialog(IntPtr owner, CancelDialogViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            viewModel.Cancelled += OnCancelled;

            // The weak handler keeps this lambda from extending this window's lifetime beyond its
            // event source.
            WeakEventManager<CancelDialog, System.ComponentModel.CancelEventArgs>
                .AddHandler(this, nameof(Closing), (s, e) =>
                {
                    _isClosing = true;
                });

            KeyDown += (s, e) =>
                {
                    if (e.Key == Key.Escape)
                    {
                        viewModel.CancelCommand?.Execute(null);
                    }
                };
            
            // A zero handle defers to the Office window as owner at show time; otherwise the given
            // handle becomes the owner now.
            if (owner == IntPtr.Zero)
            {
                SetOfficeWindowAsOwner = true;
            }
            else
            {
                this.SetHandleAsOwner(owner);
            }
        }

        public bool? GetDialogResult()
        {
            return Dispatcher.Invoke(() => DialogResult);
        }

        public void Close(bool dialogResult)
        {
            // Send priority runs the close ahead of other queued dispatcher work.
            Dispatcher.Invoke(() =>
            {
                if (_isClosing)
                {
                    return;
                }

                try
                {
                    // Throws InvalidOperationException when the window was not shown modally;
                    // finally still closes the window.
                    DialogResult = dialogResult;
                }
                catch (InvalidOperationException)
                {
                    // ignored
                }
                finally
                {
                    Close();
                }
            }, System.Windows.Threading.DispatcherPriority.Send);
        }

        public override void Dispose()
        {
            // Unhooks Cancelled so the view model no longer reaches this window after disposal.
            if (DataContext is CancelDialogViewModel viewModel)
            {
                viewModel.Cancelled -= OnCancelled;
            }

            base.Dispose();
        }

        private void OnCancelled(object sender, CancellationToken e)
        {
            Close(false);
        }
    }
}
