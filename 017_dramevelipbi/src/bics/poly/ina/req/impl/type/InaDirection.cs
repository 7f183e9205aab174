/*
 * Defines two sort directions, each tied to a PolySortingDirection, a JSON name and an integer
 * sort order, and builds both in the static constructor. A direction can be looked up from a
 * PolySortingDirection by a linear scan, from its constant name through the Java enum machinery,
 * or from a filter compare operator. The compare-operator lookup uses a lazily built table indexed
 * by operator ordinal, in which only TOP and BOTTOM lead to a direction.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.type
{
	using dramevel.ip.bi.bics.poly.api.types;

	public sealed class InaDirection : java.lang.Enum
	{
		internal static InaDirection ascending;
		internal static InaDirection descending;
		private static InaDirection[] allValues;
		private PolySortingDirection polyDirection;
		private string jsonName;
		private int sortOrder;
		/// <summary>
		/// Cache from PolyFilterCompareOperator ordinal to a small case code; null until
		/// compareOperatorSwitchMap first runs.
		/// </summary>
		private static int[] switchMap;

		private InaDirection(string name, int ordinal, PolySortingDirection polyDirection, string jsonName, int sortOrder) : base(name, ordinal)
		{
			this.polyDirection = polyDirection;
			this.jsonName = jsonName;
			this.sortOrder = sortOrder;
			GC.KeepAlive(this);
		}

		public static InaDirection ASCENDING
		{
			get
			{
				return ascending;
			}
		}

		public static InaDirection DESCENDING
		{
			get
			{
				return descending;
			}
		}

		/// <summary>
		/// Builds the table once and caches it in switchMap, and operators not listed keep code 0.
		/// Each assignment sits in its own try so that a missing operator constant is skipped
		/// without stopping the rest of the build.
		/// </summary>
		internal static int[] compareOperatorSwitchMap()
		{
			int[] map = switchMap;
			if (map != null)
			{
				return map;
			}
			map = new int[PolyFilterCompareOperator.values().Length];
			try
			{
				map[PolyFilterCompareOperator.BOTTOM.ordinal()] = 2;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[PolyFilterCompareOperator.EQUAL.ordinal()] = 3;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[PolyFilterCompareOperator.GREATER_EQUAL.ordinal()] = 8;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[PolyFilterCompareOperator.GREATER_THAN.ordinal()] = 7;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[PolyFilterCompareOperator.LESS_EQUAL.ordinal()] = 6;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[PolyFilterCompareOperator.LESS_THAN.ordinal()] = 5;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[PolyFilterCompareOperator.NOT_EQUAL.ordinal()] = 4;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[PolyFilterCompareOperator.TOP.ordinal()] = 1;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			return switchMap = map;
		}

		/// <summary>
		/// Hands out a fresh copy so that callers cannot change the shared allValues array.
		/// </summary>
		public static InaDirection[] values()
		{
			InaDirection[] result = new InaDirection[allValues.Length];
			Array.Copy(allValues, 0, result, 0, allValues.Length);
			return result;
		}

		public PolySortingDirection getPolyDirection()
		{
			return polyDirection;
		}

		static InaDirection()
		{
			// Ordinals 0 and 1 match each constant's position in allValues and in __Enum, and
			// getInt yields 1 for ascending and 2 for descending.
			ascending = new InaDirection("ASCENDING", 0, PolySortingDirection.ASCENDING, "Asc", 1);
			descending = new InaDirection("DESCENDING", 1, PolySortingDirection.DESCENDING, "Desc", 2);
			allValues = new InaDirection[]{ASCENDING, DESCENDING};
		}

		public string getJsonName()
		{
			return jsonName;
		}

		public int getInt()
		{
			return sortOrder;
		}

		public static InaDirection of(PolyFilterCompareOperator @operator)
		{
			// BOTTOM maps to code 2 and gives ASCENDING, while TOP maps to 1 and gives DESCENDING.
			// EQUAL (code 3), the other comparisons and any unmapped operator (code 0) all throw
			// IllegalArgumentException.
			switch (compareOperatorSwitchMap()[@operator.ordinal()])
			{
			case 2:
				return ASCENDING;
			case 1:
				return DESCENDING;
			default:
				throw new java.lang.IllegalArgumentException();
			}
		}

		public static InaDirection of(PolySortingDirection polyDirection)
		{
			InaDirection[] directions = values();
			for (int i = 0; i < directions.Length; i++)
			{
				InaDirection direction = directions[i];
				// Both directions are compared by reference, so a null or unmatched argument falls
				// through the loop and throws.
				if ((object)direction.getPolyDirection() == (object)polyDirection)
				{
					return direction;
				}
			}
			throw new java.lang.IllegalArgumentException();
		}

		public static InaDirection valueOf(string s)
		{
			// Resolves by the exact constant name, such as "ASCENDING", and not by the JSON name
			// "Asc".
			return (InaDirection)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaDirection).TypeHandle), s);
		}

		[Serializable]
		public enum __Enum
		{
			ASCENDING,
			DESCENDING
		}
	}
}
