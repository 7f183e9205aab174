/*
 * A Java-style enum with four constants, each pairing a PolyVariableSubType with a
 * VariableSubType. from maps a poly value to a constant, and getBicsSubType then gives the paired
 * value, so PolyVariableSubType.NODE becomes NODE and then VariableSubType.HIERARCHY_NODE. The
 * static constructor creates the constants before the array that values copies, and __Enum mirrors
 * their ordinals.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.@base.application.variables;
using IKVM.Attributes;
using ikvm.runtime;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.provider.type
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/type/MokuVariableSubType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	public sealed class MokuVariableSubType : Enum
	{
		internal static MokuVariableSubType hierarchy;

		internal static MokuVariableSubType node;

		internal static MokuVariableSubType formula;

		internal static MokuVariableSubType none;

		/// <summary>
		/// Filled in ordinal order at the end of the static constructor; values hands out copies of
		/// it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static MokuVariableSubType[] allValues;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyVariableSubType polySubType;

		/// <summary>
		/// This is null for NONE, so callers of getBicsSubType must handle a null result.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private VariableSubType bicsSubType;

		public static MokuVariableSubType HIERARCHY
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return MokuVariableSubType.hierarchy;
			}
		}

		public static MokuVariableSubType NODE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return MokuVariableSubType.node;
			}
		}

		public static MokuVariableSubType FORMULA
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return MokuVariableSubType.formula;
			}
		}

		public static MokuVariableSubType NONE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return MokuVariableSubType.none;
			}
		}

		/// <summary>
		/// A linear search that compares by reference. A value held by no constant falls back to
		/// NONE, which is also the constant that PolyVariableSubType.NONE maps to.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 168, 116, 108, 2, 232, 69 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuVariableSubType from(PolyVariableSubType subType)
		{
			MokuVariableSubType[] mokuVariableSubTypeArray = MokuVariableSubType.values();
			for (int i = 0; i < mokuVariableSubTypeArray.Length; i++)
			{
				MokuVariableSubType mokuVariableSubType = mokuVariableSubTypeArray[i];
				if (mokuVariableSubType.polySubType == subType)
				{
					return mokuVariableSubType;
				}
			}
			return MokuVariableSubType.NONE;
		}

		public VariableSubType getBicsSubType()
		{
			return this.bicsSubType;
		}

		[LineNumberTable(new byte[] { 159, 158, 106, 103, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private MokuVariableSubType(string _param1, int _param2, PolyVariableSubType subType, VariableSubType bicsSubType)
			: base(_param1, _param2)
		{
			this.polySubType = subType;
			this.bicsSubType = bicsSubType;
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns a fresh clone on each call, so changing the returned array affects neither
		/// allValues nor later calls.
		/// </summary>
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuVariableSubType[] values()
		{
			return (MokuVariableSubType[])MokuVariableSubType.allValues.Clone();
		}

		/// <summary>
		/// Looks up the constant by its exact name, such as "FORMULA", through the Java enum
		/// support; an unknown name throws IllegalArgumentException, as it does for any Java enum.
		/// </summary>
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuVariableSubType valueOf(string name)
		{
			return (MokuVariableSubType)Enum.valueOf(Util.getClassFromTypeHandle(typeof(MokuVariableSubType).TypeHandle), name);
		}

		/// <summary>
		/// Order matters here: the four fields must be set before the array is built, because the
		/// array reads them through the HIERARCHY, NODE, FORMULA and NONE properties.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 149, 122, 122, 122, 246, 60 })]
		static MokuVariableSubType()
		{
			MokuVariableSubType.hierarchy = new MokuVariableSubType("HIERARCHY", 0, PolyVariableSubType.HIERARCHY, VariableSubType.HIERARCHY);
			MokuVariableSubType.node = new MokuVariableSubType("NODE", 1, PolyVariableSubType.NODE, VariableSubType.HIERARCHY_NODE);
			MokuVariableSubType.formula = new MokuVariableSubType("FORMULA", 2, PolyVariableSubType.FORMULA, VariableSubType.FORMULA);
			MokuVariableSubType.none = new MokuVariableSubType("NONE", 3, PolyVariableSubType.NONE, null);
			MokuVariableSubType[] mokuVariableSubTypeArray = new MokuVariableSubType[] { MokuVariableSubType.HIERARCHY, MokuVariableSubType.NODE, MokuVariableSubType.FORMULA, MokuVariableSubType.NONE };
			MokuVariableSubType.allValues = mokuVariableSubTypeArray;
		}

		/// <summary>
		/// These numbers match the ordinals passed to the constructor, from HIERARCHY = 0 to NONE =
		/// 3.
		/// </summary>
		[System.Serializable]
		[HideFromJava]
		public enum __Enum
		{
			HIERARCHY = 0,
			NODE = 1,
			FORMULA = 2,
			NONE = 3
		}
	}
}
