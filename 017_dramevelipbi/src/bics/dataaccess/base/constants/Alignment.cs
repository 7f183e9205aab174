/*
 * Defines a fixed set of named alignment constants: DEFAULT, TOP and BOTTOM. Each is created once
 * in the static constructor and registered by name in a shared TreeMap. get looks a constant up by
 * its exact name, and getAllConstants returns all registered constants in the map's sorted key
 * order.
 */
using java;
using java.util;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using System;
using dramevel.ip.bi.@base.constants;
namespace dramevel.ip.bi.bics.dataaccess.@base.constants {
	public class Alignment : Constant {
		public static Alignment TOP {
			[HideFromJava]
			get {
				return topAlignment;
			}
		}
		public static Alignment BOTTOM {
			[HideFromJava]
			get {
				return bottomAlignment;
			}
		}
		public static Alignment DEFAULT {
			[HideFromJava]
			get {
				return defaultAlignment;
			}
		}
		[LineNumberTable(new byte[] {
			159, 172, 105, 106, 159, 3, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Alignment(string name) : base(name) {
			// The static constructor builds instances before the map exists, so the first
			// constructor call must create it.
			if (instances == null) {
				instances = new TreeMap();
			}
			// A second instance with the same name would replace the earlier entry in the map.
			instances.put(name, this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)44)]
		public static Alignment get(string name) {
			// TreeMap.get returns null for an unknown or differently cased name such as "top". A
			// null name throws NullPointerException.
			return (Alignment)instances.get(name);
		}
		[LineNumberTable((ushort)53)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Alignment[] getAllConstants() {
			// The order follows sorted names, not creation: BOTTOM, DEFAULT, TOP.
			return (Alignment[])instances.values().toArray(new Alignment[0]);
		}
		internal static Alignment topAlignment;
		internal static Alignment bottomAlignment;
		internal static Alignment defaultAlignment;
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Alignment;>;")]
		private static Map instances;
		[LineNumberTable(new byte[] {
			159, 156, 175, 175, 143
		})]
		static Alignment() {
			// DEFAULT is constructed first, so its constructor is the one that allocates the map.
			defaultAlignment = new Alignment("DEFAULT");
			topAlignment = new Alignment("TOP");
			bottomAlignment = new Alignment("BOTTOM");
		}
	}
}
