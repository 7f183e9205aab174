using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using System;
using System.ComponentModel;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Extended checkbox.
    /// </summary>
    public class CnCommandCheckBox : CnCheckBox, ICnCommandEnabledControl
    {
        /// <summary>
        /// Set while the control itself writes Checked from the bound property, so the resulting
        /// OnCheckedChanged neither writes the value back nor executes a command.
        /// </summary>
        private bool mPreventCommandExecution = false;

        private CoPropertyBool mProperty;
        /// <summary>
        /// binded property
        /// </summary>
        public CoPropertyBool Property
        {
            get
            {
                return mProperty;
            }
            set
            {
                // Only an old, different property is detached; assigning the same property again
                // removes nothing, and the handler is then added a second time below.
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
                    // Assigning Checked raises OnCheckedChanged synchronously; the flag set just
                    // before makes that call return early, so loading the value sends no command.
                    Checked = mProperty.BoolValue;
                    mPreventCommandExecution = false;
                }
            }
        }

        private CoCommandProcessor mCommandProcessor;
        private CrCommandMultiPropertyChange mCommand;
        /// <summary>
        /// Command to be executed when the checked state changes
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
        public CnCommandCheckBox()
            : base()
        {
        }

        /// <summary>
        /// Execute command
        /// </summary>
        public void Execute()
        {
            if (mCommandProcessor == null) return;
            if (mCommand == null) return;

            // A fresh clone per execution so the bound command template never accumulates source
            // properties; each run carries exactly one property.
            var command = mCommand.Clone(mCommandProcessor.CommandContext) as CrCommandMultiPropertyChange;
            if (Property != null)
            {
                // The property is cloned so the command keeps the value as it was at this moment,
                // even if the bound property changes before the command is processed.
                var property = Property.Clone() as CoPropertyBase;
                if (property != null)
                {
                    command.SourceProperties.Add(property);

                    mCommandProcessor.DoExecuteCommand(command);
                }
            }
        }

        /// <summary>
        /// When Checked changes, set value to Property and execute command
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCheckedChanged(EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate ()
            {
                // The check sits inside the delegate, so even suppressed programmatic changes
                // still pass through DoControlUserAction, but the base event is not raised for
                // them.
                if (mPreventCommandExecution) return;

                Base_OnCheckedChanged(e);

                // set Value to the corresponding object which had been passed to the format template by the Property property
                if (Property != null)
                {
                    // Written before Execute because Execute clones Property; reversing the order
                    // would send the previous checked state.
                    Property.Value = Checked;
                }
                // execute command
                Execute();
            }, mUseWaitCursorEnum);
        }

        /// <summary>
        /// base call, done within an extra method
        /// </summary>
        /// <param name="e"></param>
        private void Base_OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
        }

        /// <summary>
        /// Process CoMessageOnPropertyChanged
        /// </summary>
        /// <param name="iEventArgs"></param>
        private void PropertyChangedEventHandler(CoEventArgs iEventArgs)
        {
            // Mirrors a model-side change into the control; without the flag the Checked
            // assignment would send the same value straight back as a new command.
            mPreventCommandExecution = true;
            Checked = mProperty.BoolValue;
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

            // The first command obtained wins; a later processor, whether set here or through
            // ControlCommandProcessor, does not replace an existing mCommand.
            if (mCommand == null)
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
                if (mCommand == null)
                {
                    // A null processor leaves mCommand unset; a command is only found here if the
                    // processor already holds the MultiPropertyChange command.
                    CrCommandMultiPropertyChange command = mCommandProcessor?.GetCommand("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange") as CrCommandMultiPropertyChange;
                    if (command != null)
                    {
                        mCommand = command.Clone(mCommandProcessor.CommandContext) as CrCommandMultiPropertyChange;
                    }
                }
            }
        }

        /// <summary>
        /// Passed to DoControlUserAction for every checked change; defaults to Once.
        /// </summary>
        protected CoUseWaitCursorEnum mUseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
        public CoUseWaitCursorEnum UseWaitCursorEnum
        {
            get
            {
                return mUseWaitCursorEnum;
            }
            set
            {
                mUseWaitCursorEnum = value;
            }
        }
    }
}
