namespace BiControls.Commands
{
	using dramevel.ip.bi.pioneer.common.commands;
	using DrameVel.Cof.Framework;
	using System;

	/// <summary>
	/// This command calls a command of the framework. It exists to provide a command reference that enables the
	/// framework feature within Excel's ribbon.
	/// </summary>
	[Serializable]
	public class CnCommandShowAdvancedConfigurationBrowser : CoCommandBase
	{
		protected override void Init()
		{
			string text = "Show Advanced Configuration Browser";
			// Icon id -1 and the text is not localized; the name is the command reference that the
			// ribbon binds to.
			Init("dramevel.ip.bi.pioneer.controls.commands.advancedconfigurationbrowser", -1, text);
		}

		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			// Does not depend on the current selection, so it can run with nothing selected.
			this.IsContextDependent = false;
		}

		public CnCommandShowAdvancedConfigurationBrowser(CoCommandProcessor iCommandProcessor)
			: base (iCommandProcessor)
		{
		}

		public CnCommandShowAdvancedConfigurationBrowser(CoCommandBase iCommand)
			: base (iCommand)
		{
		}

		protected override bool ExecuteCommand()
		{
			FrameworkGlobals.CofOfficeApplication.ShowAdvancedConfigurationBrowser();
			return true;
		}

		/// <summary>
		/// To enable the command to work in combination with the Excel Ribbon, the button state is always enabled and visible.
		/// </summary>
		/// <param name="iCommandContext"></param>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			Enabled = true;
			Visible = true;
		}
	}
}
