/*
 * Defines the two table-design anchor kinds, vertical separator and horizontal separator, as a
 * Java-style enum with ordinals 0 and 1. The static constructor creates both constants and the
 * ordered array behind values. valueOf resolves a constant by its exact name.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using ikvm.runtime;

namespace dramevel.ip.bi.bicsmodules.tabledesign.util
{
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bicsmodules/tabledesign/util/TdAnchorType;>;")]
    public sealed class TdAnchorType : java.lang.Enum
    {
        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            /// <summary>
            /// Ordinal 0; the order here matches the order that values returns.
            /// </summary>
            VERTICAL_SEPARATOR,
            HORIZONTAL_SEPARATOR,
        }

        [LineNumberTable(new byte[] { 159, 146, 112, 16 })]
        static TdAnchorType()
        {
            // Both constants exist before any property getter or values call can read them.
            verticalSeparator = new TdAnchorType("VERTICAL_SEPARATOR", 0);
            horizontalSeparator = new TdAnchorType("HORIZONTAL_SEPARATOR", 1);
            // Declaration order is kept, so values returns vertical before horizontal.
            allValues = new TdAnchorType[] {
            VERTICAL_SEPARATOR,
            HORIZONTAL_SEPARATOR
        };
        }

        [LineNumberTable(3)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TdAnchorType(string name, int index) : base(name, index)
        {
            GC.KeepAlive(this);
        }

        public static TdAnchorType VERTICAL_SEPARATOR
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get { return verticalSeparator; }
        }

        public static TdAnchorType HORIZONTAL_SEPARATOR
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get { return horizontalSeparator; }
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TdAnchorType[] values()
        {
            TdAnchorType[] array = allValues;
            // A fresh array on each call keeps callers from altering the shared array.
            TdAnchorType[] copy = new TdAnchorType[array.Length];
            System2.arraycopy(array, 0, copy, 0, array.Length);
            return copy;
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TdAnchorType valueOf(string s)
        {
            // Names must match exactly, such as HORIZONTAL_SEPARATOR; any other name raises
            // IllegalArgumentException.
            return (TdAnchorType)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(TdAnchorType).TypeHandle), s);
        }

        /// <summary>
        /// Backing field for VERTICAL_SEPARATOR, set by the static constructor.
        /// </summary>
        internal static TdAnchorType verticalSeparator;

        /// <summary>
        /// Backing field for HORIZONTAL_SEPARATOR, set by the static constructor.
        /// </summary>
        internal static TdAnchorType horizontalSeparator;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static TdAnchorType[] allValues;
    }
}
