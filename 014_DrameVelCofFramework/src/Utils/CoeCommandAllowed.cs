namespace DrameVel.Cof.Framework.Utils
{
	/// <summary>
	/// Defines if a command is allowed to run.
	/// </summary>
	public enum CoeCommandAllowed
	{
		/// <summary>
		/// Indicates no opinion, which might lead to prompting the user only, or
		/// deciding to host that command. Usually prompting is done when security is required.
		/// Either way, the client has all possible options.
		/// </summary>
		Nil	= 0,
		
		/// <summary>
		/// Yes, allow the command to run.
		/// </summary>
		Yes,

		/// <summary>
		/// Forbid the command to run.
		/// </summary>
		No
	}	// CoeCommandAllowed
}
