/*
 * Gives a live map entry for one axis key of an AxisMap. The key is fixed when the entry is built,
 * but the value is never stored here. Each getValue or setValue call goes straight to the owning
 * map, so the entry shows the map's current value for that axis, and writes through it change the
 * map.
 */
using System;

using java.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix
{

	[IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.AxisMap", "getEntry", "(Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;)Ljava.util.Map$Entry;")]
	[IKVM.Attributes.SourceFile("AxisMap.java")]
	[IKVM.Attributes.Implements(new string[] { "java.util.MapEntry" })]
	[IKVM.Attributes.InnerClass((string)null, default(IKVM.Attributes.Modifiers))]
	[IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/util/Map$Entry<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;TV;>;")]
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
	internal sealed class AxisMapEntry : java.lang.Object, MapEntry
	{
		// Owning map that every value read and write is sent to; the constructor stores it as
		// given, so it must be non-null before getValue or setValue is used.
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal AxisMap axisMap;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis;

		// Binds the entry to its map and key; neither field is reassigned afterwards, so the entry
		// stays tied to one axis.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(149)]
		internal AxisMapEntry(AxisMap map, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis key)
		{
			axisMap = map;
			axis = key;
		}

		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getKey()
		{
			return axis;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(158)]
		[IKVM.Attributes.Signature("()TV;")]
		public object getValue()
		{
			// Looks the value up again on every call rather than caching it, so a later put on the
			// map for this axis shows up here.
			return axisMap.get(axis);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(TV;)TV;")]
		[IKVM.Attributes.LineNumberTable(163)]
		public object setValue(object value)
		{
			// Writes through to the owning map under this entry's axis and returns whatever the
			// map's put returns for it.
			return axisMap.put(axis, value);
		}

		// Interface form of getKey that returns the key as object by forwarding to the typed
		// getKey above.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Public)]
		object MapEntry.getKey()
		{
			return getKey();
		}
	}
}
