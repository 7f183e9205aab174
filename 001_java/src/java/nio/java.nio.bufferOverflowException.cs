/*
 * A RuntimeException subtype with only an empty parameterless constructor.
 */
using x = java;

namespace java.nio {
	public class BufferOverflowException : x.lang.RuntimeException {
		public BufferOverflowException() {}
	}
}
