using System;

namespace DrameVel.Cof.Framework.Utils
{
	/// <summary>
	/// If there are several destinations available, this value indicates which position is available.
	/// </summary>
	[Flags]
	public enum CoePasteLocation
	{
		/// <summary>
		/// Paste is not possible.
		/// </summary>
		No,

		/// <summary>
		/// The receiver is listed above the referenced item.
		/// </summary>
		Top = 1,

		/// <summary>
		/// The receiver is left of the referenced item(s).  
		/// </summary>
		Left = 2,

		/// <summary>
		/// The receiver is in the center of the referenced item, meaning that the receiver will replace the given item.
		/// </summary>
		Center = 4,

		/// <summary>
		/// The receiver is listed below the referenced item.
		/// </summary>
		Bottom = 8,

		/// <summary>
		/// The receiver is to the right of the referenced item.
		/// </summary>
		Right = 0x10,

		/// <summary>
		/// Ignore. Included for completeness of this data point and to have all Paste flags in one place.
		/// </summary>
		Middle = 0x20,

		/// <summary>
		/// Paste is possible, and no further destination detail is required. Should never be returned.
		/// </summary>
		Anywhere = Center | Top | Left | Bottom | Middle | Right
	}
}
