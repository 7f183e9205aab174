/*
 * Defines a closed set of four result-set states as enum constants. The static constructor creates
 * them in a fixed order and collects them into one array. values() hands out copies of that array.
 * valueOf looks a constant up by its exact name through the enum runtime.
 */
#pragma warning disable 109

using System;

namespace dramevel.ip.bi.bics.poly.api.response.resultSet
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/response/resultSet/PolyResultSetS" +
		"tate;>;")]
	public sealed class PolyResultSetState : global::java.lang.Enum
	{
		/// <summary>
		/// Backing fields for the four constants. Each is assigned once in the static constructor
		/// and read through the upper-case properties below.
		/// </summary>
		internal static PolyResultSetState dataAvailable;

		internal static PolyResultSetState error;

		internal static PolyResultSetState sizeLimitExceeded;

		internal static PolyResultSetState noDataAvailable;

		/// <summary>
		/// Holds the constants in ordinal order, 0 to 3. values() copies this array rather than
		/// returning it, so it stays private.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static PolyResultSetState[] allValues;

		[global::IKVM.Attributes.LineNumberTable(3)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private PolyResultSetState(string name, int ordinal) : base(name, ordinal)
		{
		}

		public static PolyResultSetState DATA_AVAILABLE
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return dataAvailable;
			}
		}

		public static PolyResultSetState ERROR
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return error;
			}
		}

		public static PolyResultSetState SIZE_LIMIT_EXCEEDED
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return sizeLimitExceeded;
			}
		}

		public static PolyResultSetState NO_DATA_AVAILABLE
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return noDataAvailable;
			}
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			159, 146, 112, 112, 112, 240, 60
		})]
		static PolyResultSetState()
		{
			// The names passed here are the strings valueOf matches and name() returns. The
			// ordinals fix the order: DATA_AVAILABLE 0, ERROR 1, SIZE_LIMIT_EXCEEDED 2,
			// NO_DATA_AVAILABLE 3.
			dataAvailable = new PolyResultSetState("DATA_AVAILABLE", 0);
			error = new PolyResultSetState("ERROR", 1);
			sizeLimitExceeded = new PolyResultSetState("SIZE_LIMIT_EXCEEDED", 2);
			noDataAvailable = new PolyResultSetState("NO_DATA_AVAILABLE", 3);
			// Must run after the four assignments above, because the properties read those fields.
			// Built any earlier, the array would hold nulls.
			allValues = new PolyResultSetState[]{ DATA_AVAILABLE, ERROR, SIZE_LIMIT_EXCEEDED, NO_DATA_AVAILABLE };
		}

		[global::IKVM.Attributes.LineNumberTable(1)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static PolyResultSetState[] values()
		{
			// Returns a fresh copy on every call, so a caller that changes its array cannot alter
			// allValues. For example, setting copy[0] to null still leaves DATA_AVAILABLE first in
			// the next values() result.
			PolyResultSetState[] copy = new PolyResultSetState[allValues.Length];
			global::java.lang.System2.arraycopy(allValues, 0, copy, 0, allValues.Length);
			return copy;
		}

		[global::IKVM.Attributes.LineNumberTable(1)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static PolyResultSetState valueOf(string s)
		{
			// The match is exact and case-sensitive: "ERROR" yields ERROR. As with Java's
			// Enum.valueOf, an unknown name throws IllegalArgumentException and a null name throws
			// NullPointerException.
			return (PolyResultSetState)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyResultSetState).TypeHandle), s);
		}
	}
}
