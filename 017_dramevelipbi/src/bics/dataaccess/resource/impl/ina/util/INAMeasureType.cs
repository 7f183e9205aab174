/*
 * Java-style enumeration of three measure types, each carrying an integer inaValue besides its
 * name and ordinal. The static constructor builds FORMULA, SELECTION and BASE_MEASURE and stores
 * them in allValues. of maps an integer to its constant by scanning values(), while valueOf maps a
 * name through java.lang.Enum.
 */
using java;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util
{
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
    [IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/util/INAMeasureType;>;")]
    public sealed class INAMeasureType : java.lang.Enum
    {
        internal static INAMeasureType baseMeasure;
        internal static INAMeasureType formula;
        internal static INAMeasureType selection;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
        private static INAMeasureType[] allValues;
        /// <summary>
        /// Integer code matched by of, set from the third constructor argument. It equals the
        /// ordinal for all three constants, but of compares only this field.
        /// </summary>
        internal int inaValue;

        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 147, 113, 113, 241, 60 })]
        static INAMeasureType()
        {
            // Arguments are name, ordinal and inaValue, so FORMULA has ordinal 0 and inaValue 0.
            formula = new INAMeasureType("FORMULA", 0, 0);
            selection = new INAMeasureType("SELECTION", 1, 1);
            baseMeasure = new INAMeasureType("BASE_MEASURE", 2, 2);
            allValues = new INAMeasureType[3] { formula, selection, baseMeasure };
        }

        /// <summary>
        /// Scans the constants in ordinal order and returns the first whose inaValue equals the
        /// argument; for example, of(1) returns SELECTION. A code no constant carries, such as
        /// of(5), throws IllegalArgumentException with the message "5 is an invalid MeasureType".
        /// </summary>
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 158, 116, 108, 2, 232, 69 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static INAMeasureType of(int inaValue)
        {
            INAMeasureType[] measureTypes = values();
            for (int i = 0; i < measureTypes.Length; i++)
            {
                INAMeasureType measureType = measureTypes[i];
                if (measureType.inaValue == inaValue)
                {
                    return measureType;
                }
            }
            throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder(java.lang.String.valueOf(inaValue)).append(" is an invalid MeasureType").ToString()));
        }

        public static INAMeasureType BASE_MEASURE
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return baseMeasure;
            }
        }

        /// <summary>
        /// Private, so the three instances made by the static constructor are the only ones; c
        /// becomes inaValue.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 153, 106, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private INAMeasureType(string a, int b, int c)
            : base(a, b)
        {
            inaValue = c;
            global::System.GC.KeepAlive(this);
        }

        public static INAMeasureType FORMULA
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return formula;
            }
        }

        public static INAMeasureType SELECTION
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return selection;
            }
        }

        /// <summary>
        /// Returns a new three-element copy on each call, so callers, including of, cannot change
        /// allValues.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static INAMeasureType[] values()
        {
            INAMeasureType[] copy = new INAMeasureType[allValues.Length];
            java.lang.System2.arraycopy(allValues, 0, copy, 0, copy.Length);
            return copy;
        }

        /// <summary>
        /// Resolves by exact name such as "BASE_MEASURE"; an unknown name throws
        /// IllegalArgumentException. Integer codes go through of instead.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static INAMeasureType valueOf(string s)
        {
            return (INAMeasureType)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(INAMeasureType).TypeHandle), s);
        }

        /// <summary>
        /// Numbers equal the ordinals; they match inaValue only because the static constructor
        /// passes the same number for both.
        /// </summary>
        [global::System.Serializable]
        [IKVM.Attributes.HideFromJava]
        public enum __Enum : int
        {
            FORMULA = 0,
            SELECTION = 1,
            BASE_MEASURE = 2,
        }
    }
}
