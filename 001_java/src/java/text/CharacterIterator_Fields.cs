using Java.runtime;
using IKVM.Internal;

namespace java.text
{
	/// <summary>
	/// Holds the shared value iterators return when no character is left.
	/// </summary>
	public class CharacterIterator_Fields
	{
		/// <summary>
		/// U+FFFF is a noncharacter, so it never stands for real text.
		/// </summary>
		public static char DONE = '\uFFFF';
	}
}
