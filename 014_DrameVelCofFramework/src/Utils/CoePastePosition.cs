namespace DrameVel.Cof.Framework.Utils
{
	/// <summary>
	/// Describes the position in the design that should be used for creating a new object.
	/// </summary>
	public enum CoePastePosition
	{
		/// <summary>
		/// Paste is not possible.
		/// </summary>
		No,

		/// <summary>
		/// Paste is performed before the referenced item.
		/// </summary>
		Before,

		/// <summary>
		/// Paste on the referenced element itself. Meaning to replace it.
		/// </summary>
		OnElement,

		/// <summary>
		/// Paste is performed after the referenced item.
		/// </summary>
		After,

		/// <summary>
		/// Paste is performed to remove the referenced item.
		/// </summary>
		Remove
	}
}
