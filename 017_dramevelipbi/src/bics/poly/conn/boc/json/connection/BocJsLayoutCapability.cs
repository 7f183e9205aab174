/*
 * Layout capability bound to a BocJsConnection that answers the single question of
 * IInaLayoutCapability with a fixed true.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using dramevel.ip.bi.bics.poly.ina.api;

namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.ina.api.IInaLayoutCapability"
	})]
	[Modifiers(Modifiers.Super)]
	[SourceFile("BocJsConnection.java")]
	[InnerClass(null, (Modifiers)0)]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.conn.boc.json.connection.BocJsConnection$1", "getLayoutCapability", "()Ldramevel.ip.bi.bics.poly.ina.api.IInaLayoutCapability;")]
	internal sealed class BocJsLayoutCapability : java.lang.Object, IInaLayoutCapability
	{
		// Connection passed to the constructor and assigned once there.
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal BocJsConnection outerInstance;
		
		[LineNumberTable(159), MethodImpl(MethodImplOptions.NoInlining)]
		internal BocJsLayoutCapability(BocJsConnection outer)
		{
			this.outerInstance = outer;
		}
		
		// The result does not depend on the connection or any other state, so every call on any
		// instance returns true.
		public bool forceMeasuresToAxisNone()
		{
			return true;
		}
	}
}
