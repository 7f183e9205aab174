using System;
using System.Runtime.Remoting.Messaging;
using System.ComponentModel; 
using System.Drawing;  

namespace dramevel.ip.bi.pioneer.controls.connections
{
	
	/// <summary>
	/// Class AsyncCompletedEventArgs.
	/// </summary>
	public class AsyncCompletedEventArgs : EventArgs
	{
		private readonly Exception m_Error;
		private readonly bool m_Cancelled;
		private readonly Object m_userState;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncCompletedEventArgs"/> class.
        /// </summary>
        /// <param name="error">The error.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">State of the user.</param>
        public AsyncCompletedEventArgs(Exception error, bool cancelled, Object userState)
		{
			m_Error = error;
			m_Cancelled = cancelled;
			m_userState = userState;
		}

        /// <summary>
        /// Gets the error.
        /// </summary>
        /// <value>The error.</value>
        public Exception Error
		{
			get
			{
				return m_Error;
			}
		}

        /// <summary>
        /// Gets a value indicating whether this <see cref="AsyncCompletedEventArgs"/> is cancelled.
        /// </summary>
        /// <value><c>true</c> if cancelled; otherwise, <c>false</c>.</value>
        public bool Cancelled
		{
			get
			{
				return m_Cancelled;
			}
		}

        /// <summary>
        /// Gets the state of the user.
        /// </summary>
        /// <value>The state of the user.</value>
        public Object UserState
		{
			get
			{
				return m_userState;
			}
		}
	}


	/// <summary>
	/// Class BackgroundWorker.
	/// </summary>
     [Description("The BackgroundWorker class allows you to run an operation on a separate, dedicated thread.")]
	[ToolboxBitmap(typeof(BackgroundWorker), "BackgroundWorker.res.worker.bmp")]
	public class BackgroundWorker : System.ComponentModel.Component
	{
		/// <summary>
		/// Cleared by CancelAsync as well as on completion, so a new run may start while an earlier
		/// task is still executing.
		/// </summary>
		private bool m_CancelPending = false;
		private bool m_ReportsProgress = false;
		private bool m_SupportsCancellation = false;
		private bool m_isBusy = false;
        /// <summary>
        /// Incremented for every run. A completion whose args carry a different ID belongs to a
        /// superseded run and is reported as cancelled.
        /// </summary>
        private int m_activeWorkerEventID = 0;

        /// <summary>
        /// Occurs when [do work].
        /// </summary>
		public event DoWorkEventHandler DoWork;

        /// <summary>
        /// Occurs when [progress changed].
        /// </summary>
		public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Occurs when [run worker completed].
        /// </summary>
		public event RunWorkerCompletedEventHandler RunWorkerCompleted;

        /// <summary>
        /// Initializes a new instance of the <see cref="BackgroundWorker"/> class.
        /// </summary>
		public BackgroundWorker()
		{
		}

        /// <summary>
        /// Gets or sets a value indicating whether [worker supports cancellation].
        /// </summary>
        /// <value><c>true</c> if [worker supports cancellation]; otherwise, <c>false</c>.</value>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]        
        [Category("Behavior")]
        [Description("The WorkerSupportsCancellation property indicates whether we can cancel the processing worker.")]
		public bool WorkerSupportsCancellation
		{
			get
			{
				// Flags are read on the worker thread and written on the caller's thread, so every
				// access locks this instance.
				lock(this)
				{
					return m_SupportsCancellation;
				}
			}
			set
			{
				lock(this)
				{
					m_SupportsCancellation = value;
				}
			}
		}

        /// <summary>
        /// Gets or sets a value indicating whether [worker reports progress].
        /// </summary>
        /// <value><c>true</c> if [worker reports progress]; otherwise, <c>false</c>.</value>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]        
        [Category("Behavior")]
        [Description("The WorkerReportsProgress property indicates whether the worker throw the ProgressChanged event.")]
		public bool WorkerReportsProgress
		{
			get
			{
				lock(this)
				{
					return m_ReportsProgress;
				}
			}
			set
			{
				lock(this)
				{
					m_ReportsProgress = value;
				}
			}
		}

        /// <summary>
        /// Gets a value indicating whether [cancellation pending].
        /// </summary>
        /// <value><c>true</c> if [cancellation pending]; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public bool CancellationPending
		{
			get
			{
				// Set only by CancelAsync and reset by RunWorkerAsync. The DoWork handler must
				// poll it, because nothing stops the task.
				lock(this)
				{
					return m_CancelPending;
				}
			}
		}

