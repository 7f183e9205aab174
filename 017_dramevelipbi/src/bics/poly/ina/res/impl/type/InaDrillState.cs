/*
 * Enumerates the three drill states of a hierarchy node, LEAF, COLLAPSED and EXPANDED, as a
 * java.lang.Enum subclass with ordinals 0 to 2. The static method of turns an integer drill code
 * into one of these values, while values and valueOf give the usual enum lookups by list and by
 * name. All three constants are created in the static constructor, which also fills the array that
 * values copies from.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
    [IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaDrillState;>;")]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
    public sealed class InaDrillState : java.lang.Enum
    {
        /// <summary>
        /// Each of these is assigned once in the static constructor and read through the LEAF,
        /// COLLAPSED and EXPANDED properties.
        /// </summary>
        static internal dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState leafState;
        
        static internal dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState collapsedState;
        
        static internal dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState expandedState;

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
        private static dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState[] allStates;
        
        public static dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState LEAF {
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            [IKVM.Attributes.HideFromJava]
            get {
                return leafState;
            }
        }

        /// <summary>
        /// The integer code is not the ordinal. For example, of(2) returns COLLAPSED, whose ordinal
        /// is 1, and of(3) returns EXPANDED, whose ordinal is 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {159, 151, 187, 166, 166, 134})]
        public static dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState of(int drillState) {
            switch (drillState)
            {
                // Codes 0 and 1 both give LEAF, so the result of of cannot tell which of the two
                // was passed.
                case 0:
                case 1:
                    return LEAF;
                case 2:
                    return COLLAPSED;
                case 3:
                    return EXPANDED;
                // Any other code, negative ones included, throws IllegalArgumentException rather
                // than returning null.
                default:
                    throw java.lang.Throwable.__unmap((System.Exception) new java.lang.IllegalArgumentException("Unknown Drill State"));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(3)]
        private InaDrillState(string name, int ordinal) : 
                base(name, ordinal) {
            System.GC.KeepAlive(this);
        }

        public static dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState COLLAPSED {
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            [IKVM.Attributes.HideFromJava]
            get {
                return collapsedState;
            }
        }

        public static dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState EXPANDED {
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            [IKVM.Attributes.HideFromJava]
            get {
                return expandedState;
            }
        }

        [IKVM.Attributes.LineNumberTable(new byte[] {159, 146, 112, 112, 240, 61})]
        static InaDrillState() {
            leafState = new dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState("LEAF", 0);
            collapsedState = new dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState("COLLAPSED", 1);
            expandedState = new dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState("EXPANDED", 2);
            // This array is built after the three fields are set because the getters read those
            // fields. If it were built earlier, the array would hold nulls.
            allStates = new dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState[] {LEAF, COLLAPSED, EXPANDED};
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
        public static dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState[] values() {
            // Each call returns a new array copied from allStates. A caller that writes into the
            // result therefore cannot change what later calls see.
            dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState[] array = allStates;
            dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState[] array1 = array;
            int i = 0;
            int j;
            dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState[] array2 = new dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState[j = array1.Length];
            dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState[] result = array2;
            java.lang.System2.arraycopy((object) array, i, (object) array2, 0, j);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
        public static dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState valueOf(string s) {
            // The name must match a declared constant exactly, such as EXPANDED.
            // java.lang.Enum.valueOf throws IllegalArgumentException for a name that matches none.
            return (dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState).TypeHandle), s);
        }
    }
}
