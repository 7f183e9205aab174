using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// cn command textbox 
    /// </summary>
    public class CnCommandTextBox : CnTextBox, ICnCommandEnabledControl
    {
        /// <summary>
        /// Guards against the Text assignments made from the bound property being pushed back as a
        /// user change through OnValidated.
        /// </summary>
        private bool mPreventCommandExecution = false;

        private CoPropertyString mProperty;
        /// <summary>
        /// binded property
        /// </summary>
        public CoPropertyString Property
        {
            get
            {
                return mProperty;
            }
            set
            {
                if (value != mProperty && mProperty != null)
                {
                    // detach old property
                    mProperty.PropertyChangedEvent -= PropertyChangedEventHandler;
                }
                mProperty = value;
                if (mProperty != null)
                {
                    // attach to the new property
                    mProperty.PropertyChangedEvent += PropertyChangedEventHandler;
                    // and load the value
                    mPreventCommandExecution = true;
                    // Assigning Text does not validate, so this flag matters for OnValidated calls
                    // that arrive while the value is being loaded.
                    Text = mProperty.StringValue;
                    mPreventCommandExecution = false;
                }
            }
        }

        private CoCommandProcessor mCommandProcessor;
        private CrCommandMultiPropertyChange mCommand;
        /// <summary>
        /// Command to be executed when the text is validated
        /// </summary>
        public CrCommandMultiPropertyChange Command
        {
            get
            {
                return mCommand;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CnCommandTextBox()
            : base()
        {
        }

        /// <summary>
        /// Execute command
        /// </summary>
        public void Execute()
        {
            if (mCommandProcessor != null && mCommand != null)
            {
                // Cloned per run so the shared template command never collects source properties
                // across executions.
                var command = mCommand.Clone(mCommandProcessor.CommandContext) as CrCommandMultiPropertyChange;
                if (Property != null)
                {
                    var property = Property.Clone() as CoPropertyBase;
                    if (property != null)
                    {
                        command.SourceProperties.Add(property);

                        mCommandProcessor.DoExecuteCommand(command);
                    }
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Return commits the text immediately: Validating runs first and may cancel, otherwise
            // Validated pushes the value without waiting for focus to leave.
            if (e.KeyCode == Keys.Return)
            {
                System.ComponentModel.CancelEventArgs ce = new System.ComponentModel.CancelEventArgs();
                OnValidating(ce);
                if (ce.Cancel) return;

                OnValidated(new EventArgs());

                // Focus is kept in the box after Return, so the user can keep typing and the later
                // focus loss validates again; the unchanged-text check in OnValidated stops a
                // second command.
                Focus();
            }
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
        }
        /// <summary>
        /// When Text changes, set value to Property and execute command
        /// </summary>
        /// <param name="e"></param>
        protected override void OnValidated(EventArgs e)
        {
            // Returns before base.OnValidated, so suppressed calls also do not raise the Validated
            // event.
            if (mPreventCommandExecution) return;
            base.OnValidated(e);
            // set Value to the corresponding object which had been passed to the format template by the Property property
            if (Property != null && Property.StringValue != Text)
            {
                // Written before Execute, which clones Property; this assignment raises
                // PropertyChangedEvent and so runs PropertyChangedEventHandler, which sets Text to
                // the same string.
                Property.StringValue = Text;
                // execute command
                Execute();
            }
        }

        /// <summary>
        /// Triggers validate event, e.g. needed on close for setting values 
        /// </summary>
        public void TriggerValidateEvent()
        {
            // Passes null EventArgs, so handlers of the Validated event receive null here.
            OnValidated(null);
        }

        /// <summary>
        /// Process CoMessageOnPropertyChanged
        /// </summary>
        /// <param name="iEventArgs"></param>
        private void PropertyChangedEventHandler(CoEventArgs iEventArgs)
        {
            // Flag set so a model-side change does not travel back as a command when Validated
            // next runs during the Text update.
            mPreventCommandExecution = true;
            Text = mProperty.StringValue;
            mPreventCommandExecution = false;
        }
        /// <summary>
        /// Process CoMessageOnProcessingFinishedEvent
        /// </summary>
        /// <param name="eventArgs"></param>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // do nothing
        }
        /// <summary>
        /// Process CoMessageOnCommandDeserialized by remoting client side.
        /// </summary>
        /// <param name="iEventArgs">Event arguments</param>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // do nothing
        }
        /// <summary>
        /// Process CoMessageOnContextDeserialized by remoting client side.
        /// </summary>
        /// <param name="iEventArgs">Event arguments</param>
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
            // do nothing
        }

        /// <summary>
        /// Here we can add/initialize commands to the commandprocessor
        /// </summary>
        /// <param name="commandProcessor">calling comand processor</param>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            CrCommandMultiPropertyChange command = commandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange") as CrCommandMultiPropertyChange;
            if (command == null)
            {
                command = new CrCommandMultiPropertyChange(commandProcessor);
                commandProcessor.AddCommand(command);
            }

            // command is never null at this point, since a missing one is created and added just
            // above.
            if (mCommand == null && command != null)
            {
                mCommand = command.Clone(commandProcessor.CommandContext) as CrCommandMultiPropertyChange;
            }
        }

        /// <summary>
        /// The related command processor
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor
        {
            get
            {
                return mCommandProcessor;
            }
            set
            {
                mCommandProcessor = value;
                if (mCommand == null && mCommandProcessor != null)
                {
                    CrCommandMultiPropertyChange command = mCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange") as CrCommandMultiPropertyChange;
                    if (command != null)
                    {
                        mCommand = command.Clone(mCommandProcessor.CommandContext) as CrCommandMultiPropertyChange;
                    }
                }
            }
        }
    }
}