        /// <summary>
        /// Gets a value indicating whether this instance is busy.
        /// </summary>
        /// <value><c>true</c> if this instance is busy; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public bool IsBusy
		{
			get
			{
				lock(this)
				{
					return m_isBusy;
				}
			}
		}

        /// <summary>
        /// Runs the worker asynchronous.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">The background operation is already running.</exception>
		public void RunWorkerAsync()
		{
			RunWorkerAsync(null);
		}

        /// <summary>
        /// Runs the worker asynchronous.
        /// </summary>
        /// <param name="argument">The argument.</param>
        /// <exception cref="System.InvalidOperationException">The background operation is already running.</exception>
		public void RunWorkerAsync(object argument)
		{
			// The busy check and the lock are separate steps, so two threads calling at once can
			// both pass the check.
			if(!IsBusy)
			{
				lock(this)
				{
					m_isBusy = true;
					m_CancelPending = false;
				}

				// IDs count 1, 2, 3 from zero. After run 1 is cancelled and run 2 starts, run 1
				// completes with ID 1 while the active ID is 2, so it is flagged cancelled.
				OnDoWork(new DoWorkEventArgs(argument, ++m_activeWorkerEventID)); 
		}
			else
		{
			throw new InvalidOperationException("The background operation is already running.");
		}
		}

        /// <summary>
        /// Reports the progress.
        /// </summary>
        /// <param name="percentProgress">The percent progress.</param>
        /// <exception cref="System.InvalidOperationException">The WorkerReportsProgress property is set to false.</exception>
		public void ReportProgress(int percentProgress)
		{
			// The flag is read at each call, so switching it off mid-run makes later reports throw
			// on the worker thread.
			if(WorkerReportsProgress) 
			{
				// The percentage is passed through unchecked. Values outside 0 to 100 reach the
				// handlers unchanged.
				OnProgressChanged(new ProgressChangedEventArgs(percentProgress,null));
			}
			else
			{
				throw new InvalidOperationException("The WorkerReportsProgress property is set to false.");
			}
		}

        /// <summary>
        /// Reports the progress.
        /// </summary>
        /// <param name="percentProgress">The percent progress.</param>
        /// <param name="userData">The user data.</param>
        /// <exception cref="System.InvalidOperationException">The WorkerReportsProgress property is set to false.</exception>
		public void ReportProgress(int percentProgress, object userData)
		{
			if (WorkerReportsProgress) 
			{
				OnProgressChanged(new ProgressChangedEventArgs(percentProgress, userData));
			}
			else
			{
				throw new InvalidOperationException("The WorkerReportsProgress property is set to false.");
			}
		}

        /// <summary>
        /// Cancels the asynchronous.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">The WorkerSupportsCancellation property is set to false.</exception>
		public void CancelAsync()
		{
			if(WorkerSupportsCancellation)
			{
				lock(this)
				{
					// Clearing busy here lets RunWorkerAsync start a new run before the cancelled
					// task has finished.
					m_isBusy = false;
					m_CancelPending = true;
				}
			}
			else
			{
				throw new InvalidOperationException("The WorkerSupportsCancellation property is set to false.");
			}
		}

         /// <summary>
         /// Called when [do work].
         /// </summary>
         /// <param name="workArgs">The work arguments.</param>
         /// <exception cref="System.InvalidOperationException">Execute more than one background operation.</exception>
         protected virtual void OnDoWork(DoWorkEventArgs workArgs)
		{
			// Invoke the run-worker-delegate in the background thread
			if (DoWork != null)
			{
				object[] delegateList = DoWork.GetInvocationList();
                // Delegate BeginInvoke accepts only a delegate with a single target, so a second
                // DoWork subscriber is rejected here rather than failing inside BeginInvoke.
                if (delegateList.Length == 1)
                {
                    BeginInvokeWorker(DoWork, workArgs);
                }
                else
                {
                    throw new InvalidOperationException("Execute more than one background operation.");
                }
			}
		}

        /// <summary>
        /// Called when [progress changed].
        /// </summary>
        /// <param name="progressArgs">The progress arguments.</param>
		protected virtual void OnProgressChanged(ProgressChangedEventArgs progressArgs)
		{
			// throw event handlers in the caller's thread
			ProcessDelegate(this.ProgressChanged, new object[] {this, progressArgs});
		}

