/*
 * Defines groups of named constant objects for data-cell settings: calculation direction,
 * aggregation mode, result and detail calculation, zero presentation and disaggregation mode. Each
 * group is a sealed class derived from Constant that creates all of its instances in its static
 * constructor. Every group except DisAggregationMode has each new instance add itself to a
 * per-class TreeMap keyed by name. For those groups, get finds an instance from a string and
 * getAllConstants returns all of them sorted by name. Some groups also give each instance fixed
 * boolean flags that callers read through accessor methods.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.constants;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
    public sealed partial class DataCell : java.lang.Object
    {
        /// <summary>
        /// DataCell holds no state of its own and only groups the nested constant classes below.
        /// Callers reach them as DataCell.CalculationDirection and so on, without ever needing an
        /// instance of the outer class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(14)]
        public DataCell()
        {

        }

        /// <summary>
        /// Holds a closed set of three direction constants, each registered under its own name so
        /// it can be recovered from a string. The constructor is internal, so any code in the
        /// assembly that builds another instance also adds it to the same registry, under the name
        /// it passes.
        /// </summary>
        [SourceFile("DataCell.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        public sealed class CalculationDirection : Constant
        {
            /// <summary>
            /// Backing field for DEFAULT. This class has an explicit static constructor, so the
            /// runtime runs it before any static member is read, and the field is set by the time
            /// the property returns it.
            /// </summary>
            internal static CalculationDirection defaultDirection;

            /// <summary>
            /// Backing field for ROWS_AXIS, registered under the name ROWS_AXIS.
            /// </summary>
            internal static CalculationDirection rowsAxis;

            /// <summary>
            /// Backing field for COLUMNS_AXIS, registered under the name COLUMNS_AXIS.
            /// </summary>
            internal static CalculationDirection columnsAxis;

            /// <summary>
            /// Returns the same instance on every call, so two reads of DEFAULT compare equal even
            /// by reference.
            /// </summary>
            [HideFromJava]
            public static CalculationDirection DEFAULT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return defaultDirection;
                }
            }

            [HideFromJava]
            public static CalculationDirection ROWS_AXIS
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return rowsAxis;
                }
            }

            [HideFromJava]
            public static CalculationDirection COLUMNS_AXIS
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return columnsAxis;
                }
            }

            /// <summary>
            /// Name-to-instance registry shared by every CalculationDirection. The field has no
            /// initializer, so it starts null and the first constructor call creates it. As a
            /// TreeMap using natural string order, it fixes the order that getAllConstants returns.
            /// The attribute records its generic key and value types.
            /// </summary>
            [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$CalculationDirection;>;")]
            private static Map instances;

            /// <summary>
            /// Looks up a constant by its exact, case-sensitive registered name, so
            /// get("ROWS_AXIS") returns the ROWS_AXIS instance and get("rows_axis") returns null. A
            /// null name makes TreeMap throw NullPointerException, because natural ordering cannot
            /// compare null. Calling this method runs the static constructor first, so the map is
            /// already filled.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(341)]
            public static CalculationDirection get(string name)
            {
                return (CalculationDirection)instances.get(name);
            }

            /// <summary>
            /// Passes the name to Constant, then registers this instance under the same string.
            /// Because registration happens inside the constructor, every instance that is built
            /// becomes findable through get. A later instance built with a name already in use
            /// replaces the earlier one in the map, while the earlier object stays in its field.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[]
			{
				160, 213, 105, 106, 159, 3,
				109
			})]
            internal CalculationDirection(string name)
              : base(name)
            {
                // Lazy creation: the first constant built finds the registry null and creates it,
                // and every later constant reuses it.
                if (instances == null)
                {
                    object o = new TreeMap();
                    // Views the newly created object as a Map. The check below throws
                    // IncompatibleClassChangeError only when the object exists but is not a Map.
                    Map map = (o is Map) ? ((Map)o) : null;
                    if (!(o is Map) && o != null)
                    {
                        throw new IncompatibleClassChangeError("java.util.Map");
                    }
                    instances = map;
                }
                // The key is the name argument itself, not a value read back from the base class.
                instances.put(name, this);
            }

            /// <summary>
            /// Runs once, before the first use of any static member, and builds the three
            /// constants. The map sorts by name, so the creation order changes neither lookups nor
            /// the order of getAllConstants.
            /// </summary>
            [LineNumberTable(new byte[]
			{
				160, 197, 175, 175, 143
			})]
            static CalculationDirection()
            {
                defaultDirection = new CalculationDirection("DEFAULT");
                rowsAxis = new CalculationDirection("ROWS_AXIS");
                columnsAxis = new CalculationDirection("COLUMNS_AXIS");
            }

            /// <summary>
            /// Copies the registry's values into a new array in key order: COLUMNS_AXIS, DEFAULT,
            /// ROWS_AXIS. Passing a zero-length CalculationDirection array makes toArray allocate a
            /// new array of that element type, sized to the map, which is why the cast succeeds.
            /// Editing the returned array leaves the registry unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(350)]
            public static CalculationDirection[] getAllConstants()
            {
                return (CalculationDirection[])instances.values().toArray(new CalculationDirection[0]);
            }
        }

        /// <summary>
        /// Holds 28 named aggregation modes, each carrying one fixed flag that says whether
        /// post-aggregation is supported. Only SUM, MAX, MIN and COUNT are built with that flag
        /// true. Every other mode, including NO_POST_AGGREGATION and UNKNOWN, reports false.
        /// </summary>
        [SourceFile("DataCell.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        public sealed class AggregationMode : Constant
        {
            /// <summary>
            /// Set once in the constructor, after the instance is registered, and returned
            /// unchanged by supportsPostAggregation.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private bool postAggregationSupport;

            /// <summary>
            /// These fields are declared in a different order from the one the static constructor
            /// fills them in. Declaration order has no effect, and creation order only decides when
            /// each instance joins the map.
            /// </summary>
            internal static AggregationMode sum;

            internal static AggregationMode count;

            internal static AggregationMode max;

            internal static AggregationMode min;

            internal static AggregationMode average;

            internal static AggregationMode noAggregation;

            internal static AggregationMode unknown;

            internal static AggregationMode countDistinct;

            internal static AggregationMode variance;

            internal static AggregationMode deviation;

            internal static AggregationMode first;

            internal static AggregationMode last;

            internal static AggregationMode mixed;

            internal static AggregationMode formula;

            internal static AggregationMode noPostAggregation;

            internal static AggregationMode averageNoZeros;

            internal static AggregationMode countNotZero;

            internal static AggregationMode noOperation;

            internal static AggregationMode noOperation1;

            internal static AggregationMode noOperation2;

            internal static AggregationMode median;

            internal static AggregationMode averageDays;

            internal static AggregationMode averageWorkDays;

            internal static AggregationMode simpleLinearRegressionSlope;

            internal static AggregationMode simpleLinearRegressionYIntercept;

            internal static AggregationMode simpleLinearRegressionCorrelCoef;

            internal static AggregationMode noHierAggregation1;

            internal static AggregationMode noHierAggregation2;

            /// <summary>
            /// Returns the SUM mode, one of the four whose supportsPostAggregation is true.
            /// </summary>
            [HideFromJava]
            public static AggregationMode SUM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return sum;
                }
            }

            [HideFromJava]
            public static AggregationMode COUNT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return count;
                }
            }

            [HideFromJava]
            public static AggregationMode MAX
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return max;
                }
            }

            [HideFromJava]
            public static AggregationMode MIN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return min;
                }
            }

            /// <summary>
            /// Returns the AVERAGE mode, whose supportsPostAggregation is false even though SUM,
            /// COUNT, MIN and MAX report true.
            /// </summary>
            [HideFromJava]
            public static AggregationMode AVERAGE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return average;
                }
            }

            [HideFromJava]
            public static AggregationMode NO_AGGREGATION
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return noAggregation;
                }
            }

            [HideFromJava]
            public static AggregationMode UNKNOWN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return unknown;
                }
            }

            [HideFromJava]
            public static AggregationMode COUNT_DISTINCT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return countDistinct;
                }
            }

            [HideFromJava]
            public static AggregationMode VARIANCE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return variance;
                }
            }

            [HideFromJava]
            public static AggregationMode DEVIATION
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return deviation;
                }
            }

            [HideFromJava]
            public static AggregationMode FIRST
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return first;
                }
            }

            [HideFromJava]
            public static AggregationMode LAST
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return last;
                }
            }

            [HideFromJava]
            public static AggregationMode MIXED
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return mixed;
                }
            }

            [HideFromJava]
            public static AggregationMode FORMULA
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return formula;
                }
            }

            /// <summary>
            /// This mode's own supportsPostAggregation is false, as set in the static constructor.
            /// </summary>
            [HideFromJava]
            public static AggregationMode NO_POST_AGGREGATION
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return noPostAggregation;
                }
            }

            [HideFromJava]
            public static AggregationMode AVERAGE_NO_ZEROS
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return averageNoZeros;
                }
            }

            [HideFromJava]
            public static AggregationMode COUNT_NOT_ZERO
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return countNotZero;
                }
            }

            [HideFromJava]
            public static AggregationMode NO_OPERATION
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return noOperation;
                }
            }

            [HideFromJava]
            public static AggregationMode NO_OPERATION_1
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return noOperation1;
                }
            }

            [HideFromJava]
            public static AggregationMode NO_OPERATION_2
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return noOperation2;
                }
            }

            [HideFromJava]
            public static AggregationMode MEDIAN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return median;
                }
            }

            [HideFromJava]
            public static AggregationMode AVERAGE_DAYS
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return averageDays;
                }
            }

            [HideFromJava]
            public static AggregationMode AVERAGE_WORK_DAYS
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return averageWorkDays;
                }
            }

            [HideFromJava]
            public static AggregationMode SIMPLE_LINEAR_REGRESSION_SLOPE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return simpleLinearRegressionSlope;
                }
            }

            [HideFromJava]
            public static AggregationMode SIMPLE_LINEAR_REGRESSION_Y_INTERCEPT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return simpleLinearRegressionYIntercept;
                }
            }

            [HideFromJava]
            public static AggregationMode SIMPLE_LINEAR_REGRESSION_CORREL_COEF
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return simpleLinearRegressionCorrelCoef;
                }
            }

            /// <summary>
            /// Returns the instance registered as NO_HIERARCHY_AGGREGATION_1, not under the
            /// property's spelling. So get("NO_HIERARCHY_AGGREGATION_1") finds it, while
            /// get("NO_HIER_AGGREGATION_1") returns null.
            /// </summary>
            [HideFromJava]
            public static AggregationMode NO_HIER_AGGREGATION_1
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return noHierAggregation1;
                }
            }

            /// <summary>
            /// Returns the instance registered as NO_HIERARCHY_AGGREGATION_2; as with
            /// NO_HIER_AGGREGATION_1, lookups by name must use that registered spelling.
            /// </summary>
            [HideFromJava]
            public static AggregationMode NO_HIER_AGGREGATION_2
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return noHierAggregation2;
                }
            }

            /// <summary>
            /// A registry separate from the other nested classes' maps, because each class declares
            /// its own static field. Names only have to be unique within one class, so SUM exists
            /// here, in ResultCalculation and in DetailCalculation without clashing.
            /// </summary>
            [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
            private static Map instances;

            /// <summary>
            /// Uses the same lazy registry creation as CalculationDirection, then stores the
            /// post-aggregation flag given by the static constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[]
			{
				159, 8, 67, 105, 106, 159, 3,
				109, 103
			})]
            internal AggregationMode(string name, bool postAggregationSupport)
              : base(name)
            {
                if (instances == null)
                {
                    object o = new TreeMap();
                    Map map = (o is Map) ? ((Map)o) : null;
                    if (!(o is Map) && o != null)
                    {
                        throw new IncompatibleClassChangeError("java.util.Map");
                    }
                    instances = map;
                }
                // A name already present is overwritten, so get returns the last instance built
                // with that name.
                instances.put(name, this);
                this.postAggregationSupport = postAggregationSupport;
            }

            /// <summary>
            /// Returns the flag fixed at construction. For example, SUM gives true and MEDIAN gives
            /// false.
            /// </summary>
            public bool supportsPostAggregation()
            {
                return postAggregationSupport;
            }

            /// <summary>
            /// Case-sensitive lookup by registered name. It returns null for any unregistered
            /// string, including the property spellings NO_HIER_AGGREGATION_1 and
            /// NO_HIER_AGGREGATION_2, and a null name throws from TreeMap.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(551)]
            public static AggregationMode get(string name)
            {
                return (AggregationMode)instances.get(name);
            }

            /// <summary>
            /// Returns all registered modes sorted by name rather than by creation order. The array
            /// therefore starts AVERAGE, AVERAGE_DAYS, AVERAGE_NO_ZEROS, AVERAGE_WORK_DAYS, even
            /// though SUM is built first. A shorter name that is a prefix of a longer one sorts
            /// before it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(560)]
            public static AggregationMode[] getAllConstants()
            {
                return (AggregationMode[])instances.values().toArray(new AggregationMode[0]);
            }

            [LineNumberTable(new byte[]
			{
				161, 56, 176, 176, 176, 176, 176, 176, 176, 176,
				176, 176, 176, 176, 240, 70, 176, 176, 176, 176,
				176, 176, 176, 176, 176, 176, 176, 176, 176, 176,
				208
			})]
            static AggregationMode()
            {
                // Builds each mode exactly once. The four modes that support post-aggregation are
                // created first, and all 24 that follow pass false.
                sum = new AggregationMode("SUM", postAggregationSupport: true);
                max = new AggregationMode("MAX", postAggregationSupport: true);
                min = new AggregationMode("MIN", postAggregationSupport: true);
                count = new AggregationMode("COUNT", postAggregationSupport: true);
                countDistinct = new AggregationMode("COUNT_DISTINCT", postAggregationSupport: false);
                average = new AggregationMode("AVERAGE", postAggregationSupport: false);
                deviation = new AggregationMode("DEVIATION", postAggregationSupport: false);
                variance = new AggregationMode("VARIANCE", postAggregationSupport: false);
                first = new AggregationMode("FIRST", postAggregationSupport: false);
                last = new AggregationMode("LAST", postAggregationSupport: false);
                noAggregation = new AggregationMode("NO_AGGREGATION", postAggregationSupport: false);
                mixed = new AggregationMode("MIXED", postAggregationSupport: false);
                formula = new AggregationMode("FORMULA", postAggregationSupport: false);
                noPostAggregation = new AggregationMode("NO_POST_AGGREGATION", postAggregationSupport: false);
                unknown = new AggregationMode("UNKNOWN", postAggregationSupport: false);
                averageNoZeros = new AggregationMode("AVERAGE_NO_ZEROS", postAggregationSupport: false);
                countNotZero = new AggregationMode("COUNT_NOT_ZERO", postAggregationSupport: false);
                noOperation = new AggregationMode("NO_OPERATION", postAggregationSupport: false);
                noOperation1 = new AggregationMode("NO_OPERATION_1", postAggregationSupport: false);
                noOperation2 = new AggregationMode("NO_OPERATION_2", postAggregationSupport: false);
                median = new AggregationMode("MEDIAN", postAggregationSupport: false);
                averageDays = new AggregationMode("AVERAGE_DAYS", postAggregationSupport: false);
                averageWorkDays = new AggregationMode("AVERAGE_WORK_DAYS", postAggregationSupport: false);
                simpleLinearRegressionSlope = new AggregationMode("SIMPLE_LINEAR_REGRESSION_SLOPE", postAggregationSupport: false);
                simpleLinearRegressionYIntercept = new AggregationMode("SIMPLE_LINEAR_REGRESSION_Y_INTERCEPT", postAggregationSupport: false);
                simpleLinearRegressionCorrelCoef = new AggregationMode("SIMPLE_LINEAR_REGRESSION_CORREL_COEF", postAggregationSupport: false);
                noHierAggregation1 = new AggregationMode("NO_HIERARCHY_AGGREGATION_1", postAggregationSupport: false);
                noHierAggregation2 = new AggregationMode("NO_HIERARCHY_AGGREGATION_2", postAggregationSupport: false);
            }
        }

        [SourceFile("DataCell.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        public sealed partial class ResultCalculation : Constant
        {
            /// <summary>
            /// ResultCalculation holds 18 named result-calculation constants, each paired with a
            /// shared-text key and one flag. This field is that flag, read through
            /// keepsScalingAndDecimals. It is false for only three constants, COUNT,
            /// COUNT_ONLY_NORMAL and VARIANCE, and true for the other fifteen.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private bool supportsScalingAndDecimals;

            // The text is the localization key of the shared texts.
            private ResultCalculation(string name, bool supportsScalingAndDecimals, string key)
              : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), key)
            {
                // The flag is stored before the instance is registered. The registry is created as
                // a plain TreeMap the first time any constant is constructed.
                this.supportsScalingAndDecimals = supportsScalingAndDecimals;
                if (instances == null)
                {
                    instances = new TreeMap();
                }
                // Registers the instance by name. The localization key goes to the base class and
                // plays no part in lookup, so get("SUM") finds the constant but get("sum"), its
                // key, returns null.
                instances.put(name, this);
            }

            internal static ResultCalculation none;

            internal static ResultCalculation hide;

            internal static ResultCalculation sum;

            internal static ResultCalculation sumRounded;

            internal static ResultCalculation min;

            internal static ResultCalculation max;

            internal static ResultCalculation average;

            internal static ResultCalculation averageOnlyNormal;

            internal static ResultCalculation median;

            internal static ResultCalculation medianOnlyNormal;

            internal static ResultCalculation count;

            internal static ResultCalculation countOnlyNormal;

            internal static ResultCalculation first;

            internal static ResultCalculation firstOnlyNormal;

            internal static ResultCalculation last;

            internal static ResultCalculation lastOnlyNormal;

            internal static ResultCalculation deviation;

            internal static ResultCalculation variance;

            /// <summary>
            /// Returns the NONE result calculation, whose key is nothing_defined_with_brackets and
            /// whose keepsScalingAndDecimals is true.
            /// </summary>
            [HideFromJava]
            public static ResultCalculation NONE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return none;
                }
            }

            [HideFromJava]
            public static ResultCalculation HIDE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return hide;
                }
            }

            [HideFromJava]
            public static ResultCalculation SUM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return sum;
                }
            }

            [HideFromJava]
            public static ResultCalculation SUM_ROUNDED
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return sumRounded;
                }
            }

            [HideFromJava]
            public static ResultCalculation MIN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return min;
                }
            }

            [HideFromJava]
            public static ResultCalculation MAX
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return max;
                }
            }

            [HideFromJava]
            public static ResultCalculation AVERAGE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return average;
                }
            }

            [HideFromJava]
            public static ResultCalculation AVERAGE_ONLY_NORMAL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return averageOnlyNormal;
                }
            }

            [HideFromJava]
            public static ResultCalculation MEDIAN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return median;
                }
            }

            [HideFromJava]
            public static ResultCalculation MEDIAN_ONLY_NORMAL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return medianOnlyNormal;
                }
            }

            /// <summary>
            /// Returns COUNT, one of the three result calculations whose keepsScalingAndDecimals is
            /// false.
            /// </summary>
            [HideFromJava]
            public static ResultCalculation COUNT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return count;
                }
            }

            /// <summary>
            /// Returns COUNT_ONLY_NORMAL, which like COUNT reports false from
            /// keepsScalingAndDecimals.
            /// </summary>
            [HideFromJava]
            public static ResultCalculation COUNT_ONLY_NORMAL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return countOnlyNormal;
                }
            }

            [HideFromJava]
            public static ResultCalculation FIRST
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return first;
                }
            }

            [HideFromJava]
            public static ResultCalculation FIRST_ONLY_NORMAL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return firstOnlyNormal;
                }
            }

            [HideFromJava]
            public static ResultCalculation LAST
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return last;
                }
            }

            [HideFromJava]
            public static ResultCalculation LAST_ONLY_NORMAL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return lastOnlyNormal;
                }
            }

            /// <summary>
            /// Returns DEVIATION, which reports true from keepsScalingAndDecimals.
            /// </summary>
            [HideFromJava]
            public static ResultCalculation DEVIATION
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return deviation;
                }
            }

            /// <summary>
            /// Returns VARIANCE, which reports false from keepsScalingAndDecimals, unlike
            /// DEVIATION.
            /// </summary>
            [HideFromJava]
            public static ResultCalculation VARIANCE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return variance;
                }
            }

            /// <summary>
            /// Builds all 18 result calculations. Each key is chosen independently of the name; for
            /// example, COUNT_ONLY_NORMAL uses count_all_detailed_values_not_ze and SUM_ROUNDED
            /// uses summation_rounded_values.
            /// </summary>
            [LineNumberTable(new byte[]
			{
				159, 164, 181, 181, 181, 181, 181, 181, 181, 181,
				181, 181, 181, 181, 181, 181, 181, 245, 70, 245,
				70, 149
			})]
            static ResultCalculation()
            {
                none = new ResultCalculation("NONE", true, "nothing_defined_with_brackets");
                hide = new ResultCalculation("HIDE", true, "hide");
                sum = new ResultCalculation("SUM", true, "sum");
                sumRounded = new ResultCalculation("SUM_ROUNDED", true, "summation_rounded_values");
                max = new ResultCalculation("MAX", true, "max");
                min = new ResultCalculation("MIN", true, "min");
                first = new ResultCalculation("FIRST", true, "first_value");
                firstOnlyNormal = new ResultCalculation("FIRST_ONLY_NORMAL", true, "first_value_only_normal");
                last = new ResultCalculation("LAST", true, "last_value");
                lastOnlyNormal = new ResultCalculation("LAST_ONLY_NORMAL", true, "last_value_only_normal");
                count = new ResultCalculation("COUNT", false, "count_all_detailed_values");
                countOnlyNormal = new ResultCalculation("COUNT_ONLY_NORMAL", false, "count_all_detailed_values_not_ze");
                average = new ResultCalculation("AVERAGE", true, "average_value");
                averageOnlyNormal = new ResultCalculation("AVERAGE_ONLY_NORMAL", true, "average_value_only_normal");
                median = new ResultCalculation("MEDIAN", true, "median");
                medianOnlyNormal = new ResultCalculation("MEDIAN_ONLY_NORMAL", true, "median_only_normal");
                variance = new ResultCalculation("VARIANCE", false, "variance");
                deviation = new ResultCalculation("DEVIATION", true, "deviation");
            }

            /// <summary>
            /// Declared after the static constructor, but with no initializer it is still null
            /// while that constructor runs. The lazy creation in the instance constructor is
            /// therefore what brings the map into being.
            /// </summary>
            [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$ResultCalculation;>;")]
            private static Map instances;

            /// <summary>
            /// Case-sensitive lookup by registered name, for example get("MEDIAN_ONLY_NORMAL"). It
            /// returns null for unknown names and throws from TreeMap on null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(120)]
            public static ResultCalculation get(string name)
            {
                return (ResultCalculation)instances.get(name);
            }

            /// <summary>
            /// Returns the 18 constants as a new array sorted by name. AVERAGE, AVERAGE_ONLY_NORMAL
            /// and COUNT come first, although NONE and HIDE are built before them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(129)]
            public static ResultCalculation[] getAllConstants()
            {
                return (ResultCalculation[])instances.values().toArray(new ResultCalculation[0]);
            }

            /// <summary>
            /// Returns the flag chosen in the static constructor. For example, SUM gives true and
            /// VARIANCE gives false.
            /// </summary>
            public bool keepsScalingAndDecimals()
            {
                return supportsScalingAndDecimals;
            }
        }

        /// <summary>
        /// Holds four named choices for how zero values are shown, registered by name like the
        /// other constant groups. No extra data is attached to an instance beyond what the base
        /// class stores.
        /// </summary>
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        [SourceFile("DataCell.java")]
        public sealed class ZeroPresentation : Constant
        {
            internal static ZeroPresentation emptyString;

            internal static ZeroPresentation customString;

            internal static ZeroPresentation normal;

            /// <summary>
            /// Registered under the name NO_CURRENCY_UNITS, so lookups by name must use that
            /// spelling rather than the property's NO_CURRENCIES_UNITS.
            /// </summary>
            internal static ZeroPresentation noCurrenciesUnits;

            [HideFromJava]
            public static ZeroPresentation EMPTY_STRING
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return emptyString;
                }
            }

            [HideFromJava]
            public static ZeroPresentation CUSTOM_STRING
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return customString;
                }
            }

            [HideFromJava]
            public static ZeroPresentation NORMAL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return normal;
                }
            }

            /// <summary>
            /// Returns the instance whose registered name is NO_CURRENCY_UNITS.
            /// </summary>
            [HideFromJava]
            public static ZeroPresentation NO_CURRENCIES_UNITS
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return noCurrenciesUnits;
                }
            }

            /// <summary>
            /// This class's own sorted registry, created null and filled by the first constructor
            /// call.
            /// </summary>
            [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$ZeroPresentation;>;")]
            private static Map instances;

            /// <summary>
            /// Same registration steps as CalculationDirection: pass the name to the base, create
            /// the map if needed, then put this instance under the name.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[]
			{
				161, 9, 105, 106, 159, 3, 109
			})]
            internal ZeroPresentation(string name)
              : base(name)
            {
                if (instances == null)
                {
                    object o = new TreeMap();
                    Map map = (o is Map) ? ((Map)o) : null;
                    if (!(o is Map) && o != null)
                    {
                        throw new IncompatibleClassChangeError("java.util.Map");
                    }
                    instances = map;
                }
                instances.put(name, this);
            }

            /// <summary>
            /// Case-sensitive lookup; get("NO_CURRENCIES_UNITS") returns null because the instance
            /// is registered as NO_CURRENCY_UNITS.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(393)]
            public static ZeroPresentation get(string name)
            {
                return (ZeroPresentation)instances.get(name);
            }

            /// <summary>
            /// Returns the four constants sorted by name: CUSTOM_STRING, EMPTY_STRING, NORMAL,
            /// NO_CURRENCY_UNITS. NORMAL comes before NO_CURRENCY_UNITS because R sorts before the
            /// underscore, and both come after EMPTY_STRING.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(402)]
            public static ZeroPresentation[] getAllConstants()
            {
                return (ZeroPresentation[])instances.values().toArray(new ZeroPresentation[0]);
            }

            [LineNumberTable(new byte[]
			{
				160, 246, 175, 175, 175, 143
			})]
            static ZeroPresentation()
            {
                // Creates NORMAL first and the two string-based choices last. Each constructor
                // call registers its instance, so all four are in the map once this block
                // finishes.
                normal = new ZeroPresentation("NORMAL");
                noCurrenciesUnits = new ZeroPresentation("NO_CURRENCY_UNITS");
                emptyString = new ZeroPresentation("EMPTY_STRING");
                customString = new ZeroPresentation("CUSTOM_STRING");
            }
        }

        /// <summary>
        /// Holds three constants named by the digit strings 0, 1 and 2. Unlike the other nested
        /// classes, it keeps no registry and offers neither get nor getAllConstants. Its instances
        /// are reachable only through the three properties.
        /// </summary>
        [SourceFile("DataCell.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        public sealed class DisAggregationMode : Constant
        {
            internal static DisAggregationMode noDisaggregation;

            internal static DisAggregationMode disAggregationValue;

            internal static DisAggregationMode disAggregationDifference;

            /// <summary>
            /// Only passes the name to the base class and records nothing here. Another
            /// DisAggregationMode built elsewhere in the assembly would therefore be unknown to
            /// this class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 161, 45, 135 })]
            internal DisAggregationMode(string name)
              : base(name)
            {
            }

            /// <summary>
            /// Returns the instance named 0.
            /// </summary>
            [HideFromJava]
            public static DisAggregationMode NoDisaggregation
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return noDisaggregation;
                }
            }

            /// <summary>
            /// Returns the instance named 1.
            /// </summary>
            [HideFromJava]
            public static DisAggregationMode DisAggregationValue
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return disAggregationValue;
                }
            }

            /// <summary>
            /// Returns the instance named 2.
            /// </summary>
            [HideFromJava]
            public static DisAggregationMode DisAggregationDifference
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return disAggregationDifference;
                }
            }

            [LineNumberTable(new byte[]
			{
				161, 38, 143, 143
			})]
            static DisAggregationMode()
            {
                // Builds the three modes in digit order. None of them can be found from its name
                // string within this class.
                noDisaggregation = new DisAggregationMode("0");
                disAggregationValue = new DisAggregationMode("1");
                disAggregationDifference = new DisAggregationMode("2");
            }
        }

        [SourceFile("DataCell.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        public sealed partial class DetailCalculation : Constant
        {
            /// <summary>
            /// DetailCalculation holds 19 named detail calculations, each paired with a shared-text
            /// key and five fixed flags that callers query before calculating. This first flag,
            /// read by supportsCumulation, is true for only four constants: NONE,
            /// NORMALIZE_OVERALL_RESULT, NORMALIZE_GROUP_RESULT and
            /// NORMALIZE_UNRESTRICTED_OVERALL_RESULT.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private bool cumulationSupport;

            /// <summary>
            /// Read by keepsScalingAndDecimals. It is false for the three normalize constants, the
            /// two rank constants and the two counter constants, and true for the other twelve.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private bool supportsScalingAndDecimals;

            internal static DetailCalculation none;

            internal static DetailCalculation hide;

            internal static DetailCalculation normalizeOverallResult;

            internal static DetailCalculation normalizeGroupResult;

            internal static DetailCalculation normalizeUnrestrictedOverallResult;

            /// <summary>
            /// Backing field for RANK, which is direction-aware but neither supports cumulation nor
            /// keeps scaling and decimals.
            /// </summary>
            internal static DetailCalculation rank;

            internal static DetailCalculation rankOlympic;

            internal static DetailCalculation sum;

            internal static DetailCalculation sumRounded;

            internal static DetailCalculation min;

            internal static DetailCalculation max;

            internal static DetailCalculation minOnlyNormal;

            internal static DetailCalculation maxOnlyNormal;

            internal static DetailCalculation movingMin;

            internal static DetailCalculation movingMax;

            internal static DetailCalculation counter;

            internal static DetailCalculation counterOnlyNormal;

            internal static DetailCalculation movingAverage;

            internal static DetailCalculation movingAverageOnlyNormal;

            [HideFromJava]
            public static DetailCalculation NONE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return none;
                }
            }

            /// <summary>
            /// Returns RANK; RANK_OLYMPIC is built with the same flag values and differs only in
            /// name and key.
            /// </summary>
            [HideFromJava]
            public static DetailCalculation RANK
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return rank;
                }
            }

            [HideFromJava]
            public static DetailCalculation RANK_OLYMPIC
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return rankOlympic;
                }
            }

            [HideFromJava]
            public static DetailCalculation HIDE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return hide;
                }
            }

            [HideFromJava]
            public static DetailCalculation NORMALIZE_OVERALL_RESULT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return normalizeOverallResult;
                }
            }

            [HideFromJava]
            public static DetailCalculation NORMALIZE_GROUP_RESULT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return normalizeGroupResult;
                }
            }

            /// <summary>
            /// Returns the only detail calculation that reports true from
            /// requriesUnrestrictedDataForCalculation.
            /// </summary>
            [HideFromJava]
            public static DetailCalculation NORMALIZE_UNRESTRICTED_OVERALL_RESULT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return normalizeUnrestrictedOverallResult;
                }
            }

            [HideFromJava]
            public static DetailCalculation SUM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return sum;
                }
            }

            [HideFromJava]
            public static DetailCalculation SUM_ROUNDED
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return sumRounded;
                }
            }

            [HideFromJava]
            public static DetailCalculation MIN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return min;
                }
            }

            [HideFromJava]
            public static DetailCalculation MAX
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return max;
                }
            }

            [HideFromJava]
            public static DetailCalculation MIN_ONLY_NORMAL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return minOnlyNormal;
                }
            }

            [HideFromJava]
            public static DetailCalculation MAX_ONLY_NORMAL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return maxOnlyNormal;
                }
            }

            [HideFromJava]
            public static DetailCalculation MOVING_MIN
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return movingMin;
                }
            }

            [HideFromJava]
            public static DetailCalculation MOVING_MAX
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return movingMax;
                }
            }

            /// <summary>
            /// Returns COUNTER, registered as COUNTER with the key counter_details. Like the rank
            /// constants, its keepsScalingAndDecimals is false.
            /// </summary>
            [HideFromJava]
            public static DetailCalculation COUNTER
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return counter;
                }
            }

            [HideFromJava]
            public static DetailCalculation COUNTER_ONLY_NORMAL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return counterOnlyNormal;
                }
            }

            [HideFromJava]
            public static DetailCalculation MOVING_AVERAGE
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return movingAverage;
                }
            }

            [HideFromJava]
            public static DetailCalculation MOVING_AVERAGE_ONLY_NORMAL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return movingAverageOnlyNormal;
                }
            }

            /// <summary>
            /// This class's sorted registry. It has no initializer and is created by the first
            /// constructor call during the static constructor.
            /// </summary>
            [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$DetailCalculation;>;")]
            private static Map instances;

            /// <summary>
            /// Read by isDirectionAware. It is true for 15 of the 19 constants, and false for NONE,
            /// HIDE, NORMALIZE_OVERALL_RESULT and NORMALIZE_UNRESTRICTED_OVERALL_RESULT.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private bool directionAware;

            /// <summary>
            /// Read by requriesOverallResultTuplesForCalculation. It is true only for
            /// NORMALIZE_OVERALL_RESULT and NORMALIZE_GROUP_RESULT.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private bool requiresOverallResultTuples;

            /// <summary>
            /// Read by requriesUnrestrictedDataForCalculation. It is true only for
            /// NORMALIZE_UNRESTRICTED_OVERALL_RESULT.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private bool requiresUnrestrictedData;

            private DetailCalculation(string name, bool cumulationSupport, bool directionAware, bool supportsScalingAndDecimals, bool requiresOverallResultTuples, bool requiresUnrestrictedData, string key)
              : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), key)
            {
                // The positional boolean arguments map in order to cumulation, direction
                // awareness, scaling and decimals, overall-result tuples and unrestricted data.
                // Swapping two arguments in the static constructor would silently change a
                // constant's behavior, because nothing checks the combinations. All flags are set
                // before the instance is registered.
                this.cumulationSupport = cumulationSupport;
                this.directionAware = directionAware;
                this.supportsScalingAndDecimals = supportsScalingAndDecimals;
                this.requiresOverallResultTuples = requiresOverallResultTuples;
                this.requiresUnrestrictedData = requiresUnrestrictedData;
                if (instances == null)
                {
                    instances = new TreeMap();
                }
                // Registers under the name, not the key. A repeated name would replace the earlier
                // entry in the map.
                instances.put(name, this);
            }

            [LineNumberTable(new byte[]
			{
				98, 185, 185, 185, 185, 185, 185, 185, 185, 185,
				185, 185, 185, 185, 185, 185, 185, 185, 185, 153
			})]
            static DetailCalculation()
            {
                // Worked example: NORMALIZE_GROUP_RESULT passes true, true, false, true, false.
                // Its supportsCumulation and isDirectionAware return true, keepsScalingAndDecimals
                // returns false, it needs overall-result tuples, and it does not need unrestricted
                // data.
                none = new DetailCalculation("NONE", true, false, true, false, false, "nothing_defined_with_brackets");
                hide = new DetailCalculation("HIDE", false, false, true, false, false, "hide");
                normalizeOverallResult = new DetailCalculation("NORMALIZE_OVERALL_RESULT", true, false, false, true, false, "normalize_overall_result");
                normalizeGroupResult = new DetailCalculation("NORMALIZE_GROUP_RESULT", true, true, false, true, false, "normalize_group_result");
                normalizeUnrestrictedOverallResult = new DetailCalculation("NORMALIZE_UNRESTRICTED_OVERALL_RESULT", true, false, false, false, true, "normalize_unrestricted_overall_r");
                rank = new DetailCalculation("RANK", false, true, false, false, false, "rank");
                rankOlympic = new DetailCalculation("RANK_OLYMPIC", false, true, false, false, false, "rank_olympic");
                sum = new DetailCalculation("SUM", false, true, true, false, false, "sum");
                sumRounded = new DetailCalculation("SUM_ROUNDED", false, true, true, false, false, "summation_rounded_values");
                min = new DetailCalculation("MIN", false, true, true, false, false, "min");
                max = new DetailCalculation("MAX", false, true, true, false, false, "max");
                minOnlyNormal = new DetailCalculation("MIN_ONLY_NORMAL", false, true, true, false, false, "min_only_normal");
                maxOnlyNormal = new DetailCalculation("MAX_ONLY_NORMAL", false, true, true, false, false, "max_only_normal");
                movingMin = new DetailCalculation("MOVING_MIN", false, true, true, false, false, "moving_min");
                movingMax = new DetailCalculation("MOVING_MAX", false, true, true, false, false, "moving_max");
                counter = new DetailCalculation("COUNTER", false, true, false, false, false, "counter_details");
                counterOnlyNormal = new DetailCalculation("COUNTER_ONLY_NORMAL", false, true, false, false, false, "counter_details_only_normal");
                movingAverage = new DetailCalculation("MOVING_AVERAGE", false, true, true, false, false, "moving_average");
                movingAverageOnlyNormal = new DetailCalculation("MOVING_AVERAGE_ONLY_NORMAL", false, true, true, false, false, "moving_average_only_normal");
            }

            /// <summary>
            /// Case-sensitive lookup by registered name, for example get("MOVING_AVERAGE"). It
            /// returns null for unknown names or for a key such as moving_average, and throws from
            /// TreeMap on null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(247)]
            public static DetailCalculation get(string name)
            {
                return (DetailCalculation)instances.get(name);
            }

            /// <summary>
            /// Returns all 19 constants sorted by name, so COUNTER and COUNTER_ONLY_NORMAL come
            /// before HIDE and MAX, regardless of creation order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(256)]
            public static DetailCalculation[] getAllConstants()
            {
                return (DetailCalculation[])instances.values().toArray(new DetailCalculation[0]);
            }

            /// <summary>
            /// Returns the cumulation flag; for example, NONE gives true and SUM gives false.
            /// </summary>
            public bool supportsCumulation()
            {
                return cumulationSupport;
            }

            /// <summary>
            /// Returns the direction flag; for example, RANK gives true and HIDE gives false.
            /// </summary>
            public bool isDirectionAware()
            {
                return directionAware;
            }

            /// <summary>
            /// Returns true only for the two constants that normalize against overall or group
            /// results.
            /// </summary>
            public bool requriesOverallResultTuplesForCalculation()
            {
                return requiresOverallResultTuples;
            }

            /// <summary>
            /// Returns true only for NORMALIZE_UNRESTRICTED_OVERALL_RESULT. That constant in turn
            /// reports false from requriesOverallResultTuplesForCalculation.
            /// </summary>
            public bool requriesUnrestrictedDataForCalculation()
            {
                return requiresUnrestrictedData;
            }

            /// <summary>
            /// Returns the scaling and decimals flag; for example, MOVING_MIN gives true and
            /// COUNTER_ONLY_NORMAL gives false.
            /// </summary>
            public bool keepsScalingAndDecimals()
            {
                return supportsScalingAndDecimals;
            }
        }
    }
}
