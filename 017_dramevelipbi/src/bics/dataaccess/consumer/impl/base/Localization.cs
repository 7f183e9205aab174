/*
 * An empty class derived from java.lang.Object, holding no state and offering only a public
 * no-argument constructor.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base {
	public class Localization : java.lang.Object {
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(3)]
		public Localization() {
		}
	}
}