        /// <summary>
        /// Called when [run worker completed].
        /// </summary>
        /// <param name="completedArgs">The completed arguments.</param>
		protected virtual void OnRunWorkerCompleted(RunWorkerCompletedEventArgs completedArgs)
		{
			// throw event handlers in the caller's thread
            ProcessDelegate(RunWorkerCompleted, new object[] { this, completedArgs });
		}

        /// <summary>
        /// Begins the invoke worker.
        /// </summary>
        /// <param name="doWorkDelegate">The do work delegate.</param>
        /// <param name="doWorkArgs">The do work arguments.</param>
		private void BeginInvokeWorker(DoWorkEventHandler doWorkDelegate, DoWorkEventArgs doWorkArgs)
		{
			if (doWorkDelegate != null)
			{
				// Create a new delegate to get a callback when the async process
				// completes
				AsyncCallback asyncResult = new AsyncCallback(ReportCompletion);
                // Must be set before BeginInvoke so that a fast completion already compares
                // against this run's ID.
                m_activeWorkerEventID = doWorkArgs.EventID;
                // Runs the handler on a thread-pool thread. The args object is passed again as
                // async state so ReportCompletion can recover it.
                doWorkDelegate.BeginInvoke(this, doWorkArgs, asyncResult, doWorkArgs);
			}
		}
		
        /// <summary>
        /// Processes the delegate.
        /// </summary>
        /// <param name="del">The delegate.</param>
        /// <param name="args">The arguments.</param>
		private void ProcessDelegate(Delegate del, params object[] args)
		{
			if (del != null)
			{
				// Invoke event handlers in the caller's thread
				System.Delegate[] delList = del.GetInvocationList();
				// Each subscriber is invoked separately so that each can be marshalled to its own
				// target's thread.
				foreach (Delegate d in delList)
				{
					InvokeDelegate(d, args);
				}
			}
		}

        /// <summary>
        /// Invokes the delegate.
        /// </summary>
        /// <param name="del">The delegate.</param>
        /// <param name="args">The arguments.</param>
		private void InvokeDelegate(Delegate del, object[] args)
		{
			// Only handlers whose target implements ISynchronizeInvoke, such as controls and
			// forms, are moved to the target's thread. All others run on the calling thread, which
			// is a thread-pool thread for completion and for progress reported from DoWork.
			ISynchronizeInvoke target = del.Target as ISynchronizeInvoke;
			if (target != null)
			{
				// Windows.Form synchronized controls
				if (target.InvokeRequired)
				{
					try
					{
						// Invoke blocks the worker thread until the handler has run on the
						// target's thread. Exceptions thrown by such handlers are swallowed.
						target.Invoke(del, args);
					}
					catch
					{
					} // ignore any exceptions
				}
				else
				{
					// Exceptions from a direct call surface as TargetInvocationException to the
					// code that raised the event.
					del.DynamicInvoke(args);
				}
			}
			else
			{
				// Custom synchronized controls, method executed on main UI thread
				del.DynamicInvoke(args);
			}
		}

        /// <summary>
        /// Reports the completion.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
		private void ReportCompletion(IAsyncResult asyncResult)
		{
			// If the IAsyncResult implements System.Runtime.Remoting.Messaging.AsyncResult we can
			// use it to get at the object on which we can call the delegate end function
			AsyncResult ar = asyncResult as AsyncResult;
			// This cast holds because the callback always comes from a delegate BeginInvoke, whose
			// result is an AsyncResult.
			DoWorkEventHandler doWorkDel = ar.AsyncDelegate as DoWorkEventHandler;
			DoWorkEventArgs doWorkArgs = ar.AsyncState as DoWorkEventArgs;
            object argument = null;
            object result = null;
            Exception error = null;
		
			try
			{
				// Just call the end function to make sure the async call 
				// has completed and all resources are freed
				doWorkDel.EndInvoke(asyncResult);
			}
			catch(Exception exception)
			{
				// EndInvoke rethrows whatever the DoWork handler threw, so the failure reaches
				// RunWorkerCompleted through Error.
				error = exception;
			}

            try
            {
                lock (this)
                {
                    // Only the active run clears busy, before the completion handlers run, so
                    // those handlers can start a new run.
                    if (doWorkArgs.EventID == m_activeWorkerEventID)
                        m_isBusy = false;
                }

                // If there was a cancel, let the event reflect it
                if (doWorkArgs.EventID != m_activeWorkerEventID)
                {
                    // A newer run has started since this one began, so this result is marked as
                    // cancelled.
                    doWorkArgs.Cancel = true;
                }
                else if (CancellationPending)
                    doWorkArgs.Cancel = true;

                // Read after the handler finished, so Result holds whatever DoWork assigned to it.
                argument = doWorkArgs.Argument;
                result = doWorkArgs.Result;

            }
            catch (Exception)
            {
            }
			// Invoke the event handler in the caller's thread
			OnRunWorkerCompleted( new RunWorkerCompletedEventArgs(result, error, doWorkArgs.Cancel, argument));
		}
    }


