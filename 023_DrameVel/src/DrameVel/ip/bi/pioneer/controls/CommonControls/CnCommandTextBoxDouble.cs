/*
 * A numeric text box that keeps a bound double property in step with the typed value and sends a
 * multi-property change command for each accepted change. After validation, a valid value that
 * differs from the property is written into it, and Execute sends a clone of the command template
 * holding a clone of the property. When the property changes from elsewhere, its value is shown
 * again with mPreventCommandExecution set, so redrawing the text does not send anything. The
 * template comes from InitializeCommandsHandler or from setting ControlCommandProcessor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.controls.commands;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnCommandTextBoxDouble : CnTextBoxDouble, ICnCommandEnabledControl
    {
        /// <summary>
        /// True while this control sets its own Text, so OnValidated ignores that change.
        /// </summary>
        private bool mPreventCommandExecution;
        private CoPropertyDouble mProperty;
        private CrCommandMultiPropertyChange mCommand;
        private CoCommandProcessor mCommandProcessor;

        /// <summary>
        /// Moves the change subscription to the new property and shows its value. Assigning the
        /// same instance again skips the removal but still adds the handler, so it then fires
        /// twice. Assigning null only drops the old subscription and leaves the text as it is.
        /// </summary>
        public CoPropertyDouble Property
        {
            get
            {
                return mProperty;
            }
            set
            {
                if (value != mProperty && mProperty != null)
                {
                    mProperty.PropertyChangedEvent -= PropertyChangedEventHandler;

                }
                mProperty = value;

                if (mProperty != null)
                {
                    mProperty.PropertyChangedEvent += PropertyChangedEventHandler;
                    mPreventCommandExecution = true;
                    this.Text = mProperty.DoubleValue.ToString();
                    mPreventCommandExecution = false;
                }
            }
        }

        public CrCommandMultiPropertyChange Command
        {
            get
            {
                return mCommand;
            }
        }

        public CnCommandTextBoxDouble()
        {
        }

        /// <summary>
        /// Sends nothing unless the processor, the template, the property and its clone are all
        /// present; each send uses a fresh clone of the template.
        /// </summary>
        public void Execute()
        {
            if (mCommandProcessor != null && mCommand != null)
            {
                CrCommandMultiPropertyChange LClonedCommand = mCommand.Clone(mCommandProcessor.CommandContext) as CrCommandMultiPropertyChange;
                if (Property != null)
                {
                    CoPropertyBase LClonedProperty = Property.Clone() as CoPropertyBase;
                    if (LClonedProperty != null)
                    {
                        LClonedCommand.SourceProperties.Add(LClonedProperty);
                        mCommandProcessor.DoExecuteCommand(LClonedCommand);
                    }
                }
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
        }

        /// <summary>
        /// While the flag is set, even the base OnValidated is skipped. Otherwise a command goes
        /// out only for a valid value that differs from the property: with the property at 2.5,
        /// typing 2.5 sends nothing, and typing 3 sets 3 and sends.
        /// </summary>
        protected override void OnValidated(EventArgs e)
        {
            if (!mPreventCommandExecution)
            {
                base.OnValidated(e);
                if (IsValid && Property != null && Property.DoubleValue != this.Value)
                {
                    Property.DoubleValue = this.Value;
                    Execute();
                }
            }
        }

        /// <summary>
        /// Refreshes the text from the property when it changes elsewhere, with command sending
        /// blocked for that write.
        /// </summary>
        private void PropertyChangedEventHandler(CoEventArgs iEventArgs)
        {
            mPreventCommandExecution = true;
            this.Text = Property.DoubleValue.ToString();
            mPreventCommandExecution = false;
        }

        #region ICnCommandEnableControl

        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }
        /// <summary>
        /// Registers the shared MultiPropertyChange command if the processor lacks it, and clones
        /// it as the template only when no template is set yet.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            CrCommandMultiPropertyChange LCommand = commandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange") as CrCommandMultiPropertyChange;

            if (LCommand == null)
            {
                LCommand = new CrCommandMultiPropertyChange(commandProcessor);
                commandProcessor.AddCommand(LCommand);
            }

            if (mCommand == null && LCommand != null)
            {
                mCommand = LCommand.Clone(commandProcessor.CommandContext) as CrCommandMultiPropertyChange;
            }
        }

        /// <summary>
        /// Only looks the command up, so the template stays null until InitializeCommandsHandler
        /// registers it.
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
                    CrCommandMultiPropertyChange LCommand = mCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange") as CrCommandMultiPropertyChange;

                    if (LCommand != null)
                    {
                        mCommand = LCommand.Clone(mCommandProcessor.CommandContext) as CrCommandMultiPropertyChange;
                    }
                }
            }
        }
        #endregion
    }
}
