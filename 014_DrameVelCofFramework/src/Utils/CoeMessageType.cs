namespace DrameVel.Cof.Framework.Utils
{
	/// <summary>
	/// A message is either a system message, usually caused by natural errors (database gone, server down,
	/// memory full) or an application message caused by user error (invalid login).
	/// </summary>
	public enum CoeMessageType
	{
		/// <summary>
		/// Nil is -1, which has every bit set, so a bitwise test against it matches every other
		/// member; compare with equality instead.
		/// </summary>
		Nil = -1,

		/// <summary>
		/// An error (or message) that indicates a serious problem.
		/// 
		/// It should be used for problems that cannot be handled by the
		/// job. For example the memory is out or an external service is not 
		/// available.
		/// </summary>
		Critical			= 1 << 0,

		/// <summary>
		/// An error (or message) that indicates a problem.
		/// 
		/// The job might try to work out a workaround to resolve the problem. A
		/// reading operation might consider the problem as unresolvable and report 
		/// this critical. A logon might not be stopped at that point; it will indicate
		/// its client the wrong username.
		/// </summary>
		Error				= 1 << 1,

		/// <summary>
		/// A warning (or message) that indicates a problem.
		/// 
		/// Usually, the process continues resolving the problem with a workaround 
		/// but reports this as a warning, to indicate that some input values were
		/// considered wrong or missing.
		/// </summary>
		Warning				= 1 << 2,

		/// <summary>
		/// Each type takes its own bit so several types can be combined into one mask, for example
		/// Critical | Error is 3.
		/// </summary>
		Success				= 1 << 3,

		/// <summary>
		/// The next free bit for a new type is 1 &lt;&lt; 5.
		/// </summary>
		CustomerDebug		= 1 << 4
	}	// CoeMessageType
}
