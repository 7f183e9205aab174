/*
 * Writes a validated integer from the text box into an integer property and sends it to the
 * command processor as a property-change command. Assigning Property, and each change event from
 * it, copies the property's value into Text while mPreventCommandExecution is raised, the flag
 * that OnValidated checks. On validation, if the entry is valid and differs from the property, the
 * property takes the new value and Execute sends a clone of it with a clone of the prepared
 * command. The command is prepared in InitializeCommandsHandler or when ControlCommandProcessor is
 * set.
 */
using System;
using System.ComponentModel;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	public class CnCommandTextBoxInteger : CnTextBoxInteger, ICnCommandEnabledControl
	{
		private bool mPreventCommandExecution = false;

		private CoPropertyInt mProperty = null;

		private CoCommandProcessor mCommandProcessor = null;
		
		private CrCommandMultiPropertyChange mCommand = null;

		public CoPropertyInt Property
		{
			get { return mProperty; }
			// Moves the change subscription from the old property to the new one, then shows the
			// new value in Text with the flag raised.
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
                    this.Text = mProperty.IntegerValue.ToString();
                    mPreventCommandExecution = false;
				}
			}
		}

		public CrCommandMultiPropertyChange Command
		{
			get { return mCommand; }
		}

		public CnCommandTextBoxInteger()
		{
		}

		public void Execute()
		{
			if (mCommandProcessor != null && mCommand != null)
			{
				// Cloning keeps added sources off the stored command; the clone uses the
				// processor's current context.
				CrCommandMultiPropertyChange cmd = mCommand.Clone(mCommandProcessor.CommandContext) as CrCommandMultiPropertyChange;

				if (Property != null)
				{
					CoPropertyBase toAdd = Property.Clone() as CoPropertyBase;
					if (toAdd != null)
					{
                        cmd.SourceProperties.Add(toAdd);
						mCommandProcessor.DoExecuteCommand(cmd);
					}
				}
			}
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
		}

		protected override void OnValidated(EventArgs e)
		{
			// While the flag is raised, the base handling is skipped as well, so Validated
			// subscribers are not notified either.
			if(!mPreventCommandExecution)
			{
				base.OnValidated(e);
				
				if(this.IsValid)
				{
					// Comparing first means leaving the box without an edit sends nothing; for
					// example, property 5 with Value 5 does nothing, while Value 7 stores 7 and
					// executes.
					if(this.Property != null && this.Property.IntegerValue != this.Value)
					{
						// The live property is updated before Execute because Execute sends a
						// clone of it.
						this.Property.IntegerValue = this.Value;
						Execute();
					}
				}
			}
		}

		private void PropertyChangedEventHandler(CoEventArgs iEventArgs)
		{
			mPreventCommandExecution = true;
            this.Text = mProperty.IntegerValue.ToString();
            mPreventCommandExecution = false;
		}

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
		/// Registers the shared command only if the processor lacks it, and clones it into mCommand
		/// on the first call only.
		/// </summary>
		public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
		{
			CrCommandMultiPropertyChange cmd = commandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange") as CrCommandMultiPropertyChange;
			if(cmd == null)
			{
				cmd = new CrCommandMultiPropertyChange(commandProcessor);
				commandProcessor.AddCommand(cmd);
			}

			if(mCommand == null && cmd != null)
			{
				mCommand = cmd.Clone(commandProcessor.CommandContext) as CrCommandMultiPropertyChange;
			}
		}
        public CoCommandProcessor ControlCommandProcessor
        {
          get { return mCommandProcessor; }
          // Reuses a command that is already registered but never registers one, so mCommand can
          // stay null until InitializeCommandsHandler runs.
          set
          {
            mCommandProcessor = value;
            if(mCommand == null && mCommandProcessor != null)
            {
						CrCommandMultiPropertyChange cmd = mCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange") as CrCommandMultiPropertyChange;
				      if(cmd != null)
				      {
					      mCommand = cmd.Clone(mCommandProcessor.CommandContext) as CrCommandMultiPropertyChange;   
				      }
            }  
          }
        }
    }
}
