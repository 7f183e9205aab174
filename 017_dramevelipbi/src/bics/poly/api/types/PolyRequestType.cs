/*
 * Defines a fixed set of six request kinds as a Java-style enum built on java.lang.Enum, usable
 * from .NET code. The static constructor creates each instance once with a name and an ordinal,
 * then caches them in an array. The public properties hand out those shared instances, values()
 * returns a fresh copy of the array, and valueOf finds a constant by its exact name. The nested
 * __Enum lists the same constants in ordinal order.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.api.types
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyRequestType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class PolyRequestType : global::java.lang.Enum
	{
		/// <summary>
		/// These fields are declared in a different order from their ordinals; each ordinal is set
		/// by the static constructor, not by this listing.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType memberFetch;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType hierarchyFetch;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType resultsetFetch;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType querysetupFetch;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType metadataFetch;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType hierarchyLevelFetch;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType[] allValues;

		/// <summary>
		/// Returns the single shared instance, so constants can be compared by identity with ==.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType MEMBER_FETCH
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return memberFetch;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType HIERARCHY_FETCH
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return hierarchyFetch;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType RESULTSET_FETCH
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return resultsetFetch;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType QUERYSETUP_FETCH
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return querysetupFetch;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType METADATA_FETCH
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return metadataFetch;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType HIERARCHY_LEVEL_FETCH
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return hierarchyLevelFetch;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(3)]
		private PolyRequestType(string a, int b)
			: base(a, b)
		{
		}

		[LineNumberTable(new byte[] { 159, 146, 112, 112, 112, 112, 112, 240, 58 })]
		static PolyRequestType()
		{
			// Ordinals follow this creation order: MEMBER_FETCH is 0 and METADATA_FETCH is 1, up
			// to HIERARCHY_FETCH at 5. Reordering these lines changes ordinal() and compareTo
			// results.
			memberFetch = new global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType("MEMBER_FETCH", 0);
			metadataFetch = new global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType("METADATA_FETCH", 1);
			querysetupFetch = new global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType("QUERYSETUP_FETCH", 2);
			resultsetFetch = new global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType("RESULTSET_FETCH", 3);
			hierarchyLevelFetch = new global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType("HIERARCHY_LEVEL_FETCH", 4);
			hierarchyFetch = new global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType("HIERARCHY_FETCH", 5);
			// Must run after every field is set, because the properties read those fields; built
			// any earlier, the array would hold nulls.
			allValues = new global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType[6] { MEMBER_FETCH, METADATA_FETCH, QUERYSETUP_FETCH, RESULTSET_FETCH, HIERARCHY_LEVEL_FETCH, HIERARCHY_FETCH };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType[] values()
		{
			// The cached array is copied, so a caller can change the returned array without
			// affecting later calls; each call yields a new six-element array.
			global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType[] array = allValues;
			global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType[] array2 = new global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType[array.Length];
			global::java.lang.System2.arraycopy(array, 0, array2, 0, array.Length);
			return array2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType valueOf(string s)
		{
			// The name must match exactly. For example, "RESULTSET_FETCH" returns resultsetFetch,
			// while "resultset_fetch" matches no constant and java.lang.Enum.valueOf throws.
			return (global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.api.types.PolyRequestType).TypeHandle), s);
		}

		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			MEMBER_FETCH,
			METADATA_FETCH,
			QUERYSETUP_FETCH,
			RESULTSET_FETCH,
			HIERARCHY_LEVEL_FETCH,
			HIERARCHY_FETCH
		}
	}
}
