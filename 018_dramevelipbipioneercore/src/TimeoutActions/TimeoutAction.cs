/*
 * A dispatcher-timer action that runs a command for one document after a delay, optionally asking
 * the user through a dialog first and optionally repeating. The constructor registers the action
 * with the synchronizer. Assigning DueTime or Command, or any command-context change, re-arms the
 * countdown. On each tick, TimerProc takes a static lock, checks that Status is Waiting and stops
 * the timer. It then runs the checks in IsExecutionAllowed, retries after a configured delay if
 * they fail, and otherwise executes the command and re-arms when RepeatExecution is set. Status is
 * what the synchronizer reads to keep timeout actions from overlapping. Dispose deregisters the
 * action and releases the timer, command subscription and dialog.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Threading;
using System.Windows.Threading;

namespace dramevel.ip.bi.pioneer.core.TimeoutActions
{
    public sealed class TimeoutAction : IDisposable
    {
        #region Private Variables
        /// <summary>
        /// A -1 ms span used as the "never" marker; ResetTimer stops the action instead of arming
        /// the timer when DueTime equals it.
        /// </summary>
        public static TimeSpan TimeSpanInfinite = new TimeSpan(0, 0, 0, 0, -1);
        private DispatcherTimer _timer;
        private TimeSpan _dueTime;
        private CoCommandBase _command;
	    private ICoCommandProcessor _commandProcessor;
        /// <summary>
        /// The last context that belonged to this action's own model application; it stays null
        /// until a matching ContextChanged event arrives.
        /// </summary>
        private CoCommandContext _commandContext;
	    private readonly ITimeoutActionsSynchronizer _timeoutActionsSynchronizer;
        
        internal enum StatusTypes
        {
            Waiting,
            Running,
            Finished
        }

        /// <summary>
        /// The synchronizer reads this value; any action in Running blocks every other action from
        /// executing.
        /// </summary>
        internal StatusTypes Status { get; private set; }
        #endregion

        public TimeoutAction(ITimeoutActionsSynchronizer iTimeoutActionsSynchronizer)
        {
            _timer = new DispatcherTimer();
            _timer.Tick += TimerProc;
            _timeoutActionsSynchronizer = iTimeoutActionsSynchronizer;
            // Registration happens before any property is set, so the synchronizer sees the action
            // while it is still being configured.
            _timeoutActionsSynchronizer.RegisterTimeoutAction(this);
            Status = StatusTypes.Waiting;
            // These defaults make an unconfigured action repeat and pass the custom check.
            RepeatExecution = true;
            ExecutionCheck = () => { return true; };
        }

        #region Public Attributes
        public string Name { get; set; }

        public TimeSpan DueTime
        {
            get { return _dueTime; }
            set
            {
                // Each assignment re-arms the timer, or stops it for TimeSpanInfinite, so setting
                // the value restarts the countdown from the full interval.
                _dueTime = value;
                ResetTimer();
            }
        }

        public CrModelApplication ModelApplication
        {
            get;
            set;
        }

        public delegate bool ExecutionCheckDelegate();
        /// <summary>
        /// The getter is private, so only IsExecutionAllowed evaluates the check.
        /// </summary>
        public ExecutionCheckDelegate ExecutionCheck { private get; set; }

        public ITimeoutActionDialog Dialog { get; set; }
        public CoCommandBase Command
        {
            get { return _command; }
            set
            {
                _command = value;
                // Setting a command subscribes to its processor's context changes; a command with
                // no processor leaves _commandProcessor null and no subscription is made.
                AttachToCommandProcessor(_command);
            }
        }
        public bool RepeatExecution { get; set; }
        #endregion

        private void AttachToCommandProcessor(CoCommandBase command)
        {
            _commandProcessor = command?.CommandProcessor;
            if (_commandProcessor != null)
            {
                _commandProcessor.ContextChanged += _commandProcessor_ContextChanged;
            }
        }

        /// <summary>
        /// A change whose model object resolves to any model application re-arms this timer, so
        /// activity in another document also postpones the action. The context is kept only when
        /// that application equals ModelApplication. Changes with no model object or no resolvable
        /// application are ignored.
        /// </summary>
        void _commandProcessor_ContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {
          if (ModelApplication == null)
          {
            return;
          }
          CoCommandContext cmdContext = eventArgs?.CommandContext;
          if (cmdContext?.FirstView?.ModelObject == null)
          {
            return;
          }
          CrModelApplication modelApp = CrTypes.Instance.TryGetCrModelApplication(cmdContext.FirstView.ModelObject);
          if (modelApp == null)
          {
            return;
          }
          if (modelApp.Equals(ModelApplication))
          {
            _commandContext = eventArgs.CommandContext;
          }
          ResetTimer();
        }

        #region Public Methods

        /// <summary>
        /// The action is deregistered first, so the synchronizer stops counting it; then the timer
        /// is stopped and unhooked, the subscription removed, and the command and dialog released.
        /// </summary>
        public void Dispose()
        {
            _timeoutActionsSynchronizer?.DeregisterTimeoutAction(this);

            if (_timer != null)
            {
                _timer.Stop();
                _timer.Tick -= TimerProc;
            }
            _timer = null;
            if (_commandProcessor != null)
            {
                _commandProcessor.ContextChanged -= _commandProcessor_ContextChanged;
            }
            _commandProcessor = null;
            _command?.Dispose();
            _command = null;
            Dialog?.Close();
            Dialog = null;
        }

        public void Start()
        {
            ResetTimer();
        }

        public void Stop()
        {
            // Marking the action Finished makes the synchronizer ignore it and makes TimerProc
            // drop ticks until ResetTimer sets Waiting again.
            _timer.Stop();
            OnStatusChanged(StatusTypes.Finished);
        }

        #endregion

        #region Private Methods

        private void ResetTimer()
        {
            // An infinite due time stops the timer instead of arming it.
            if (DueTime.Equals(TimeSpanInfinite))
            {
                Stop();
                return;
            }

            _timer.Interval = DueTime;
            _timer.Start();
            OnStatusChanged(StatusTypes.Waiting);
        }

        /// <summary>
        /// Used only for the retry after a blocked execution; the value is in seconds and has no
        /// infinite check.
        /// </summary>
        private void ResetTimer(int dueTime)
        {
            _timer.Interval = TimeSpan.FromSeconds(dueTime);
            _timer.Start();
            OnStatusChanged(StatusTypes.Waiting);
        }

        private void OnStatusChanged(StatusTypes status)
        {
            Status = status;
        }

        /// <summary>
        /// Static, so the lock is shared by all instances; a tick that cannot take it immediately
        /// is dropped rather than queued.
        /// </summary>
        private static readonly object TimerLock = new object();

        private void TimerProc(object sender, EventArgs e)
        {
            bool lockTaken = false;
            try
            {
                Monitor.TryEnter(TimerLock, ref lockTaken);
                if (!lockTaken)
                {
                  return;
                }
                // Only a Waiting action proceeds, so a tick arriving while the action is Running
                // or Finished does nothing.
                if (Status != StatusTypes.Waiting)
                {
                  return;
                }
                // The timer is stopped first so it cannot tick again during the dialog or command;
                // the later paths set the status to Waiting or Running.
                Stop();

                //this keeps the timer from triggering actions when no command processor is available (may happen during unit tests)
                if (Command?.CommandProcessor == null)
                {
                    return;
                }

                if (!IsExecutionAllowed())
                {
                    // A blocked action is re-armed with the configured retry delay instead of
                    // DueTime. With a delay of 30, it ticks again after 30 s whatever its due
                    // time.
                    var iTimeDelay = new UtilitiesConfiguration().TimeoutActionIdleTimeUntilRetry.Value;
                    ResetTimer(iTimeDelay);
                    WriteLog(string.Format("Timeout Action '{0}' execution prevented for Document '{1}'. Retry in {2} seconds.", Name,
                        ModelApplication?.DocumentName, iTimeDelay));
                    return;
                }

                // The action is set to Running before the dialog opens, so the synchronizer also
                // blocks other actions while the user decides.
                OnStatusChanged(StatusTypes.Running);

                if (Dialog == null)
                {
                    ExecuteCommand();
                    return;
                }

                var lDialogResult = Dialog.ShowDialog(ModelApplication?.Document?.Name);
                // Only an explicit true runs the command; false or a null result re-arms with the
                // full DueTime.
                if (lDialogResult.HasValue && lDialogResult.Value)
                {
                    ExecuteCommand();
                    return;
                }

                ResetTimer();
                WriteLog(string.Format("Timeout Action '{0}' aborted by User for Document '{1}', will be triggered again in {2}...", Name,
                    ModelApplication?.DocumentName, DueTime.ToString()));
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(TimerLock);
                }
            }
        }

        private void WriteLog(string iMessage, CoLogger.Severity iLogSeverity = CoLogger.Severity.Information)
        {
            CoLogger.Write(iMessage, iLogSeverity, null);
        }

        /// <summary>
        /// The checks run in order: a command exists, the command is enabled in the stored context,
        /// the custom check passes, and the synchronizer allows execution. The first failure logs
        /// its reason and returns false. The synchronizer check runs after Stop has set this action
        /// to Finished, so the action never blocks itself.
        /// </summary>
        private bool IsExecutionAllowed()
        {
            if (Command == null)
            {
                WriteLog(string.Format("Timeout Action '{0}' execution canceled for Document '{1}' because Command not specified.",
                    Name, ModelApplication?.DocumentName));
                return false;
            }

            // Without a stored context the enabled check is skipped entirely.
            if (_commandContext != null) //context is just available after a ContextChanged/UpdateCommandState event was fired, otherwise it is assumed that command can be enabled
            {
                Command.UpdateVisibleState(_commandContext);
                if (!Command.Enabled)
                {
                    WriteLog(string.Format("Timeout Action '{0}' execution canceled for Document '{1}' because Command is not enabled.",
                        Name, ModelApplication?.DocumentName));
                    return false;
                }
            }

            if (!ExecutionCheck())
            {
                WriteLog(string.Format("Timeout Action '{0}' execution canceled for Document '{1}' because additional Execution Check returned false.", Name, ModelApplication?.DocumentName));
                return false;
            }
            if (_timeoutActionsSynchronizer.IsExecutionAllowed() == false)
            {
              WriteLog(string.Format("Timeout Action '{0}' execution canceled for Document '{1}' because another Timeout Action is already running.", Name, ModelApplication?.DocumentName));
              return false;
            }
            return true;
        }

        private void ExecuteCommand()
        {
            WriteLog(string.Format("Starting Timeout Action '{0}' for Document '{1}' ...", Name,
                ModelApplication?.DocumentName));
            if(ModelApplication != null)
            {
              // The command runs against this document because it is made the session's active
              // application first.
              CrSession.Instance.ActiveApplication = ModelApplication;
            }
            Command.CommandProcessor?.DoExecuteCommand(Command);
            WriteLog(string.Format("Finished Timeout Action '{0}' for Document '{1}' ...", Name,
                ModelApplication?.DocumentName));

            // Without repetition, Status is set to Finished after the command, so the synchronizer
            // does not block other actions.
            if (RepeatExecution)
            {
                // ResetTimer sets Waiting, so a repeating action is counted as idle between runs.
                ResetTimer();
                WriteLog(string.Format("Timeout Action '{0}' for Document '{1}' will be triggered again in {2}", Name,
                    ModelApplication?.DocumentName, DueTime));
            }
            else
            {
                OnStatusChanged(StatusTypes.Finished);
            }
        }
        #endregion
    }
}
