/*
 * Defines a fixed set of six measure properties, each pairing a constant name and position with a
 * text key read through getKey. The static constructor builds every instance once and then gathers
 * them, in declaration order, into the array that values copies. valueOf looks an instance up by
 * constant name through the base enum class. The nested __Enum repeats the same names with the
 * same ordinals.
 */
namespace dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type
{
    using global::System;

    [IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/internal/reqresp/type/InaMeasurePropertyType;>;")]
    public sealed class InaMeasurePropertyType : 
        global::java.lang.Enum
    {

        /// <summary>
        /// Ordinals here match the index passed for each instance in the static constructor, e.g.
        /// FRAC_DIGITS is 2 in both; adding a property means keeping the two in step.
        /// </summary>
        [global::System.Serializable]
        [IKVM.Attributes.HideFromJava]
        public enum __Enum : int
        {
            DIMENSION_NAME = 0,
            MEMBER_NAME = 1,
            FRAC_DIGITS = 2,
            SEMANTIC_TYPE = 3,
            AGGREGATION = 4,
            NUMERIC_SHIFT = 5,
        }

        /// <summary>
        /// Backing fields for the public properties below, assigned once in the static constructor.
        /// </summary>
        internal static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType memberName;

        internal static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType semanticType;

        internal static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType numericShift;

        internal static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType fracDigits;

        internal static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType dimensionName;

        internal static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType aggregation;

        /// <summary>
        /// Master array in ordinal order; only copies of it leave the class through values.
        /// </summary>
        private static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType[] allValues;

        /// <summary>
        /// Text key for the property, such as "SemanticType" for SEMANTIC_TYPE; it differs from the
        /// constant name passed to the base class.
        /// </summary>
        private readonly global::System.String key;

        static InaMeasurePropertyType()
        {
            // Instances are created in ordinal order 0 to 5, each with its constant name, position
            // and key.
            InaMeasurePropertyType.dimensionName = new global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType("DIMENSION_NAME", 0, "Dimension");
            InaMeasurePropertyType.memberName = new global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType("MEMBER_NAME", 1, "Member");
            InaMeasurePropertyType.fracDigits = new global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType("FRAC_DIGITS", 2, "FracDigits");
            InaMeasurePropertyType.semanticType = new global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType("SEMANTIC_TYPE", 3, "SemanticType");
            InaMeasurePropertyType.aggregation = new global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType("AGGREGATION", 4, "Aggregation");
            InaMeasurePropertyType.numericShift = new global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType("NUMERIC_SHIFT", 5, "NumericShift");
            // This line must stay after the assignments: the array is filled by reading the
            // properties, which return the backing fields, so moving it earlier would store nulls.
            InaMeasurePropertyType.allValues = new global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType[]{DIMENSION_NAME, MEMBER_NAME, FRAC_DIGITS, SEMANTIC_TYPE, AGGREGATION, NUMERIC_SHIFT};
        }

        public static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType MEMBER_NAME
        {
            [IKVM.Attributes.HideFromJava]
            get { return memberName; }
        }

        public static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType SEMANTIC_TYPE
        {
            [IKVM.Attributes.HideFromJava]
            get { return semanticType; }
        }

        public static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType NUMERIC_SHIFT
        {
            [IKVM.Attributes.HideFromJava]
            get { return numericShift; }
        }

        public static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType FRAC_DIGITS
        {
            [IKVM.Attributes.HideFromJava]
            get { return fracDigits; }
        }

        public static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType DIMENSION_NAME
        {
            [IKVM.Attributes.HideFromJava]
            get { return dimensionName; }
        }

        public static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType AGGREGATION
        {
            [IKVM.Attributes.HideFromJava]
            get { return aggregation; }
        }

        /// <summary>
        /// Name and index go to the base enum, which supplies name and ordinal; only the key is
        /// kept here, e.g. ("AGGREGATION", 4, "Aggregation") stores "Aggregation".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private InaMeasurePropertyType(global::System.String name, global::System.Int32 index, global::System.String parValue)
            : base(name, index)
        {
            this.key = parValue;
        }

        /// <summary>
        /// Returns the stored key, so NUMERIC_SHIFT gives "NumericShift".
        /// </summary>
        public global::System.String getKey()
        {
            return this.key;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType[] values()
        {
            // A fresh clone is returned on every call, so a caller that overwrites entries cannot
            // change the order or contents seen by later callers.
            global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType[] valuesCopy = global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType.allValues;
            valuesCopy = ((global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType[])valuesCopy.Clone());
            return valuesCopy;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType valueOf(global::System.String name)
        {
            // Matches the constant name, not the key: "MEMBER_NAME" finds the instance but
            // "Member" does not; java.lang.Enum.valueOf throws IllegalArgumentException when no
            // constant has that name.
            return (global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType).TypeHandle), name);
        }
    }
}
