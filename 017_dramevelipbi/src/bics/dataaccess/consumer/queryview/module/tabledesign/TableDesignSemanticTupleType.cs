/*
 * Defines a closed enumeration of four table-design tuple types, built the way java.lang.Enum
 * expects. The static constructor creates each constant with its name and ordinal 0 to 3, then
 * records them in VALUES in ordinal order. values() and valueOf give the usual enum lookups, the
 * static properties expose the constants, and __Enum mirrors the same ordinals as a .NET enum.
 */
using System;

using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.io;
using java.nio;
using java.util;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TableDesignSemanticTupleType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Enum | Modifiers.Final)]
    public sealed class TableDesignSemanticTupleType : java.lang.Enum
    {
		[LineNumberTable((ushort)3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TableDesignSemanticTupleType(string name, int ordinal) : base(name, ordinal)
        {
        }
		
		[LineNumberTable(new byte[]{159, 146, 235, 72, 133, 235, 71, 133, 235, 72, 133, 235, 71, 229, 27})]
        static TableDesignSemanticTupleType()
        {
            // The ordinals 0 to 3 given here must match the numbers in __Enum, and their order
            // must match the order used for VALUES below.
            tupleCombinationNaturalConsecutive = new TableDesignSemanticTupleType("TUPLE_COMBINATION_NATURAL_CONSECUTIVE", 0);
            tupleCombinationConsecutive = new TableDesignSemanticTupleType("TUPLE_COMBINATION_CONSECUTIVE", 1);
            tupleCombinationExact = new TableDesignSemanticTupleType("TUPLE_COMBINATION_EXACT", 2);
            tupleCombination = new TableDesignSemanticTupleType("TUPLE_COMBINATION", 3);
            // VALUES lists the constants in ordinal order, so values()[2] is
            // TUPLE_COMBINATION_EXACT.
            VALUES = new TableDesignSemanticTupleType[]{tupleCombinationNaturalConsecutive, tupleCombinationConsecutive, tupleCombinationExact, tupleCombination};
        }
		
		[LineNumberTable((ushort)1)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static TableDesignSemanticTupleType[] values()
		{
            // A clone is returned so that callers cannot reorder or overwrite the shared VALUES
            // array.
            return (TableDesignSemanticTupleType[]) VALUES.Clone();
        }
		
		[LineNumberTable((ushort)1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TableDesignSemanticTupleType valueOf(string s)
        {
            // Lookup is by exact constant name through java.lang.Enum.valueOf. For example
            // "TUPLE_COMBINATION" yields the constant with ordinal 3, while a name that matches no
            // constant throws IllegalArgumentException.
            return (TableDesignSemanticTupleType) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TableDesignSemanticTupleType).TypeHandle), s);
        }

        public static TableDesignSemanticTupleType TUPLE_COMBINATION_NATURAL_CONSECUTIVE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
            get
            {
                return tupleCombinationNaturalConsecutive;
            }
        }

        public static TableDesignSemanticTupleType TUPLE_COMBINATION_CONSECUTIVE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
            get
            {
                return tupleCombinationConsecutive;
            }
        }

        public static TableDesignSemanticTupleType TUPLE_COMBINATION_EXACT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
            get
            {
                return tupleCombinationExact;
            }
        }

        public static TableDesignSemanticTupleType TUPLE_COMBINATION
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
            get
            {
                return tupleCombination;
            }
        }
		
		/// <summary>
		/// Each numeric value equals the ordinal passed to the matching constructor call, so a new
		/// constant has to be added in both places with the same number.
		/// </summary>
		[HideFromJava, Serializable]
		public enum __Enum : int {
			TUPLE_COMBINATION_NATURAL_CONSECUTIVE = 0,
			TUPLE_COMBINATION_CONSECUTIVE = 1,
			TUPLE_COMBINATION_EXACT = 2,
			TUPLE_COMBINATION = 3,
		}

        /// <summary>
        /// These static fields are not readonly. They are set once in the static constructor and
        /// read through the properties above.
        /// </summary>
        internal static TableDesignSemanticTupleType tupleCombinationNaturalConsecutive;

        internal static TableDesignSemanticTupleType tupleCombinationConsecutive;

        internal static TableDesignSemanticTupleType tupleCombinationExact;

        internal static TableDesignSemanticTupleType tupleCombination;
		
		/// <summary>
		/// Backing array for values(). It is never handed out directly.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static TableDesignSemanticTupleType[] VALUES;
    }
}
