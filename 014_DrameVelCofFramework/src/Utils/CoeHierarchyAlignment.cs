namespace DrameVel.Cof.Framework.Utils
{
	/// <summary>
	/// Describes the orientation of the hierarchy.
	/// </summary>
	public enum CoeHierarchyAlignment
	{
		/// <summary>
		///  The hierarchy starts on top.
		/// </summary>
		Top		= 0,

		/// <summary>
		/// The hierarchy starts at the bottom.
		/// </summary>
		Bottom	= 1,

		/// <summary>
		/// No alignment.
		/// </summary>
		None	= 2
	}
}
