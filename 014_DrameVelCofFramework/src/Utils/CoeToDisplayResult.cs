namespace DrameVel.Cof.Framework.Utils
{
	/// <summary>
	/// What to display when a CoeRuntimeException is displayed in a user interface.
	/// </summary>
	public enum CoeToDisplayResult
	{
		/// <summary>
		/// No display will be displayed.
		/// </summary>
		Dispose = 0,

		/// <summary>
		/// The caller knows how to handle this exception. The user interface will not do anything.
		/// After adding an exception as suppressed, the adder is responsible for showing it.
		/// </summary>
		Suppress = 1,

		/// <summary>
		/// There should not be anything more than the User Message this exception contain.
		/// </summary>
		NoDetails = 2,

		/// <summary>
		/// Displays the exception inclusive everything.
		/// </summary>
		Display = 3
	}	// CoeToDisplayResult
}
