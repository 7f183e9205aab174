/*
 * A disposable channel whose Dispose throws MethodNotImplementedException instead of releasing
 * anything.
 */
using System;
using Java.runtime;
using IKVM.Internal;

namespace java.nio.channels {
	public abstract class SocketChannel: IDisposable {
		public void Dispose() {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.Channels", "Dispose");
		}
	}
}