	/// <summary>
	/// Class CancelEventArgs.
	/// </summary>
    public class CancelEventArgs : EventArgs
    {
		/// <summary>
		/// Cancel is writable by the DoWork handler. ReportCompletion also sets it when the run was
		/// cancelled or superseded.
		/// </summary>
		private bool m_cancel = false;
        private int m_eventID;

	    /// <summary>
	    /// Initializes a new instance of the <see cref="CancelEventArgs"/> class.
	    /// </summary>
	    /// <param name="eventID">The event identifier.</param>
        public CancelEventArgs(int eventID)
		{
            m_eventID = eventID;
        }

	    /// <summary>
	    /// Gets or sets a value indicating whether this <see cref="CancelEventArgs"/> is cancel.
	    /// </summary>
	    /// <value><c>true</c> if cancel; otherwise, <c>false</c>.</value>
        public bool Cancel { get => m_cancel; set => m_cancel = value; }

	    /// <summary>
	    /// Internal so that only the workers can match a completion against their active run.
	    /// </summary>
	    internal int EventID => m_eventID;
    }

	/// <summary>
	/// Class DoWorkEventArgs.
	/// </summary>
	/// <seealso cref="CancelEventArgs" />
    public class DoWorkEventArgs : CancelEventArgs
    {
		private readonly object m_Argument;
        private object m_result = null;
        /// <summary>
        /// Used only by UIAsyncWorker, whose wrapper stores the handler's exception here instead of
        /// letting EndInvoke rethrow it.
        /// </summary>
        private Exception m_Error = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="DoWorkEventArgs"/> class.
        /// </summary>
        /// <param name="argument">The argument.</param>
        /// <param name="eventID">The event identifier.</param>
        public DoWorkEventArgs(object argument, int eventID)
            : base(eventID)
		{
			m_Argument = argument;
		}

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>The result.</value>
        public object Result { get => m_result; set => m_result = value; }

        /// <summary>
        /// Gets the argument.
        /// </summary>
        /// <value>The argument.</value>
        public object Argument => m_Argument;

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>The error.</value>
        internal Exception Error { get => m_Error; set => m_Error = value; }
	}


	/// <summary>
	/// Class ProgressChangedEventArgs.
	/// </summary>
	/// <seealso cref="System.EventArgs" />
	public class ProgressChangedEventArgs : EventArgs
	{
		private readonly int m_ProgressPercentage;
		private readonly object m_UserData;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressChangedEventArgs"/> class.
        /// </summary>
        /// <param name="intProgressPercentage">The int progress percentage.</param>
        /// <param name="userData">The user data.</param>
        public ProgressChangedEventArgs(int intProgressPercentage, object userData)
		{
			m_ProgressPercentage = intProgressPercentage;
			m_UserData = userData;
		}

        /// <summary>
        /// Gets the progress percentage.
        /// </summary>
        /// <value>The progress percentage.</value>
        public int ProgressPercentage
		{
			get
			{
				return m_ProgressPercentage;
			}
		}

        /// <summary>
        /// Gets the user data.
        /// </summary>
        /// <value>The user data.</value>
        public object UserData
		{
			get
			{
				return m_UserData;
			}
		}
	}

	/// <summary>
	/// Class RunWorkerCompletedEventArgs.
	/// </summary>
	/// <seealso cref="AsyncCompletedEventArgs" />
    public class RunWorkerCompletedEventArgs : AsyncCompletedEventArgs
    {
		private readonly object m_Result;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunWorkerCompletedEventArgs"/> class.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="error">The error.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">State of the user.</param>
        public RunWorkerCompletedEventArgs(object result, Exception error, bool cancelled, object userState)
			:base(error,cancelled,userState)
		{
			m_Result = result;
		}

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <value>The result.</value>
        public object Result
		{
			get
			{
				return m_Result;
			}
		}

	}
}
