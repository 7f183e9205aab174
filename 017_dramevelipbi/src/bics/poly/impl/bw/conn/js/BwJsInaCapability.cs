/*
 * Hands out capability objects for one connection. Each getter wraps the stored connection in a
 * new object on every call, so nothing is cached and all results share that same connection.
 */
using java;
using java.lang;
using dramevel.ip.bi.bics.poly.ina.req.api;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js
{
	using IInaSelectionCapability = dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability;
    using IInaLayoutCapability = dramevel.ip.bi.bics.poly.ina.api.IInaLayoutCapability;

	[Implements(new[] { "dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability" })]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.impl.bw.conn.js.BwJsConnection", "getInaCapability", "()Ldramevel.ip.bi.bics.poly.ina.req.api.IInaCapability;")]
	[SourceFile("BwJsConnection.java")]
	[Modifiers(Modifiers.Super)]
	[InnerClass(null, 0)]
	sealed class BwJsInaCapability : Object, IInaCapability
	{
        [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal BwJsConnection connection;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(154)]
		internal BwJsInaCapability(BwJsConnection connection)
		{
			this.connection = connection;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(158)]
		public IInaSelectionCapability getSelectionCapability()
		{
			// A new BwJsSelectionCapability on each call.
			return new BwJsSelectionCapability(this.connection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(169)]
		public IInaLayoutCapability getLayoutCapability()
		{
			// The layout capability is a new JsConnection built around the same connection.
			return new JsConnection(this.connection);
		}
	}
}
