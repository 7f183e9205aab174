/*
 * Defines the four ways two queries can be blended, as a Java-style enum in which each constant is
 * a single instance created once in the static constructor with a name and an ordinal. The static
 * properties hand out those instances, values() returns them in ordinal order, and valueOf() looks
 * one up by name through java.lang.Enum.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using ikvm.runtime;
using IKVM.Attributes;
using Enum = java.lang.Enum;

namespace dramevel.ip.bi.bics.poly.api.types
{
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyQueryBlendType;>;")]
    public sealed class PolyQueryBlendType : Enum
    {
        [LineNumberTable(new byte[]
        {
            159,
            146,
            112,
            112,
            112,
            240,
            60
        })]
        static PolyQueryBlendType()
        {
            // The four instances must be assigned before allValues is built below, because the
            // array is filled through the properties, which read these fields; building the array
            // first would store nulls.
            PolyQueryBlendType.leftOuter = new PolyQueryBlendType("LEFT_OUTER", 0);
            PolyQueryBlendType.fullOuter = new PolyQueryBlendType("FULL_OUTER", 1);
            PolyQueryBlendType.inner = new PolyQueryBlendType("INNER", 2);
            PolyQueryBlendType.exception = new PolyQueryBlendType("EXCEPTION", 3);
            // Array order matches the ordinals 0 to 3, and this is the order values() returns.
            PolyQueryBlendType.allValues = new PolyQueryBlendType[]
            {
                PolyQueryBlendType.LEFT_OUTER,
                PolyQueryBlendType.FULL_OUTER,
                PolyQueryBlendType.INNER,
                PolyQueryBlendType.EXCEPTION
            };	
        }

        [LineNumberTable(3)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PolyQueryBlendType(string @string, int value) : base(@string, value)
        {
            GC.KeepAlive(this);
        }

        public static PolyQueryBlendType LEFT_OUTER
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return PolyQueryBlendType.leftOuter;
            }
        }

        public static PolyQueryBlendType FULL_OUTER
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return PolyQueryBlendType.fullOuter;
            }
        }

        public static PolyQueryBlendType INNER
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return PolyQueryBlendType.inner;
            }
        }

        public static PolyQueryBlendType EXCEPTION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return PolyQueryBlendType.exception;
            }
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyQueryBlendType[] values()
        {
            PolyQueryBlendType[] source = PolyQueryBlendType.allValues;
            // A copy is returned, so a caller that writes into the result, for example setting
            // element 0 to null, cannot change allValues or what later callers see.
            PolyQueryBlendType[] copy = new PolyQueryBlendType[source.Length];
            System2.arraycopy(source, 0, copy, 0, source.Length);
            return copy;
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyQueryBlendType valueOf(string s)
        {
            // Lookup matches the name given to the constructor, such as "FULL_OUTER";
            // java.lang.Enum.valueOf throws IllegalArgumentException when no constant has that
            // name.
            Class enumClass = Util.getClassFromTypeHandle(typeof(PolyQueryBlendType).TypeHandle);
            object value = Enum.valueOf(enumClass, s);
            return (PolyQueryBlendType)value;
        }

        [Serializable]
        [HideFromJava]
		public enum __Enum : int
		{
			LEFT_OUTER,
			FULL_OUTER,
			INNER,
			EXCEPTION
		}

        /// <summary>
        /// Backing field for LEFT_OUTER, assigned once in the static constructor like the other
        /// three below.
        /// </summary>
        internal static PolyQueryBlendType leftOuter;

        internal static PolyQueryBlendType fullOuter;

        internal static PolyQueryBlendType inner;

        internal static PolyQueryBlendType exception;

        [Modifiers(Modifiers.Synthetic | Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static PolyQueryBlendType[] allValues;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void dah()
        {
        }
    }
}
