/*
 * Maps filter operators between three vocabularies. Each MokuFilterOperator constant carries an
 * IPolyFilterOperator, a NumberOperator and a Selection.RangeOperator, and the last two may be
 * null. The static constructor builds twelve constants in ordinal order and then the allValues
 * array, which values() hands out as copies. The three of() overloads turn an operator from one
 * vocabulary into a constant by scanning values() for the first reference match, and the getters
 * turn it back. Converting between vocabularies is therefore of() followed by a getter. A value
 * that no constant carries makes of() throw IllegalArgumentException.
 */
namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator
{
    using java.lang;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.poly.api.types;
    using IKVM.Attributes;
    using System;
    using System.Runtime.CompilerServices;
    using Enum = java.lang.Enum;

    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/conn/request/filter/operator/MokuFilterOperator;>;")]
    public sealed class MokuFilterOperator : Enum
    {
        /// <summary>
        /// Each field holds one constant, assigned in the static constructor; the properties below
        /// only return them.
        /// </summary>
        internal static MokuFilterOperator between;
        internal static MokuFilterOperator bottom;
        internal static MokuFilterOperator containsPattern;
        internal static MokuFilterOperator equal;
        internal static MokuFilterOperator greaterEqual;
        internal static MokuFilterOperator greaterThan;
        internal static MokuFilterOperator lessEqual;
        internal static MokuFilterOperator lessThan;
        internal static MokuFilterOperator notBetween;
        internal static MokuFilterOperator notContainsPattern;
        internal static MokuFilterOperator notEqual;
        internal static MokuFilterOperator top;
        /// <summary>
        /// Holds every constant in ordinal order. It is never handed out directly, only copied by
        /// values().
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static MokuFilterOperator[] allValues;
        /// <summary>
        /// Set for every constant built here, so of(IPolyFilterOperator) can reach any of the
        /// twelve.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IPolyFilterOperator polyFilterOperator;
        /// <summary>
        /// Null for CONTAINS_PATTERN and NOT_CONTAINS_PATTERN. TOP and BOTTOM hold the
        /// Condition.ConditionOperator constants TOP_COUNT and BOTTOM_COUNT rather than
        /// NumberOperator members.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private NumberOperator numberOperator;
        /// <summary>
        /// Null for TOP, BOTTOM and NOT_CONTAINS_PATTERN, which therefore have no range form.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator rangeOperator;

        /// <summary>
        /// Empty; calling it only makes sure the static constructor has run and the constants
        /// exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void initialize()
        {
        }

        /// <summary>
        /// Linear scan in ordinal order using reference equality; the first match wins. A null
        /// argument does not throw: it returns CONTAINS_PATTERN, the first constant at ordinal 10
        /// whose numberOperator is null. Passing ConditionOperator.TOP_COUNT returns TOP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            18, 0x74, 0x6c, 2, 0xe8, 0x45
         })]
        public static MokuFilterOperator of(NumberOperator numberOperator)
        {
            MokuFilterOperator[] localArray;
            // values() allocates a fresh copy, so each lookup allocates one twelve-element array.
            int count = (localArray = values()).Length;
            for (int i = 0; i < count; i++)
            {
                MokuFilterOperator operator2 = localArray[i];
                if (operator2.numberOperator == numberOperator)
                {
                    return operator2;
                }
            }
            // Reached only when no constant carries the given operator; the exception has no
            // message.
            throw Throwable.__unmap(new IllegalArgumentException());
        }

        /// <summary>
        /// Returns a new array on each call, so callers cannot reorder or overwrite allValues. The
        /// copy holds the twelve constants in ordinal order.
        /// </summary>
        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
        public static MokuFilterOperator[] values()
        {
            MokuFilterOperator[] sourceArray = allValues;
            int length = sourceArray.Length;
            MokuFilterOperator[] destinationArray = new MokuFilterOperator[length];
            System2.arraycopy(sourceArray, 0, destinationArray, 0, length);
            return destinationArray;
        }

        public static MokuFilterOperator BETWEEN
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), HideFromJava]
            get
            {
                return between;
            }
        }

        public static MokuFilterOperator BOTTOM
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), HideFromJava]
            get
            {
                return bottom;
            }
        }

        public static MokuFilterOperator CONTAINS_PATTERN
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), HideFromJava]
            get
            {
                return containsPattern;
            }
        }

        public static MokuFilterOperator EQUAL
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), HideFromJava]
            get
            {
                return equal;
            }
        }

        public static MokuFilterOperator GREATER_EQUAL
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), HideFromJava]
            get
            {
                return greaterEqual;
            }
        }

        public static MokuFilterOperator GREATER_THAN
        {
            [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
            get
            {
                return greaterThan;
            }
        }

        public static MokuFilterOperator LESS_EQUAL
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), HideFromJava]
            get
            {
                return lessEqual;
            }
        }

        public static MokuFilterOperator LESS_THAN
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), HideFromJava]
            get
            {
                return lessThan;
            }
        }

        public static MokuFilterOperator NOT_BETWEEN
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), HideFromJava]
            get
            {
                return notBetween;
            }
        }

        public static MokuFilterOperator NOT_CONTAINS_PATTERN
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), HideFromJava]
            get
            {
                return notContainsPattern;
            }
        }

        public static MokuFilterOperator NOT_EQUAL
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), HideFromJava]
            get
            {
                return notEqual;
            }
        }

        public static MokuFilterOperator TOP
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), HideFromJava]
            get
            {
                return top;
            }
        }
        /// <summary>
        /// Reverse of of(IPolyFilterOperator); it returns the same instance the static constructor
        /// stored.
        /// </summary>
        public IPolyFilterOperator getPolyFilterOperator()
        {
            return this.polyFilterOperator;
        }

        /// <summary>
        /// Same scan as the other overloads, matched on rangeOperator. TOP comes first and has no
        /// range operator, so a null argument returns TOP instead of throwing. For example,
        /// RangeOperator.LESS_EQUAL is found at ordinal 7 and returns LESS_EQUAL.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            9, 0x74, 0x6c, 2, 0xe8, 0x45
         })]
        public static MokuFilterOperator of(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator rangeOperator)
        {
            MokuFilterOperator[] localArray;
            int count = (localArray = values()).Length;
            for (int i = 0; i < count; i++)
            {
                MokuFilterOperator operator2 = localArray[i];
                if (operator2.rangeOperator == rangeOperator)
                {
                    return operator2;
                }
            }
            throw Throwable.__unmap(new IllegalArgumentException());
        }

        /// <summary>
        /// Matches by reference, so the argument must be the very instance used in the static
        /// constructor. For example, PolyFilterPatternOperator.EXCLUDE_PATTERN returns
        /// NOT_CONTAINS_PATTERN. This is the only overload that can reach NOT_CONTAINS_PATTERN,
        /// because a null search on the other two fields stops at an earlier constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            0, 0x74, 0x6c, 2, 0xe8, 0x45
         })]
        public static MokuFilterOperator of(IPolyFilterOperator filterOperator)
        {
            MokuFilterOperator[] localArray;
            int count = (localArray = values()).Length;
            for (int i = 0; i < count; i++)
            {
                MokuFilterOperator operator2 = localArray[i];
                if (operator2.polyFilterOperator == filterOperator)
                {
                    return operator2;
                }
            }
            throw Throwable.__unmap(new IllegalArgumentException());
        }
        /// <summary>
        /// Reverse of of(NumberOperator); callers must handle null for the two pattern constants.
        /// </summary>
        public NumberOperator getNumberOperator()
        {
            return this.numberOperator;
        }

        /// <summary>
        /// Private, so the twelve constants are the only instances. The Enum base keeps name and
        /// ordinal, which valueOf and values order rely on.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/bics/poly/api/types/IPolyFilterOperator;Lcom/sap/ip/bi/bics/dataaccess/base/constants/NumberOperator;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Selection$RangeOperator;)V")]
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            0x9f, 0xad, 0x6a, 0x67, 0x68, 0x68
         })]
        private MokuFilterOperator(string name, int ordinal, IPolyFilterOperator polyFilterOperator, NumberOperator numberOperator, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator rangeOperator) : base(name, ordinal)
        {
            this.polyFilterOperator = polyFilterOperator;
            this.numberOperator = numberOperator;
            this.rangeOperator = rangeOperator;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The ordinals passed here match each constant's position in allValues and in __Enum; keep
        /// all three in step when adding or reordering a constant.
        /// </summary>
        [LineNumberTable(new byte[] { 
            0x9f, 0x9a, 0x7b, 0x7b, 0x7f, 0, 0x7f, 0, 0x7f, 0, 0x7f, 0, 0x7f, 0, 0x7f, 0, 0x7f, 0, 0x7f, 1, 
            0x7c, 0xf8, 0x34
         })]
        static MokuFilterOperator()
        {
            top = new MokuFilterOperator("TOP", 0, PolyFilterCompareOperator.TOP, dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionOperator.TOP_COUNT, null);
            bottom = new MokuFilterOperator("BOTTOM", 1, PolyFilterCompareOperator.BOTTOM, dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionOperator.BOTTOM_COUNT, null);
            between = new MokuFilterOperator("BETWEEN", 2, PolyFilterRangeOperator.BETWEEN, NumberOperator.BETWEEN, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN);
            notBetween = new MokuFilterOperator("NOT_BETWEEN", 3, PolyFilterRangeOperator.NOT_BETWEEN, NumberOperator.NOT_BETWEEN, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_BETWEEN);
            equal = new MokuFilterOperator("EQUAL", 4, PolyFilterCompareOperator.EQUAL, NumberOperator.EQUAL, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL);
            notEqual = new MokuFilterOperator("NOT_EQUAL", 5, PolyFilterCompareOperator.NOT_EQUAL, NumberOperator.NOT_EQUAL, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.NOT_EQUAL);
            lessThan = new MokuFilterOperator("LESS_THAN", 6, PolyFilterCompareOperator.LESS_THAN, NumberOperator.LESS_THAN, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_THAN);
            lessEqual = new MokuFilterOperator("LESS_EQUAL", 7, PolyFilterCompareOperator.LESS_EQUAL, NumberOperator.LESS_EQUAL, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.LESS_EQUAL);
            greaterThan = new MokuFilterOperator("GREATER_THAN", 8, PolyFilterCompareOperator.GREATER_THAN, NumberOperator.GREATER_THAN, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_THAN);
            greaterEqual = new MokuFilterOperator("GREATER_EQUAL", 9, PolyFilterCompareOperator.GREATER_EQUAL, NumberOperator.GREATER_EQUAL, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.GREATER_EQUAL);
            containsPattern = new MokuFilterOperator("CONTAINS_PATTERN", 10, PolyFilterPatternOperator.PATTERN, null, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN);
            notContainsPattern = new MokuFilterOperator("NOT_CONTAINS_PATTERN", 11, PolyFilterPatternOperator.EXCLUDE_PATTERN, null, null);
            // Built last, after every field is assigned, so it contains no nulls.
            allValues = new MokuFilterOperator[] { top, bottom, between, notBetween, equal, notEqual, lessThan, lessEqual, greaterThan, greaterEqual, containsPattern, notContainsPattern };
        }
        /// <summary>
        /// Reverse of of(RangeOperator); returns null for TOP, BOTTOM and NOT_CONTAINS_PATTERN.
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator getRangeOperator()
        {
            return this.rangeOperator;
        }

        /// <summary>
        /// Resolves the constant name such as "LESS_THAN", not a poly or range operator; an unknown
        /// name throws.
        /// </summary>
        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
        public static MokuFilterOperator valueOf(string name)
        {
            return (MokuFilterOperator) Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuFilterOperator).TypeHandle), name);
        }

        /// <summary>
        /// Lists the constant names in the same ordinal order as allValues.
        /// </summary>
        [Serializable, HideFromJava]
        public enum __Enum
        {
            TOP, BOTTOM, BETWEEN, NOT_BETWEEN, EQUAL, NOT_EQUAL, LESS_THAN, LESS_EQUAL, GREATER_THAN, GREATER_EQUAL, CONTAINS_PATTERN, NOT_CONTAINS_PATTERN
        }
    }
}
