/*
 * Hosts a WPF versions view inside a Windows Forms task-pane control and keeps its view model in
 * step with a command processor. The constructor builds the hosted control, subscribes to the
 * processor's events through the ControlCommandProcessor setter, and binds a new view model as the
 * hosted control's DataContext. Init ends the processor's initialization, picks up the model
 * application of the context's first view, and hands the processor to the view model. Each later
 * ContextChanged call repeats that lookup and passes the new context to the view model. Tab
 * visibility is decided asynchronously by asking the active application's versions manager whether
 * any model has versions, and Dispose removes the subscriptions made here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using BiControls.Taskpane;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using BiExcelBase.ViewModels;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;

namespace BiExcelBase.controls.SACVersionsPane
{
    /// <summary>
    /// This control handles the presentation of the versions in the versions pane.
    /// </summary>
    public sealed class SacVersionsPane : CnBaseControl, ITaskpaneTabVisibility
    {
        /// <summary>
        /// Created in the constructor and bound to the hosted control; it receives every new
        /// command context through SetContext.
        /// </summary>
        private SacVersionsPaneViewModel _viewModel;
        /// <summary>
        /// Passed to SetContext on each context change and reset to false right after, so a
        /// requested update is handed on at most once.
        /// </summary>
        private bool _updateNecessary = false;
        /// <summary>
        /// Backing field for ModelApp; it holds the application whose DataProviderManager this pane
        /// is subscribed to.
        /// </summary>
        private CrModelApplication _modelApp;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private BiExcelBase.views.Controls.SacVersionsPaneControl _sacVersionsPaneControl;
        /// <summary>
        /// Written by CheckTaskpaneTabVisibilityAsync, which also returns the value it stores here.
        /// </summary>
        public bool TabVisible { get; set; }

        /// <summary>
        /// Property for CommandProcessor. Publish handlers for context changed.
        /// </summary>
        public override CoCommandProcessor ControlCommandProcessor
        {
            get { return base.ControlCommandProcessor; }
            // The getter still returns the old processor here, so the five handlers come off the
            // old processor before the new one is stored. Without that, a replaced processor would
            // keep calling into this control. Setting the same processor again unsubscribes and
            // then resubscribes, so handlers are never attached twice.
            set
            {
                if (ControlCommandProcessor != null)
                {
                    ControlCommandProcessor.ContextChanged -= ControlCommandProcessor_ContextChanged;
                    ControlCommandProcessor.ProcessingStarted -= ControlCommandProcessor_ProcessingStarted;
                    ControlCommandProcessor.ProcessingFinished -= ControlCommandProcessor_ProcessingFinished;
                    ControlCommandProcessor.CommandDeserialized -= CommandDeserializedEventHandler;
                    ControlCommandProcessor.ContextDeserialized -= ContextDeserializedEventHandler;
                }
                base.ControlCommandProcessor = value;
                if (ControlCommandProcessor != null)
                {
                    ControlCommandProcessor.ContextChanged += ControlCommandProcessor_ContextChanged;
                    ControlCommandProcessor.ProcessingStarted += ControlCommandProcessor_ProcessingStarted;
                    ControlCommandProcessor.ProcessingFinished += ControlCommandProcessor_ProcessingFinished;
                    ControlCommandProcessor.CommandDeserialized += CommandDeserializedEventHandler;
                    ControlCommandProcessor.ContextDeserialized += ContextDeserializedEventHandler;
                }
            }
        }

        private CrModelApplication ModelApp
        {
            get { return _modelApp; }
            // Null and the current instance are ignored. A context without a model application
            // therefore keeps the previous subscription, and repeated lookups of the same
            // application do not subscribe again.
            set
            {
                if (value == null || _modelApp == value)
                    return;

                if (_modelApp?.DataProviderManager != null)
                {
                    _modelApp.DataProviderManager.ModelChangedEvent -= DataProviderManager_ModelChanged;
                }

                _modelApp = value;

                if (_modelApp?.DataProviderManager != null)
                {
                    _modelApp.DataProviderManager.ModelChangedEvent += DataProviderManager_ModelChanged;
                }
            }
        }

        public SacVersionsPane(CoCommandProcessor iCommandProcessor)
        {
            // Runs first so that _sacVersionsPaneControl exists before its DataContext is set
            // below.
            InitializeComponent();
            ControlCommandProcessor = iCommandProcessor;
            _viewModel = new SacVersionsPaneViewModel
            {
                CommandProcessor = ControlCommandProcessor
            };
            _sacVersionsPaneControl.DataContext = _viewModel;
        }

        public override void Init(CoCommandContext commandContext)
        {
            base.Init(commandContext);

            // Called with no null check, so a processor must have been passed to the constructor
            // by this point.
            ControlCommandProcessor.EndInit();

            // With a null context or no first view, ModelApp keeps its previous value.
            if (commandContext?.FirstView != null)
            {
                ModelApp = CrTypes.Instance.TryGetCrModelApplication(commandContext.FirstView.ModelObject);
            }

            _viewModel.ControlCommandProcessor = ControlCommandProcessor;
        }

        public override void ContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {
            base.ContextChanged(sender, eventArgs);

            // With no context, the view model keeps its old context and the update flag is left as
            // it is.
            if (eventArgs?.CommandContext == null)
                return;

            if (eventArgs.CommandContext.FirstView != null)
            {
                // The lookup may return null, which the ModelApp setter ignores.
                var modelApp = CrTypes.Instance.TryGetCrModelApplication(eventArgs.CommandContext.FirstView.ModelObject);
                ModelApp = modelApp;
            }

            _viewModel.SetContext(eventArgs.CommandContext, _updateNecessary);
            _updateNecessary = false;
        }

        private void DataProviderManager_ModelChanged(CoEventArgs iEventArgs)
        {
        }

        public async Task<bool> CheckTaskpaneTabVisibilityAsync()
        {
            if (CrSession.Instance.ActiveApplication?.SacVersionsManager != null)
            {
                // ConfigureAwait(false) lets the rest of the method, including the TabVisible
                // assignment, continue off the calling thread's context.
                var hasModelWithVersions = await CrSession.Instance.ActiveApplication.SacVersionsManager.HasAnyModelWithVersionsAsync()
                    .ConfigureAwait(continueOnCapturedContext: false);
                TabVisible = hasModelWithVersions;
            }
            else
            {
                // With no active application or no versions manager, the tab is hidden without
                // awaiting anything.
                TabVisible = false;
            }

            return TabVisible;
        }

        private void ControlCommandProcessor_ContextChanged(object iSender, CoContextChangedEventArgs iEventArgs)
        {
            // Only when verbose logging is on, a timing span is started and ended under the same
            // key, and the elapsed time is written.
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoTicker.StartTime("SacVersionsPane.ControlCommandProcessor_ContextChanged");
            }
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write(CoTicker.EndTime("SacVersionsPane.ControlCommandProcessor_ContextChanged") + ": SacVersionsPane.ControlCommandProcessor_ContextChanged", CoLogger.Severity.Verbose, null);
            }
        }

        private void ControlCommandProcessor_ProcessingStarted(object iSender, CoProcessingStartedEventArgs iEventArgs)
        {
            // Shows the wait cursor while the processor runs a command.
            Cursor.Current = Cursors.WaitCursor;
        }

        private void ControlCommandProcessor_ProcessingFinished(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Mirrors the subscriptions made by the ControlCommandProcessor and ModelApp setters;
        /// Dispose calls it.
        /// </summary>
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

            if (_modelApp != null && _modelApp.DataProviderManager != null)
            {
                _modelApp.DataProviderManager.ModelChangedEvent -= DataProviderManager_ModelChanged;
            }
        }

        public void CommandDeserializedEventHandler(CoCommandProcessor iCommandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // Reacts only to events from this pane's own processor, and only to commands that
            // carry a context.
            if (iCommandProcessor == ControlCommandProcessor && iEventArgs.Command != null && iEventArgs.Command.CommandContext != null)
            {
                RecreateContext(iEventArgs.Command.CommandContext);
            }
        }

        public void ContextDeserializedEventHandler(CoCommandProcessor iCommandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
            if (iCommandProcessor == ControlCommandProcessor)
            {
                RecreateContext(iEventArgs.Context);
            }
        }

        private void RecreateContext(CoCommandContext iCommandContext) { }

        protected override void Dispose(bool disposing)
        {
            // Managed cleanup happens only when disposing is true: the components container is
            // disposed first, then the event subscriptions are removed.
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

        /// <summary>
        /// The element host is docked to fill the whole 500 by 600 pane and holds the WPF versions
        /// control as its child.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this._sacVersionsPaneControl = new BiExcelBase.views.Controls.SacVersionsPaneControl();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.BackColor = System.Drawing.SystemColors.Window;
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Size = new System.Drawing.Size(500, 600);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Child = this._sacVersionsPaneControl;
            // 
            // DesignRulesPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.elementHost1);
            this.Name = "DesignRulesPane";
            this.Size = new System.Drawing.Size(500, 600);
            this.ResumeLayout(false);

        }
    }
}
