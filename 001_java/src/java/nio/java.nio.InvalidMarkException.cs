/*
 * An IllegalStateException subtype with only a parameterless constructor.
 */
using x = java;

namespace java.nio {
	public class InvalidMarkException : x.lang.IllegalStateException {
		public InvalidMarkException() {
		}
	}
}
