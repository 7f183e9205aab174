/*
 * Defines a closed set of named selection capabilities as singleton instances of one sealed class,
 * each also reachable by a string constant. The static constructor creates the fifteen instances,
 * and each instance constructor registers itself in a shared sorted map keyed by its constant. get
 * reads that map to turn a constant string back into an instance, so get(constant) and the
 * matching static property yield the same object. The static properties are the public way to
 * reach the instances held in the internal fields.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.@base;

namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members
{
    public sealed class ProviderSelectionCapabilitiesCapability : CapabilityBase
    {
        /// <summary>
        /// The fields are assigned in the static constructor below, which C# runs before any
        /// property or get is first used, so the properties return the created instances.
        /// </summary>
        internal static ProviderSelectionCapabilitiesCapability multipleComponents;
        internal static ProviderSelectionCapabilitiesCapability singleMember;
        internal static ProviderSelectionCapabilitiesCapability node;
        internal static ProviderSelectionCapabilitiesCapability interval;
        internal static ProviderSelectionCapabilitiesCapability range;
        internal static ProviderSelectionCapabilitiesCapability excluding;
        internal static ProviderSelectionCapabilitiesCapability excludingNodes;
        internal static ProviderSelectionCapabilitiesCapability singleMemberLiterals;
        internal static ProviderSelectionCapabilitiesCapability pattern;
        internal static ProviderSelectionCapabilitiesCapability attributeMembers;
        internal static ProviderSelectionCapabilitiesCapability union;
        internal static ProviderSelectionCapabilitiesCapability intersect;
        internal static ProviderSelectionCapabilitiesCapability exit;
        internal static ProviderSelectionCapabilitiesCapability multipleHierarchies;
        internal static ProviderSelectionCapabilitiesCapability nodeCanBeUsedFlat;
        /// <summary>
        /// Keyed by the constant string, not by the field or property name; it has no initializer,
        /// so it stays null until the first instance constructor creates it.
        /// </summary>
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
        private static Map instances;

        /// <summary>
        /// Each property only returns its field; field names, property names and constant strings
        /// do not always match, which matters when calling get.
        /// </summary>
        public static ProviderSelectionCapabilitiesCapability MULTIPLE_COMPONENTS
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.multipleComponents;
            }
        }

        public static ProviderSelectionCapabilitiesCapability SINGLE_MEMBER
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.singleMember;
            }
        }

        public static ProviderSelectionCapabilitiesCapability NODE
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.node;
            }
        }

        public static ProviderSelectionCapabilitiesCapability INTERVAL
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.interval;
            }
        }

        public static ProviderSelectionCapabilitiesCapability RANGE
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.range;
            }
        }

        public static ProviderSelectionCapabilitiesCapability EXCLUDING
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.excluding;
            }
        }

        public static ProviderSelectionCapabilitiesCapability EXCLUDING_NODES
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.excludingNodes;
            }
        }

        public static ProviderSelectionCapabilitiesCapability SINGLE_MEMBER_LITERALS
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.singleMemberLiterals;
            }
        }

        public static ProviderSelectionCapabilitiesCapability PATTERN
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.pattern;
            }
        }

        public static ProviderSelectionCapabilitiesCapability ATTRIBUTE_MEMBERS
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.attributeMembers;
            }
        }

        public static ProviderSelectionCapabilitiesCapability UNION
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.union;
            }
        }

        public static ProviderSelectionCapabilitiesCapability INTERSECT
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.intersect;
            }
        }

        public static ProviderSelectionCapabilitiesCapability EXIT
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.exit;
            }
        }

        public static ProviderSelectionCapabilitiesCapability MULTIPLE_HIERARCHIES
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.multipleHierarchies;
            }
        }

        public static ProviderSelectionCapabilitiesCapability NODE_CAN_BE_USED_FLAT
        {
            [HideFromJava]
            get
            {
                return ProviderSelectionCapabilitiesCapability.nodeCanBeUsedFlat;
            }
        }

        /// <summary>
        /// Because the constructor is protected internal, code in this assembly can create further
        /// instances, and each one registers itself too. For a constant already in the map,
        /// TreeMap.put replaces the earlier entry, so get then returns the newer instance while the
        /// static property still holds the old one.
        /// </summary>
        [LineNumberTable(new byte[] { 16, 105, 106, 159, 3, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal ProviderSelectionCapabilitiesCapability(string constant) : base(constant)
        {
            // The map is created lazily here because its first use happens inside the static
            // constructor, through the first new instance; a TreeMap with natural ordering rejects
            // a null constant with a NullPointerException.
            if (ProviderSelectionCapabilitiesCapability.instances == null)
            {
                ProviderSelectionCapabilitiesCapability.instances = new TreeMap();
            }
            ProviderSelectionCapabilitiesCapability.instances.put(constant, this);
        }

        /// <summary>
        /// Looks up by constant string: get("SELECTION_NODE") returns NODE, while get("NODE") finds
        /// no key and returns null. A null name throws from the TreeMap.
        /// </summary>
        [LineNumberTable(80), MethodImpl(MethodImplOptions.NoInlining)]
        public static ProviderSelectionCapabilitiesCapability get(string name)
        {
            return (ProviderSelectionCapabilitiesCapability)ProviderSelectionCapabilitiesCapability.instances.get(name);
        }

        /// <summary>
        /// Creation order does not affect lookup, since the map is sorted by key and only read by
        /// key; each construction here also fills instances.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            159, 156, 175, 175, 175, 175, 175, 175, 
            175, 175, 175, 175, 175, 175, 175, 175, 
            143
        })]
        static ProviderSelectionCapabilitiesCapability()
        {
            singleMember = new ProviderSelectionCapabilitiesCapability("SELECTION_SINGLE_MEMBER");
            interval = new ProviderSelectionCapabilitiesCapability("SELECTION_INTERVAL");
            range = new ProviderSelectionCapabilitiesCapability("SELECTION_RANGE");
            pattern = new ProviderSelectionCapabilitiesCapability("SELECTION_PATTERN");
            excluding = new ProviderSelectionCapabilitiesCapability("SELECTION_EXCLUDING");
            multipleComponents = new ProviderSelectionCapabilitiesCapability("SELECTION_MULTIPLE_COMPONENTS");
            multipleHierarchies = new ProviderSelectionCapabilitiesCapability("SELECTION_MULTIPLE_HIERARCHIES");
            node = new ProviderSelectionCapabilitiesCapability("SELECTION_NODE");
            excludingNodes = new ProviderSelectionCapabilitiesCapability("SELECTION_EXCLUDING_NODES");
            attributeMembers = new ProviderSelectionCapabilitiesCapability("SELECTION_ATTRIBUTE_MEMBERS");
            // EXIT's constant has no SELECTION_ prefix, so get("SELECTION_EXIT") returns null.
            exit = new ProviderSelectionCapabilitiesCapability("EXIT");
            // The constant is singular, SELECTION_SINGLE_MEMBER_LITERAL, although the property is
            // SINGLE_MEMBER_LITERALS.
            singleMemberLiterals = new ProviderSelectionCapabilitiesCapability("SELECTION_SINGLE_MEMBER_LITERAL");
            intersect = new ProviderSelectionCapabilitiesCapability("SELECTION_INTERSECT");
            union = new ProviderSelectionCapabilitiesCapability("SELECTION_UNION");
            // NODE_CAN_BE_USED_FLAT is found only under SELECTION_HIERARCHY_NODE_USING_FLAT_MODE.
            nodeCanBeUsedFlat = new ProviderSelectionCapabilitiesCapability("SELECTION_HIERARCHY_NODE_USING_FLAT_MODE");
        }
    }
}
