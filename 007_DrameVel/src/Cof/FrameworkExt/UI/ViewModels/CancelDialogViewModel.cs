using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Threading;

namespace DrameVel.Cof.FrameworkExt.UI.ViewModels
{
    /// <summary>
    /// The ViewModel of the <see cref="CancelDialog"/>.
    /// </summary>
    public class CancelDialogViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// If set, the <see cref="CancelDialog"/> implements a hard timeout after which the operation gets aborted.
        /// In this case, <see cref="_timer"/> counts down until the the end of the waiting time.
        /// </summary>
        private readonly System.Threading.Timer _timer;

        /// <summary>
        /// To avoid accessing a disposed <see cref="CancellationTokenSource"/> object e.g. when cancelling from the <see cref="_timer"/>.
        /// Not needed when no <see cref="IProgress{T}"/> is given, as it can never be reached in that case.
        /// </summary>
        private volatile bool _isDisposed;

        /// <summary>
        /// Refers to the remaining time before the insight operation is automatically cancelled due to time out..
        /// </summary>
        private TimeSpan _remainingTime;

        /// <summary>
        /// Refers to a feedback text that is given from the insight operation
        /// </summary>
        private string _progressText;

        /// <summary>
        /// Refers to the <see cref="TraceLog.LogPrefix"/>. Used so that the UI knows which connection is being canceled from the left hand shortcut bar.
        /// </summary>
        private readonly string _hostname;

        /// <summary>
        /// Refers to the feedback that shall be shown to the user (e.g. progress text from database response). The caller shall dispose the object when its work is over.
        /// </summary>
        private readonly IProgress<string> _progress;

        /// <summary>
        /// Refers to the <see cref="System.Threading.CancellationTokenSource"/> object passed to the constructor. If there's an operation pending, the <see cref="CancelCommand"/> cancels the operation.
        /// </summary>
        private readonly CancellationTokenSource _tokenSource;

        /// <summary>
        /// Sub-class of <see cref="CancelDialog"/>.
        /// Used for automatic waiting time cancellation or manual cancellation by the user.
        /// </summary>
        /// <param name="maxWaitTime">If set, the dialog automatically cancels the operation after the set <see cref="TimeSpan"/>.
        /// However, manual cancellation is also possible when setting this field</param>
        /// <param name="tokenSource">Refers to the <see cref="System.Threading.CancellationTokenSource"/> object. If there's an operation pending, the <see cref="CancelCommand"/> cancels the operation.</param>
        /// <param name="progress">Refers to feedback that shall be shown to the user (e.g. progress text from database response). The caller shall dispose the object when its read work is over.</param>
        /// <param name="hostname">Refers to the <see cref="TraceLog.LogPrefix"/>. Used so that the UI knows which connection is being canceled from the left hand shortcut bar.</param>
        public CancelDialogViewModel(TimeSpan? maxWaitTime, CancellationTokenSource tokenSource, IProgress<string> progress = null, string hostname = null)
        {
            // The token source is disposed in Dispose, so this view model takes over ownership of
            // it.
            this._tokenSource = tokenSource;
            this._hostname = hostname;
            // Elapsed time is measured from construction, not from when the dialog is shown.
            DateTime startTime = DateTime.Now;
            if (maxWaitTime != null)
            {
                // Fires at once (due time 0) and then every 1000 ms, so RemainingTime is set on
                // the first tick without waiting a second.
                this._timer = new Timer(
                    state =>
                    {
                        // Wall-clock difference, so a system clock change shifts the remaining
                        // time shown.
                        TimeSpan elapsedTime = DateTime.Now - startTime;

                        try
                        {
                            if (elapsedTime >= maxWaitTime.Value)
                            {
                                // A Cancelling handler can veto, in which case the timer keeps
                                // running and this branch repeats every second.
                                this.ExecutedCancel();

                                // When manually cancelling, _isDisposed = true
                                // If the cancel operation did not succeed, then we are in an endless loop
                                if (!this._isDisposed)
                                {
                                    // Or else, the CancelDialog closes and there is no need to keep the Timer alive
                                    this._timer?.Change(int.MaxValue, Timeout.Infinite);
                                }
                            }
                            else
                            {
                                // Example: maxWaitTime 30 s and 12.4 s elapsed gives 17.6 s
                                // remaining; the value is raised from the timer thread.
                                this.RemainingTime = maxWaitTime.Value - elapsedTime;
                            }
                        }
                        catch (ObjectDisposedException)
                        {
                            // No need to handle it since this object will anyway be disposed after automatic/manual user cancellation
                        }
                        catch (ThreadAbortException)
                        {
                            // No need to handle it since this object will anyway be disposed after automatic/manual user cancellation
                        }
                    },
                    null,
                    0,
                    1000);
            }

            // Only a Progress<string> exposes ProgressChanged; any other IProgress still sets
            // IsProgressReported but never updates ProgressText.
            this._progress = progress;
            if (this._progress is Progress<string> progressImp)
            {
                progressImp.ProgressChanged += this.UpdateProgress;
            }
        }
        
        /// <summary>
        /// Use this event to prevent the cancel when the <see cref="System.ComponentModel.CancelEventArgs.Cancel"/> is set to true.
        /// </summary>
        public event CancelEventHandler Cancelling;

