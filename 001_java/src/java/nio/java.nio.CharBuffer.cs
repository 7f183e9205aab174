/*
 * A CharBuffer type with one member, ToString, which always throws MethodNotImplementedException.
 */
using System;
using Java.runtime;
using IKVM.Attributes;
using IKVM.Internal;
using x = java;

namespace java.nio {
	public abstract class CharBuffer : x.lang.Object {
		/// <summary>
		/// These attributes bind the override to the Java name toString with a String-returning
		/// signature.
		/// </summary>
		[NameSig("toString","()Ljava.lang.String;")]
		[Modifiers(Modifiers.Public)]
		public override string ToString() {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.CharBuffer", "ToString");
		}
	}
}
