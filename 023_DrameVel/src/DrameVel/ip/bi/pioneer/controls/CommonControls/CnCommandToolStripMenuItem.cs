/*
 * Menu item that executes a command through the processor in its public CommandProcessor field on
 * each click, after the base click handlers run. Unlike the button, it binds its command view to
 * the processor's registered command of the same name, not to the assigned instance.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	/// <summary>
	/// Menu item class, which is bound to an executable command with the command processor
	/// </summary>
	public class CnCommandToolStripMenuItem : CnToolStripMenuItem, ICoCommandView
	{

		private CoCommandBase mCommand;
		private CoeCommandChangedFlags mCommandChangedFlags = CoeCommandChangedFlags.Enabled |
			CoeCommandChangedFlags.Enabled |
			CoeCommandChangedFlags.Visible |
			CoeCommandChangedFlags.ToggleState;

		private CoCommandViewBase mCommandView;

		public CnCommandToolStripMenuItem()
			: base()
		{
			mCommandView = new CoCommandViewBase(this);
		}

		protected bool mToggleState; // this is only here because it was implemented this way for CnCommandButton

		/// <summary>
		/// Executes the bound command.
		/// </summary>
		public void Execute()
		{
			// Only the processor is checked; the command passed is whatever Command holds.
			if (CommandProcessor != null)
			{
				CommandProcessor.DoExecuteCommand(mCommand);
			}
		}

		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);
			Execute();
		}

		#region ICoCommandView Member
		public virtual bool ToggleState
		{
			set
			{
				mToggleState = value;
			}
			get
			{
				return mToggleState;
			}
		}

		public CoCommandBase Command
		{
			get
			{
				return mCommand;
			}
			set
			{
				mCommand = value;
				if (mCommand != null)
				{
					// Looks the command up by name in CommandProcessor, so CommandProcessor must
					// be set before a non-null Command is assigned.
					mCommandView.Command = CommandProcessor.Commands()[mCommand.Name];
				}
			}
		}

		public CoeCommandChangedFlags CommandChangedFlags
		{
			get
			{
				return mCommandChangedFlags;
			}
			set
			{
				mCommandChangedFlags = value;
			}
		}

		bool ICoCommandViewBase.Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
		#endregion

        /// <summary>
        /// Used by Execute and the Command setter; this class never assigns it.
        /// </summary>
        public CoCommandProcessor CommandProcessor;
	}
}
