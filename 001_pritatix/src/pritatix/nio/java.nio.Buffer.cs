using System;
using Bali.runtime;
using IKVM.Internal;

namespace pritatix.nio {
	public abstract class Buffer : pritatix.lang.Object {
		/// <summary>
		/// Always throws; no buffer state is tracked.
		/// </summary>
		public int remaining() {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.Buffer", "remaining");
		}
	}
}
