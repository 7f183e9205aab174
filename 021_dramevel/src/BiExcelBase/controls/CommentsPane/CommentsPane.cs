using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using BiExcelBase.ViewModels;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.controls.Taskpane;

namespace BiExcelBase.controls.CommentsPane
{
    /// <summary>
    /// CommentsPane class displays comments for Bi Excel Add-in
    /// </summary>
    public sealed class CommentsPane : CnBaseControl
    {
        /// <summary>
        /// The ViewModel of the comments pane view.
        /// </summary>
        CommentsPaneViewModel _viewModel;
        /// <summary>
        /// Holds the components created by the designer; Dispose releases them when it is not null.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private BiExcelBase.views.Controls.CommentsPaneControl _commentsPaneControl;

        /// <summary>
        /// Gets or sets a specific command processor for this control
        /// </summary>
        public override CoCommandProcessor ControlCommandProcessor
        {
            get { return base.ControlCommandProcessor; }

            set
            {
                // Detach from the old processor before replacing it, so a pane that is given a new
                // processor is not called back by the old one.
                if (ControlCommandProcessor != null)
                {
                    base.ControlCommandProcessor.ContextChanged -= ControlCommandProcessor_ContextChanged;
                    base.ControlCommandProcessor.ProcessingStarted -= ControlCommandProcessor_ProcessingStarted;
                    base.ControlCommandProcessor.ProcessingFinished -= ControlCommandProcessor_ProcessingFinished;
                    base.ControlCommandProcessor.CommandDeserialized -= CommandDeserializedEventHandler;
                    base.ControlCommandProcessor.ContextDeserialized -= ContextDeserializedEventHandler;
                }

                base.ControlCommandProcessor = value;

                // Setting null leaves the pane with no handlers attached at all.
                if (base.ControlCommandProcessor != null)
                {
                    base.ControlCommandProcessor.ContextChanged += ControlCommandProcessor_ContextChanged;
                    base.ControlCommandProcessor.ProcessingStarted += ControlCommandProcessor_ProcessingStarted;
                    base.ControlCommandProcessor.ProcessingFinished += ControlCommandProcessor_ProcessingFinished;
                    base.ControlCommandProcessor.CommandDeserialized += CommandDeserializedEventHandler;
                    base.ControlCommandProcessor.ContextDeserialized += ContextDeserializedEventHandler;
                }
            }
        }

        /// <summary>
        /// Creates a new instance of the CommentsPane class.
        /// </summary>
        /// <param name="iCommandProcessor">The command processor to be set.</param>
        public CommentsPane(CoCommandProcessor iCommandProcessor)
        {
            // The designer code must run first, because _commentsPaneControl is null until it has
            // created it.
            InitializeComponent();

            // Going through the property setter attaches the event handlers to the processor that
            // was passed in.
            this.ControlCommandProcessor = iCommandProcessor;
            _viewModel = new CommentsPaneViewModel();
            // The view model reads this processor, so the assignment has to happen after the
            // setter has run.
            _viewModel.CommandProcessor = ControlCommandProcessor;
            this._commentsPaneControl.DataContext = _viewModel;
            
            // Event handler for the initial opening of the comments pane
            var taskpane = EaSession.Instance.TaskpaneManager.GetActiveTaskpane();
            // When no task pane is active yet, no VisibilityChanged handler is attached here, and
            // only OnVisibleChanged of the pane itself triggers a sync.
            if (taskpane != null)
            {
                taskpane.VisibilityChanged += Taskpane_VisibilityChanged;
            }

        }

        /// <summary>
        /// Method that is called if a visibility state of the control is changed.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The sync runs before the base class raises VisibleChanged, so the version history is
            // already refreshed when listeners react.
            _OnVisibleChanged();
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Set version history sync flag if sapr opens and comments pane is already visible
        /// </summary>
        /// <param name="iControl"></param>
        private void Taskpane_VisibilityChanged(CnAbstractTaskpaneBase iControl)
        {
            _OnVisibleChanged();
        }

        /// <summary>
        /// Set version history synchronisation flag if the pane is shown and the sapr taskpane is visible
        /// </summary>
        private void _OnVisibleChanged()
        {
            var taskpane = EaSession.Instance.TaskpaneManager.GetActiveTaskpane();
            // The sync runs only when both the active task pane and this pane are visible, so a
            // hidden pane does not reload the version history.
            if (taskpane?.Visible == true && this.Visible)
            {
                _viewModel.SyncAndRedisplayVersionHistory();
            }
        }

