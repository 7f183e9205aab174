/*
 * Defines a fixed set of three constants, GRID, ITEMS and CUBE, each carrying a key string that
 * getKey returns. The static constructor creates them with ordinals 0 to 2 and fills the array
 * that values copies from. The nested __Enum mirrors those ordinals as a plain .NET enum. valueOf
 * finds a constant by its constant name, such as "GRID", not by its key, such as "Grid".
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{

	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synchronized | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/InaExpandableType;>;")]
	public sealed class InaExpandableType : Enum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void dci()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 152, 106, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private InaExpandableType(string name, int ordinal, string key) : base(name, ordinal)
		{
			this.key = key;
			System.GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[]
		{
			159, 146, 117, 117,
			245, 61
		})]
		static InaExpandableType()
		{
			// The order here fixes each constant's ordinal and its position in values(); if it
			// changes, the numbers in __Enum must change to match.
			InaExpandableType.grid = new InaExpandableType("GRID", 0, "Grid");
			InaExpandableType.items = new InaExpandableType("ITEMS", 1, "Items");
			InaExpandableType.cube = new InaExpandableType("CUBE", 2, "Cube");
			InaExpandableType.allValues = new InaExpandableType[]
			{
				InaExpandableType.grid,
				InaExpandableType.items,
				InaExpandableType.cube
			};
		}

		public static InaExpandableType GRID
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return InaExpandableType.grid;
			}
		}

		public static InaExpandableType ITEMS
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return InaExpandableType.items;
			}
		}

		public static InaExpandableType CUBE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return InaExpandableType.cube;
			}
		}

		public string getKey()
		{
			return this.key;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaExpandableType[] values()
		{
			// Hands out a fresh copy, so callers cannot reorder or replace entries in the shared
			// array.
			InaExpandableType[] source = InaExpandableType.allValues;
			InaExpandableType[] copy = new InaExpandableType[source.Length];
			System2.arraycopy(source, 0, copy, 0, source.Length);
			return copy;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InaExpandableType valueOf(string s)
		{
			// An unknown name makes Enum.valueOf throw instead of returning null.
			return (InaExpandableType)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaExpandableType).TypeHandle), s);
		}

		internal static InaExpandableType grid;

		internal static InaExpandableType items;

		internal static InaExpandableType cube;

		[Modifiers(Modifiers.Synthetic | Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static InaExpandableType[] allValues;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string key;

		[System.Serializable]
		[HideFromJava]
		public enum __Enum
		{
			GRID = 0,
			ITEMS = 1,
			CUBE = 2
		}
	}
}
