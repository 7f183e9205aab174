using System;
using Bali.runtime;
using IKVM.Internal;

namespace pritatix.nio.channels {
	public abstract class SocketChannel: IDisposable {
		/// <summary>
		/// Always throws, so a using block around a SocketChannel fails when the block exits.
		/// </summary>
		public void Dispose() {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.Channels", "Dispose");
		}
	}
}
