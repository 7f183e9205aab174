using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.Remoting.Messaging;
using System.Collections.Specialized;
using System.Resources;
using System.ComponentModel.Design;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.controls.connections
{
    /// <summary>
    /// Class UIAsyncWorker.
    /// </summary>
    [Description("The UIAsyncWorker class allows you to run an operation on a separate, dedicated thread. Display a loading image on UI.")]
    [ToolboxBitmap(typeof(UIAsyncWorker), "worker2.bmp")]
    public class UIAsyncWorker : UserControl
	{
        /// <summary>
        /// Shows the stop image while idle and the loading image while a run is active.
        /// </summary>
        private PictureBox pictureBox;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		private bool m_CancelPending = false;
		private bool m_ReportsProgress = false;
		private bool m_SupportsCancellation = false;
        private Image	m_loadingImage;
        private Image	m_stopImage;
		private bool	m_isBusy = false;
        /// <summary>
        /// Same run numbering as BackgroundWorker: a completion with an older ID is reported as
        /// cancelled.
        /// </summary>
        private int     m_activeWorkerEventID = 0;

        /// <summary>
        /// Disabled when a run starts. It is re-enabled when the current run completes in
        /// ReportCompletion.
        /// </summary>
        private Control m_blockControl;
        private ButtonBase m_cancelButton;

        /// <summary>
        /// This delegate enables asynchronous calls for setting
        /// the Do the work of background operation property.
        /// </summary>
        private delegate void InternalDoWorkEventHandler(object sender, DoWorkEventArgs e);


        /// <summary>
        /// Initializes a new instance of the <see cref="UIAsyncWorker"/> class.
        /// </summary>
		public UIAsyncWorker()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Creates the resource manager for the UIAsyncWorker type.
            ResourceManager resources = new ResourceManager(typeof(UIAsyncWorker));

            // Retrieves the image named "DefaultLoadingImage".
            m_loadingImage = ((Image)(resources.GetObject("DefaultLoadingImage.gif")));

            // Retrieves the image named "DefaultStopImage".
            m_stopImage = ((Image)(resources.GetObject("DefaultStopImage.gif")));

            // Replaces the loading image assigned in InitializeComponent so that an idle control
            // shows the stop image.
            pictureBox.Image = m_stopImage;
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
						components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ResourceManager resources = new ResourceManager(typeof(UIAsyncWorker));
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("DefaultLoadingImage.gif")));
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(20, 20);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // UIAsyncWorker
            // 
            this.Controls.Add(this.pictureBox);
            this.Name = "UIAsyncWorker";
            this.Size = new System.Drawing.Size(20, 20);
            this.ResumeLayout(false);
		}
		#endregion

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
        /// Gets or sets the loading image.
        /// </summary>
        /// <value>The loading image.</value>
        [Browsable(true)]        
        [Category("Appearance")]
        [Description("The loading image your want to display on the UIAsyncWorker.")]
		[EditorBrowsable(EditorBrowsableState.Always)]        
		[Editor(typeof(System.Drawing.Design.ImageEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Image LoadingImage
		{
            get
			{
                return m_loadingImage;
			}
            set
			{
                m_loadingImage = value;
                pictureBox.Image = m_loadingImage;
                // A null image leaves the control size unchanged.
                if (m_loadingImage != null)
                {
                    // The control is resized to the image, so the last image assigned decides the
                    // size.
                    this.Width = m_loadingImage.Width;
                    this.Height = m_loadingImage.Height;
                }
                
                // Do not invalidate. 
                // when in InitializeComponent, can't draw the image otherwise
            }
		}

        /// <summary>
        /// Gets or sets the stop image.
        /// </summary>
        /// <value>The stop image.</value>
        [Browsable(true)]        
        [Category("Appearance")]
        [Description("The stop image your want to display on the UIAsyncWorker.")]
		[EditorBrowsable(EditorBrowsableState.Always)]        
		[Editor(typeof(System.Drawing.Design.ImageEditor), typeof(System.Drawing.Design.UITypeEditor))]

        public Image StopImage
		{
            get
			{
                return m_stopImage;
			}
            set
			{
                m_stopImage = value;
                pictureBox.Image = m_stopImage;
                if (m_stopImage != null)
                {
                    this.Width = m_stopImage.Width;
                    this.Height = m_stopImage.Height;
                }
                
                // Do not invalidate. 
                // when in InitializeComponent, can't draw the image otherwise
            }
		}

        /// <summary>
        /// Gets or sets the block control.
        /// </summary>
        /// <value>The block control.</value>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [TypeConverter(typeof(BlockControlConverter))]
        public Control BlockControl
        {
            get
            {
                return m_blockControl;
            }
            set
            {
                m_blockControl = value;
            }
        }

        internal class BlockControlConverter : TypeConverter
        {
            const string NoneControl = "(none)";
            /// <summary>
            /// Holds the name-to-control map built by GetStandardValues. ConvertFrom can resolve
            /// only names listed there, and an unknown name yields null from the ListDictionary
            /// indexer.
            /// </summary>
            private ListDictionary m_blockControls = new ListDictionary();

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                if (sourceType == typeof(string))
                    return true;
                return base.CanConvertFrom(context, sourceType);
            }
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {

                if (value is string)
                    return m_blockControls[value];
                return base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string) && value is Control)
                    return (value as Control).Name;
                if (destinationType == typeof(string) && value == null)
                    return NoneControl;

                return base.ConvertTo(context, culture, value, destinationType);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Rebuilt on every request so that controls added to or removed from the designer
                // container are reflected.
                m_blockControls.Clear();
                m_blockControls.Add(NoneControl, null);
                if (context != null && context.Container != null)
                {
                    foreach (IComponent component in context.Container.Components)
                    {
                        // Keyed by site name. Components in one container have distinct site
                        // names, so Add does not meet duplicates from them.
                        if (component is Control)
                            m_blockControls.Add(component.Site.Name, component);
                    }
                }
                return new StandardValuesCollection(m_blockControls.Keys);
            }
        } 

        /// <summary>
        /// Gets or sets the cancel button.
        /// </summary>
        /// <value>The cancel button.</value>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [TypeConverter(typeof(CancelButtonConverter))]
        public ButtonBase CancelButton
        {
            get
            {
                return m_cancelButton;
            }
            set
            {
                m_cancelButton = value;
                if (m_cancelButton != null)
                {
                    // Every assignment attaches the click handler to the assigned button.
                    m_cancelButton.Click += new EventHandler(m_cancelButton_Click);
                }
            }
        }


        internal class CancelButtonConverter : TypeConverter
        {
            const string NoneButton = "(none)";
            private ListDictionary m_buttonControls = new ListDictionary();

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                if (sourceType == typeof(string))
                    return true;
                return base.CanConvertFrom(context, sourceType);
            }
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {

                if (value is string)
                    return m_buttonControls[value];
                return base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string) && value is ButtonBase)
                    return (value as ButtonBase).Name;
                if (destinationType == typeof(string) && value == null)
                    return NoneButton;

                return base.ConvertTo(context, culture, value, destinationType);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                m_buttonControls.Clear();
                // "(none)" maps to null, so selecting it clears CancelButton.
                m_buttonControls.Add(NoneButton, null);
                if (context != null && context.Container != null)
                {
                    foreach (IComponent component in context.Container.Components)
                    {
                        // Only ButtonBase components are offered, matching the property type.
                        if (component is ButtonBase)
                            m_buttonControls.Add(component.Site.Name, component);
                    }
                }
                return new StandardValuesCollection(m_buttonControls.Keys);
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
            if (!IsBusy)
            {
                lock (this)
                {
                    m_isBusy = true;
                    m_CancelPending = false;
                }

                // Runs on the caller's thread, so OnDoWork touches the picture box and block
                // control directly. Call it from the UI thread.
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
			if(WorkerReportsProgress) 
			{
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
					// Only flags the run. The cancelled visual state is applied when the task
					// actually completes.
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
			// Invoke the run-worker-delegate
			if (DoWork != null)
			{
				Delegate[] delegateList = DoWork.GetInvocationList();
                // The delegate is invoked directly in InternalDoWork, so a second subscriber is
                // rejected to keep a single handler per run.
                if (delegateList.Length == 1)
                {
                    // show loading icon and disable the enabled ocntrols when starting the work
                    pictureBox.Image = m_loadingImage;
                    if (m_blockControl !=null)
                        m_blockControl.Enabled = false;

                    // Reads the field without the lock. This runs on the caller's thread before
                    // the task starts.
                    if( m_SupportsCancellation && m_cancelButton != null )
                        m_cancelButton.Enabled = true;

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
            ProcessDelegate(this.ProgressChanged, new object[] { this, progressArgs });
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
		private void BeginInvokeWorker(DoWorkEventHandler doWorkDelegate, 
										DoWorkEventArgs doWorkArgs)
		{
			if (doWorkDelegate != null)
			{
				// Create a new delegate to get a callback when the async process
				// completes
                AsyncCallback asyncResult = new AsyncCallback(ReportCompletion);
                // Set before BeginInvoke so that the completion callback always sees this run's ID
                // or a newer one.
                m_activeWorkerEventID = doWorkArgs.EventID;
				// The handler is wrapped so that its exceptions are stored in the args. The
				// completion then reads Error from the args rather than through EndInvoke.
				InternalDoWorkEventHandler sampleAsyncTaskDelegate = new InternalDoWorkEventHandler(InternalDoWork);
                sampleAsyncTaskDelegate.BeginInvoke(this, doWorkArgs, asyncResult, doWorkArgs);
			}
		}
		
        /// <summary>
        /// Internals the do work.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        private void InternalDoWork(object sender, DoWorkEventArgs e) 
		{
			// Invoke the event
			try 
			{
				DoWork(this, e);
			}
			catch( Exception ex ) 
			{
				// The exception is not rethrown. It reaches RunWorkerCompleted as the Error of the
				// completion args.
				e.Error = ex;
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
			ISynchronizeInvoke target = del.Target as ISynchronizeInvoke;
            try
            {
                if (target != null)
                {
                    // Windows.Forms synchronized controls
                    if (target.InvokeRequired)
                    {
                        target.Invoke(del, args);
                    }
                    else
                    {
                        del.DynamicInvoke(args);
                    }
                }
                else
                {
                    // Custom synchronized controls, method executed on main UI thread
                    del.DynamicInvoke(args);
                }
            }
            catch( Exception ex )
            {
                // Handler failures are logged and not rethrown, so one failing subscriber does not
                // stop the others or the worker thread.
                CoLogger.Write(ex, CoLogger.Severity.Error, null);
            }
        }
		
        /// <summary>
        /// Reports the completion.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
		private void ReportCompletion(IAsyncResult asyncResult)
		{
			// If the IAsyncResult implements System.Runtime.Remoting.Messaging.AsyncResult we can
			// use it to get at the state passed to the async call
			AsyncResult ar = asyncResult as AsyncResult;
			// The args are the async state passed by BeginInvokeWorker, so this cast holds for
			// every run started here.
			DoWorkEventArgs doWorkArgs = ar.AsyncState as DoWorkEventArgs;
            object argument = doWorkArgs.Argument;
            object result = doWorkArgs.Result;
            Exception error = doWorkArgs.Error;

            // If there was a cancel, let the event reflect it
            if (doWorkArgs.EventID != m_activeWorkerEventID)
            {
                doWorkArgs.Cancel = true;
            }
            else if (CancellationPending)
                doWorkArgs.Cancel = true;

            // Busy is cleared before the visual reset and the completion handlers, so those
            // handlers can start a new run.
            lock (this)
            {
                if (doWorkArgs.EventID == m_activeWorkerEventID)
                    m_isBusy = false;
            }
            // Invoke the event handler in the caller's thread
            if (doWorkArgs.EventID == m_activeWorkerEventID)
            {
                // show the stop image and re-enable the blocked control
                if (pictureBox.IsHandleCreated)
                    pictureBox.Invoke(new EventHandler(showStopImage));
                // The block control is checked separately because it may live on a different
                // handle than the picture box.
                if (m_blockControl != null && m_blockControl.IsHandleCreated)
                    m_blockControl.Invoke(new EventHandler(enableBlockControl));
            }
            // when the worker complete
            RunWorkerCompletedEventArgs completeArgs = new RunWorkerCompletedEventArgs(result, error, doWorkArgs.Cancel, argument);
			// Raised after the visual reset, so handlers see the controls already restored on
			// completion.
			OnRunWorkerCompleted(completeArgs);
        }

        /// <summary>
        /// Handles the Click event of the m_cancelButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void m_cancelButton_Click(object sender, EventArgs e)
        {
            // Throws if WorkerSupportsCancellation is false. OnDoWork enables the button only when
            // that flag is set.
            CancelAsync();
        }

        /// <summary>
        /// Shows the stop image.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void showStopImage(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = m_stopImage;
        }

        /// <summary>
        /// Enables the block control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void enableBlockControl(object sender, EventArgs e)
        {
            (sender as Control).Enabled = true;
        }

    }
}
