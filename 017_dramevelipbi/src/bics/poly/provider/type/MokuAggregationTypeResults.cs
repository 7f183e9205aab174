/*
 * Pairs each aggregation kind of the characteristic constants with its matching poly result
 * aggregation, so a value from one type can be turned into the other. Six instances are built once
 * in the static constructor, each with a name, an ordinal and both paired values, and are then
 * gathered into a master array. The two of() lookups scan that array and compare by reference,
 * while values() hands out copies so callers can't reorder or replace the shared instances. For
 * example, of(QvCharacteristicResultAggregationType.MIN) finds the entry at index 4, whose
 * getPolyAggregationType() returns PolyResultAggregationType.MIN.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.type
{
	public sealed class MokuAggregationTypeResults : java.lang.Enum
	{
		internal static MokuAggregationTypeResults defaultAggregation;
		internal static MokuAggregationTypeResults sum;
		internal static MokuAggregationTypeResults average;
		internal static MokuAggregationTypeResults count;
		internal static MokuAggregationTypeResults min;
		internal static MokuAggregationTypeResults max;
		/// <summary>
		/// Declaration order of all six instances; values() clones it and both of() overloads scan
		/// it.
		/// </summary>
		private static MokuAggregationTypeResults[] allValues;
		private dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType bicsAggregation;
		private dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType polyAggregation;
		/// <summary>
		/// Linear scan over the six entries, returning the first whose characteristic aggregation
		/// is the same instance as the argument.
		/// </summary>
		public static MokuAggregationTypeResults of(dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType
			 bicsAggregation)
		{
			MokuAggregationTypeResults[] all = MokuAggregationTypeResults.values();
			int length = all.Length;
			for (int i = 0; i < length; ++i)
			{
				MokuAggregationTypeResults type = all[i];
				// Reference equality is enough here because enum constants are single instances.
				if ((object)type.bicsAggregation == (object)bicsAggregation)
				{
					return type;
				}
			}
			// No entry matched, so the caller gets null rather than an exception, including when
			// the argument is null.
			return null;
		}
		public dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType getPolyAggregationType()
		{
			return this.polyAggregation;
		}
		private MokuAggregationTypeResults(string name, int ordinal, dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType
			 bicsAggregation, dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType polyAggregation)
			: base(name, ordinal)
		{
			this.bicsAggregation = bicsAggregation;
			this.polyAggregation = polyAggregation;
		}
		public static MokuAggregationTypeResults DEFAULT_AGGREGATION
		{
			get
			{
				return defaultAggregation;
			}
		}
		public static MokuAggregationTypeResults SUM
		{
			get
			{
				return sum;
			}
		}
		public static MokuAggregationTypeResults AVERAGE
		{
			get
			{
				return average;
			}
		}
		public static MokuAggregationTypeResults COUNT
		{
			get
			{
				return count;
			}
		}
		public static MokuAggregationTypeResults MIN
		{
			get
			{
				return min;
			}
		}
		public static MokuAggregationTypeResults MAX
		{
			get
			{
				return max;
			}
		}
		/// <summary>
		/// Each call returns a fresh copy, so writes to the returned array never reach the shared
		/// list; each of() call therefore allocates one copy.
		/// </summary>
		public static MokuAggregationTypeResults[] values()
		{
			return (MokuAggregationTypeResults[])MokuAggregationTypeResults.allValues
				.Clone();
		}
		public dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType getBicsAggregationType()
		{
			return this.bicsAggregation;
		}
		/// <summary>
		/// Mirror of the other of(), matching on the poly aggregation instead.
		/// </summary>
		public static MokuAggregationTypeResults of(dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType
			 polyAggregation)
		{
			MokuAggregationTypeResults[] all = MokuAggregationTypeResults.values();
			int length = all.Length;
			for (int i = 0; i < length; ++i)
			{
				MokuAggregationTypeResults type = all[i];
				if ((object)type.polyAggregation == (object)polyAggregation)
				{
					return type;
				}
			}
			return null;
		}
		/// <summary>
		/// Looks the constant up by its exact name, such as "SUM", through the Java enum machinery.
		/// </summary>
		public static MokuAggregationTypeResults valueOf(string name)
		{
			return (MokuAggregationTypeResults)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuAggregationTypeResults
				).TypeHandle), name);
		}
		/// <summary>
		/// Ordinals 0 to 5 follow creation order and match each constant's index in the master
		/// array.
		/// </summary>
		static MokuAggregationTypeResults()
		{
			MokuAggregationTypeResults.defaultAggregation = new MokuAggregationTypeResults
				("DEFAULT_AGGREGATION", 0, dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION
				, dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType.DEFAULT_AGGREGATION
				);
			MokuAggregationTypeResults.sum = new MokuAggregationTypeResults("SUM"
				, 1, dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.SUM, dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType
				.SUM);
			MokuAggregationTypeResults.average = new MokuAggregationTypeResults
				("AVERAGE", 2, dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType
				.AVERAGE, dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType.AVERAGE);
			MokuAggregationTypeResults.count = new MokuAggregationTypeResults
				("COUNT", 3, dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType
				.COUNT, dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType.COUNT);
			MokuAggregationTypeResults.min = new MokuAggregationTypeResults("MIN"
				, 4, dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.MIN, dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType
				.MIN);
			MokuAggregationTypeResults.max = new MokuAggregationTypeResults("MAX"
				, 5, dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.MAX, dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType
				.MAX);
			// This array must be filled after all six fields are assigned, because the properties
			// it reads return those fields and would otherwise yield null.
			MokuAggregationTypeResults.allValues = new MokuAggregationTypeResults[]{ MokuAggregationTypeResults
				.DEFAULT_AGGREGATION, MokuAggregationTypeResults
				.SUM, MokuAggregationTypeResults.AVERAGE, 
				MokuAggregationTypeResults.COUNT, MokuAggregationTypeResults
				.MIN, MokuAggregationTypeResults.MAX };
		}
	}
}
