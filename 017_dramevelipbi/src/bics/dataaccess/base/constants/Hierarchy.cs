/*
 * Defines two sets of named constants used with hierarchies, each a sealed subclass of Constant
 * whose fixed instances are created in a static constructor. Each instance adds itself to its own
 * class's sorted name-to-instance map as it is constructed, and both lookup by name and listing of
 * all constants read from that map. DrillState also carries a byte code that can be read back and
 * turned into an instance again. The outer class has only an empty constructor.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using Constant = dramevel.ip.bi.@base.constants.Constant;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
    using Map = java.util.Map;

    public class Hierarchy : java.lang.Object
    {
        [LineNumberTable(13)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Hierarchy()
        {
        }

        /// <summary>
        /// Two result-set selection modes, SELECTED_NODES and INCLUDE_ANCESTORS, each registered
        /// under its name string.
        /// </summary>
        [SourceFile("Hierarchy.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        public sealed class ResultSetSelectionMode : Constant
        {
            internal static ResultSetSelectionMode selectedNodes;
            internal static ResultSetSelectionMode includeAncestors;
            /// <summary>
            /// Name-to-instance registry filled by the constructor; because it is a TreeMap, its
            /// keys stay in string order, and getAllConstants returns the constants in that order.
            /// </summary>
            [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Hierarchy$ResultSetSelectionMode;>;")]
            private static Map instances;

            [LineNumberTable(new byte[]
            {
                62, 239, 71, 143
            })]
            static ResultSetSelectionMode()
            {
                // Creating each instance is what registers it, so get and getAllConstants see only
                // the instances created here.
                selectedNodes = new ResultSetSelectionMode("SELECTED_NODES");
                includeAncestors = new ResultSetSelectionMode("INCLUDE_ANCESTORS");
            }

            [LineNumberTable(new byte[]
            {
                79, 105, 106, 159, 3, 109
            })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ResultSetSelectionMode(string name)
                : base(name)
            {
                // The map is created on the first construction because nothing sets it before the
                // static constructor builds the first instance.
                if (instances == null)
                {
                    instances = new java.util.TreeMap();
                }
                instances.put((object) name, (object) this);
            }

            public static ResultSetSelectionMode SELECTED_NODES
            {
                [HideFromJava]
                get
                {
                    return selectedNodes;
                }
            }

            public static ResultSetSelectionMode INCLUDE_ANCESTORS
            {
                [HideFromJava]
                get
                {
                    return includeAncestors;
                }
            }

            [LineNumberTable(143)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static new ResultSetSelectionMode get(string name)
            {
                // Returns null for a name that was never registered in this class's map.
                return (ResultSetSelectionMode) instances.get((object) name);
            }

            [LineNumberTable(152)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public new static ResultSetSelectionMode[] getAllConstants()
            {
                // Values come out in key order, so the array holds INCLUDE_ANCESTORS then
                // SELECTED_NODES. Passing an array of exactly the right size lets toArray fill it
                // and return it with the element type.
                return (ResultSetSelectionMode[]) instances.values().toArray((object[]) new ResultSetSelectionMode[instances.size()]);
            }
        }

        [SourceFile("Hierarchy.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        public sealed class DrillState : Constant
        {
            internal static DrillState leaf;
            internal static DrillState expanded;
            internal static DrillState collapsed;
            internal static DrillState drillDown;
            /// <summary>
            /// Numeric code fixed per instance: EXPANDED 0, COLLAPSED 1, LEAF 2, DRILL_DOWN 3.
            /// get(byte) maps these values back through its switch, not through the registry.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Final)] private byte code;
            [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Hierarchy$DrillState;>;")]
            private static Map instances;

            [LineNumberTable(new byte[]
            {
                159, 164, 176, 240, 70, 176, 144
            })]
            static DrillState()
            {
                // Each name must stay distinct, since a repeated name would replace the earlier
                // entry in the registry.
                expanded = new DrillState("EXPANDED", (byte) 0);
                collapsed = new DrillState("COLLAPSED", (byte) 1);
                leaf = new DrillState("LEAF", 2);
                drillDown = new DrillState("DRILL_DOWN", 3);
            }

            public static DrillState LEAF
            {
                [HideFromJava]
                get
                {
                    return leaf;
                }
            }

            public static DrillState EXPANDED
            {
                [HideFromJava]
                get
                {
                    return expanded;
                }
            }

            public static DrillState COLLAPSED
            {
                [HideFromJava]
                get
                {
                    return collapsed;
                }
            }

            public static DrillState DRILL_DOWN
            {
                [HideFromJava]
                get
                {
                    return drillDown;
                }
            }

            [LineNumberTable(68)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static new DrillState get(string name)
            {
                return (DrillState) instances.get((object) name);
            }

            public byte getCode()
            {
                return code;
            }

            [LineNumberTable(new byte[]
            {
                159, 123, 132, 155, 134, 134, 134, 134
            })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static DrillState get(byte code)
            {
                // The cast to sbyte turns codes above 127 negative, so a code of 200 is reported
                // as -56 in the exception message.
                int i = (sbyte) code;
                switch (i)
                {
                    case 2:
                        return LEAF;
                    case 0:
                        return EXPANDED;
                    case 1:
                        return COLLAPSED;
                    case 3:
                        return DRILL_DOWN;
                }
                
                // Codes outside 0 to 3 throw instead of returning null, unlike get(string).
                throw new java.lang.IllegalArgumentException("Code unknown: " + i);
            }

            [LineNumberTable(new byte[]
            {
                159, 131, 68, 105, 103, 106, 159, 3, 109
            })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DrillState(string name, byte code)
                : base(name)
            {
                this.code = code;
                if (instances == null)
                {
                    instances = new java.util.TreeMap();
                }
                instances.put((object) name, (object) this);
            }

            [LineNumberTable(99)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public new static DrillState[] getAllConstants()
            {
                // An empty array makes toArray allocate one of the right length and type. Entries
                // are ordered by name: COLLAPSED, DRILL_DOWN, EXPANDED, LEAF.
                return (DrillState[])
                        instances.values().toArray((object[])new DrillState[0]);
            }
        }
    }
}
