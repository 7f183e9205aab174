/*
 * Defines a Java-style enum with two constants, SUFFIX and PREFIX, each created once by the static
 * constructor and exposed through upper-case properties. values returns a copy of the master array
 * and valueOf finds a constant by its exact name, while a numeric enum mirrors the ordinals.
 */
namespace dramevel.ip.bi.bics.poly.api.types {
    using System;

    using java;

    using ikvm.runtime;

    using IKVM.Attributes;
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyUnitPosition;>;")]
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
    public sealed class PolyUnitPosition : java.lang.Enum {
        /// <summary>
        /// Declared prefix first, but the static constructor gives suffix the lower ordinal; the
        /// declaration order here has no effect.
        /// </summary>
        internal static PolyUnitPosition prefix;
        internal static PolyUnitPosition suffix;
        /// <summary>
        /// Master array in ordinal order, SUFFIX then PREFIX.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
        private static PolyUnitPosition[] allValues;
        /// <summary>
        /// Has no body; calling it runs the static constructor first, so both constants exist
        /// afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized() {
        }
        public static PolyUnitPosition PREFIX {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get {
                return prefix;
            }
        }
        public static PolyUnitPosition SUFFIX {
            [IKVM.Attributes.HideFromJavaAttribute]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get {
                return suffix;
            }
        }
        /// <summary>
        /// Only the static constructor calls this, so the two constants are the only instances.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(3)]
        private PolyUnitPosition(string name, int ordinal) : base(name, ordinal) {
            GC.KeepAlive(this);
        }
        /// <summary>
        /// SUFFIX is created first and gets ordinal 0, and PREFIX gets ordinal 1. Ordinal order is
        /// what values returns and what compareTo uses, so SUFFIX sorts before PREFIX.
        /// </summary>
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 146, 112, 16 })]
        static PolyUnitPosition() {
            suffix = new PolyUnitPosition("SUFFIX", 0);
            prefix = new PolyUnitPosition("PREFIX", 1);
            allValues = new PolyUnitPosition[]{SUFFIX, PREFIX};
        }
        /// <summary>
        /// Returns a fresh two-element copy each time, so changing the result leaves allValues
        /// untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        public static PolyUnitPosition[] values() {
            PolyUnitPosition[] source = allValues;
            PolyUnitPosition[] sourceArray = source;
            int copyOfStart = 0;
            int pNewValue = sourceArray.Length;
            PolyUnitPosition[] copy = new PolyUnitPosition[pNewValue];
            PolyUnitPosition[] rv = copy;
            Array.Copy(source, copyOfStart, copy, 0, pNewValue);
            return rv;
        }
        /// <summary>
        /// Takes the constant name as written: valueOf("PREFIX") works, while valueOf("prefix")
        /// throws IllegalArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        public static PolyUnitPosition valueOf(string s) {
            return (PolyUnitPosition)( (java.lang.Object)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(PolyUnitPosition).TypeHandle), s) );
        }
        /// <summary>
        /// Values match the ordinals, SUFFIX 0 and PREFIX 1.
        /// </summary>
        [Serializable]
        [HideFromJava]
        public enum __Enum {
            SUFFIX = 0,
            PREFIX = 1
        }
    }

}