        /// <summary>
        /// Event is raised during canceling to provide the possibility to handle it outside of this ViewModel.
        /// e.g. is used to close the dialog
        /// </summary>
        public event EventHandler<CancellationToken> Cancelled;

        /// <summary>
        /// Begins the cancellation of an operation when executed.
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                // A new RelayCommand on every get, so CanExecute requery relies on the command
                // manager rather than a held instance.
                return new RelayCommand(
                this.ExecutedCancel,
                () => this._tokenSource == null || this._tokenSource.Token.CanBeCanceled);
            }
        }

        /// <summary>
        /// Gets or sets the RemainingTime shown in the Timer.
        /// Also triggers UI update.
        /// </summary>
        public TimeSpan RemainingTime
        {
            get
            {
                return this._remainingTime;
            }

            private set
            {
                this._remainingTime = value;
                this.RaisePropertyChanged("RemainingTime");
            }
        }

        /// <summary>
        /// Gets the feedback/progress provided by the database response and maps it to the UI.
        /// </summary>
        public string ProgressText
        {
            get
            {
                return this._progressText;
            }

            private set
            {
                this._progressText = value;
                this.RaisePropertyChanged("ProgressText");
            }
        }

        /// <summary>
        /// Gets the values returned by the database response.
        /// </summary>
        public bool IsProgressReported
        {
            get
            {
                // True whenever a progress object was passed, even one whose reports never reach
                // ProgressText.
                return this._progress != null;
            }
        }

        /// <summary>
        /// Gets the <see cref="CancelDialog"/> title text. It will also include the text coming from the <see cref="TraceLog.LogPrefix"/> if given.
        /// </summary>
        public string TitleText
        {
            get
            {
                // UI can display the LogPrefix. We need to clean it up, hence the .Trim()
                return LocalisationGlobals.CofTexts.GetLocalizedText("tit.dialog.title", "Analysis") + (string.IsNullOrWhiteSpace(this._hostname) ? string.Empty : " – " + this._hostname.Trim());
            }
        }

        /// <summary>
        /// Gets the <see cref="CancelDialog"/> header text.
        /// </summary>
        public string HeaderText
        {
            get
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.wait.for.process", "Waiting for External Process...");
            }
        }

        /// <summary>
        /// Gets the <see cref="CancelDialog"/> description text.
        /// </summary>
        public string DescriptionText
        {
            get
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("msg.wait.cancel.reason", "SAP Analysis Office is waiting for an external user operation to be completed.\n\nYou may close this dialog and abort the operation anytime by clicking the Cancel button below.");
            }
        }

        /// <summary>
        /// Gets the <see cref="CancelDialog"/> text for the automatically cancellation text in the shortcut bar.
        /// </summary>
        public string AutomaticCancellationText
        {
            get
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.auto.cancel.in", "Automatic Cancellation In:");
            }
        }

        /// <summary>
        /// Gets the <see cref="CancelDialog"/> progress text in the textbox below.
        /// </summary>
        public string ProgressLabel
        {
            get
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.cancel.progress", "Progress:");
            }
        }

        /// <summary>
        /// Gets the <see cref="CancelDialog"/> cancel button text in the shortcut bar.
        /// </summary>
        public string CancelButtonText
        {
            get
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("btn.Cancel", "Cancel");
            }
        }

        public void Dispose()
        {
            if (this._isDisposed)
            {
                return;
            }

            // Set before releasing anything, so a timer callback running concurrently can see the
            // object as disposed.
            this._isDisposed = true;

            // Make sure the event handlers gets unregistered so that the GC can remove this class from RAM
            // otherwise there will be a memory leak.
            this.Cancelling = null;
            // Clearing both events drops subscriber references so dialogs holding this view model
            // do not keep each other alive.
            this.Cancelled = null;
            if (this._progress is Progress<string> progressImp)
            {
                progressImp.ProgressChanged -= this.UpdateProgress;
            }

            // The timer is disposed before the token source, so a tick cannot start a cancellation
            // on an already disposed source.
            this._timer?.Dispose();
            this._tokenSource?.Dispose();
        }

        /// <summary>
        /// Update the progress/feedback values.
        /// </summary>
        /// <param name="sender"> The sender of this method. </param>
        /// <param name="progressText">Delivered by the database response. </param>
        private void UpdateProgress(object sender, string progressText)
        {
            this.ProgressText = progressText;
        }

        /// <summary>
        /// Tries to cancel the operation. If successful, raises the <see cref="Cancelled"/> event.
        /// </summary>
        private void ExecutedCancel()
        {
            try
            {
                CancelEventArgs args = new CancelEventArgs();
                // Handlers run synchronously; any one of them setting Cancel stops the
                // cancellation before the token is touched.
                this.Cancelling?.Invoke(this, args);
                if (args.Cancel)
                {
                    return;
                }
                
                // Throws if the token source is already disposed; the catch below turns that into a
                // warning.
                this._tokenSource?.Cancel();
                // Raised only after Cancel succeeded, carrying the now-cancelled token, or an empty
                // one when no token source was passed.
                this.Cancelled?.Invoke(this, this._tokenSource?.Token ?? CancellationToken.None);
            }
            catch (Exception exception)
            {
                // Exceptions from event handlers are also caught here and only logged, so a
                // failing cancel never reaches the timer or the command.
                TraceLog.Warn(FrameworkLogCategory.Connection, "Exception while canceling CancelDialog: " + exception.Message);
            }
        }
    }
}
