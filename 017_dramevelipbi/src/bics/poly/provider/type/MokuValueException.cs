/*
 * Enum-style type built on java.lang.Enum that pairs each provider value exception with one
 * ResultSet.ValueException and one PolyValueException. The static constructor creates the eleven
 * constants with their pairs and fills allValues in ordinal order. values hands out copies of that
 * array, and of walks such a copy to turn a PolyValueException back into its constant. The mapping
 * to ValueException is not one-to-one, because UNDEFINED and UNKNOWN both map to
 * ValueException.UNDEFINED, so a ValueException alone does not identify one constant.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java.lang;
using dramevel.ip.bi.bics.poly.api.types;
using ValueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;

namespace dramevel.ip.bi.bics.poly.provider.type
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/type/MokuValueException;" + ">;")]
	public sealed class MokuValueException : java.lang.Enum
	{
		internal static MokuValueException normal;
		internal static MokuValueException nullValue;
		internal static MokuValueException zero;
		internal static MokuValueException undefined;
		internal static MokuValueException overflow;
		internal static MokuValueException noPresentation;
		internal static MokuValueException divisionByZero;
		internal static MokuValueException error;
		internal static MokuValueException notAuthorized;
		internal static MokuValueException noAggregation;
		internal static MokuValueException unknown;
		/// <summary>
		/// Constants in ordinal order, filled once by the static constructor; the shown code reads
		/// it only in values, which returns copies.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static MokuValueException[] allValues;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ValueException bicsValueException;
		
		/// <summary>
		/// of compares against this field and returns the first constant, in ordinal order, whose
		/// value is equal.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyValueException polyValueException;
		
		/// <summary>
		/// Scans a fresh copy of values in ordinal order. For example,
		/// PolyValueException.DIVISION_BY_ZERO is found at index 6 and returns DIVISION_BY_ZERO,
		/// whose bics side is ValueException.DIFF0. An argument that matches no constant throws
		/// IllegalArgumentException instead of returning null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 179, 102, 113, 114, 3, 232, 69
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuValueException of(PolyValueException polyValueException)
		{
			MokuValueException[] array = MokuValueException.values();
			MokuValueException[] array2 = array;
			int count = array2.Length;
			int i = 0;
			while (i < count)
			{
				MokuValueException mokuValueException = array2[i];
				// Equals is called on the stored value, not on the argument, so the argument
				// itself is never dereferenced here.
				if (!mokuValueException.polyValueException.Equals(polyValueException))
				{
					i++;
					continue;
				}
				return mokuValueException;
			}
			throw new IllegalArgumentException("Invalid Value Exception!");
		}
		
		public ValueException getBicsValueException()
		{
			return bicsValueException;
		}
		
		/// <summary>
		/// Private, so the eleven instances made in the static constructor are the only ones. The
		/// name and ordinal go to java.lang.Enum, and the two paired exceptions are kept unchanged.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 165, 106, 103, 104
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private MokuValueException(string text, int num, ValueException bicsValueException, PolyValueException polyValueException) : base(text, num)
		{
			this.bicsValueException = bicsValueException;
			this.polyValueException = polyValueException;
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Each of these read-only properties returns its static field. The runtime runs the static
		/// constructor before the first access, so callers see the filled value.
		/// </summary>
		public static MokuValueException NORMAL
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuValueException.normal;
			}
		}
		
		public static MokuValueException NULL
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuValueException.nullValue;
			}
		}
		
		public static MokuValueException ZERO
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuValueException.zero;
			}
		}
		
		public static MokuValueException UNDEFINED
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuValueException.undefined;
			}
		}
		
		public static MokuValueException OVERFLOW
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuValueException.overflow;
			}
		}
		
		public static MokuValueException NO_PRESENTATION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuValueException.noPresentation;
			}
		}
		
		public static MokuValueException DIVISION_BY_ZERO
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuValueException.divisionByZero;
			}
		}
		
		public static MokuValueException ERROR
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuValueException.error;
			}
		}
		
		public static MokuValueException NOT_AUTHORIZED
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuValueException.notAuthorized;
			}
		}
		
		public static MokuValueException NO_AGGREGATION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuValueException.noAggregation;
			}
		}
		
		public static MokuValueException UNKNOWN
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuValueException.unknown;
			}
		}
		
		[LineNumberTable(new byte[]
		{
			159, 149, 122, 122, 122, 122, 122, 122,
			122, 122, 122, 123, 251, 53
		})]
		static MokuValueException()
		{
			// Ordinals 0 to 10 follow the order of these calls. Several constants map to a
			// ValueException with a different name: DIVISION_BY_ZERO to DIFF0, NOT_AUTHORIZED to
			// NO_AUTHORITY and NO_AGGREGATION to NO_OPERATION.
			MokuValueException.normal = new MokuValueException("NORMAL", 0, ValueException.NORMAL, PolyValueException.NORMAL);
			MokuValueException.nullValue = new MokuValueException("NULL", 1, ValueException.NULL, PolyValueException.NULL);
			MokuValueException.zero = new MokuValueException("ZERO", 2, ValueException.ZERO, PolyValueException.ZERO);
			MokuValueException.undefined = new MokuValueException("UNDEFINED", 3, ValueException.UNDEFINED, PolyValueException.UNDEFINED);
			MokuValueException.overflow = new MokuValueException("OVERFLOW", 4, ValueException.OVERFLOW, PolyValueException.OVERFLOW);
			MokuValueException.noPresentation = new MokuValueException("NO_PRESENTATION", 5, ValueException.NO_PRESENTATION, PolyValueException.NO_PRESENTATION);
			MokuValueException.divisionByZero = new MokuValueException("DIVISION_BY_ZERO", 6, ValueException.DIFF0, PolyValueException.DIVISION_BY_ZERO);
			MokuValueException.error = new MokuValueException("ERROR", 7, ValueException.ERROR, PolyValueException.ERROR);
			MokuValueException.notAuthorized = new MokuValueException("NOT_AUTHORIZED", 8, ValueException.NO_AUTHORITY, PolyValueException.NOT_AUTHORIZED);
			MokuValueException.noAggregation = new MokuValueException("NO_AGGREGATION", 9, ValueException.NO_OPERATION, PolyValueException.NO_AGGREGATION);
			// UNKNOWN reuses ValueException.UNDEFINED, the same value UNDEFINED uses, so
			// getBicsValueException cannot tell these two apart.
			MokuValueException.unknown = new MokuValueException("UNKNOWN", 10, ValueException.UNDEFINED, PolyValueException.UNKNOWN);
			// Built from the properties, which read the fields assigned just above. Moving this
			// before those assignments would fill the array with nulls.
			MokuValueException.allValues = new MokuValueException[]
			{
				MokuValueException.NORMAL,
				MokuValueException.NULL,
				MokuValueException.ZERO,
				MokuValueException.UNDEFINED,
				MokuValueException.OVERFLOW,
				MokuValueException.NO_PRESENTATION,
				MokuValueException.DIVISION_BY_ZERO,
				MokuValueException.ERROR,
				MokuValueException.NOT_AUTHORIZED,
				MokuValueException.NO_AGGREGATION,
				MokuValueException.UNKNOWN
			};
		}
		
		public PolyValueException getPolyValueException()
		{
			return polyValueException;
		}
		
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuValueException[] values()
		{
			// Returns a clone, so callers can reorder or overwrite their array without touching
			// allValues. Each call allocates a new eleven-entry array.
			MokuValueException[] source = MokuValueException.allValues;
			return (MokuValueException[])source.Clone();
		}
		
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuValueException valueOf(string s)
		{
			// Looks up a constant by its exact, case-sensitive name, such as NO_AGGREGATION. For
			// an unknown name, java.lang.Enum.valueOf throws IllegalArgumentException.
			return (MokuValueException)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuValueException).TypeHandle), s);
		}

		/// <summary>
		/// Plain .NET enum whose members repeat the constant names in ordinal order, so NORMAL is 0
		/// and UNKNOWN is 10.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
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
		}
	}
}
