/*
 * Turns the checking of a radio button on this panel into a property-change command. Buttons added
 * to the panel are hooked to CheckedChangedHandler in OnControlAdded and unhooked in
 * OnControlRemoved. When a button that has a property becomes checked, that property goes into the
 * shared multi-property. Execute then runs inside a session user action and sends a cloned command
 * carrying a clone of the multi-property. The prepared command comes from
 * InitializeCommandsHandler, which registers one if needed, or from setting
 * ControlCommandProcessor, which only reuses a registered one. Execute does nothing until both a
 * processor and a command exist.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.commands;


namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	public class CnCommandRadioButtonGroup : CnPanel, ICnCommandEnabledControl
	{
		/// <summary>
		/// While true, a newly checked button sends no command; callers set it through
		/// PreventCommandExecution when they change the checked state in code.
		/// </summary>
		private bool mPreventCommandExecution = false;

		protected CoUseWaitCursorEnum mUseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;

		private CoPropertyMulti mProperty = null;

		private CoCommandProcessor mCommandProcessor = null;

		private CrCommandMultiPropertyChange mCommand = null;

		public CoPropertyMulti Property
		{
			get { return mProperty; }
			// Takes this group's handler off the previous property before subscribing to the new
			// one, so a replaced property no longer reaches this group.
			set
			{
                if (value != mProperty && mProperty != null)
                {
                    mProperty.PropertyChangedEvent -= PropertyChangedHandler;
                }

				mProperty = value;

				if (mProperty != null)
				{
					mProperty.PropertyChangedEvent += PropertyChangedHandler;
					mPreventCommandExecution = true;
                    mPreventCommandExecution = false;
				}
			}
		}

		public CrCommandMultiPropertyChange Command
		{
			get { return mCommand; }
		}

		public bool PreventCommandExecution
		{
			get { return mPreventCommandExecution; }
			set { mPreventCommandExecution = value; }
		}

		public CnCommandRadioButtonGroup()
		{
		}

		public void Execute()
		{
			if (mCommandProcessor != null && mCommand != null)
			{
				// Works on a clone taken with the processor's current context, so sources added
				// below never accumulate on the stored mCommand.
				CrCommandMultiPropertyChange cmd = mCommand.Clone(mCommandProcessor.CommandContext) as CrCommandMultiPropertyChange;

				if (Property != null)
				{
					CoPropertyBase toAdd = null;
					// A copy is sent rather than the live multi-property, which the next checked
					// button changes through Reset and Add.
					if ((toAdd = Property.Clone() as CoPropertyBase) != null)
					{
                        cmd.SourceProperties.Add(toAdd);
						mCommandProcessor.DoExecuteCommand(cmd);
					}
				}
			}
		}

		protected void CheckedChangedHandler(object sender, EventArgs e)
		{
			CnCommandRadioButton senderButton = sender as CnCommandRadioButton;
			// CheckedChanged fires for the button losing its check as well; only the newly checked
			// one that has a property acts, so switching between two buttons runs at most one
			// command.
			if (senderButton != null && senderButton.Checked && senderButton.Property != null)
			{
				if (!mPreventCommandExecution)
				{
					if (mProperty != null)
					{
						mProperty.Reset();
						mProperty.Add(senderButton.Property);
						// Execute is deferred into the session's user action with the configured
						// wait-cursor setting.
						CnSession.Instance.DoControlUserAction(this, delegate 
						{
							Execute();
						}, mUseWaitCursorEnum);
					}
				}
			}
		}

		private void PropertyChangedHandler(CoEventArgs iEventArgs)
		{
			mPreventCommandExecution = true;
			mPreventCommandExecution = false;
		}

		/// <summary>
		/// Only direct children that are CnCommandRadioButton are hooked; buttons nested inside
		/// child containers are not.
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			CnCommandRadioButton button = e.Control as CnCommandRadioButton;
			if (button != null)
			{
				button.CheckedChanged += CheckedChangedHandler;
			}
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			CnCommandRadioButton button = e.Control as CnCommandRadioButton;
			if (button != null)
			{
				button.CheckedChanged -= CheckedChangedHandler;
			}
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
		/// Registers the command with the processor only when none exists under that name, so
		/// controls on one processor share a single registered instance; this control keeps its own
		/// clone, taken on the first call only.
		/// </summary>
		public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
		{
			CrCommandMultiPropertyChange cmd = commandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange") as CrCommandMultiPropertyChange;
			if (cmd == null)
			{
				cmd = new CrCommandMultiPropertyChange(commandProcessor);
				commandProcessor.AddCommand(cmd);
			}

			if (mCommand == null && cmd != null)
			{
				mCommand = cmd.Clone(commandProcessor.CommandContext) as CrCommandMultiPropertyChange;
			}
		}

        public CoCommandProcessor ControlCommandProcessor
        {
          get { return mCommandProcessor; }
          // Never registers a command: if the processor has none yet, mCommand stays null and
          // Execute does nothing until InitializeCommandsHandler runs.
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

		public CoUseWaitCursorEnum UseWaitCursorEnum
		{
			get { return mUseWaitCursorEnum; }
			set { mUseWaitCursorEnum = value; }
		}
	}
}
