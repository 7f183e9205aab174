/*
 * Java-style enum of seven aggregation kinds, each tying together one DataCell.AggregationMode,
 * one PolyExceptionAggregationType and one PolyDataCellAggregationType so code can translate
 * between the three. The static constructor creates the constants, then the values array, then a
 * list of their AggregationMode values. The two of overloads search that array in ordinal order
 * and return the first constant whose field is the very same object as the argument. A
 * PolyExceptionAggregationType is only read from a constant; no overload searches by it.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.type
{
    public sealed class MokuAggregationType : global::java.lang.Enum
    {
        /// <summary>
        /// Stores the three mapped values. The name and ordinal go to java.lang.Enum and must match
        /// the constant's position in enumValues and its value in the __Enum mirror.
        /// </summary>
        private MokuAggregationType(string name, int ordinal, global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode bicsAggregation, global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType polyExceptionAggregation, global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType polyMeasureAggregationType) :
            base(name, ordinal)
        {
            this.polyExceptionAggregation = polyExceptionAggregation;
            this.bicsAggregation = bicsAggregation;
            this.polyMeasureAggregationType = polyMeasureAggregationType;
        }

        static MokuAggregationType()
        {
            sum = new MokuAggregationType("SUM", 0,
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.SUM,
                global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.SUM,
                global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType.SUM);
            average = new MokuAggregationType("AVERAGE", 1,
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.AVERAGE,
                global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.AVERAGE,
                global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType.AVERAGE);
            countDistinct = new MokuAggregationType("COUNT_DISTINCT", 2,
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.COUNT_DISTINCT,
                global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.COUNT_DISTINCT,
                global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType.COUNT_DISTINCT);
            // The name here differs from the mapped AggregationMode: COUNT_ALL maps to
            // AggregationMode.COUNT, while the two other types use COUNT_ALL.
            countAll = new MokuAggregationType("COUNT_ALL", 3,
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.COUNT,
                global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.COUNT_ALL,
                global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType.COUNT_ALL);
            min = new MokuAggregationType("MIN", 4,
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.MIN,
                global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.MIN,
                global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType.MIN);
            max = new MokuAggregationType("MAX", 5,
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.MAX,
                global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.MAX,
                global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType.MAX);
            unknown = new MokuAggregationType("UNKNOWN", 6,
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.UNKNOWN,
                global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.UNKNOWN,
                global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType.UNKNOWN);
            // Built through the properties, which read the fields just assigned above, so this
            // must come after all seven constants exist or the array would hold nulls.
            enumValues = new MokuAggregationType[]
                             {
                                 SUM, AVERAGE, COUNT_DISTINCT, COUNT_ALL, MIN, MAX, UNKNOWN
                             };
            // Filled by walking values() in ordinal order, so the list has seven entries, from SUM
            // first to UNKNOWN last, with UNKNOWN included.
            supportedBicsAggregations = new global::java.util.ArrayList();
            foreach (MokuAggregationType aggregationType in values())
            {
                supportedBicsAggregations.add(aggregationType.bicsAggregation);
            }
        }

        public static MokuAggregationType SUM { get { return sum; } }

        public static MokuAggregationType AVERAGE { get { return average; } }

        public static MokuAggregationType COUNT_DISTINCT { get { return countDistinct; } }

        public static MokuAggregationType COUNT_ALL { get { return countAll; } }

        public static MokuAggregationType MIN { get { return min; } }

        public static MokuAggregationType MAX { get { return max; } }

        public static MokuAggregationType UNKNOWN { get { return unknown; } }

        public global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType getPolyMeasureAggregation()
        {
            return polyMeasureAggregationType;
        }

        public global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getBicsAggregation()
        {
            return bicsAggregation;
        }

        public global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType getPolyExceptionAggregation()
        {
            return polyExceptionAggregation;
        }

        /// <summary>
        /// Returns the shared list itself rather than a copy, unlike values(), so any change made
        /// through the result is seen by every later caller.
        /// </summary>
        public static global::java.util.List getSupportedBicsaggregations()
        {
            return supportedBicsAggregations;
        }

        /// <summary>
        /// Linear search over a fresh copy of the constants using reference equality. Example:
        /// of(AggregationMode.COUNT) passes SUM, AVERAGE and COUNT_DISTINCT and returns COUNT_ALL;
        /// an argument that matches no constant yields null.
        /// </summary>
        public static MokuAggregationType of(global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode bicsAggregation)
        {
            foreach (MokuAggregationType aggregationType in values())
            {
                if (object.ReferenceEquals(aggregationType.bicsAggregation, bicsAggregation))
                {
                    return aggregationType;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search keyed on the PolyDataCellAggregationType. For example,
        /// PolyDataCellAggregationType.MIN returns MIN at ordinal 4, and no match gives null.
        /// </summary>
        public static MokuAggregationType of(global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType measureAggregationType)
        {
            foreach (MokuAggregationType aggregationType in values())
            {
                if (object.ReferenceEquals(aggregationType.polyMeasureAggregationType, measureAggregationType))
                {
                    return aggregationType;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies the array on each call, so callers may change the result without affecting
        /// enumValues; each lookup through the of methods pays for this copy.
        /// </summary>
        public static MokuAggregationType[] values()
        {
            MokuAggregationType[] result = new MokuAggregationType[enumValues.Length];
            global::java.lang.System2.arraycopy(enumValues, 0, result, 0, result.Length);
            return result;
        }

        /// <summary>
        /// Resolves a constant by its declared name, such as "COUNT_ALL", through
        /// java.lang.Enum.valueOf.
        /// </summary>
        public static MokuAggregationType valueOf(string @string)
        {
            return (MokuAggregationType)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuAggregationType).TypeHandle), @string);
        }

        private static MokuAggregationType sum;
        private static MokuAggregationType average;
        private static MokuAggregationType countDistinct;
        private static MokuAggregationType countAll;
        private static MokuAggregationType min;
        private static MokuAggregationType max;
        private static MokuAggregationType unknown;
        private static MokuAggregationType[] enumValues;

        private static global::java.util.List supportedBicsAggregations;

        private readonly global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode bicsAggregation;
        private readonly global::dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType polyExceptionAggregation;
        private readonly global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType polyMeasureAggregationType;

        /// <summary>
        /// Plain .NET mirror of the constants, with each value equal to the ordinal passed to the
        /// constructor.
        /// </summary>
        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            SUM = 0,
            AVERAGE = 1,
            COUNT_DISTINCT = 2,
            COUNT_ALL = 3,
            MIN = 4,
            MAX = 5,
            UNKNOWN = 6
        }
    }
}
