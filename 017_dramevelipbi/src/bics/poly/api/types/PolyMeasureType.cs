/*
 * Defines a two-value enumeration, PreExistingMeasure and RuntimeMeasure, built on java.lang.Enum.
 * The static constructor creates both instances and the values array once. The properties return
 * those shared instances, so they can be compared by identity. values() and valueOf(string) give
 * the usual enum listing and name lookup.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.api.types
{
    [Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyMeasureType;>;")]
    public sealed class PolyMeasureType : java.lang.Enum
    {
        internal static PolyMeasureType runtimeMeasure;

        internal static PolyMeasureType preExistingMeasure;

        /// <summary>
        /// Holds all constants in ordinal order. values() returns a copy of it.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static PolyMeasureType[] enumValues;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(3)]
        private PolyMeasureType(string name, int ordinal)
            : base(name, ordinal)
        {
            GC.KeepAlive(this);
        }

        public static PolyMeasureType RuntimeMeasure
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return runtimeMeasure;
            }
        }

        public static PolyMeasureType PreExistingMeasure
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return preExistingMeasure;
            }
        }

        /// <summary>
        /// Ordinals follow the order of creation: PreExistingMeasure is 0 and RuntimeMeasure is 1.
        /// The array is built last, since its entries come from properties that read the fields
        /// just set.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 146, 112, 16 })]
        static PolyMeasureType()
        {
            preExistingMeasure = new PolyMeasureType("PreExistingMeasure", 0);
            runtimeMeasure = new PolyMeasureType("RuntimeMeasure", 1);
            enumValues = new PolyMeasureType[2]
            {
                PreExistingMeasure,
                RuntimeMeasure
            };
        }

        /// <summary>
        /// Copies the array, so changes to the returned array do not reach later callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static PolyMeasureType[] values()
        {
            PolyMeasureType[] array = enumValues;
            PolyMeasureType[] array2 = array;
            int start = 0;
            int length;
            PolyMeasureType[] array3 = new PolyMeasureType[length = array2.Length];
          
            System2.arraycopy(array, start, array3, 0, length);
          
            return array3;
        }

        /// <summary>
        /// Matches the exact constant name: "RuntimeMeasure" works, but "runtimeMeasure" throws
        /// IllegalArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static PolyMeasureType valueOf(string text)
        {
            return (PolyMeasureType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyMeasureType).TypeHandle), text);
        }
    }
}