        /// <summary>
        /// Called after the initialization process in case of control switching use control factory
        /// </summary>
        /// <param name="commandContext">The command context to be used for initialization.</param>
        public override void Init(CoCommandContext commandContext)
        {
            base.Init(commandContext);
            // Init of the base class has to run before EndInit, and the view model gets the
            // processor only after that.
            this.ControlCommandProcessor.EndInit();
            _viewModel.ControlCommandProcessor = this.ControlCommandProcessor;
        }

        /// <summary>
        /// Event handler called if the context is changed 
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="eventArgs">The <see cref="CoContextChangedEventArgs"/> <see cref="CoCommandContext"/>
        /// containing the event data.</param>
        public override void ContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {
            base.ContextChanged(sender, eventArgs);
            
            // A context change without a command context leaves the view model unchanged.
            if (eventArgs?.CommandContext != null)
            {
                var taskpane = EaSession.Instance.TaskpaneManager.GetActiveTaskpane();

                // The visibility flag lets the view model decide whether to refresh at once or to
                // wait until the pane is shown.
                var isVisible = taskpane != null && taskpane.Visible && this.Visible;
                _viewModel.SetContext(eventArgs.CommandContext, isVisible);
            }
        }

        /// <summary>
        /// Event handler for context changes of the control command processor.
        /// </summary>
        /// <remarks>Event handler for context changed</remarks>
        /// <param name="iSender"></param>
        /// <param name="iEventArgs"></param>
        private void ControlCommandProcessor_ContextChanged(object iSender, CoContextChangedEventArgs iEventArgs)
        {

        }

        private void ControlCommandProcessor_ProcessingStarted(object iSender, CoProcessingStartedEventArgs iEventArgs)
        {
            // Nothing here resets the cursor, because the finished handler is empty.
            Cursor.Current = Cursors.WaitCursor;
        }

        private void ControlCommandProcessor_ProcessingFinished(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
        }

        private void DeregisterEventHandlers()
        {
            if (ControlCommandProcessor != null)
            {
                ControlCommandProcessor.ContextChanged -= ControlCommandProcessor_ContextChanged;
                ControlCommandProcessor.ProcessingStarted -= ControlCommandProcessor_ProcessingStarted;
                ControlCommandProcessor.ProcessingFinished -= ControlCommandProcessor_ProcessingFinished;
                ControlCommandProcessor.CommandDeserialized -= CommandDeserializedEventHandler;
                ControlCommandProcessor.ContextDeserialized -= ContextDeserializedEventHandler;
            }
        }

        /// <summary>
        /// Eventhandler called after deseializing a command
        /// </summary>
        /// <param name="iCommandProcessor">The command processor raising the event.</param>
        /// <param name="iEventArgs">The <see cref="CoCommandDeserializedEventArgs"/> containing the event data.</param>
        public void CommandDeserializedEventHandler(CoCommandProcessor iCommandProcessor,
                                                    CoCommandDeserializedEventArgs iEventArgs)
        {
            // Events from other processors are ignored, and so are commands that carry no context.
            if (iCommandProcessor == ControlCommandProcessor && iEventArgs.Command != null && iEventArgs.Command.CommandContext != null)
            {
                RecreateContext(iEventArgs.Command.CommandContext);
            }
        }

        /// <summary>
        /// Eventhandler called after deserializing a context
        /// </summary>
        /// <param name="iCommandProcessor">The command processor raising the event.</param>
        /// <param name="iEventArgs">The <see cref="CoContextDeserializedEventArgs"/> containing the event data.</param>
        public void ContextDeserializedEventHandler(CoCommandProcessor iCommandProcessor,
                                                    CoContextDeserializedEventArgs iEventArgs)
        {
            if (iCommandProcessor == ControlCommandProcessor)
            {
                RecreateContext(iEventArgs.Context);
            }
        }

        private void RecreateContext(CoCommandContext iCommandContext)
        {
        }
        #region Dispose

        /// <summary>
        /// Handlers are removed only on explicit disposal; on finalization the processor is not
        /// touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                DeregisterEventHandlers();
            }

            base.Dispose(disposing);
        }

        #endregion Dispose

        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this._commentsPaneControl = new BiExcelBase.views.Controls.CommentsPaneControl();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.BackColor = System.Drawing.SystemColors.Window;
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Size = new System.Drawing.Size(500, 600);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Child = _commentsPaneControl;
            // 
            // CommentsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.elementHost1);
            this.Name = "CommentsPane";
            this.Size = new System.Drawing.Size(500, 600);
            this.ResumeLayout(false);

        }
    }
}
