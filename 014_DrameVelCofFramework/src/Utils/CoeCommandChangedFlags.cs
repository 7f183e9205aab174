using System;

namespace DrameVel.Cof.Framework.Utils
{
	/// <summary>
	/// Describes what should be refreshed for a command.
	/// </summary>
	[Flags]
	public enum CoeCommandChangedFlags
	{
		/// <summary>
		/// Execute callee's Text() method.
		/// </summary>
		Text		= 0x0001,

		/// <summary>
		/// Execute callee's Enabled() method.
		/// </summary>
		Enabled		= 0x0002,

		/// <summary>
		/// Execute callee's Visible() method.
		/// </summary>
		Visible		= 0x0004,

		/// <summary>
		/// Execute callee's Image() method.
		/// </summary>
		Image		= 0x0008,

		/// <summary>
		/// Execute callee's ToggleState() method.
		/// </summary>
		ToggleState = 0x0010,

		/// <summary>
		/// Execute callee's Values() method.
		/// </summary>
		Values		= 0x0020
	}	// CoeCommandChangedFlags
}	// DrameVel.Cof.Framework.Utils
