/*
 * Defines a Java-style enumeration of three result encodings, None, RunLength and DeltaRunLength,
 * with ordinals 0, 1 and 2. The static constructor creates the constants once and records them in
 * ordinal order. Static properties expose them, values hands out a fresh copy of that list, and
 * valueOf finds a constant by its exact name. The nested __Enum repeats the same names and numbers
 * as a plain .NET enum.
 */
namespace dramevel.ip.bi.bics.service.model.impl.response.encoding
{
    using global::System;
    using global::java;

    [IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/service/model/impl/response/encoding/ResultEnco" +
        "ding;>;")]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
    public sealed class ResultEncoding : global::java.lang.Enum
    {
        /// <summary>
        /// Backing fields for the three constants; the static constructor sets each of them once,
        /// and they are read through the matching properties.
        /// </summary>
        internal static ResultEncoding runLength;
        internal static ResultEncoding deltaRunLength;
        internal static ResultEncoding none;

        /// <summary>
        /// Master list in ordinal order; it is only ever copied, never returned itself.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
        private static ResultEncoding[] allValues;

        /// <summary>
        /// Returns a new array each call, so changing the result does not affect later calls; it
        /// always yields [None, RunLength, DeltaRunLength] with length 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
        public static global::dramevel.ip.bi.bics.service.model.impl.response.encoding.ResultEncoding[] values()
        {
            global::dramevel.ip.bi.bics.service.model.impl.response.encoding.ResultEncoding[] copy = new global::dramevel.ip.bi.bics.service.model.impl.response.encoding.ResultEncoding[allValues.Length];
            global::java.lang.System2.arraycopy(allValues, 0, copy, 0, allValues.Length);
            return copy;
        }

        /// <summary>
        /// Matches the exact, case-sensitive constant name, so "RunLength" returns RunLength while
        /// "runLength" matches nothing, and java.lang.Enum.valueOf throws IllegalArgumentException
        /// for such a name.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::dramevel.ip.bi.bics.service.model.impl.response.encoding.ResultEncoding valueOf(string s)
        {
            return (global::dramevel.ip.bi.bics.service.model.impl.response.encoding.ResultEncoding)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(ResultEncoding).TypeHandle), s);
        }
        /// <summary>
        /// Private, so only the static constructor can create constants; the name and ordinal go
        /// straight to the base enum.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ResultEncoding(string s, int i) : base((string)s, (int)i)
        {
            GC.KeepAlive(this);
        }

        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 146, 112, 112, 240, 61})]
        static ResultEncoding()
        {
            // The constants must exist before the array is built, because the initializer reads
            // them through the properties; building the array first would store nulls.
            none = new dramevel.ip.bi.bics.service.model.impl.response.encoding.ResultEncoding("None", 0);
            runLength = new dramevel.ip.bi.bics.service.model.impl.response.encoding.ResultEncoding("RunLength", 1);
            deltaRunLength = new dramevel.ip.bi.bics.service.model.impl.response.encoding.ResultEncoding("DeltaRunLength", 2);
            allValues = new global::dramevel.ip.bi.bics.service.model.impl.response.encoding.ResultEncoding[]
            {
                None,
                RunLength,
                DeltaRunLength
            };
        }

        public static ResultEncoding RunLength
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return runLength;
            }
        }
        public static ResultEncoding DeltaRunLength
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return deltaRunLength;
            }
        }
        public static ResultEncoding None
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return none;
            }
        }

        /// <summary>
        /// Numeric values equal the ordinals given in the static constructor; adding a constant
        /// means keeping both in step.
        /// </summary>
        [global::System.Serializable]
        [IKVM.Attributes.HideFromJava]
        public enum __Enum
        {
            None = 0,
            RunLength = 1,
            DeltaRunLength = 2
        }
    }
}
