/*
 * Maps the numeric aggregation codes used by Ina to DataCell.AggregationMode values through a
 * Java-style enum class. The static constructor creates eight constants, each with a name, an
 * ordinal, a paired mode and a numeric code, and stores them in ordinal order in a private array.
 * values returns a copy of that array, and of scans it for a matching code, falling back to
 * UNKNOWN. valueOf resolves a constant by its exact name, and __Enum mirrors the same eight names
 * in ordinal order.
 */
using IKVM.Attributes;
using java.lang.reflect;
using System;
using System.Runtime.CompilerServices;
using java;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util
{
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/util/InaAggregationMode;>;")]
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    public sealed class InaAggregationMode : java.lang.Enum
    {
        /// <summary>
        /// These backing fields are assigned once in the static constructor; the public properties
        /// only return them.
        /// </summary>
        internal static InaAggregationMode sumMode;
        internal static InaAggregationMode countMode;
        internal static InaAggregationMode minimumMode;
        internal static InaAggregationMode maximumMode;
        internal static InaAggregationMode averageMode;
        internal static InaAggregationMode varMode;
        internal static InaAggregationMode stdMode;
        internal static InaAggregationMode unknownMode;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static InaAggregationMode[] enumValues;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode bicsAggregationMode;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int inaAggregationCode;

        [LineNumberTable(new byte[] {
            159, 162, 106, 103, 104
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private InaAggregationMode(string name, int ordinal, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode bicsAggregationMode, int inaAggregationCode)
            : base(name, ordinal)
        {
            this.bicsAggregationMode = bicsAggregationMode;
            this.inaAggregationCode = inaAggregationCode;
            GC.KeepAlive(this);
        }

        public static InaAggregationMode SUM
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return sumMode;
            }
        }

        public static InaAggregationMode COUNT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return countMode;
            }
        }

        public static InaAggregationMode MINIMUM
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return minimumMode;
            }
        }

        public static InaAggregationMode MAXIMUM
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return maximumMode;
            }
        }

        public static InaAggregationMode AVERAGE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return averageMode;
            }
        }

        public static InaAggregationMode VAR
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return varMode;
            }
        }

        public static InaAggregationMode STD
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return stdMode;
            }
        }

        public static InaAggregationMode UNKNOWN
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return unknownMode;
            }
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static InaAggregationMode[] values()
        {
            InaAggregationMode[] source = enumValues;
            int length = source.Length;
            // A fresh array is allocated on every call, including every call to of.
            InaAggregationMode[] copy = new InaAggregationMode[length];
            java.lang.System2.arraycopy(source, 0, copy, 0, length);
            return copy;
        }

        [LineNumberTable(new byte[] {
            159, 149, 118, 118, 118, 118, 118, 118, 118, 246,
            55
        })]
        static InaAggregationMode()
        {
            // Ordinals must match the positions in enumValues and in __Enum; the codes run from 1
            // for SUM to 7 for STD.
            sumMode = new InaAggregationMode("SUM", 0, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.SUM, 1);
            countMode = new InaAggregationMode("COUNT", 1, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.COUNT, 2);
            minimumMode = new InaAggregationMode("MINIMUM", 2, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.MIN, 3);
            maximumMode = new InaAggregationMode("MAXIMUM", 3, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.MAX, 4);
            averageMode = new InaAggregationMode("AVERAGE", 4, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.AVERAGE, 5);
            varMode = new InaAggregationMode("VAR", 5, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.VARIANCE, 6);
            stdMode = new InaAggregationMode("STD", 6, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.DEVIATION, 7);
            // Because UNKNOWN carries code 0, of(0) returns it through a direct match, while an
            // unlisted code such as 9 reaches it through the fallback.
            unknownMode = new InaAggregationMode("UNKNOWN", 7, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.UNKNOWN, 0);
            enumValues = new InaAggregationMode[8]
            {
                sumMode,
                countMode,
                minimumMode,
                maximumMode,
                averageMode,
                varMode,
                stdMode,
                unknownMode
            };
        }

        [LineNumberTable(new byte[] {
            159, 168, 116, 108, 2, 232, 69
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static InaAggregationMode of(int inaAggregationCode)
        {
            // A linear scan in ordinal order. For example, of(3) returns MINIMUM, whose
            // getBicsAggregationMode gives DataCell.AggregationMode.MIN.
            foreach (InaAggregationMode inaAggregationMode in values())
            {
                if (inaAggregationMode.inaAggregationCode == inaAggregationCode)
                {
                    return inaAggregationMode;
                }
            }
            // Any code that no constant carries, including negative ones, ends up here instead of
            // raising an error.
            return UNKNOWN;
        }

        public dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getBicsAggregationMode()
        {
            return bicsAggregationMode;
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static InaAggregationMode valueOf(string s)
        {
            // The name must equal a constant name exactly, such as "SUM"; Java's Enum.valueOf
            // throws IllegalArgumentException for any other string.
            return (InaAggregationMode)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaAggregationMode).TypeHandle), s);
        }

        /// <summary>
        /// Lists the same eight names in ordinal order; any new constant must be added here, in the
        /// static constructor and in enumValues at the same position.
        /// </summary>
        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            SUM,
            COUNT,
            MINIMUM,
            MAXIMUM,
            AVERAGE,
            VAR,
            STD,
            UNKNOWN
        }
    }
}
