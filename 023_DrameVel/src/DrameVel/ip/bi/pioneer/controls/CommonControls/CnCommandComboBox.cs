/*
 * Combobox bound both ways to a property model and to a MultiPropertyChange command. The items are
 * expected to be property objects, and a selection is matched by comparing their Value with the
 * bound Property's Value. A user change of selection copies the chosen item's Value and ValueText
 * into Property and executes a fresh clone of the command that carries a clone of Property.
 * Changes made to Property from outside move the selection back to the matching item. The
 * mPreventCommandExecution flag keeps these programmatic selections from feeding back into the
 * command. The command is taken from the processor either by InitializeCommandsHandler, which
 * registers one if it is missing, or by the ControlCommandProcessor setter, which only looks one
 * up.
 */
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
    /// Extended combobox.
    /// </summary>
    public class CnCommandComboBox : CnComboBox, ICnCommandEnabledControl
    {
        /// <summary>
        /// True while code selects an item or writes Property. OnSelectedIndexChanged then returns
        /// before the base call, so SelectedIndexChanged subscribers are not notified of
        /// programmatic loads.
        /// </summary>
        private bool mPreventCommandExecution;
        private CoPropertyBase mProperty;
        /// <summary>
        /// binded property
        /// </summary>
        public CoPropertyBase Property
        {
            get
            {
                return mProperty;
            }
            set
            {
                // Only a different property clears SelectedText and detaches the old handler, so
                // the old model no longer drives this combobox.
                if (value != mProperty)
                {
                    SelectedText = "";
                    if (mProperty != null)
                    {
                        // detach old property
                        mProperty.PropertyChangedEvent -= PropertyChangedEventHandler;
                    }
                }
                mProperty = value;
                if (mProperty != null)
                {
                    // attach to the new property
                    mProperty.PropertyChangedEvent += PropertyChangedEventHandler;
                    // and load the value
                    mPreventCommandExecution = true;
                    // Selects the first item whose non-null Value Equals the property's Value.
                    // With item values 1, 2, 3 and a property value of 2, the second item is
                    // chosen. If nothing matches, the selection stays as it was.
                    foreach (var item in Items)
                    {
                        var itemProperty = item as CoPropertyBase;
                        if (itemProperty != null && itemProperty.Value != null && itemProperty.Value.Equals(mProperty.Value))
                        {
                            SelectedItem = itemProperty;
                            break;
                        }
                    }
                    mPreventCommandExecution = false;
                }
            }
        }

        /// <summary>
        /// A per-control clone taken from the processor's registered command; Execute clones it
        /// again for each run.
        /// </summary>
        private CrCommandMultiPropertyChange mCommand;
        /// <summary>
        /// Command to be executed when the selected index changes
        /// </summary>
        public CrCommandMultiPropertyChange Command
        {
            get
            {
                return mCommand;
            }
        }
        private CoCommandProcessor mCommandProcessor;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CnCommandComboBox()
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
                // A new clone per run, made with the processor's current context, so each
                // execution gets its own SourceProperties instead of growing the stored template.
                var command = mCommand.Clone(mCommandProcessor.CommandContext) as CrCommandMultiPropertyChange;
                if (Property != null)
                {
                    // A clone of Property is passed, not Property itself. Nothing runs if Property
                    // is null or the clone is not a CoPropertyBase.
                    var property = Property.Clone() as CoPropertyBase;
                    if (property != null)
                    {
                        command.SourceProperties.Add(property);

                        mCommandProcessor.DoExecuteCommand(command);
                    }
                }
            }
        }

        /// <summary>
        /// When the selected item changes, set value to Property and execute command
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // The work runs through the session's user-action wrapper with the configured
            // wait-cursor mode.
            CnSession.Instance.DoControlUserAction(this, delegate ()
            {
                if (mPreventCommandExecution) return;

                Base_OnSelectedIndexChanged(e);

                // set Value to the corresponding object which had been passed to the format template by the Property property
                if (Property != null)
                {
                    // Suppresses the property-changed handler in case these writes raise
                    // PropertyChangedEvent, so the selection is not searched again while it is
                    // being applied.
                    mPreventCommandExecution = true;
                    // A selected item that is not a property object, or no selection at all,
                    // leaves Property unchanged, but Execute still runs below.
                    if (SelectedItem is CoPropertyBase)
                    {
                        Property.Value = ((CoPropertyBase)SelectedItem).Value;
                        Property.ValueText = ((CoPropertyBase)SelectedItem).ValueText;
                    }
                    mPreventCommandExecution = false;
                }
                // execute command
                Execute();
            }, mUseWaitCursorEnum);
        }

        /// <summary>
        /// base call, done within an extra method
        /// </summary>
        /// <param name="e"></param>
        private void Base_OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
        }
        /// <summary>
        /// Process CoMessageOnPropertyChanged
        /// </summary>
        /// <param name="iEventArgs"></param>
        private void PropertyChangedEventHandler(CoEventArgs iEventArgs)
        {
            // Skipped while this control is writing Property itself, which avoids re-entering the
            // selection logic.
            if (mPreventCommandExecution == false)
            {
                mPreventCommandExecution = true;
                foreach (var item in Items)
                {
                    var itemProperty = item as CoPropertyBase;
                    // Uses the same Equals rule as the Property setter, so null item values never
                    // match.
                    if (itemProperty != null && itemProperty.Value != null && itemProperty.Value.Equals(Property.Value))
                    {
                        SelectedItem = itemProperty;
                        break;
                    }
                }
                mPreventCommandExecution = false;
            }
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
            // Looked up by its fixed name. If it is missing, a new one is registered so later
            // controls on the same processor find it.
            CrCommandMultiPropertyChange command = commandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange") as CrCommandMultiPropertyChange;
            if (command == null)
            {
                command = new CrCommandMultiPropertyChange(commandProcessor);
                commandProcessor.AddCommand(command);
            }

            // Keeps the first clone; later calls, even from another processor, do not replace
            // mCommand.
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
                // Only looks the command up, so until InitializeCommandsHandler has registered it
                // mCommand stays null and Execute does nothing.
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

        /// <summary>
        /// Passed to DoControlUserAction on every selection change; it defaults to WhenCallback0.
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
