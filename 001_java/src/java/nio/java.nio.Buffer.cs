/*
 * Abstract base for the nio buffers; remaining throws MethodNotImplementedException.
 */
using System;
using Java.runtime;
using IKVM.Internal;

namespace java.nio {
	public abstract class Buffer : java.lang.Object {
		public int remaining() {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.Buffer", "remaining");
		}
	}
}
