/*
 * Java-style enum with two sort directions, ASCENDING with ordinal 0 and DESCENDING with ordinal
 * 1. The static constructor creates both instances before building the array of all values from
 * them.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.api.types
{
	[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolySortingDirection;>;")]
	public sealed class PolySortingDirection : java.lang.Enum
	{
		public static PolySortingDirection ASCENDING
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return PolySortingDirection.ascendingInstance;
			}
		}

		public static PolySortingDirection DESCENDING
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return PolySortingDirection.descendingInstance;
			}
		}

		private PolySortingDirection(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		static PolySortingDirection()
		{
			PolySortingDirection.ascendingInstance = new PolySortingDirection("ASCENDING", 0);
			PolySortingDirection.descendingInstance = new PolySortingDirection("DESCENDING", 1);
			// Must come after the two instances are created, because the properties read those
			// fields.
			PolySortingDirection.allValues = new PolySortingDirection[] { PolySortingDirection.ASCENDING, PolySortingDirection.DESCENDING };
		}

		/// <summary>
		/// Returns a copy of allValues, so callers cannot change the shared array.
		/// </summary>
		public static PolySortingDirection[] values()
		{
			PolySortingDirection[] array = PolySortingDirection.allValues;
			PolySortingDirection[] copy = (PolySortingDirection[])array.Clone();
			return copy;
		}

		/// <summary>
		/// Looks up a constant by its exact name through java.lang.Enum.valueOf, which throws
		/// IllegalArgumentException for an unknown name.
		/// </summary>
		public static PolySortingDirection valueOf(string name)
		{
			return (PolySortingDirection)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolySortingDirection).TypeHandle), name);
		}

		internal static PolySortingDirection ascendingInstance;

		internal static PolySortingDirection descendingInstance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static PolySortingDirection[] allValues;

		/// <summary>
		/// Lists the same constants in the same order as the ordinals.
		/// </summary>
		[HideFromJava]
		[System.Serializable]
		public enum __Enum
		{
			ASCENDING,
			DESCENDING
		}
	}
}
