/*
 * Defines an unchecked exception that carries a message key, optional format arguments and an
 * optional root cause; each keyed constructor passes this class's own type to the base together
 * with the key.
 */
using java.lang;

using dramevel.ip.bi.bics.exceptions;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.exceptions {
	public class BicsResourceFileRuntimeException : BicsBaseRuntimeException {
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void evm()
		{
		}

		private const long serialVersionUID = -2788790015864919134L;

		public BicsResourceFileRuntimeException(string key) : base(typeof(BicsResourceFileRuntimeException), key) {
		}

		/// <summary>
		/// This constructor passes no type or key, so the message depends on how the base handles
		/// the root cause.
		/// </summary>
		public BicsResourceFileRuntimeException(Exception rootCause) : base(rootCause) {
		}

		public BicsResourceFileRuntimeException(string key, params object[] arguments) : base(typeof(BicsResourceFileRuntimeException), key, arguments) {
		}

		/// <summary>
		/// Here the arguments are a plain array, because a params array must be the last parameter
		/// and rootCause could not follow it.
		/// </summary>
		public BicsResourceFileRuntimeException(string key, object[] arguments, Exception rootCause) : base(typeof(BicsResourceFileRuntimeException), key, arguments, rootCause) {
		}

		public BicsResourceFileRuntimeException(string key, Exception rootCause) : base(typeof(BicsResourceFileRuntimeException), key, rootCause) {
		}
	}
}
