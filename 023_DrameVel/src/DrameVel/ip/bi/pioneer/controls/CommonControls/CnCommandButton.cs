/*
 * Button that runs a bound command through its processor when clicked and exposes command state
 * through the ICoCommandView members. Each click goes through CnSession's user-action wrapper with
 * the chosen wait-cursor mode. Inside that wrapper the base click handlers run first, then
 * Execute. Non-null commands are also handed to a CoCommandViewBase created in the constructor.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.main;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	/// <summary>
	/// Button class, which is bound to an executable command with the command processor
	/// </summary>
	public class CnCommandButton : CnButton, ICoCommandView
	{
		private CoCommandBase mCommand;
		/// <summary>
		/// Default change flags are Enabled, Visible and ToggleState.
		/// </summary>
		private CoeCommandChangedFlags mCommandChangedFlags = CoeCommandChangedFlags.Enabled |
			CoeCommandChangedFlags.Enabled |
			CoeCommandChangedFlags.Visible |
			CoeCommandChangedFlags.ToggleState;

		private CoCommandViewBase mCommandView;
		protected bool mToggleState;

		/// <summary>
		/// Wait-cursor mode passed to DoControlUserAction on each click.
		/// </summary>
		protected CoUseWaitCursorEnum mUseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
		public CoUseWaitCursorEnum UseWaitCursorEnum
		{
			get { return mUseWaitCursorEnum; }
			set { mUseWaitCursorEnum = value; }
		}

		public CnCommandButton()
			: base()
		{
			mCommandView = new CoCommandViewBase(this);
		}

		/// <summary>
		/// Executes the bound command.
		/// </summary>
		public void Execute()
		{
			// Nothing runs when no command is bound or the command has no processor.
			if (mCommand != null && mCommand.CommandProcessor != null)
			{
				mCommand.CommandProcessor.DoExecuteCommand(mCommand);
			}
		}

		protected override void OnClick(System.EventArgs e)
		{
			CnSession.Instance.DoControlUserAction(this, delegate()
			{
				// Base click handlers run before the command, inside the same user action.
				Base_OnClick(e);
				Execute();
			}, mUseWaitCursorEnum);
		}

		/// <summary>
		/// Gives the click delegate a route to base.OnClick.
		/// </summary>
		private void Base_OnClick(System.EventArgs e)
		{
			base.OnClick(e);
		}

		#region ICoCommandView Member

		public new bool Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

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

        public dramevel.ip.bi.pioneer.common.commands.CoCommandBase Command
        {
			get
			{
				return mCommand;
			}
			set
			{
				mCommand = value;
				// A null command is stored but not passed on, so the command view keeps its
				// earlier command.
				if (mCommand != null)
				{
					mCommandView.Command = mCommand;
				}
			}
		}

        public dramevel.ip.bi.pioneer.common.commands.CoeCommandChangedFlags CommandChangedFlags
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
	}
}
