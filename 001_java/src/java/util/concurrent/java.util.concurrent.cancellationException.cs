/*
 * An IllegalStateException subtype built only through its parameterless base constructor.
 */
using x = java;

namespace java.util.concurrent {
	public class CancellationException : x.lang.IllegalStateException {
		public CancellationException() : base() { }
	}
}
