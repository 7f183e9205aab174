/*
 * Defines thirteen member kinds as singleton constants. Each carries a result flag, a node flag, a
 * single-member flag, a display-text-only flag and an integer sort order. Every constructor call
 * also registers the new instance by name in one shared map. That map is what lets get(name) find
 * a kind by its string and lets getAllConstants list them. Because kinds are singletons, reference
 * comparison is enough to tell them apart, and isArtificial relies on that.
 */
using java.util;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
    public sealed class MemberType : Constant
    {
        internal static MemberType formula;
        internal static MemberType restriction;
        internal static MemberType memberExits;
        internal static MemberType singleMemberExit;
        internal static MemberType member;
        internal static MemberType literalMember;
        internal static MemberType hierarchyNode;
        internal static MemberType serverBasedFormula;
        internal static MemberType resultMember;
        internal static MemberType variableMember;
        internal static MemberType conditionResult;
        internal static MemberType conditionOthersResult;
        internal static MemberType foldedMember;
        private readonly bool node;
        private readonly bool result;
        private readonly int sortOrder;
        private readonly bool singleMember;
        private readonly bool onlyDisplayText;
        /// <summary>
        /// Shared name registry, filled by the private constructor while the static constructor
        /// runs.
        /// </summary>
        private static Map instances;

        public static MemberType get(string name)
        {
            // Looks up the registered name and casts it, returning null when no kind was
            // registered under that string.
            return (MemberType)instances.get(name);
        }

        public bool isNode()
        {
            return this.node;
        }

        public static MemberType FORMULA { get { return formula; } }
        public static MemberType RESTRICTION { get { return restriction; } }
        public static MemberType MEMBER_EXITS { get { return memberExits; } }
        public static MemberType SINGLE_MEMBER_EXIT { get { return singleMemberExit; } }
        public static MemberType MEMBER { get { return member; } }
        public static MemberType LITERAL_MEMBER { get { return literalMember; } }

        public bool isArtificial()
        {
            // Returns false for node kinds and for MEMBER and SERVER_BASED_FORMULA, and true for
            // every other kind. For example, FORMULA is not a node and is neither of those two, so
            // it is artificial. HIERARCHY_NODE is a node, so it is not.
            return this.node || (object)this == (object)MEMBER || (object)this == (object)SERVER_BASED_FORMULA ? false : true;
        }

        public bool isResult()
        {
            return this.result;
        }

        public bool isSingleMember()
        {
            return this.singleMember;
        }

        public static MemberType HIERARCHY_NODE { get { return hierarchyNode; } }
        public static MemberType SERVER_BASED_FORMULA { get { return serverBasedFormula; } }
        public static MemberType RESULT { get { return resultMember; } }
        public static MemberType VARIABLE_MEMBER { get { return variableMember; } }
        public static MemberType CONDITION_RESULT { get { return conditionResult; } }
        public static MemberType CONDITION_OTHERS_RESULT { get { return conditionOthersResult; } }

        /// <summary>
        /// Parameters come in the order result, node, singleMember, onlyDisplayText, sortOrder.
        /// Swapping the first two booleans in a call would silently turn a result kind into a node
        /// kind.
        /// </summary>
        private MemberType(string name, bool result, bool node, bool singleMember, bool onlyDisplayText, int sortOrder) : base(name)
        {
            this.node = node;
            this.result = result;
            this.sortOrder = sortOrder;
            this.singleMember = singleMember;
            this.onlyDisplayText = onlyDisplayText;
            // The map is created by the first registration because no field initializer sets it
            // before the static constructor starts building instances.
            if (instances == null)
            {
                instances = new TreeMap();
            }

            // A second kind with the same name would replace the earlier entry, leaving only the
            // later one reachable through get.
            instances.put(name, this);
        }

        public static MemberType FOLDED_MEMBER { get { return foldedMember; } }

        static MemberType()
        {
            // Sort orders are not unique. FORMULA, RESTRICTION and SERVER_BASED_FORMULA share 4,
            // MEMBER and FOLDED_MEMBER share 3, and RESULT and VARIABLE_MEMBER share 12.
            member = new MemberType("MEMBER", false, false, true, false, 3);
            singleMemberExit = new MemberType("SINGLE_MEMBER_EXIT", false, false, true, false, 1);
            // Registered under "MEMBERS_EXIT", so get("MEMBERS_EXIT") returns the MEMBER_EXITS
            // property value, while get("MEMBER_EXITS") returns null.
            memberExits = new MemberType("MEMBERS_EXIT", false, false, false, false, 2);
            literalMember = new MemberType("LITERAL_MEMBER", false, false, false, false, 5);
            formula = new MemberType("FORMULA", false, false, true, false, 4);
            restriction = new MemberType("RESTRICTION", false, false, true, false, 4);
            serverBasedFormula = new MemberType("SERVER_BASED_FORMULA", false, false, true, false, 4);
            hierarchyNode = new MemberType("HIERARCHY_NODE", false, true, false, false, 6);
            // The three result kinds are the only ones with both result and onlyDisplayText set.
            resultMember = new MemberType("RESULT", true, false, false, true, 12);
            conditionResult = new MemberType("CONDITION_RESULT", true, false, false, true, 10);
            conditionOthersResult = new MemberType("CONDITION_OTHERS_RESULT", true, false, false, true, 11);
            variableMember = new MemberType("VARIABLE_MEMBER", false, false, false, false, 12);
            foldedMember = new MemberType("FOLDED_MEMBER", false, false, false, true, 3);
        }

        public bool isOnlyDisplayText()
        {
            return this.onlyDisplayText;
        }

        public int getSortOrder()
        {
            // Ties are possible, so ordering by this value alone does not give a unique order
            // between kinds.
            return this.sortOrder;
        }

        public static MemberType[] getAllConstants()
        {
            // A TreeMap iterates in ascending key order, so the array is alphabetical by
            // registered name rather than by sort order. For example, CONDITION_OTHERS_RESULT
            // comes before CONDITION_RESULT. The zero-length array only supplies the element type.
            return (MemberType[])instances.values().toArray(new MemberType[0]);
        }
    }
}
