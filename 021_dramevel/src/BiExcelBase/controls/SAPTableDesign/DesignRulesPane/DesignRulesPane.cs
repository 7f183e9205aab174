/*
 * Hosts a WPF rule editor for table design inside a Windows Forms control and connects it to a
 * command processor and to model change events. The constructor subscribes to the processor,
 * creates the rule editor view model, and keeps the view model's IsVisible equal to the control's
 * Visible. Init registers eleven rule commands before ending the processor's initialization, then
 * subscribes to the data provider manager of the current model application. Model change events
 * either set a pending-update flag or clear the rules, and the flag is handed to the view model on
 * the next context change. Deserialized commands and contexts select the format rule whose name
 * matches a design-pane view key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls;
using dramevel.ip.bi.pioneer.controls.models;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using BiExcelBase.commands.RuleEditor;
using BiExcelBase.controls.SAPTableDesign.DesignPane;
using BiExcelBase.ViewModels;

namespace BiExcelBase.controls.SAPTableDesign.DesignRulesPane
{
    /// <summary>
    ///     This control handles the presentation of the Rules in the DesignRulesPane of Table Design.
    /// </summary>
    public sealed class DesignRulesPane : CnBaseControl
    {
        /// <summary>
        /// Created in the constructor and bound to the rule editor control; it holds the format
        /// rules and the currently selected rule.
        /// </summary>
        private RuleEditorViewModel mViewModel;
        /// <summary>
        /// Set by data-provider events that call for a refresh and cleared on the next context
        /// change. While it is set, every further model event is ignored, including
        /// CURRENTMODEL_CHANGED.
        /// </summary>
        private bool mUpdateNecessary = false;

        /// <summary>
        /// Backing field for ModelApp; it holds the application whose DataProviderManager raises
        /// the events handled in DataProviderManager_ModelChanged.
        /// </summary>
        private CrModelApplication mModelApp;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private BiExcelBase.views.Controls.RuleEditorControl mRuleEditorControl;

        public override CoCommandProcessor ControlCommandProcessor
        {
            get { return base.ControlCommandProcessor; }
            set
            {
                // The getter still returns the old processor, so its handlers are removed before
                // the new one is stored. Reassigning the same processor resubscribes without
                // doubling the handlers.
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
            get { return mModelApp; }
            // This setter accepts null: assigning null unsubscribes from the old manager and
            // leaves no subscription. Assigning the same instance unsubscribes and then
            // resubscribes, so the handler is attached only once.
            set
            {
                if (mModelApp?.DataProviderManager != null)
                {
                    mModelApp.DataProviderManager.ModelChangedEvent -= DataProviderManager_ModelChanged;
                }

                mModelApp = value;

                if (mModelApp?.DataProviderManager != null)
                {
                    mModelApp.DataProviderManager.ModelChangedEvent += DataProviderManager_ModelChanged;
                }
            }
        }

        public DesignRulesPane(CoCommandProcessor iCommandProcessor)
        {
            InitializeComponent();
            ControlCommandProcessor = iCommandProcessor;
            mViewModel = new RuleEditorViewModel
            {
                CommandProcessor = ControlCommandProcessor
            };

            // Keeps the view model's IsVisible equal to the control's Visible for every visibility
            // change.
            this.VisibleChanged += (s, e) => mViewModel.IsVisible = this.Visible;

            // InitializeComponent has already run at this point, so mRuleEditorControl exists when
            // its DataContext is set.
            this.mRuleEditorControl.DataContext = mViewModel;
        }

        public override void Init(CoCommandContext commandContext)
        {
            base.Init(commandContext);

            // All rule commands are added to the processor before EndInit is called below.
            ControlCommandProcessor.AddCommand(new EaCommandTdRuleDelete(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandTdRuleCopy(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandTdRuleChangeStatus(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandTdRuleEditLine(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandTdRuleEditStyle(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandTdRuleMove(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandTdRuleEditFormulaLocation(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandTdRuleEditFormulaVariable(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandTdRuleFilterChange(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandTdRulePasteAll(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandTdRuleCopyAll(ControlCommandProcessor));

            ControlCommandProcessor.EndInit();

            // With a null context or no first view, ModelApp keeps its previous value.
            if (commandContext != null && commandContext.FirstView != null)
            {
                ModelApp = CrTypes.Instance.TryGetCrModelApplication(commandContext.FirstView.ModelObject);
            }

            mViewModel.ControlCommandProcessor = ControlCommandProcessor;
        }

        public override void ContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {
            base.ContextChanged(sender, eventArgs);

            if (eventArgs != null && eventArgs.CommandContext != null)
            {
                if (eventArgs.CommandContext.FirstView != null)
                {
                    var modelApp = CrTypes.Instance.TryGetCrModelApplication(eventArgs.CommandContext.FirstView.ModelObject);
                    // The comparison skips the unsubscribe and resubscribe when the application
                    // has not changed. A null lookup result differs from a set application, so it
                    // clears the subscription.
                    if (modelApp != ModelApp)
                    {
                        ModelApp = modelApp;
                    }
                }

                // The update is requested only when the control is visible. For example, if the
                // control is hidden and an update is pending, false is passed and the flag is
                // still cleared, so that update is not passed on later.
                mViewModel.SetContext(eventArgs.CommandContext, Visible && mUpdateNecessary);
                mUpdateNecessary = false;
                // Runs after SetContext, so the view model ends up marked not visible whenever the
                // control is hidden.
                if (!Visible)
                {
                    mViewModel.IsVisible = false;
                }
            }
        }

        private void DataProviderManager_ModelChanged(CoEventArgs iEventArgs)
        {
            // A pending update already covers any later change, so no event is examined until the
            // next context change clears the flag.
            if (mUpdateNecessary) return;

            if (iEventArgs is CrQueryView.EventArgs)
            {
                CrQueryView.EventArgs qvargs = (CrQueryView.EventArgs)iEventArgs;
                // For a query view event of type QueryResultSetChanged, the pane only records that
                // an update is needed.
                if (qvargs.Type == CrQueryView.EventType.QueryResultSetChanged
                    || qvargs.Type == CrQueryView.EventType.QueryResultSetChanged)
                {
                    mUpdateNecessary = true;
                    return;
                }
            }
            else if (iEventArgs is CrDataProviderEventArgs)
            {
                CrDataProviderEventArgs dpargs = (CrDataProviderEventArgs)iEventArgs;
                // Operator and workbook changes also only set the flag. Trace: OPERATOR_CHANGED
                // sets it, and the next ContextChanged while the control is visible passes true to
                // SetContext.
                if (dpargs.Type == CrDataProviderEventType.OPERATOR_CHANGED
                    || dpargs.Type == CrDataProviderEventType.WORKBOOK_CHANGED)
                {
                    mUpdateNecessary = true;
                    return;
                }
                else if (dpargs.Type == CrDataProviderEventType.CURRENTMODEL_CHANGED)
                {
                    // A change of current model clears the rules at once instead of deferring; any
                    // other event type is ignored.
                    mViewModel.CleanUpRules();
                }
            }
        }

        private void ControlCommandProcessor_ContextChanged(object iSender, CoContextChangedEventArgs iEventArgs)
        {
            // Only when verbose logging is on, a timing span is started and ended under the same
            // key, and the elapsed time is written.
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoTicker.StartTime("DesignRulesPane.ControlCommandProcessor_ContextChanged");
            }
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write(CoTicker.EndTime("DesignRulesPane.ControlCommandProcessor_ContextChanged") + ": DesignRulesPane.ControlCommandProcessor_ContextChanged", CoLogger.Severity.Verbose, null);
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

            if (mModelApp?.DataProviderManager != null)
            {
                mModelApp.DataProviderManager.ModelChangedEvent -= DataProviderManager_ModelChanged;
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

        /// <summary>
        /// Walks the context's views and, for each EaDesignPaneView, selects the first format rule
        /// whose name equals the view's key. CurrentFormatRule is set even when nothing matches,
        /// which clears it to null. With several such views, the last one decides the selection,
        /// and a null context leaves the selection untouched.
        /// </summary>
        private void RecreateContext(CoCommandContext iCommandContext)
        {
            if (null == iCommandContext) return;

            foreach (ICoSelectable selectable in iCommandContext.Views)
            {
                EaDesignPaneView ea_view = selectable as EaDesignPaneView;

                if (null != ea_view)
                {
                    FormatRule formatRule = mViewModel.FormatRules.FirstOrDefault((FormatRule rule) =>
                    {
                        // SAW rules (SAW stands for Set Absolute Width) are skipped, and views without a key
                        // never match a rule.
                        return !Object.Equals(rule.OperationGroupType, TdOperationGroupType.LINE_EXTENT)
                                && ea_view.Key != null && rule.RuleName.Equals(ea_view.Key);
                    });
                    mViewModel.CurrentFormatRule = formatRule;
                }
            }
        }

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
        /// The element host is docked to fill the whole 500 by 600 pane and holds the WPF rule
        /// editor as its child.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.mRuleEditorControl = new BiExcelBase.views.Controls.RuleEditorControl();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.BackColor = System.Drawing.SystemColors.Window;
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Size = new System.Drawing.Size(500, 600);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Child = this.mRuleEditorControl;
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
