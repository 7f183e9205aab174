/*
 * Defines eleven value exception codes as a Java-style enum and translates each into a
 * PolyValueException. Every constant carries an integer key, equal to its position, and a target
 * PolyValueException. The static constructor builds the constants, the ordered array of all
 * values, and a lookup array indexed by key. of turns a raw key into a PolyValueException and
 * falls back to UNKNOWN for keys outside the table. values and valueOf give the usual enum access
 * by position and by name.
 */
using System;
using java;
using java.lang;
using dramevel.ip.bi.bics.poly.api.types;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaValueException;>;")]
	public sealed class InaValueException : java.lang.Enum
	{
		/// <summary>
		/// The lowercase fields hold the constants, and the uppercase properties below only return
		/// them.
		/// </summary>
		internal static InaValueException normal;

		internal static InaValueException nullValue;

		internal static InaValueException zero;

		internal static InaValueException undefined;

		internal static InaValueException overflow;

		internal static InaValueException noPresentation;

		internal static InaValueException divisionByZero;

		internal static InaValueException error;

		internal static InaValueException notAuthorized;

		internal static InaValueException mixedCurrency;

		internal static InaValueException nop;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaValueException[] allValues;

		/// <summary>
		/// Indexed by key, which is correct only while every constant's key equals its position in
		/// allValues, as the static constructor sets up.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static InaValueException[] valuesByKey;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int key;

		/// <summary>
		/// The PolyValueException that of returns for this constant's key.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyValueException polyValueException;

		/// <summary>
		/// text is the constant's name used by valueOf, pos is its ordinal, and key is the code
		/// looked up by of.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 170, 106, 103, 104 })]
		private InaValueException(string text, int pos, int key, PolyValueException polyValueException) : base(text, pos)
		{
			this.key = key;
			this.polyValueException = polyValueException;
			GC.KeepAlive(this);
		}

		public static InaValueException NORMAL
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return InaValueException.normal;
			}
		}

		public static InaValueException NULL
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return InaValueException.nullValue;
			}
		}

		public static InaValueException ZERO
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return InaValueException.zero;
			}
		}

		public static InaValueException UNDEFINED
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return InaValueException.undefined;
			}
		}

		public static InaValueException OVERFLOW
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return InaValueException.overflow;
			}
		}

		public static InaValueException NO_PRESENTATION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return InaValueException.noPresentation;
			}
		}

		public static InaValueException DIVISION_BY_ZERO
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return InaValueException.divisionByZero;
			}
		}

		public static InaValueException ERROR
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return InaValueException.error;
			}
		}

		public static InaValueException NOT_AUTHORIZED
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return InaValueException.notAuthorized;
			}
		}

		public static InaValueException MIXED_CURRENCY
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return InaValueException.mixedCurrency;
			}
		}

		public static InaValueException NOP
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return InaValueException.nop;
			}
		}

		[LineNumberTable(1)]
		public static InaValueException[] values()
		{
			// Returns a fresh copy so callers cannot change the shared array of constants.
			InaValueException[] array = InaValueException.allValues;
			InaValueException[] result = new InaValueException[array.Length];
			System2.arraycopy(array, 0, result, 0, array.Length);
			return result;
		}

		[LineNumberTable(new byte[]
		{
			159, 148, 118, 118, 118, 118, 118, 118, 118, 118,
			118, 120, 255, 95, 73, 106
		})]
		static InaValueException()
		{
			// Keys match the positions 0 to 10, which the key lookup depends on; a new constant
			// needs the next key, an entry at the same place in allValues, and a mapping.
			InaValueException.normal = new InaValueException("NORMAL", 0, 0, PolyValueException.NORMAL);
			InaValueException.nullValue = new InaValueException("NULL", 1, 1, PolyValueException.NULL);
			InaValueException.zero = new InaValueException("ZERO", 2, 2, PolyValueException.ZERO);
			InaValueException.undefined = new InaValueException("UNDEFINED", 3, 3, PolyValueException.UNDEFINED);
			InaValueException.overflow = new InaValueException("OVERFLOW", 4, 4, PolyValueException.OVERFLOW);
			InaValueException.noPresentation = new InaValueException("NO_PRESENTATION", 5, 5, PolyValueException.NO_PRESENTATION);
			InaValueException.divisionByZero = new InaValueException("DIVISION_BY_ZERO", 6, 6, PolyValueException.DIVISION_BY_ZERO);
			InaValueException.error = new InaValueException("ERROR", 7, 7, PolyValueException.ERROR);
			InaValueException.notAuthorized = new InaValueException("NOT_AUTHORIZED", 8, 8, PolyValueException.NOT_AUTHORIZED);
			// MIXED_CURRENCY maps to PolyValueException.NORMAL and NOP maps to NO_AGGREGATION;
			// every other constant maps to the PolyValueException of the same name.
			InaValueException.mixedCurrency = new InaValueException("MIXED_CURRENCY", 9, 9, PolyValueException.NORMAL);
			InaValueException.nop = new InaValueException("NOP", 10, 10, PolyValueException.NO_AGGREGATION);
			// The properties read fields already assigned above, so this array must be built after
			// every constant.
			InaValueException.allValues = new InaValueException[]
			{
				InaValueException.NORMAL,
				InaValueException.NULL,
				InaValueException.ZERO,
				InaValueException.UNDEFINED,
				InaValueException.OVERFLOW,
				InaValueException.NO_PRESENTATION,
				InaValueException.DIVISION_BY_ZERO,
				InaValueException.ERROR,
				InaValueException.NOT_AUTHORIZED,
				InaValueException.MIXED_CURRENCY,
				InaValueException.NOP
			};
			// Built through values, so it is a separate copy of allValues in the same order.
			InaValueException.valuesByKey = InaValueException.values();
		}

		[LineNumberTable(34)]
		public static PolyValueException of(int key)
		{
			// Example: key 9 gives MIXED_CURRENCY and so PolyValueException.NORMAL, while key 11
			// or -1 falls outside the 11 entries and gives UNKNOWN instead of throwing.
			return (key < 0 || key >= InaValueException.valuesByKey.Length) ? PolyValueException.UNKNOWN : InaValueException.valuesByKey[key].polyValueException;
		}

		[LineNumberTable(1)]
		public static InaValueException valueOf(string s)
		{
			// Looks a constant up by its exact name, such as NO_PRESENTATION; an unknown name
			// makes the Java enum lookup throw.
			return (InaValueException)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(InaValueException).TypeHandle), s);
		}
	}

}
