/*
 * Defines a two-constant enum of formula value types, BOOLEAN and NUMBER, each tied to a
 * PolyValueType, plus tables of argument signatures built from those constants. The static
 * constructor runs in a fixed order: constants, then the private array, then the reverse lookup
 * map, then the signature tables. That order matters because the map loop calls values(), which
 * reads the array. The of method turns a PolyValueType into a formula type through that map. LONG
 * is added to the map by hand, so both DOUBLE and LONG resolve to NUMBER.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.types;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula
{
	[Modifiers(Modifiers.Enum | Modifiers.Public | Modifiers.Final | Modifiers.Super)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/base/impl/obj/formula/InaFormulaValueType;>;")]
	public sealed class InaFormulaValueType : global::java.lang.Enum
	{
		/// <summary>
		/// Backing field for the BOOLEAN property; assigned once in the static constructor.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType booleanValue;

		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType numberValue;

		/// <summary>
		/// Constants in declaration order, BOOLEAN at index 0 and NUMBER at index 1; values()
		/// copies it rather than returning it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static | Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[] allValues;

		/// <summary>
		/// Reverse lookup from PolyValueType to constant, written only in the static constructor
		/// and read by of.
		/// </summary>
		[Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Lcom/sap/ip/bi/bics/poly/ina/base/impl/obj/formula/InaFormulaValueType;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static global::java.util.Map valueTypeRef;

		/// <summary>
		/// Argument signature table: the outer index is the argument position and the inner array
		/// lists the types accepted there. Here there are two positions, and each accepts only
		/// NUMBER.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Static)]
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[][] TWO_NUMERIC_ARGUMENTS;

		/// <summary>
		/// One argument position that accepts only NUMBER.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Static)]
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[][] ONE_NUMERIC_ARGUMENT;

		/// <summary>
		/// Two argument positions, each accepting NUMBER or BOOLEAN.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Static)]
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[][] TWO_NUMERIC_OR_BOOL_ARGUMENTS;

		/// <summary>
		/// One argument position accepting NUMBER or BOOLEAN.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Static)]
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[][] ONE_NUMERIC_OR_BOOL_ARGUMENT;

		/// <summary>
		/// Forward half of the mapping that valueTypeRef inverts.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyValueType polyType;

		/// <summary>
		/// Private, so the static constructor creates the only instances; name and ordinal go to
		/// the base Enum.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 156, 106, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private InaFormulaValueType(string _enum, int _int, PolyValueType polyType) : base(_enum, _int)
		{
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType inaFormulaValueType = this;
			this.polyType = polyType;
			GC.KeepAlive(this);
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType BOOLEAN
		{
			[HideFromJava][Modifiers(Modifiers.Enum | Modifiers.Public | Modifiers.Static | Modifiers.Final)]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.booleanValue;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType NUMBER
		{
			[Modifiers(Modifiers.Enum | Modifiers.Public | Modifiers.Static | Modifiers.Final)]
			[HideFromJava]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.numberValue;
			}
		}

		/// <summary>
		/// Returns a fresh two-element copy on every call, so callers can change the result without
		/// affecting allValues or the lookup map.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaFormulaValueType[] values()
		{
			InaFormulaValueType[] array = global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.allValues;
			int length = array.Length;
			InaFormulaValueType[] copy = new InaFormulaValueType[length];
			System2.arraycopy(array, 0, copy, 0, length);
			return copy;
		}

		/// <summary>
		/// BOOLEAN gives PolyValueType.BOOLEAN and NUMBER gives PolyValueType.DOUBLE, never LONG.
		/// </summary>
		public PolyValueType getPolyType()
		{
			return this.polyType;
		}

		[LineNumberTable(new byte[]
		{
			159, 151, 117, byte.MaxValue, 17, 79, 106, 116,
			50, 168, 245, 71, 159, 14, 156, 159, 30
		})]
		static InaFormulaValueType()
		{
			// The ordinals 0 and 1 match each constant's position in allValues.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.booleanValue = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType("BOOLEAN", 0, PolyValueType.BOOLEAN);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.numberValue = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType("NUMBER", 1, PolyValueType.DOUBLE);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.allValues = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[]
			{
				global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.@BOOLEAN,
				global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.@NUMBER
			};
			// The loop keys each constant by its polyType, giving BOOLEAN→BOOLEAN and
			// DOUBLE→NUMBER.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.valueTypeRef = new HashMap();
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[] array = global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.values();
			int count = array.Length;
			int i = 0;
			while (i < count)
			{
				global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType inaFormulaValueType = array[i];
				global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.valueTypeRef.put(inaFormulaValueType.getPolyType(), inaFormulaValueType);
				i++;
			}
			// Added after the loop so that of(LONG) yields NUMBER. The mapping does not
			// round-trip: NUMBER.getPolyType() still returns DOUBLE.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.valueTypeRef.put(PolyValueType.LONG, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.@NUMBER);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_ARGUMENTS = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[][]
			{
				new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[]
				{
					global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.@NUMBER
				},
				new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[]
				{
					global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.@NUMBER
				}
			};
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.ONE_NUMERIC_ARGUMENT = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[][]
			{
				new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[]
				{
					global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.@NUMBER
				}
			};
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_OR_BOOL_ARGUMENTS = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[][]
			{
				new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[]
				{
					global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.@NUMBER,
					global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.@BOOLEAN
				},
				new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[]
				{
					global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.@NUMBER,
					global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.@BOOLEAN
				}
			};
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.ONE_NUMERIC_OR_BOOL_ARGUMENT = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[][]
			{
				new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[]
				{
					global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.@NUMBER,
					global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.@BOOLEAN
				}
			};
		}

		/// <summary>
		/// Returns null for any PolyValueType that is not a key; the only keys are BOOLEAN, DOUBLE
		/// and LONG.
		/// </summary>
		[LineNumberTable(33)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InaFormulaValueType of(PolyValueType polyType)
		{
			return (InaFormulaValueType)global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.valueTypeRef.get(polyType);
		}

		/// <summary>
		/// Matches the exact constant name, "BOOLEAN" or "NUMBER". As with Java Enum.valueOf, an
		/// unknown name throws IllegalArgumentException.
		/// </summary>
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InaFormulaValueType valueOf(string s)
		{
			return (InaFormulaValueType)global::java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(InaFormulaValueType).TypeHandle), s);
		}
	}
}
