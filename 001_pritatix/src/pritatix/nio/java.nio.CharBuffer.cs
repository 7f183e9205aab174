using System;
using Bali.runtime;
using IKVM.Attributes;
using IKVM.Internal;
using x = pritatix;

namespace pritatix.nio {
	public abstract class CharBuffer : x.lang.Object {
		[NameSig("toString","()Lbali.lang.String;")]
		[Modifiers(Modifiers.Public)]
		public override string ToString() {
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".nio.CharBuffer", "ToString");
		}
	}
}
