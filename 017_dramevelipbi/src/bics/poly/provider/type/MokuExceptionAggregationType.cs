/*
 * Pairs each of ten aggregation kinds with one DataCell.AggregationMode and one
 * PolyExceptionAggregationType, so code can translate between the two sides through this type. The
 * static constructor builds the instances with ordinals 0 to 9 and then fills enumValues in the
 * same order. values() hands out copies of that array, and the two of overloads search those
 * copies linearly for the first entry whose stored value matches. valueOf looks an entry up by its
 * exact name instead.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.api.types;
using java;
using java.lang;
using String = System.String;

namespace dramevel.ip.bi.bics.poly.provider.type
{
    public sealed class MokuExceptionAggregationType : java.lang.Enum
    {
        private MokuExceptionAggregationType(String a, int b, DataCell.AggregationMode c, PolyExceptionAggregationType d)
            : base(a, b)
        {
            bicsType = c;
            polyType = d;
        }

        /// <summary>
        /// Returns a new array on each call, so callers cannot reorder or overwrite the shared
        /// enumValues.
        /// </summary>
        public static MokuExceptionAggregationType[] values()
        {
            MokuExceptionAggregationType[] copy = new MokuExceptionAggregationType[enumValues.Length];
            System2.arraycopy(enumValues, 0, copy, 0, copy.Length);
            return copy;
        }

        static MokuExceptionAggregationType()
        {
            SUM = new MokuExceptionAggregationType("SUM", 0, DataCell.AggregationMode.SUM, PolyExceptionAggregationType.SUM);
            AVERAGE = new MokuExceptionAggregationType("AVERAGE", 1, DataCell.AggregationMode.AVERAGE, PolyExceptionAggregationType.AVERAGE);
            COUNT_DISTINCT = new MokuExceptionAggregationType("COUNT_DISTINCT", 2, DataCell.AggregationMode.COUNT_DISTINCT, PolyExceptionAggregationType.COUNT_DISTINCT);
            // The names differ on this entry: COUNT_ALL maps to AggregationMode.COUNT on one side
            // but to PolyExceptionAggregationType.COUNT_ALL on the other.
            COUNT_ALL = new MokuExceptionAggregationType("COUNT_ALL", 3, DataCell.AggregationMode.COUNT, PolyExceptionAggregationType.COUNT_ALL);
            MAX = new MokuExceptionAggregationType("MAX", 4, DataCell.AggregationMode.MAX, PolyExceptionAggregationType.MAX);
            MIN = new MokuExceptionAggregationType("MIN", 5, DataCell.AggregationMode.MIN, PolyExceptionAggregationType.MIN);
            DEVIATION = new MokuExceptionAggregationType("DEVIATION", 6, DataCell.AggregationMode.DEVIATION, PolyExceptionAggregationType.DEVIATION);
            VARIANCE = new MokuExceptionAggregationType("VARIANCE", 7, DataCell.AggregationMode.VARIANCE, PolyExceptionAggregationType.VARIANCE);
            FIRST = new MokuExceptionAggregationType("FIRST", 8, DataCell.AggregationMode.FIRST, PolyExceptionAggregationType.FIRST);
            LAST = new MokuExceptionAggregationType("LAST", 9, DataCell.AggregationMode.LAST, PolyExceptionAggregationType.LAST);
            // The array order must match the ordinals passed above, since values() returns this
            // order and the of lookups stop at the first match.
            enumValues = new MokuExceptionAggregationType[] { SUM, AVERAGE, COUNT_DISTINCT, COUNT_ALL, MAX, MIN, DEVIATION, VARIANCE, FIRST, LAST };
        }

        public DataCell.AggregationMode getBicsType()
        {
            return bicsType;
        }

        public PolyExceptionAggregationType getPolyType()
        {
            return polyType;
        }

        /// <summary>
        /// Compares by reference and returns the first match, or null when no entry carries that
        /// mode. For example, of(DataCell.AggregationMode.COUNT) walks past SUM, AVERAGE and
        /// COUNT_DISTINCT and returns COUNT_ALL. Each call copies the array through values().
        /// </summary>
        public static MokuExceptionAggregationType of(DataCell.AggregationMode bicsType)
        {
            foreach (MokuExceptionAggregationType type in values())
            {
                if (type.bicsType == bicsType) return type;
            }
            return null;
        }

        /// <summary>
        /// Runs the same search keyed on the other side, so
        /// of(PolyExceptionAggregationType.COUNT_ALL) also returns COUNT_ALL, and a type with no
        /// entry yields null.
        /// </summary>
        public static MokuExceptionAggregationType of(PolyExceptionAggregationType polyType)
        {
            foreach (MokuExceptionAggregationType type in values())
            {
                if (type.polyType == polyType) return type;
            }
            return null;
        }

        public static MokuExceptionAggregationType valueOf(String s)
        {
            // Delegates to java.lang.Enum.valueOf, which matches the declared name such as "MAX",
            // not either mapped value.
            return (MokuExceptionAggregationType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuExceptionAggregationType).TypeHandle), s);
        }

        public static MokuExceptionAggregationType SUM { get; private set; }

        public static MokuExceptionAggregationType AVERAGE { get; private set; }

        public static MokuExceptionAggregationType COUNT_DISTINCT { get; private set; }

        public static MokuExceptionAggregationType COUNT_ALL { get; private set; }

        public static MokuExceptionAggregationType MAX { get; private set; }

        public static MokuExceptionAggregationType MIN { get; private set; }

        public static MokuExceptionAggregationType DEVIATION { get; private set; }

        public static MokuExceptionAggregationType VARIANCE { get; private set; }

        public static MokuExceptionAggregationType FIRST { get; private set; }

        public static MokuExceptionAggregationType LAST { get; private set; }

        private static MokuExceptionAggregationType[] enumValues;

        private readonly DataCell.AggregationMode bicsType;

        private readonly PolyExceptionAggregationType polyType;
    }
}
