/*
 * Defines a closed set of eleven value states as Java-style enum constants, each with a name and
 * an ordinal from 0 to 10. The static constructor creates each constant once, then records all of
 * them in ordinal order in allValues. values returns copies of that array, and its order gives the
 * ordering of the constants. Each public property returns the field set in the static constructor,
 * and valueOf finds a constant by its exact name through the Java enum lookup.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.api.types
{
	[IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyValueException;>;")]
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
	public sealed class PolyValueException : java.lang.Enum
	{
		/// <summary>
		/// The fields are declared alphabetically, but the ordinals follow the static constructor:
		/// for example, divisionByZero is ordinal 6 and error is ordinal 7.
		/// </summary>
		internal static PolyValueException divisionByZero;

		internal static PolyValueException error;

		internal static PolyValueException normal;

		internal static PolyValueException notAuthorized;

		internal static PolyValueException noAggregation;

		internal static PolyValueException noPresentation;

		internal static PolyValueException nullValue;

		internal static PolyValueException overflow;

		internal static PolyValueException undefined;

		internal static PolyValueException unknown;

		internal static PolyValueException zero;

		/// <summary>
		/// Holds all constants in ordinal order, so each index equals its constant's ordinal; the
		/// array itself is never handed out.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		private static PolyValueException[] allValues;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static PolyValueException[] values()
		{
			// Builds a fresh copy on each call, so callers can change their array without altering
			// allValues; for example, values()[4] is OVERFLOW.
			PolyValueException[] copy = new PolyValueException[allValues.Length];
			java.lang.System2.arraycopy(allValues, 0, copy, 0, copy.Length);
			return copy;
		}

		/// <summary>
		/// Each property returns its backing field as set by the static constructor, and the
		/// property names match the name strings passed to the constructor rather than the field
		/// names.
		/// </summary>
		public static PolyValueException DIVISION_BY_ZERO
		{
			[IKVM.Attributes.HideFromJava]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return divisionByZero;
			}
		}

		public static PolyValueException ERROR
		{
			[IKVM.Attributes.HideFromJava]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return error;
			}
		}

		public static PolyValueException NORMAL
		{
			[IKVM.Attributes.HideFromJava]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return normal;
			}
		}

		public static PolyValueException NOT_AUTHORIZED
		{
			[IKVM.Attributes.HideFromJava]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return notAuthorized;
			}
		}

		public static PolyValueException NO_AGGREGATION
		{
			[IKVM.Attributes.HideFromJava]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return noAggregation;
			}
		}

		public static PolyValueException NO_PRESENTATION
		{
			[IKVM.Attributes.HideFromJava]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return noPresentation;
			}
		}

		/// <summary>
		/// NULL returns nullValue, whose name string is "NULL", so valueOf("NULL") finds it.
		/// </summary>
		public static PolyValueException NULL
		{
			[IKVM.Attributes.HideFromJava]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return nullValue;
			}
		}

		public static PolyValueException OVERFLOW
		{
			[IKVM.Attributes.HideFromJava]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return overflow;
			}
		}

		public static PolyValueException UNDEFINED
		{
			[IKVM.Attributes.HideFromJava]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return undefined;
			}
		}

		public static PolyValueException UNKNOWN
		{
			[IKVM.Attributes.HideFromJava]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return unknown;
			}
		}

		public static PolyValueException ZERO
		{
			[IKVM.Attributes.HideFromJava]
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return zero;
			}
		}

		/// <summary>
		/// Private and called only from the static constructor, so the eleven constants are the
		/// only instances.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(3)]
		private PolyValueException(string name, int ordinal)
			: base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[] { 159, 146, 112, 112, 112, 112, 112, 112, 112, 112, 112, 113, 241, 53 })]
		static PolyValueException()
		{
			// The order of construction here, not the field order, fixes each ordinal, which in
			// turn fixes what values returns and how constants compare by ordinal.
			normal = new PolyValueException("NORMAL", 0);
			nullValue = new PolyValueException("NULL", 1);
			zero = new PolyValueException("ZERO", 2);
			undefined = new PolyValueException("UNDEFINED", 3);
			overflow = new PolyValueException("OVERFLOW", 4);
			noPresentation = new PolyValueException("NO_PRESENTATION", 5);
			divisionByZero = new PolyValueException("DIVISION_BY_ZERO", 6);
			error = new PolyValueException("ERROR", 7);
			notAuthorized = new PolyValueException("NOT_AUTHORIZED", 8);
			noAggregation = new PolyValueException("NO_AGGREGATION", 9);
			unknown = new PolyValueException("UNKNOWN", 10);
			// Built only after all eleven constants exist, because each property read here returns
			// its field; if it were built earlier, the array would hold null entries.
			allValues = new PolyValueException[11]
			{
				NORMAL,
				NULL,
				ZERO,
				UNDEFINED,
				OVERFLOW,
				NO_PRESENTATION,
				DIVISION_BY_ZERO,
				ERROR,
				NOT_AUTHORIZED,
				NO_AGGREGATION,
				UNKNOWN
			};
		}

		/// <summary>
		/// Matches the name string exactly: "ZERO" returns ZERO, while "zero" or "Zero" finds
		/// nothing and the Java enum lookup throws IllegalArgumentException. A null name also
		/// throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static PolyValueException valueOf(string s)
		{
			return (PolyValueException)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyValueException).TypeHandle), s);
		}
	}
}
