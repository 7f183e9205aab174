/*
 * Defines three sets of named constants nested in Condition: drill contexts, condition states and
 * condition operators. Each set builds its fixed instances in its static constructor. Each private
 * constructor registers the new instance in that set's own TreeMap, keyed by the name passed in,
 * and creates the map on first use. get looks a name up in that map and getAllConstants returns
 * the map's values, so both depend on the static constructor having run. ConditionOperator extends
 * NumberOperator, falls back to the base lookup for names it does not hold, and pairs each top
 * operator with its bottom counterpart when reversing.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
    /// <summary>
    /// Serves only as the container for the nested constant types and has no fields or behavior of
    /// its own.
    /// </summary>
    public class Condition : Object
    {
        [IKVM.Attributes.LineNumberTable(14)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Condition()
        {
        }

        [IKVM.Attributes.SourceFile("Condition.java")]
        [IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public sealed class DrillContext : dramevel.ip.bi.@base.constants.Constant
        {
            internal static DrillContext eachIndependent;
            internal static DrillContext detailsOnRows;
            internal static DrillContext detailsOnColumns;
            internal static DrillContext characteristics;
            internal static DrillContext allCombined;

            [IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Condition$DrillContext;>;")]
            private static Map instances;

            [IKVM.Attributes.LineNumberTable(new byte[] { 52, 105, 106, 159, 3, 109 })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private DrillContext(string n) : base(n)
            {
                // Only the static constructor calls this constructor, and the map is still null on
                // its first call, so the first instance creates the map.
                if (instances == null)
                {
                    instances = new TreeMap();
                }
                // A repeated name would replace the earlier entry, leaving only the later instance
                // reachable through get.
                instances.put(n, this);
            }

            public static DrillContext EACH_INDEPENDENT
            {
                [IKVM.Attributes.HideFromJava]
                get { return eachIndependent; }
            }

            public static DrillContext DETAILS_ON_ROWS
            {
                [IKVM.Attributes.HideFromJava]
                get { return detailsOnRows; }
            }

            public static DrillContext DETAILS_ON_COLUMNS
            {
                [IKVM.Attributes.HideFromJava]
                get { return detailsOnColumns; }
            }

            public static DrillContext CHARACTERISTICS
            {
                [IKVM.Attributes.HideFromJava]
                get { return characteristics; }
            }

            public static DrillContext ALL_COMBINED
            {
                [IKVM.Attributes.HideFromJava]
                get { return allCombined; }
            }

            [IKVM.Attributes.LineNumberTable(new byte[] { 30, 175, 175, 175, 175, 143 })]
            static DrillContext()
            {
                // Each construction both assigns the backing field and registers the instance
                // under the given name. This first key is INDEPENDENT, not EACH_INDEPENDENT, so
                // INDEPENDENT is the name get accepts for this constant.
                eachIndependent = new DrillContext("INDEPENDENT");
                detailsOnRows = new DrillContext("DETAILS_ON_ROWS");
                detailsOnColumns = new DrillContext("DETAILS_ON_COLUMNS");
                characteristics = new DrillContext("CHARACTERISTICS");
                allCombined = new DrillContext("ALL_COMBINED");
            }

            [IKVM.Attributes.LineNumberTable(116)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static DrillContext get(string name)
            {
                // Returns null for a name that was never registered, and names must match exactly,
                // case included.
                return (DrillContext)instances.get(name);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTable(125)]
            public static DrillContext[] getAllConstants()
            {
                // Builds a new array on each call, ordered by name as ALL_COMBINED,
                // CHARACTERISTICS, DETAILS_ON_COLUMNS, DETAILS_ON_ROWS, INDEPENDENT.
                return (DrillContext[])instances.values().toArray(new DrillContext[0]);
            }
        }

        [IKVM.Attributes.SourceFile("Condition.java")]
        [IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public sealed class ConditionState : dramevel.ip.bi.@base.constants.Constant
        {
            internal static ConditionState active;
            internal static ConditionState complexity;
            internal static ConditionState listGeometry;
            internal static ConditionState competition;
            internal static ConditionState inactive;
            internal static ConditionState incomplete;

            [IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Condition$ConditionState;>;")]
            private static Map instances;

            public static ConditionState ACTIVE
            {
                [IKVM.Attributes.HideFromJava]
                get { return active; }
            }

            public static ConditionState COMPLEXITY
            {
                [IKVM.Attributes.HideFromJava]
                get { return complexity; }
            }

            public static ConditionState LIST_GEOMETRY
            {
                [IKVM.Attributes.HideFromJava]
                get { return listGeometry; }
            }

            public static ConditionState COMPETITION
            {
                [IKVM.Attributes.HideFromJava]
                get { return competition; }
            }

            public static ConditionState INACTIVE
            {
                [IKVM.Attributes.HideFromJava]
                get { return inactive; }
            }

            public static ConditionState INCOMPLETE
            {
                [IKVM.Attributes.HideFromJava]
                get { return incomplete; }
            }

            [IKVM.Attributes.LineNumberTable(new byte[] { 159, 189, 105, 106, 159, 3, 109 })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private ConditionState(string n) : base(n)
            {
                if (instances == null)
                {
                    instances = new TreeMap();
                }
                instances.put(n, this);
            }

            [IKVM.Attributes.LineNumberTable(new byte[] { 159, 164, 175, 175, 175, 175, 175, 143 })]
            static ConditionState()
            {
                active = new ConditionState("ACTIVE");
                inactive = new ConditionState("INACTIVE");
                // LIST_GEOMETRY is registered under GEOMETRY, so get("GEOMETRY") returns it and
                // get("LIST_GEOMETRY") returns null.
                listGeometry = new ConditionState("GEOMETRY");
                competition = new ConditionState("COMPETITION");
                incomplete = new ConditionState("INCOMPLETE");
                complexity = new ConditionState("COMPLEXITY");
            }

            [IKVM.Attributes.LineNumberTable(61)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ConditionState get(string name)
            {
                // Unregistered names yield null.
                return (ConditionState)instances.get(name);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTable(70)]
            public static ConditionState[] getAllConstants()
            {
                // Ordered by name as ACTIVE, COMPETITION, COMPLEXITY, GEOMETRY, INACTIVE,
                // INCOMPLETE, regardless of the order in which the static constructor created
                // them.
                return (ConditionState[])instances.values().toArray(new ConditionState[0]);
            }
        }

        [IKVM.Attributes.SourceFile("Condition.java")]
        [IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public sealed class ConditionOperator : NumberOperator
        {
            internal static ConditionOperator topCount;
            internal static ConditionOperator bottomCount;
            internal static ConditionOperator topPercentage;
            internal static ConditionOperator topSum;
            internal static ConditionOperator bottomPercentage;
            internal static ConditionOperator bottomSum;

            [IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Condition$ConditionOperator;>;")]
            private static Map instances;

            public static ConditionOperator TOP_COUNT
            {
                [IKVM.Attributes.HideFromJava]
                get { return topCount; }
            }

            public static ConditionOperator BOTTOM_COUNT
            {
                [IKVM.Attributes.HideFromJava]
                get { return bottomCount; }
            }

            public static ConditionOperator TOP_PERCENTAGE
            {
                [IKVM.Attributes.HideFromJava]
                get { return topPercentage; }
            }

            public static ConditionOperator TOP_SUM
            {
                [IKVM.Attributes.HideFromJava]
                get { return topSum; }
            }

            public static ConditionOperator BOTTOM_PERCENTAGE
            {
                [IKVM.Attributes.HideFromJava]
                get { return bottomPercentage; }
            }

            public static ConditionOperator BOTTOM_SUM
            {
                [IKVM.Attributes.HideFromJava]
                get { return bottomSum; }
            }

            [IKVM.Attributes.LineNumberTable(new byte[] { 160, 69, 113, 102, 135 })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static new NumberOperator get(string name)
            {
                // Checks this type's six names first and asks NumberOperator.get only on a miss,
                // so a name present in both places resolves to the ConditionOperator. For example,
                // get("TOP_COUNT") returns TOP_COUNT, while any other name gets whatever
                // NumberOperator.get returns.
                NumberOperator numberOperator = (NumberOperator)instances.get(name);
                if (numberOperator == null)
                {
                    numberOperator = NumberOperator.get(name);
                }

                return numberOperator;
            }

            [IKVM.Attributes.LineNumberTable(new byte[] { 121, 107, 106, 159, 3, 109 })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private ConditionOperator(string n, int b) : base(n, b, false)
            {
                // Same lazy map creation as in the other constant types. n and b go to the base
                // constructor along with false, and every constant here passes 1 for b.
                if (instances == null)
                {
                    instances = new TreeMap();
                }
                instances.put(n, this);
            }

            [IKVM.Attributes.LineNumberTable(new byte[] { 159, 108, 69, 240, 69, 240, 69, 240, 69, 240, 69, 240, 69, 144 })]
            static ConditionOperator()
            {
                // Forces NumberOperator's static initialization to run before the six instances
                // below are created.
                NumberOperator.classStaticInitializer();
                topCount = new ConditionOperator("TOP_COUNT", 1);
                bottomCount = new ConditionOperator("BOTTOM_COUNT", 1);
                topSum = new ConditionOperator("TOP_SUM", 1);
                bottomSum = new ConditionOperator("BOTTOM_SUM", 1);
                topPercentage = new ConditionOperator("TOP_PERCENTAGE", 1);
                bottomPercentage = new ConditionOperator("BOTTOM_PERCENTAGE", 1);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTable(196)]
            public static new NumberOperator[] getAllConstants()
            {
                // Returns only the six operators registered here, in the name order BOTTOM_COUNT,
                // BOTTOM_PERCENTAGE, BOTTOM_SUM, TOP_COUNT, TOP_PERCENTAGE, TOP_SUM. Constants
                // that belong only to NumberOperator are not included.
                return (NumberOperator[])instances.values().toArray(new NumberOperator[0]);
            }

            [IKVM.Attributes.LineNumberTable(new byte[] { 160, 90, 103, 102, 107, 102, 112, 102, 112, 102, 112, 102, 112, 102, 112, 166 })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override NumberOperator getReverseOperator()
            {
                // The base class answer takes precedence, and the top/bottom pairing below is used
                // only when that answer is null.
                NumberOperator numberOperator = base.getReverseOperator();
                if (numberOperator == null)
                {
                    // Each of the six constants maps to its counterpart with top and bottom
                    // swapped, so reversing twice returns the starting constant, for example
                    // TOP_SUM to BOTTOM_SUM and back to TOP_SUM.
                    if (this == TOP_COUNT)
                    {
                        numberOperator = BOTTOM_COUNT;
                    }
                    else if (this == TOP_PERCENTAGE)
                    {
                        numberOperator = BOTTOM_PERCENTAGE;
                    }
                    else if (this == TOP_SUM)
                    {
                        numberOperator = BOTTOM_SUM;
                    }
                    else if (this == BOTTOM_COUNT)
                    {
                        numberOperator = TOP_COUNT;
                    }
                    else if (this == BOTTOM_PERCENTAGE)
                    {
                        numberOperator = TOP_PERCENTAGE;
                    }
                    else if (this == BOTTOM_SUM)
                    {
                        numberOperator = TOP_SUM;
                    }
                }

                return numberOperator;
            }
        }
    }
}
