/*
 * Defines the vocabulary of a formula language as sets of singleton constants: operators,
 * argument-count definitions with optional signatures, signature elements, element types and
 * function-type groups. Each nested type builds its built-in instances in its static constructor
 * and records them in a static map, so lookup by name and listing of all constants read the same
 * registry that construction fills. Building the operator table reads FormulaDefinition and
 * FormulaFunctionType constants for cardinality and grouping, so those types initialise while the
 * operators are being created. Factory methods add custom operators, definitions and function
 * types at run time; custom operators and definitions enter the same maps as the built-ins.
 * Descriptions of built-in operators are resource keys resolved through an ILocalization, while
 * custom operators carry literal text.
 */
namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
    using System.Runtime.CompilerServices;

    using System.ComponentModel;

    using System;

    using IKVM.Attributes;

    public partial class QvFormula : java.lang.Object
    {
        /// <summary>
        /// QvFormula itself declares no fields, and this constructor adds nothing to the
        /// java.lang.Object base. The nested types are static nested classes, so none of them needs
        /// a QvFormula instance to be created or used.
        /// </summary>
        [LineNumberTable(26), MethodImpl(MethodImplOptions.NoInlining)]
        public QvFormula()
        {
        }

        [SourceFile("QvFormula.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        [Implements(new[] { "dramevel.ip.bi.base.application.base.IObject" })]
        public sealed partial class FormulaOperator : dramevel.ip.bi.@base.constants.Constant, dramevel.ip.bi.@base.application.@base.IObject
        {
            // FormulaOperator is a set of operator singletons that callers can extend. Each field
            // from here down to asList, plus ifThenElseArgs, is assigned in the static
            // constructor. C# runs that constructor before the first access to any static member,
            // so the uppercase properties below return assigned operators. Every instance also
            // enters two lookup maps at the end of its constructor, which is how get finds it by
            // presentation or by name.
            internal static FormulaOperator ifThenElse;

            internal static FormulaOperator percent;

            internal static FormulaOperator percentA;

            internal static FormulaOperator abs;

            internal static FormulaOperator division;

            internal static FormulaOperator multiplication;

            internal static FormulaOperator subtraction;

            internal static FormulaOperator mod;

            internal static FormulaOperator summation;

            internal static FormulaOperator exp;

            internal static FormulaOperator log;

            internal static FormulaOperator nodim;

            internal static FormulaOperator sqrt;

            internal static FormulaOperator sin;

            internal static FormulaOperator cos;

            internal static FormulaOperator tan;

            internal static FormulaOperator asin;

            internal static FormulaOperator acos;

            internal static FormulaOperator atan;

            internal static FormulaOperator sinh;

            internal static FormulaOperator cosh;

            internal static FormulaOperator tanh;

            internal static FormulaOperator log10;

            internal static FormulaOperator ceil;

            internal static FormulaOperator div;

            internal static FormulaOperator floor;

            internal static FormulaOperator frac;

            internal static FormulaOperator max;

            // Registered under the name MAX0 and the presentation MAX0, so get("max0") finds it
            // and get("max1") returns null. Unlike max, which is built with
            // FORMULA_WITH_ARBITRARY_ARGUMENTS, this one gets FORMULA_WITH_ONE_ARGUMENT and
            // therefore cardinality 1.
            internal static FormulaOperator max1;

            internal static FormulaOperator min;

            // Registered as MIN0 by both name and presentation, so only "min0" in any letter case
            // reaches it through get. It takes exactly one argument, while min takes arbitrary
            // arguments and reports cardinality -1.
            internal static FormulaOperator min1;

            internal static FormulaOperator trunc;

            internal static FormulaOperator power;

            internal static FormulaOperator date;

            internal static FormulaOperator time;

            internal static FormulaOperator noerr;

            internal static FormulaOperator ndiv0;

            internal static FormulaOperator and;

            internal static FormulaOperator or;

            internal static FormulaOperator xor;

            internal static FormulaOperator not;

            internal static FormulaOperator eq;

            internal static FormulaOperator gt;

            internal static FormulaOperator gteq;

            internal static FormulaOperator lt;

            internal static FormulaOperator lteq;

            // perCt, perGt, perRt, perXt and perYt are registered under names such as PERCT and
            // PERGT, with the same text as presentation. All five take one argument, sit in
            // AGGREGATE_FUNCTIONS and use bracket presentation. Their identifiers run 140 to 144
            // in the order CT, RT, GT, XT, YT, not in the order of these fields.
            internal static FormulaOperator perCt;

            internal static FormulaOperator perGt;

            internal static FormulaOperator perRt;

            internal static FormulaOperator perXt;

            internal static FormulaOperator perYt;

            // The sum family mirrors the per family: names SUMCT, SUMRT, SUMGT, SUMXT and SUMYT,
            // one argument each, AGGREGATE_FUNCTIONS, bracket presentation, and identifiers 145 to
            // 149 in the order CT, RT, GT, XT, YT.
            internal static FormulaOperator sumCt;

            internal static FormulaOperator sumGt;

            internal static FormulaOperator sumRt;

            internal static FormulaOperator sumXt;

            internal static FormulaOperator sumYt;

            internal static FormulaOperator round;

            internal static FormulaOperator sign;

            internal static FormulaOperator truncToDecimal;

            internal static FormulaOperator key;

            internal static FormulaOperator value;

            internal static FormulaOperator first;

            internal static FormulaOperator groupValues;

            // Built with FORMULA_WITH_ZERO_ARGUMENTS, so getCardinality returns 0. The three
            // current date and time operators are the other built-ins with that definition.
            internal static FormulaOperator index;

            internal static FormulaOperator last;

            internal static FormulaOperator next;

            internal static FormulaOperator nthValue;

            internal static FormulaOperator previous;

            internal static FormulaOperator aggregateAvg;

            // Registered as AGGREGATE_CNT with presentation "AGGREGATE CNT", so get("aggregate
            // count") returns null; use "aggregate_cnt" or "aggregate cnt". aggregateCountDistinct
            // follows the same pattern with AGGREGATE_CNT_DISTINCT and "AGGREGATE CNT DISTINCT".
            internal static FormulaOperator aggregateCount;

            internal static FormulaOperator aggregateCountDistinct;

            // Registered as CUME_DIST with presentation "CUME DIST", two arguments, in
            // DATA_FUNCTIONS.
            internal static FormulaOperator cumulativeDistribution;

            internal static FormulaOperator denseRank;

            internal static FormulaOperator aggregateMax;

            internal static FormulaOperator aggregateMin;

            // Registered as MAVG by name and presentation and built with
            // FORMULA_WITH_FOUR_ARGUMENTS, so its cardinality is 4. movingSum is the other
            // four-argument built-in, registered as MSUM.
            internal static FormulaOperator movingAverage;

            internal static FormulaOperator median;

            internal static FormulaOperator movingSum;

            internal static FormulaOperator percentRank;

            internal static FormulaOperator rank;

            // The running family is registered under short names: RAVG and RCOUNT take two
            // arguments, while RMAX, RMIN and RSUM take one. All five are DATA_FUNCTIONS with
            // bracket presentation, identifiers 95 to 99.
            internal static FormulaOperator runningAverage;

            internal static FormulaOperator runningCount;

            internal static FormulaOperator runningMax;

            internal static FormulaOperator runningMin;

            internal static FormulaOperator runningSum;

            internal static FormulaOperator aggregateSum;

            internal static FormulaOperator variance;

            internal static FormulaOperator concat;

            internal static FormulaOperator exceptFirstWord;

            internal static FormulaOperator exceptLastWord;

            internal static FormulaOperator firstWord;

            internal static FormulaOperator lastWord;

            internal static FormulaOperator length;

            internal static FormulaOperator lowercase;

            internal static FormulaOperator padLeft;

            internal static FormulaOperator replace;

            internal static FormulaOperator padRight;

            internal static FormulaOperator substrTillBound;

            internal static FormulaOperator substrTillEnd;

            internal static FormulaOperator trim;

            internal static FormulaOperator trimLeft;

            internal static FormulaOperator trimRight;

            internal static FormulaOperator uppercase;

            internal static FormulaOperator addDayToDate;

            internal static FormulaOperator addMonthToDate;

            internal static FormulaOperator addTime;

            internal static FormulaOperator addWeekToDate;

            internal static FormulaOperator addYearToDate;

            internal static FormulaOperator currentDate;

            internal static FormulaOperator currentDateTime;

            internal static FormulaOperator currentTime;

            internal static FormulaOperator dateDiffInDays;

            internal static FormulaOperator dateDiffInMonths;

            internal static FormulaOperator day;

            internal static FormulaOperator dayOfWeek;

            internal static FormulaOperator dayOfYear;

            internal static FormulaOperator hour;

            internal static FormulaOperator lastDayOfMonth;

            internal static FormulaOperator lastDayOfWeek;

            internal static FormulaOperator makeDate;

            internal static FormulaOperator makeDateTime;

            internal static FormulaOperator makeTime;

            internal static FormulaOperator minute;

            internal static FormulaOperator month;

            internal static FormulaOperator quarter;

            internal static FormulaOperator second;

            internal static FormulaOperator timeDiff;

            internal static FormulaOperator toDate;

            internal static FormulaOperator toDateTime;

            internal static FormulaOperator toTime;

            internal static FormulaOperator week;

            internal static FormulaOperator year;

            internal static FormulaOperator contain;

            internal static FormulaOperator isNull;

            internal static FormulaOperator isNotNull;

            internal static FormulaOperator like;

            internal static FormulaOperator inList;

            internal static FormulaOperator convertToDouble;

            internal static FormulaOperator convertRoundedDoubleToString;

            internal static FormulaOperator convertToString;

            // Registered under the name and presentation FOR with two arguments in DATA_FUNCTIONS.
            // From C# it is reached through the FOR property.
            internal static FormulaOperator forOperator;

            internal static FormulaOperator forAllExcept;

            internal static FormulaOperator asList;

            // Maps each operator's shortCut, lower-cased with the English locale, to the operator.
            // get consults this map first, and getAllConstants lists its values, so an operator
            // whose presentation key is taken over by a later put no longer appears in that list.
            [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/" +
                "QvFormula$FormulaOperator;>;")]
            private static java.util.Map instancesMapByPresentation;

            // Maps each operator's getName() value, lower-cased with the English locale, to the
            // operator. get falls back to this map when the presentation map has no entry, which
            // lets callers pass either "+" or "summation".
            [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/" +
                "QvFormula$FormulaOperator;>;")]
            private static java.util.Map instancesMapByName;

            // Built with identifier 43 and three arguments in BOOLEAN_OPERATORS. Its presentation
            // "IF THEN ELSE_ARGS" differs from the "IF THEN ELSE" of ifThenElse, so the two do not
            // overwrite each other in the presentation map.
            internal static FormulaOperator ifThenElseArgs;

            public const string CUSTOM_FORMULA_PREFIX = "CUSTOM_";

            // The display presentation, such as "+" for summation or "TRUNC TO DECIMAL" for
            // truncToDecimal. Its lower-cased form is the operator's key in the presentation map,
            // and both getShortCut and getAlternativeName return it.
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private string shortCut;

            // Numeric identifier supplied at construction and returned by getIdentifier. Nothing
            // here checks it against other operators; get works through the two string maps, not
            // through this number.
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private int identifier;

            // Not final, unlike the other descriptive fields, because setFormulaDefinition can
            // replace it after construction.
            private FormulaDefinition formulaDefinition;

            // Copied from the FormulaDefinition at construction and kept from then on, even if
            // setFormulaDefinition later installs another definition. A value of -1 comes from
            // FORMULA_WITH_ARBITRARY_ARGUMENTS.
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private int cardinality;

            // Returned by hasBracketPresentation. The built-ins pass false for the symbol
            // operators (+, -, *, /, **, MOD, %, %_A), for AND, OR, XOR, NOT, the comparisons,
            // both IF THEN ELSE variants and the AGGREGATE_* family, and true for the named
            // functions. createCustomFormulaOperator always passes true.
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private bool bracketPresentation;

            // Groups the operator under a FormulaFunctionType. Built-ins use the predefined
            // groups; custom operators may pass a type made by createCustomFormulaFunctionType.
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private FormulaFunctionType functionType;

            // For built-ins this and the longDescription and syntax fields hold resource keys such
            // as "formula_op_sum"; for custom operators they hold literal text.
            // isCustomFormulaOperator decides which reading the getters apply.
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private string shortDescription;

            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private string longDescription;

            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private string syntax;

            // Set from the isCustom constructor argument: true on the createCustomFormulaOperator
            // path, false on the built-in path. The three localisable getters return the stored
            // text directly when it is true.
            private bool isCustomFormulaOperator;

            // Becomes true the first time a non-null definition is stored and is never reset, so
            // hasFormulaDefinition does not turn false again.
            private bool formulaDefinitionSet;

            // Returns the cardinality captured at construction: for example -1 for SUMMATION, 2
            // for SUBTRACTION, 0 for INDEX and 4 for MAVG.
            public int getCardinality()
            {
                return this.cardinality;
            }

            public bool hasBracketPresentation()
            {
                return this.bracketPresentation;
            }

            // Returns the same shortCut field as getShortCut. register reads it through this
            // method to build the presentation key.
            public string getAlternativeName()
            {
                return this.shortCut;
            }

            // Each uppercase property returns its static field. Reading any of them first triggers
            // the static constructor, so the operator table and both maps are already filled.
            public static FormulaOperator IF_THEN_ELSE
            {
                [HideFromJava] get { return ifThenElse; }
            }

            public static FormulaOperator PERCENT
            {
                [HideFromJava] get { return percent; }
            }

            public static FormulaOperator PERCENT_A
            {
                [HideFromJava] get { return percentA; }
            }

            public static FormulaOperator ABS
            {
                [HideFromJava] get { return abs; }
            }

            public static FormulaOperator DIVISION
            {
                [HideFromJava] get { return division; }
            }

            public static FormulaOperator MULTIPLICATION
            {
                [HideFromJava] get { return multiplication; }
            }

            public static FormulaOperator SUBTRACTION
            {
                [HideFromJava] get { return subtraction; }
            }

            public static FormulaOperator MOD
            {
                [HideFromJava] get { return mod; }
            }

            public string getShortCut()
            {
                return this.shortCut;
            }

            public static FormulaOperator SUMMATION
            {
                [HideFromJava] get { return summation; }
            }

            public static FormulaOperator EXP
            {
                [HideFromJava] get { return exp; }
            }

            public static FormulaOperator LOG
            {
                [HideFromJava] get { return log; }
            }

            public static FormulaOperator NODIM
            {
                [HideFromJava] get { return nodim; }
            }

            public static FormulaOperator SQRT
            {
                [HideFromJava] get { return sqrt; }
            }

            public static FormulaOperator SIN
            {
                [HideFromJava] get { return sin; }
            }

            public static FormulaOperator COS
            {
                [HideFromJava] get { return cos; }
            }

            public static FormulaOperator TAN
            {
                [HideFromJava] get { return tan; }
            }

            public static FormulaOperator ASIN
            {
                [HideFromJava] get { return asin; }
            }

            public static FormulaOperator ACOS
            {
                [HideFromJava] get { return acos; }
            }

            public static FormulaOperator ATAN
            {
                [HideFromJava] get { return atan; }
            }

            public static FormulaOperator SINH
            {
                [HideFromJava] get { return sinh; }
            }

            public static FormulaOperator COSH
            {
                [HideFromJava] get { return cosh; }
            }

            public static FormulaOperator TANH
            {
                [HideFromJava] get { return tanh; }
            }

            public static FormulaOperator LOG10
            {
                [HideFromJava] get { return log10; }
            }

            public static FormulaOperator CEIL
            {
                [HideFromJava] get { return ceil; }
            }

            public static FormulaOperator DIV
            {
                [HideFromJava] get { return div; }
            }

            public static FormulaOperator FLOOR
            {
                [HideFromJava] get { return floor; }
            }

            public static FormulaOperator FRAC
            {
                [HideFromJava] get { return frac; }
            }

            public static FormulaOperator MAX
            {
                [HideFromJava] get { return max; }
            }

            public static FormulaOperator MAX1
            {
                [HideFromJava] get { return max1; }
            }

            public static FormulaOperator MIN
            {
                [HideFromJava] get { return min; }
            }

            public static FormulaOperator MIN1
            {
                [HideFromJava] get { return min1; }
            }

            public static FormulaOperator TRUNC
            {
                [HideFromJava] get { return trunc; }
            }

            public static FormulaOperator POWER
            {
                [HideFromJava] get { return power; }
            }

            public static FormulaOperator DATE
            {
                [HideFromJava] get { return date; }
            }

            public static FormulaOperator TIME
            {
                [HideFromJava] get { return time; }
            }

            public static FormulaOperator NOERR
            {
                [HideFromJava] get { return noerr; }
            }

            public static FormulaOperator NDIV0
            {
                [HideFromJava] get { return ndiv0; }
            }

            public static FormulaOperator AND
            {
                [HideFromJava] get { return and; }
            }

            public static FormulaOperator OR
            {
                [HideFromJava] get { return or; }
            }

            public static FormulaOperator XOR
            {
                [HideFromJava] get { return xor; }
            }

            public static FormulaOperator NOT
            {
                [HideFromJava] get { return not; }
            }

            public static FormulaOperator EQ
            {
                [HideFromJava] get { return eq; }
            }

            public static FormulaOperator GT
            {
                [HideFromJava] get { return gt; }
            }

            public static FormulaOperator GTEQ
            {
                [HideFromJava] get { return gteq; }
            }

            public static FormulaOperator LT
            {
                [HideFromJava] get { return lt; }
            }

            public static FormulaOperator LTEQ
            {
                [HideFromJava] get { return lteq; }
            }

            public static FormulaOperator PER_CT
            {
                [HideFromJava] get { return perCt; }
            }

            public static FormulaOperator PER_GT
            {
                [HideFromJava] get { return perGt; }
            }

            public static FormulaOperator PER_RT
            {
                [HideFromJava] get { return perRt; }
            }

            public static FormulaOperator PER_XT
            {
                [HideFromJava] get { return perXt; }
            }

            public static FormulaOperator PER_YT
            {
                [HideFromJava] get { return perYt; }
            }

            public static FormulaOperator SUM_CT
            {
                [HideFromJava] get { return sumCt; }
            }

            public static FormulaOperator SUM_GT
            {
                [HideFromJava] get { return sumGt; }
            }

            public static FormulaOperator SUM_RT
            {
                [HideFromJava] get { return sumRt; }
            }

            public static FormulaOperator SUM_XT
            {
                [HideFromJava] get { return sumXt; }
            }

            public static FormulaOperator SUM_YT
            {
                [HideFromJava] get { return sumYt; }
            }

            public static FormulaOperator ROUND
            {
                [HideFromJava] get { return round; }
            }

            public static FormulaOperator SIGN
            {
                [HideFromJava] get { return sign; }
            }

            public static FormulaOperator TRUNC_TO_DECIMAL
            {
                [HideFromJava] get { return truncToDecimal; }
            }

            public static FormulaOperator KEY
            {
                [HideFromJava] get { return key; }
            }

            public static FormulaOperator VALUE
            {
                [HideFromJava] get { return value; }
            }

            public static FormulaOperator FIRST
            {
                [HideFromJava] get { return first; }
            }

            public static FormulaOperator GROUP_VALUES
            {
                [HideFromJava] get { return groupValues; }
            }

            public static FormulaOperator INDEX
            {
                [HideFromJava] get { return index; }
            }

            public static FormulaOperator LAST
            {
                [HideFromJava] get { return last; }
            }

            public static FormulaOperator NEXT
            {
                [HideFromJava] get { return next; }
            }

            public static FormulaOperator NTH_VALUE
            {
                [HideFromJava] get { return nthValue; }
            }

            public static FormulaOperator PREVIOUS
            {
                [HideFromJava] get { return previous; }
            }

            public static FormulaOperator AGGREGATE_AVG
            {
                [HideFromJava] get { return aggregateAvg; }
            }

            public static FormulaOperator AGGREGATE_COUNT
            {
                [HideFromJava] get { return aggregateCount; }
            }

            public static FormulaOperator AGGREGATE_COUNT_DISTINCT
            {
                [HideFromJava] get { return aggregateCountDistinct; }
            }

            public static FormulaOperator CUMULATIVE_DISTRIBUTION
            {
                [HideFromJava] get { return cumulativeDistribution; }
            }

            public static FormulaOperator DENSE_RANK
            {
                [HideFromJava] get { return denseRank; }
            }

            public static FormulaOperator AGGREGATE_MAX
            {
                [HideFromJava] get { return aggregateMax; }
            }

            public static FormulaOperator AGGREGATE_MIN
            {
                [HideFromJava] get { return aggregateMin; }
            }

            public static FormulaOperator MOVING_AVERAGE
            {
                [HideFromJava] get { return movingAverage; }
            }

            public static FormulaOperator MEDIAN
            {
                [HideFromJava] get { return median; }
            }

            public static FormulaOperator MOVING_SUM
            {
                [HideFromJava] get { return movingSum; }
            }

            public static FormulaOperator PERCENT_RANK
            {
                [HideFromJava] get { return percentRank; }
            }

            public static FormulaOperator RANK
            {
                [HideFromJava] get { return rank; }
            }

            public static FormulaOperator RUNNING_AVERAGE
            {
                [HideFromJava] get { return runningAverage; }
            }

            public static FormulaOperator RUNNING_COUNT
            {
                [HideFromJava] get { return runningCount; }
            }

            public static FormulaOperator RUNNING_MAX
            {
                [HideFromJava] get { return runningMax; }
            }

            public static FormulaOperator RUNNING_MIN
            {
                [HideFromJava] get { return runningMin; }
            }

            public static FormulaOperator RUNNING_SUM
            {
                [HideFromJava] get { return runningSum; }
            }

            public static FormulaOperator AGGREGATE_SUM
            {
                [HideFromJava] get { return aggregateSum; }
            }

            public static FormulaOperator VARIANCE
            {
                [HideFromJava] get { return variance; }
            }

            public static FormulaOperator CONCAT
            {
                [HideFromJava] get { return concat; }
            }

            public static FormulaOperator EXCEPT_FIRST_WORD
            {
                [HideFromJava] get { return exceptFirstWord; }
            }

            public static FormulaOperator EXCEPT_LAST_WORD
            {
                [HideFromJava] get { return exceptLastWord; }
            }

            public static FormulaOperator FIRST_WORD
            {
                [HideFromJava] get { return firstWord; }
            }

            public static FormulaOperator LAST_WORD
            {
                [HideFromJava] get { return lastWord; }
            }

            public static FormulaOperator LENGTH
            {
                [HideFromJava] get { return length; }
            }

            public static FormulaOperator LOWERCASE
            {
                [HideFromJava] get { return lowercase; }
            }

            public static FormulaOperator PAD_LEFT
            {
                [HideFromJava] get { return padLeft; }
            }

            public static FormulaOperator REPLACE
            {
                [HideFromJava] get { return replace; }
            }

            public static FormulaOperator PAD_RIGHT
            {
                [HideFromJava] get { return padRight; }
            }

            public static FormulaOperator SUBSTR_TILL_BOUND
            {
                [HideFromJava] get { return substrTillBound; }
            }

            public static FormulaOperator SUBSTR_TILL_END
            {
                [HideFromJava] get { return substrTillEnd; }
            }

            public static FormulaOperator TRIM
            {
                [HideFromJava] get { return trim; }
            }

            public static FormulaOperator TRIM_LEFT
            {
                [HideFromJava] get { return trimLeft; }
            }

            public static FormulaOperator TRIM_RIGHT
            {
                [HideFromJava] get { return trimRight; }
            }

            public static FormulaOperator UPPERCASE
            {
                [HideFromJava] get { return uppercase; }
            }

            public static FormulaOperator ADD_DAY_TO_DATE
            {
                [HideFromJava] get { return addDayToDate; }
            }

            public static FormulaOperator ADD_MONTH_TO_DATE
            {
                [HideFromJava] get { return addMonthToDate; }
            }

            public static FormulaOperator ADD_TIME
            {
                [HideFromJava] get { return addTime; }
            }

            public static FormulaOperator ADD_WEEK_TO_DATE
            {
                [HideFromJava] get { return addWeekToDate; }
            }

            public static FormulaOperator ADD_YEAR_TO_DATE
            {
                [HideFromJava] get { return addYearToDate; }
            }

            public static FormulaOperator CURRENT_DATE
            {
                [HideFromJava] get { return currentDate; }
            }

            public static FormulaOperator CURRENT_DATE_TIME
            {
                [HideFromJava] get { return currentDateTime; }
            }

            public static FormulaOperator CURRENT_TIME
            {
                [HideFromJava] get { return currentTime; }
            }

            public static FormulaOperator DATE_DIFF_IN_DAYS
            {
                [HideFromJava] get { return dateDiffInDays; }
            }

            public static FormulaOperator DATE_DIFF_IN_MONTHS
            {
                [HideFromJava] get { return dateDiffInMonths; }
            }

            public static FormulaOperator DAY
            {
                [HideFromJava] get { return day; }
            }

            public static FormulaOperator DAY_OF_WEEK
            {
                [HideFromJava] get { return dayOfWeek; }
            }

            public static FormulaOperator DAY_OF_YEAR
            {
                [HideFromJava] get { return dayOfYear; }
            }

            public static FormulaOperator HOUR
            {
                [HideFromJava] get { return hour; }
            }

            public static FormulaOperator LAST_DAY_OF_MONTH
            {
                [HideFromJava] get { return lastDayOfMonth; }
            }

            public static FormulaOperator LAST_DAY_OF_WEEK
            {
                [HideFromJava] get { return lastDayOfWeek; }
            }

            public static FormulaOperator MAKE_DATE
            {
                [HideFromJava] get { return makeDate; }
            }

            public static FormulaOperator MAKE_DATE_TIME
            {
                [HideFromJava] get { return makeDateTime; }
            }

            public static FormulaOperator MAKE_TIME
            {
                [HideFromJava] get { return makeTime; }
            }

            public static FormulaOperator MINUTE
            {
                [HideFromJava] get { return minute; }
            }

            public static FormulaOperator MONTH
            {
                [HideFromJava] get { return month; }
            }

            public static FormulaOperator QUARTER
            {
                [HideFromJava] get { return quarter; }
            }

            public static FormulaOperator SECOND
            {
                [HideFromJava] get { return second; }
            }

            public static FormulaOperator TIME_DIFF
            {
                [HideFromJava] get { return timeDiff; }
            }

            public static FormulaOperator TO_DATE
            {
                [HideFromJava] get { return toDate; }
            }

            public static FormulaOperator TO_DATE_TIME
            {
                [HideFromJava] get { return toDateTime; }
            }

            public static FormulaOperator TO_TIME
            {
                [HideFromJava] get { return toTime; }
            }

            public static FormulaOperator WEEK
            {
                [HideFromJava] get { return week; }
            }

            public static FormulaOperator YEAR
            {
                [HideFromJava] get { return year; }
            }

            public static FormulaOperator CONTAIN
            {
                [HideFromJava] get { return contain; }
            }

            public static FormulaOperator IS_NULL
            {
                [HideFromJava] get { return isNull; }
            }

            public static FormulaOperator IS_NOT_NULL
            {
                [HideFromJava] get { return isNotNull; }
            }

            public static FormulaOperator LIKE
            {
                [HideFromJava] get { return like; }
            }

            public static FormulaOperator IN_LIST
            {
                [HideFromJava] get { return inList; }
            }

            public static FormulaOperator CONVERT_TO_DOUBLE
            {
                [HideFromJava] get { return convertToDouble; }
            }

            public static FormulaOperator CONVERT_ROUNDED_DOUBLE_TO_STRING
            {
                [HideFromJava] get { return convertRoundedDoubleToString; }
            }

            public static FormulaOperator CONVERT_TO_STRING
            {
                [HideFromJava] get { return convertToString; }
            }

            public static FormulaOperator FOR
            {
                [HideFromJava] get { return forOperator; }
            }

            public static FormulaOperator FOR_ALL_EXCEPT
            {
                [HideFromJava] get { return forAllExcept; }
            }

            public static FormulaOperator AS_LIST
            {
                [HideFromJava] get { return asList; }
            }

            public static FormulaOperator IF_THEN_ELSE_ARGS
            {
                [HideFromJava] get { return ifThenElseArgs; }
            }

            // Enters the operator into both lookup maps. The constructor calls it last, so the
            // shortCut field it reads is already assigned. A later operator with the same
            // lower-cased presentation or name replaces the earlier map entry, because HashMap.put
            // overwrites existing keys.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 164, 194, 124, 124 })]
            private static void register(FormulaOperator formulaOperator)
            {
                instancesMapByPresentation.put(global::java.lang.String.instancehelper_toLowerCase(formulaOperator.getAlternativeName(), global::java.util.Locale.ENGLISH), formulaOperator);
                // The name key uses the operator's getName() value, so get("Summation") resolves
                // here after "summation" misses the presentation map, where summation is stored
                // under "+".
                instancesMapByName.put(global::java.lang.String.instancehelper_toLowerCase(formulaOperator.getName(), global::java.util.Locale.ENGLISH), formulaOperator);
            }

            // Replaces the operator's definition after construction. Passing null changes nothing:
            // the old definition and the formulaDefinitionSet flag both stay as they were. The
            // cardinality field is not recomputed from the new definition.
            public void setFormulaDefinition(FormulaDefinition formulaDefinition)
            {
                if (formulaDefinition != null)
                {
                    this.formulaDefinition = formulaDefinition;
                    this.formulaDefinitionSet = true;
                }
            }

            // Built-in path: reorders the arguments for the full constructor and passes isCustom
            // false, so descriptions are resolved through localization.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 158, 70, 134, 203, 103, 103, 109, 103, 104, 104, 103, 
            104, 104, 104, 102 })]
            // The operators of the product itself are not custom operators.
            private FormulaOperator(string name, string shortCut, int identifier, FormulaDefinition formulaDefinition, bool bracketPresentation, FormulaFunctionType functionType, string shortDescription, string longDescription, string syntax) :
                    this(name, shortCut, identifier, bracketPresentation, functionType, formulaDefinition, shortDescription, longDescription, false, syntax)
            {
            }

            // Stores every descriptive field and then registers the operator. Because registration
            // happens inside the constructor, every operator that finishes construction, built-in
            // or custom, is immediately reachable through get and getAllConstants.
            private FormulaOperator(string name, string shortCut, int identifier, bool bracketPresentation, FormulaFunctionType functionType, FormulaDefinition formulaDefinition, string shortDescription, string longDescription, bool isCustom, string syntax) : 
                    base(name, (global::java.lang.Class)null, (string)null)
            {
                this.shortCut = shortCut;
                this.identifier = identifier;
                // The definition is read here before setFormulaDefinition runs. A null definition
                // therefore throws a NullReferenceException at this line, and no operator without
                // a definition is ever constructed or registered.
                this.cardinality = formulaDefinition.getCardinality();
                this.bracketPresentation = bracketPresentation;
                // Goes through the setter so that formulaDefinitionSet is raised together with the
                // field.
                this.setFormulaDefinition(formulaDefinition);
                this.functionType = functionType;
                this.isCustomFormulaOperator = isCustom;
                this.shortDescription = shortDescription;
                this.longDescription = longDescription;
                this.syntax = syntax;
                // Must stay after the shortCut assignment, because register reads
                // getAlternativeName to build the presentation key.
                register(this);
            }

            // Builds the whole built-in operator table. The order of construction does not have to
            // follow the identifiers; for example mod (7) is created after log (5) and before
            // nodim (21).
            [LineNumberTable(new byte[] {
                161, 180, 138, 234, 87, 255, 16, 
                69, 255, 16, 69, 255, 16, 69, 255, 16, 69, 255, 16, 69, 255, 16, 69, 255, 16, 69, 
                255, 17, 69, 255, 16, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 70, 255, 
                17, 70, 255, 17, 70, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 16, 69, 255, 17, 
                69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 
                255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 
                17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 
                69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 
                255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 191, 17, 191, 17, 191, 17, 191, 
                17, 191, 17, 191, 17, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 
                69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 
                255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 
                17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 
                69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 
                255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 
                17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 
                69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 
                255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 
                17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 
                69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 
                255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 
                17, 69, 255, 17, 69, 255, 17, 69, 255, 17, 69, 255, 20, 69, 255, 20, 69, 255, 20, 
                69, 255, 20, 69, 255, 20, 69, 255, 20, 69, 255, 20, 69, 255, 20, 69, 255, 20, 69, 
                255, 20, 69, 255, 20, 69, 255, 20, 69, 255, 20, 69, 191, 20, 191, 20, 191, 20, 191, 
                20, 191, 20, 191, 20, 191, 20, 191, 20, 191, 20, 191, 20, 255, 20, 69
             })]
            static FormulaOperator()
            {
                // The two maps must exist before the first operator is constructed, because each
                // constructor calls register, which puts into both maps.
                instancesMapByPresentation = new java.util.HashMap();
                instancesMapByName = new java.util.HashMap();
                // The first operator built. Its FORMULA_WITH_ARBITRARY_ARGUMENTS reference also
                // triggers FormulaDefinition's static constructor, so all six definitions exist
                // from this point on.
                summation = new FormulaOperator("SUMMATION", "+", 0, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ARBITRARY_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_sum", "formula_op_sum_desc", "formula_op_add_syntax");
                // An infix operator with exactly two arguments and no brackets; get("-") and
                // get("subtraction") both return it.
                subtraction = new FormulaOperator("SUBTRACTION", "-", 1, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_sub", "formula_op_sub_desc", "formula_op_sub_syntax");
                multiplication = new FormulaOperator("MULTIPLICATION", "*", 2, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ARBITRARY_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_mult", "formula_op_mult_desc", "formula_op_mult_syntax");
                division = new FormulaOperator("DIVISION", "/", 3, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_division", "formula_op_division_desc", "formula_op_division_syntax");
                // The first built-in with bracket presentation and a single argument. Its
                // presentation equals its name, so it is found through the presentation map under
                // "exp".
                exp = new FormulaOperator("EXP", "EXP", 4, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_exp", "formula_op_exp_desc", "formula_op_exp_syntax");
                log = new FormulaOperator("LOG", "LOG", 5, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_log", "formula_op_log_desc", "formula_op_log_syntax");
                mod = new FormulaOperator("MOD", "MOD", 7, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_mod", "formula_op_mod_desc", "formula_op_mod_syntax");
                // Placed in DATA_FUNCTIONS rather than MATHEMATICAL_FUNCTIONS, with identifier 21.
                nodim = new FormulaOperator("NODIM", "NODIM", 21, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_nodim", "formula_op_nodim_desc", "formula_op_nodim_syntax");
                sqrt = new FormulaOperator("SQRT", "SQRT", 8, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_sqrt", "formula_op_sqrt_desc", "formula_op_sqrt_syntax");
                // The six trigonometric and hyperbolic operators take one argument each and are
                // grouped under TRIGONOMETRICAL_FUNCTIONS, with identifiers 33 to 41 (sinh, cosh
                // and tanh take 36 to 38, the inverse functions 39 to 41).
                sin = new FormulaOperator("SIN", "SIN", 33, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.TRIGONOMETRICAL_FUNCTIONS, "formula_op_sin", "formula_op_sin_desc", "formula_op_sin_syntax");
                cos = new FormulaOperator("COS", "COS", 34, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.TRIGONOMETRICAL_FUNCTIONS, "formula_op_cos", "formula_op_cos_desc", "formula_op_cos_syntax");
                tan = new FormulaOperator("TAN", "TAN", 35, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.TRIGONOMETRICAL_FUNCTIONS, "formula_op_tan", "formula_op_tan_desc", "formula_op_tan_syntax");
                asin = new FormulaOperator("ASIN", "ASIN", 39, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.TRIGONOMETRICAL_FUNCTIONS, "formula_op_asin", "formula_op_asin_desc", "formula_op_asin_syntax");
                acos = new FormulaOperator("ACOS", "ACOS", 40, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.TRIGONOMETRICAL_FUNCTIONS, "formula_op_acos", "formula_op_acos_desc", "formula_op_acos_syntax");
                atan = new FormulaOperator("ATAN", "ATAN", 41, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.TRIGONOMETRICAL_FUNCTIONS, "formula_op_atan", "formula_op_atan_desc", "formula_op_atan_syntax");
                sinh = new FormulaOperator("SINH", "SINH", 36, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.TRIGONOMETRICAL_FUNCTIONS, "formula_op_sinh", "formula_op_sinh_desc", "formula_op_sinh_syntax");
                cosh = new FormulaOperator("COSH", "COSH", 37, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.TRIGONOMETRICAL_FUNCTIONS, "formula_op_cosh", "formula_op_cosh_desc", "formula_op_cosh_syntax");
                tanh = new FormulaOperator("TANH", "TANH", 38, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.TRIGONOMETRICAL_FUNCTIONS, "formula_op_tanh", "formula_op_tanh_desc", "formula_op_tanh_syntax");
                log10 = new FormulaOperator("LOG10", "LOG10", 6, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_log10", "formula_op_log10_desc", "formula_op_log10_syntax");
                abs = new FormulaOperator("ABS", "ABS", 9, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_abs", "formula_op_abs_desc", "formula_op_abs_syntax");
                ceil = new FormulaOperator("CEIL", "CEIL", 10, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_ceil", "formula_op_ceil_desc", "formula_op_ceil_syntax");
                // DIV takes two arguments like DIVISION but is a named bracketed function with
                // presentation "DIV", whereas DIVISION is the unbracketed "/" operator.
                div = new FormulaOperator("DIV", "DIV", 11, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_div", "formula_op_div_desc", "formula_op_div_syntax");
                floor = new FormulaOperator("FLOOR", "FLOOR", 12, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_floor", "formula_op_floor_desc", "formula_op_floor_syntax");
                frac = new FormulaOperator("FRAC", "FRAC", 13, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_frac", "formula_op_frac_desc", "formula_op_frac_syntax");
                max = new FormulaOperator("MAX", "MAX", 14, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ARBITRARY_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_max", "formula_op_max_desc", "formula_op_max_syntax");
                // Stored in the max1 field, but its name and presentation are both MAX0, and it
                // takes one argument.
                max1 = new FormulaOperator("MAX0", "MAX0", 15, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_max0", "formula_op_max0_desc", "formula_op_max0_syntax");
                min = new FormulaOperator("MIN", "MIN", 16, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ARBITRARY_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_min", "formula_op_min_desc", "formula_op_min_syntax");
                min1 = new FormulaOperator("MIN0", "MIN0", 17, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_min0", "formula_op_min0_desc", "formula_op_min0_syntax");
                trunc = new FormulaOperator("TRUNC", "TRUNC", 18, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_trunc", "formula_op_trunc_desc", "formula_op_trunc_syntax");
                // The presentation contains spaces, so get("trunc to decimal") finds it through
                // the presentation map, and get("TRUNC_TO_DECIMAL") through the name map.
                truncToDecimal = new FormulaOperator("TRUNC_TO_DECIMAL", "TRUNC TO DECIMAL", 111, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_trunc_to_decimal", "formula_op_trunc_to_decimal_desc", "formula_op_trunc_to_decimal_syntax");
                round = new FormulaOperator("ROUND", "ROUND", 112, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_round", "formula_op_round_desc", "formula_op_round_syntax");
                sign = new FormulaOperator("SIGN", "SIGN", 113, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_sign", "formula_op_sign_desc", "formula_op_sign_syntax");
                // An infix "**" with two arguments and no brackets. get("**") returns it from the
                // presentation map.
                power = new FormulaOperator("POWER", "**", 20, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS, "formula_op_power", "formula_op_power_desc", "formula_op_power_syntax");
                date = new FormulaOperator("DATE", "DATE", 22, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_date", "formula_op_date_desc", "formula_op_date_syntax");
                time = new FormulaOperator("TIME", "TIME", 23, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_time", "formula_op_time_desc", "formula_op_time_syntax");
                noerr = new FormulaOperator("NOERR", "NOERR", 24, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_noerr", "formula_op_noerr_desc", "formula_op_noerr_syntax");
                ndiv0 = new FormulaOperator("NDIV0", "NDIV0", 25, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_ndiv0", "formula_op_ndiv0_desc", "formula_op_ndiv0_syntax");
                // PERCENT ("%") and PERCENT_A ("%_A") are the only built-ins in
                // PERCENTAGE_FUNCTIONS; both are unbracketed and take two arguments.
                percent = new FormulaOperator("PERCENT", "%", 26, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.PERCENTAGE_FUNCTIONS, "formula_op_percent", "formula_op_percent_desc", "formula_op_percent_syntax");
                percentA = new FormulaOperator("PERCENT_A", "%_A", 27, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.PERCENTAGE_FUNCTIONS, "formula_op_percent_a", "formula_op_percent_a_desc", "formula_op_percent_a_syntax");
                // The logical connectives are unbracketed operators in BOOLEAN_OPERATORS; AND, OR
                // and XOR take two arguments.
                and = new FormulaOperator("AND", "AND", 28, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_and", "formula_op_and_desc", "formula_op_and_syntax");
                or = new FormulaOperator("OR", "OR", 29, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_or", "formula_op_or_desc", "formula_op_or_syntax");
                xor = new FormulaOperator("XOR", "XOR", 30, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_xor", "formula_op_xor_desc", "formula_op_xor_syntax");
                // NOT takes one argument but, unlike the other one-argument built-ins, does not
                // use bracket presentation.
                not = new FormulaOperator("NOT", "NOT", 31, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_not", "formula_op_not_desc", "formula_op_not_syntax");
                // The comparisons use symbol presentations: ">" (50), ">=" (51), "<" (52), "<="
                // (53) and "==" (54). A lookup of ">=" matches only GTEQ, because keys are
                // compared whole.
                gt = new FormulaOperator("GT", ">", 50, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_gt", "formula_op_gt_desc", "formula_op_gt_syntax");
                gteq = new FormulaOperator("GTEQ", ">=", 51, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_gteq", "formula_op_gteq_desc", "formula_op_gteq_syntax");
                lt = new FormulaOperator("LT", "<", 52, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_lt", "formula_op_lt_desc", "formula_op_lt_syntax");
                lteq = new FormulaOperator("LTEQ", "<=", 53, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_lteq", "formula_op_lteq_desc", "formula_op_lteq_syntax");
                eq = new FormulaOperator("EQ", "==", 54, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_eq", "formula_op_eq_desc", "formula_op_eq_syntax");
                // A three-argument unbracketed operator. The spaces are part of its presentation
                // key, so get("if then else") and get("IF_THEN_ELSE") both reach it.
                ifThenElse = new FormulaOperator("IF_THEN_ELSE", "IF THEN ELSE", 55, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_THREE_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_if_then_else", "formula_op_if_then_else_desc", "formula_op_if_then_else_syntax");
                // Built right after ifThenElse with the same cardinality and group but its own
                // name and presentation, so each keeps a separate map entry.
                ifThenElseArgs = new FormulaOperator("IF_THEN_ELSE_ARGS", "IF THEN ELSE_ARGS", 43, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_THREE_ARGUMENTS, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_if_then_else_args", "formula_op_if_then_else_args_desc", "formula_op_if_then_else_args_syntax");
                // The AGGREGATE_* operators (identifiers 56 to 61) take one argument, belong to
                // AGGREGATE_FUNCTIONS and are unbracketed, unlike the PER and SUM operators in the
                // same group.
                aggregateSum = new FormulaOperator("AGGREGATE_SUM", "AGGREGATE SUM", 56, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_aggregate_sum", "formula_op_aggregate_sum_desc", "formula_op_aggregate_sum_syntax");
                aggregateAvg = new FormulaOperator("AGGREGATE_AVG", "AGGREGATE AVG", 57, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_aggregate_avg", "formula_op_aggregate_avg_desc", "formula_op_aggregate_avg_syntax");
                aggregateMin = new FormulaOperator("AGGREGATE_MIN", "AGGREGATE MIN", 58, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_aggregate_min", "formula_op_aggregate_min_desc", "formula_op_aggregate_min_syntax");
                aggregateMax = new FormulaOperator("AGGREGATE_MAX", "AGGREGATE MAX", 59, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_aggregate_max", "formula_op_aggregate_max_desc", "formula_op_aggregate_max_syntax");
                aggregateCount = new FormulaOperator("AGGREGATE_CNT", "AGGREGATE CNT", 60, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_aggregate_cnt", "formula_op_aggregate_cnt_desc", "formula_op_aggregate_cnt_syntax");
                aggregateCountDistinct = new FormulaOperator("AGGREGATE_CNT_DISTINCT", "AGGREGATE CNT DISTINCT", 61, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, false, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_aggregate_cntd", "formula_op_aggregate_cntd_desc", "formula_op_aggregate_cntd_syntax");
                // The string operators carry bracket presentation and STRING_FUNCTIONS; concat
                // takes exactly two arguments, whereas SUMMATION accepts arbitrarily many.
                concat = new FormulaOperator("CONCAT", "CONCAT", 62, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_concat", "formula_op_concat_desc", "formula_op_concat_syntax");
                exceptFirstWord = new FormulaOperator("EXCEPT_FIRST_WORD", "EXCEPT FIRST WORD", 63, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_except_first_word", "formula_op_except_first_word_desc", "formula_op_except_first_word_syntax");
                exceptLastWord = new FormulaOperator("EXCEPT_LAST_WORD", "EXCEPT LAST WORD", 64, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_except_last_word", "formula_op_except_last_word_desc", "formula_op_except_last_word_syntax");
                firstWord = new FormulaOperator("FIRST_WORD", "FIRST WORD", 65, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_first_word", "formula_op_first_word_desc", "formula_op_first_word_syntax");
                lastWord = new FormulaOperator("LAST_WORD", "LAST WORD", 66, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_last_word", "formula_op_last_word_desc", "formula_op_last_word_syntax");
                length = new FormulaOperator("LENGTH", "LENGTH", 67, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_length", "formula_op_length_desc", "formula_op_length_syntax");
                lowercase = new FormulaOperator("LOWERCASE", "LOWERCASE", 68, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_lowercase", "formula_op_lowercase_desc", "formula_op_lowercase_syntax");
                // PAD_LEFT, REPLACE, PAD_RIGHT and SUBSTR_TILL_BOUND are the three-argument string
                // operators; SUBSTR_TILL_END takes two.
                padLeft = new FormulaOperator("PAD_LEFT", "PAD LEFT", 69, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_THREE_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_leftpad", "formula_op_leftpad_desc", "formula_op_leftpad_syntax");
                replace = new FormulaOperator("REPLACE", "REPLACE", 70, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_THREE_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_replace", "formula_op_replace_desc", "formula_op_replace_syntax");
                padRight = new FormulaOperator("PAD_RIGHT", "PAD RIGHT", 71, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_THREE_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_rightpad", "formula_op_rightpad_desc", "formula_op_rightpad_syntax");
                substrTillBound = new FormulaOperator("SUBSTR_TILL_BOUND", "SUBSTR TILL BOUND", 72, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_THREE_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_substr_till_bound", "formula_op_substr_till_bound_desc", "formula_op_substr_till_bound_syntax");
                substrTillEnd = new FormulaOperator("SUBSTR_TILL_END", "SUBSTR TILL END", 73, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_substr_till_end", "formula_op_substr_till_end_desc", "formula_op_substr_till_end_syntax");
                // The TRIM variants are built with two arguments, not one.
                trim = new FormulaOperator("TRIM", "TRIM", 74, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_trim", "formula_op_trim_desc", "formula_op_trim_syntax");
                trimLeft = new FormulaOperator("TRIM_LEFT", "TRIM LEFT", 75, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_trim_left", "formula_op_trim_left_desc", "formula_op_trim_left_syntax");
                trimRight = new FormulaOperator("TRIM_RIGHT", "TRIM RIGHT", 76, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_trim_right", "formula_op_trim_right_desc", "formula_op_trim_right_syntax");
                uppercase = new FormulaOperator("UPPERCASE", "UPPERCASE", 77, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_uppercase", "formula_op_uppercase_desc", "formula_op_uppercase_syntax");
                // The only DATA_FUNCTIONS entry with arbitrary arguments, so its cardinality is
                // -1.
                asList = new FormulaOperator("AS_LIST", "AS LIST", 78, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ARBITRARY_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_as_list", "formula_op_as_list_desc", "formula_op_as_list_syntax");
                denseRank = new FormulaOperator("DENSE_RANK", "DENSE RANK", 79, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_dense_rank", "formula_op_dense_rank_desc", "formula_op_dense_rank_syntax");
                // Four arguments, as is MSUM further down.
                movingAverage = new FormulaOperator("MAVG", "MAVG", 80, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_FOUR_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_mavg", "formula_op_mavg_desc", "formula_op_mavg_syntax");
                forOperator = new FormulaOperator("FOR", "FOR", 81, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_for", "formula_op_for_desc", "formula_op_for_syntax");
                forAllExcept = new FormulaOperator("FOR_ALL_EXCEPT", "FOR ALL EXCEPT", 82, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_for_all_except", "formula_op_for_all_except_desc", "formula_op_for_all_except_syntax");
                cumulativeDistribution = new FormulaOperator("CUME_DIST", "CUME DIST", 83, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_cume_dist", "formula_op_cume_dist_desc", "formula_op_cume_dist_syntax");
                first = new FormulaOperator("FIRST", "FIRST", 84, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_first", "formula_op_first_desc", "formula_op_first_syntax");
                // A zero-argument data function; getCardinality returns 0 for it.
                index = new FormulaOperator("INDEX", "INDEX", 85, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ZERO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_index", "formula_op_index_desc", "formula_op_index_syntax");
                key = new FormulaOperator("KEY", "KEY", 86, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_key", "formula_op_key_desc", "formula_op_key_syntax");
                last = new FormulaOperator("LAST", "LAST", 87, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_last", "formula_op_last_desc", "formula_op_last_syntax");
                median = new FormulaOperator("MEDIAN", "MEDIAN", 88, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_median", "formula_op_median_desc", "formula_op_median_syntax");
                movingSum = new FormulaOperator("MSUM", "MSUM", 89, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_FOUR_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_msum", "formula_op_msum_desc", "formula_op_msum_syntax");
                next = new FormulaOperator("NEXT", "NEXT", 90, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_next", "formula_op_next_desc", "formula_op_next_syntax");
                nthValue = new FormulaOperator("NTH_VALUE", "NTH VALUE", 91, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_nth_value", "formula_op_nth_value_desc", "formula_op_nth_value_syntax");
                percentRank = new FormulaOperator("PERCENT_RANK", "PERCENT RANK", 92, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_percent_rank", "formula_op_percent_rank_desc", "formula_op_percent_rank_syntax");
                previous = new FormulaOperator("PREVIOUS", "PREVIOUS", 93, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_previous", "formula_op_previous_desc", "formula_op_previous_syntax");
                rank = new FormulaOperator("RANK", "RANK", 94, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_rank", "formula_op_rank_desc", "formula_op_rank_syntax");
                runningAverage = new FormulaOperator("RAVG", "RAVG", 95, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_ravg", "formula_op_ravg_desc", "formula_op_ravg_syntax");
                runningCount = new FormulaOperator("RCOUNT", "RCOUNT", 96, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_rcount", "formula_op_rcount_desc", "formula_op_rcount_syntax");
                runningMax = new FormulaOperator("RMAX", "RMAX", 97, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_rmax", "formula_op_rmax_desc", "formula_op_rmax_syntax");
                runningMin = new FormulaOperator("RMIN", "RMIN", 98, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_rmin", "formula_op_rmin_desc", "formula_op_rmin_syntax");
                runningSum = new FormulaOperator("RSUM", "RSUM", 99, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_rsum", "formula_op_rsum_desc", "formula_op_rsum_syntax");
                value = new FormulaOperator("VALUE", "VALUE", 100, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_value", "formula_op_value_desc", "formula_op_value_syntax");
                variance = new FormulaOperator("VARIANCE", "VARIANCE", 101, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_variance", "formula_op_variance_desc", "formula_op_variance_syntax");
                // Grouped with the boolean operators, but, unlike AND or the comparisons, it uses
                // bracket presentation; the same holds for IS_NULL, IS_NOT_NULL, IN_LIST and LIKE.
                contain = new FormulaOperator("CONTAIN", "CONTAIN", 102, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_contain", "formula_op_contain_desc", "formula_op_contain_syntax");
                groupValues = new FormulaOperator("GROUP_VALUES", "GROUP VALUES", 103, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_THREE_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATA_FUNCTIONS, "formula_op_group_values", "formula_op_group_values_desc", "formula_op_group_values_syntax");
                isNotNull = new FormulaOperator("IS_NOT_NULL", "IS NOT NULL", 104, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_is_not_null", "formula_op_is_not_null_desc", "formula_op_is_not_null_syntax");
                isNull = new FormulaOperator("IS_NULL", "IS NULL", 105, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_is_null", "formula_op_is_null_desc", "formula_op_is_null_syntax");
                // The conversion operators are grouped under STRING_FUNCTIONS.
                // CONVERT_ROUNDED_DOUBLE_TO_STRING takes two arguments, while the other two take
                // one.
                convertToDouble = new FormulaOperator("CONVERT_TO_DOUBLE", "CONVERT TO DOUBLE", 106, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_convert_to_double", "formula_op_convert_to_double_desc", "formula_op_convert_to_double_syntax");
                convertRoundedDoubleToString = new FormulaOperator("CONVERT_ROUNDED_DOUBLE_TO_STRING", "CONVERT ROUNDED DOUBLE TO STRING", 107, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_convert_rounded_double_to_string", "formula_op_convert_rounded_double_to_string_desc", "formula_op_convert_rounded_double_to_string_syntax");
                convertToString = new FormulaOperator("CONVERT_TO_STRING", "CONVERT TO STRING", 108, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.STRING_FUNCTIONS, "formula_op_convert_to_string", "formula_op_convert_to_string_desc", "formula_op_convert_to_string_syntax");
                inList = new FormulaOperator("IN_LIST", "IN LIST", 109, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_in_list", "formula_op_in_list_desc", "formula_op_in_list_syntax");
                like = new FormulaOperator("LIKE", "LIKE", 110, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS, "formula_op_like", "formula_op_like_desc", "formula_op_like_syntax");
                // The date and time operators use DATE_TIME_FUNCTIONS with bracket presentation.
                // ADD_MONTH_TO_DATE and ADD_TIME take three arguments, while adding days, weeks or
                // years takes two.
                addDayToDate = new FormulaOperator("ADD_DAY_TO_DATE", "ADD DAY TO DATE", 111, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_add_day_to_date", "formula_op_add_day_to_date_desc", "formula_op_add_day_to_date_syntax");
                addMonthToDate = new FormulaOperator("ADD_MONTH_TO_DATE", "ADD MONTH TO DATE", 112, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_THREE_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_add_month_to_date", "formula_op_add_month_to_date_desc", "formula_op_add_month_to_date_syntax");
                addTime = new FormulaOperator("ADD_TIME", "ADD TIME", 113, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_THREE_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_add_time", "formula_op_add_time_desc", "formula_op_add_time_syntax");
                addWeekToDate = new FormulaOperator("ADD_WEEK_TO_DATE", "ADD WEEK TO DATE", 114, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_add_week_to_date", "formula_op_add_week_to_date_desc", "formula_op_add_week_to_date_syntax");
                addYearToDate = new FormulaOperator("ADD_YEAR_TO_DATE", "ADD YEAR TO DATE", 115, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_add_year_to_date", "formula_op_add_year_to_date_desc", "formula_op_add_year_to_date_syntax");
                // CURRENT_DATE, CURRENT_DATE_TIME and CURRENT_TIME are built with zero arguments.
                currentDate = new FormulaOperator("CURRENT_DATE", "CURRENT DATE", 116, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ZERO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_current_date", "formula_op_current_date_desc", "formula_op_current_date_syntax");
                currentDateTime = new FormulaOperator("CURRENT_DATE_TIME", "CURRENT DATE TIME", 117, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ZERO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_current_date_time", "formula_op_current_date_time_desc", "formula_op_current_date_time_syntax");
                currentTime = new FormulaOperator("CURRENT_TIME", "CURRENT TIME", 118, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ZERO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_current_time", "formula_op_current_time_desc", "formula_op_current_time_syntax");
                dateDiffInDays = new FormulaOperator("DATE_DIFF_IN_DAYS", "DATE DIFF IN DAYS", 119, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_date_diff_in_days", "formula_op_date_diff_in_days_desc", "formula_op_date_diff_in_days_syntax");
                dateDiffInMonths = new FormulaOperator("DATE_DIFF_IN_MONTHS", "DATE DIFF IN MONTHS", 120, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_date_diff_in_months", "formula_op_date_diff_in_months_desc", "formula_op_date_diff_in_months_syntax");
                day = new FormulaOperator("DAY", "DAY", 121, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_day", "formula_op_day_desc", "formula_op_day_syntax");
                dayOfWeek = new FormulaOperator("DAY_OF_WEEK", "DAY OF WEEK", 122, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_day_of_week", "formula_op_day_of_week_desc", "formula_op_day_of_week_syntax");
                dayOfYear = new FormulaOperator("DAY_OF_YEAR", "DAY OF YEAR", 123, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_day_of_year", "formula_op_day_of_year_desc", "formula_op_day_of_year_syntax");
                hour = new FormulaOperator("HOUR", "HOUR", 124, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_hour", "formula_op_hour_desc", "formula_op_hour_syntax");
                lastDayOfMonth = new FormulaOperator("LAST_DAY_OF_MONTH", "LAST DAY OF MONTH", 125, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_last_day_of_month", "formula_op_last_day_of_month_desc", "formula_op_last_day_of_month_syntax");
                lastDayOfWeek = new FormulaOperator("LAST_DAY_OF_WEEK", "LAST DAY OF WEEK", 126, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_last_day_of_week", "formula_op_last_day_of_week_desc", "formula_op_last_day_of_week_syntax");
                makeDate = new FormulaOperator("MAKE_DATE", "MAKE DATE", 127, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_THREE_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_make_date", "formula_op_make_date_desc", "formula_op_make_date_syntax");
                makeDateTime = new FormulaOperator("MAKE_DATE_TIME", "MAKE DATE TIME", 128, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_make_date_time", "formula_op_make_date_time_desc", "formula_op_make_date_time_syntax");
                makeTime = new FormulaOperator("MAKE_TIME", "MAKE TIME", 129, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_THREE_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_make_time", "formula_op_make_time_desc", "formula_op_make_time_syntax");
                minute = new FormulaOperator("MINUTE", "MINUTE", 130, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_minute", "formula_op_minute_desc", "formula_op_minute_syntax");
                month = new FormulaOperator("MONTH", "MONTH", 131, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_month", "formula_op_month_desc", "formula_op_month_syntax");
                quarter = new FormulaOperator("QUARTER", "QUARTER", 132, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_quarter", "formula_op_quarter_desc", "formula_op_quarter_syntax");
                second = new FormulaOperator("SECOND", "SECOND", 133, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_second", "formula_op_second_desc", "formula_op_second_syntax");
                timeDiff = new FormulaOperator("TIME_DIFF", "TIME DIFF", 134, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_THREE_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_time_diff", "formula_op_time_diff_desc", "formula_op_time_diff_syntax");
                toDate = new FormulaOperator("TO_DATE", "TO DATE", 135, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_to_date", "formula_op_to_date_desc", "formula_op_to_date_syntax");
                toDateTime = new FormulaOperator("TO_DATE_TIME", "TO DATE TIME", 136, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_to_date_time", "formula_op_to_date_time_desc", "formula_op_to_date_time_syntax");
                toTime = new FormulaOperator("TO_TIME", "TO TIME", 137, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_TWO_ARGUMENTS, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_to_time", "formula_op_to_time_desc", "formula_op_to_time_syntax");
                week = new FormulaOperator("WEEK", "WEEK", 138, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_week", "formula_op_week_desc", "formula_op_week_syntax");
                year = new FormulaOperator("YEAR", "YEAR", 139, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.DATE_TIME_FUNCTIONS, "formula_op_year", "formula_op_year_desc", "formula_op_year_syntax");
                // The PER operators take one argument and use bracket presentation within
                // AGGREGATE_FUNCTIONS.
                perCt = new FormulaOperator("PERCT", "PERCT", 140, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_per_ct", "formula_op_per_ct_desc", "formula_op_per_ct_syntax");
                perRt = new FormulaOperator("PERRT", "PERRT", 141, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_per_rt", "formula_op_per_rt_desc", "formula_op_per_rt_syntax");
                perGt = new FormulaOperator("PERGT", "PERGT", 142, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_per_gt", "formula_op_per_gt_desc", "formula_op_per_gt_syntax");
                perXt = new FormulaOperator("PERXT", "PERXT", 143, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_per_xt", "formula_op_per_xt_desc", "formula_op_per_xt_syntax");
                perYt = new FormulaOperator("PERYT", "PERYT", 144, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_per_yt", "formula_op_per_yt_desc", "formula_op_per_yt_syntax");
                // The SUM operators follow the PER operators with identifiers 145 to 149 and the
                // same definition, group and bracket flag.
                sumCt = new FormulaOperator("SUMCT", "SUMCT", 145, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_sum_ct", "formula_op_sum_ct_desc", "formula_op_sum_ct_syntax");
                sumRt = new FormulaOperator("SUMRT", "SUMRT", 146, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_sum_rt", "formula_op_sum_rt_desc", "formula_op_sum_rt_syntax");
                sumGt = new FormulaOperator("SUMGT", "SUMGT", 147, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_sum_gt", "formula_op_sum_gt_desc", "formula_op_sum_gt_syntax");
                sumXt = new FormulaOperator("SUMXT", "SUMXT", 148, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_sum_xt", "formula_op_sum_xt_desc", "formula_op_sum_xt_syntax");
                sumYt = new FormulaOperator("SUMYT", "SUMYT", 149, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition.FORMULA_WITH_ONE_ARGUMENT, true, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS, "formula_op_sum_yt", "formula_op_sum_yt_desc", "formula_op_sum_yt_syntax");
            }

            // Validates the presentation, then builds and registers a custom operator with bracket
            // presentation and literal descriptions. The name, identifier and the other arguments
            // are not checked here; a null formulaDefinition fails inside the constructor. Because
            // registration overwrites map entries, a custom presentation such as "+" would make
            // get("+") return the custom operator instead of summation.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 164, 223, 114, 144, 127, 10, 144 })]
            public static FormulaOperator createCustomFormulaOperator(string name, string displayPresentation, int identifier, FormulaFunctionType formulaFunctionType, FormulaDefinition formulaDefinition, string shortDescription, string longDescription, string syntax)
            {
                // The null test comes first and short-circuits, so the length is only read from a
                // non-null string. An empty string (length 0) is rejected with the same message.
                if (displayPresentation == null || global::java.lang.String.instancehelper_length(displayPresentation) <= 0)
                {
                    throw global::java.lang.Throwable.__unmap((Exception)new global::java.lang.IllegalArgumentException("Parameter displayPresentation is not set!"));
                }
                // Checks the first and the last character with Java's Character.isDigit. "1X" and
                // "X1" are rejected, "X1Y" is accepted, and a single "5" is rejected because it is
                // both the first and the last character.
                if (global::java.lang.Character.isDigit(global::java.lang.String.instancehelper_charAt(displayPresentation, 0)) || global::java.lang.Character.isDigit(global::java.lang.String.instancehelper_charAt(displayPresentation, global::java.lang.String.instancehelper_length(displayPresentation) - 1)))
                {
                    throw global::java.lang.Throwable.__unmap((Exception)new global::java.lang.IllegalArgumentException("Parameter displayPresentation starts or ends with a digit!"));
                }
                // Passes true for both bracketPresentation and isCustom, so the description
                // getters return the given texts as they are.
                return new FormulaOperator(name, displayPresentation, identifier, true, formulaFunctionType, formulaDefinition, shortDescription, longDescription, true, syntax);
            }

            // Returns the raw shortDescription: a resource key for built-ins and literal text for
            // custom operators, without any localisation.
            [Obsolete]
            public string getDescription()
            {
                return this.shortDescription;
            }

            // Three outcomes. For a built-in with a localization service, the key is resolved
            // through it (for example "formula_op_sum" for SUMMATION). For a custom operator, the
            // stored text is returned whether or not a service is given. For a built-in without a
            // service, the result is null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 164, 250, 145, 107, 149, 98, 139, 135 })]
            public string getShortDescription(dramevel.ip.bi.@base.service.localization.ILocalization localization)
            {
                // Built-ins are localised here, passing this operator's class and the key. A null
                // key gives null without calling the service.
                if (localization != null && !this.isCustomFormulaOperator)
                {
                    if (this.shortDescription != null)
                    {
                        return localization.getLocalizedString(this.getClass(), this.shortDescription);
                    }
                    return null;
                }
                // Reached for every custom operator, because the first condition excludes custom
                // operators whatever localization is.
                if (this.isCustomFormulaOperator)
                {
                    return this.shortDescription;
                }
                return null;
            }

            // Follows the same three-way rule as getShortDescription, using the long-description
            // key, such as "formula_op_sum_desc" for SUMMATION.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 165, 14, 145, 107, 149, 98, 139, 135 })]
            public string getLongDescription(dramevel.ip.bi.@base.service.localization.ILocalization localization)
            {
                if (localization != null && !this.isCustomFormulaOperator)
                {
                    if (this.longDescription != null)
                    {
                        return localization.getLocalizedString(this.getClass(), this.longDescription);
                    }
                    return null;
                }
                if (this.isCustomFormulaOperator)
                {
                    return this.longDescription;
                }
                return null;
            }

            // Looks up an operator case-insensitively, trying the presentation map before the name
            // map. Examples: get("**") returns power through its presentation; get("Power") misses
            // there and finds power by name; get("MAX1") returns null because that operator is
            // registered as MAX0. A name that matches neither map yields null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 165, 34, 108, 145, 102, 177 })]
            public static FormulaOperator get(string name)
            {
                // Uses the same English-locale lower-casing as register, so both sides produce
                // identical keys.
                string lowerName = global::java.lang.String.instancehelper_toLowerCase(name, global::java.util.Locale.ENGLISH);
                FormulaOperator result = (FormulaOperator)instancesMapByPresentation.get(lowerName);
                // Only on a presentation miss is the name map consulted. If one operator's
                // presentation equals another operator's lower-cased name, the presentation match
                // wins.
                if (result == null)
                {
                    result = (FormulaOperator)instancesMapByName.get(lowerName);
                }
                return result;
            }

            // Lists the values of the presentation map in a new array on each call. HashMap does
            // not define an iteration order, so callers must not rely on the order; an operator
            // whose presentation key was overwritten by a later one is not listed.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(1444)]
            public static FormulaOperator[] getAllConstants()
            {
                return (FormulaOperator[])instancesMapByPresentation.values().toArray(new FormulaOperator[0]);
            }

            // True whenever shortCut is non-null. Every built-in passes a non-null shortCut, and
            // custom operators must pass a non-empty one, so operators built here return true.
            public bool hasAlternativeName()
            {
                if (this.shortCut != null)
                {
                    return true;
                }
                return false;
            }

            // Returns the constructor's identifier, for example 0 for SUMMATION or 149 for SUMYT.
            public int getIdentifier()
            {
                return this.identifier;
            }

            // Returns getName(), so for SUMMATION it gives the name rather than the "+"
            // presentation.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(1502)]
            public string getText()
            {
                return this.getName();
            }

            public FormulaFunctionType getFunctionType()
            {
                return this.functionType;
            }

            // Applies the same localisation rule as the description getters to the syntax key; for
            // SUMMATION the key passed to the service is "formula_op_add_syntax".
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 165, 136, 145, 107, 149, 98, 139, 135 })]
            public string getSyntax(dramevel.ip.bi.@base.service.localization.ILocalization localization)
            {
                if (localization != null && !this.isCustomFormulaOperator)
                {
                    if (this.syntax != null)
                    {
                        return localization.getLocalizedString(this.getClass(), this.syntax);
                    }
                    return null;
                }
                if (this.isCustomFormulaOperator)
                {
                    return this.syntax;
                }
                return null;
            }

            // Returns the current definition, which setFormulaDefinition may have replaced. Its
            // cardinality can then differ from getCardinality, which keeps the constructor's
            // value.
            public FormulaDefinition getFormulaDefinition()
            {
                return this.formulaDefinition;
            }

            // Operators that finish construction return true, because a null definition makes the
            // constructor throw before the definition is stored.
            public bool hasFormulaDefinition()
            {
                return this.formulaDefinitionSet;
            }
        }

        /// <summary>
        /// FormulaDefinition describes how many arguments an operator takes and, optionally, a
        /// typed signature. The six built-ins differ only in cardinality; custom definitions made
        /// through the factory carry their own cardinality and signature and share the same
        /// registry.
        /// </summary>
        [SourceFile("QvFormula.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        public sealed class FormulaDefinition : dramevel.ip.bi.@base.constants.Constant
        {
            /// <summary>
            /// Holds cardinality -1, which stands for any number of arguments for operators such as
            /// SUMMATION, MAX and AS_LIST.
            /// </summary>
            internal static FormulaDefinition arbitraryArguments;

            internal static FormulaDefinition twoArguments;

            internal static FormulaDefinition oneArgument;

            internal static FormulaDefinition threeArguments;

            internal static FormulaDefinition fourArguments;

            internal static FormulaDefinition zeroArguments;

            /// <summary>
            /// The argument count: -1 for arbitrary arguments, otherwise 0 to 4 for the built-ins.
            /// Custom definitions may pass any int.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private int cardinality;

            /// <summary>
            /// A TreeMap keyed by the constant string, so getAllConstants returns definitions in
            /// ascending key order. There is no initialiser; the constructors create the map on
            /// first use.
            /// </summary>
            [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/" +
                "QvFormula$FormulaDefinition;>;")]
            private static java.util.Map instances;

            /// <summary>
            /// A list of signature elements, or null when none was given, which is the case for all
            /// six built-ins.
            /// </summary>
            [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$Form" +
                "ulaDefinition$FormulaSignatureElement;>;")]
            private java.util.List signature;

            /// <summary>
            /// Records whether setSignature received a non-null list, so hasSignature and
            /// getSignature agree.
            /// </summary>
            private bool hasFormulaSignature;

            /// <summary>
            /// Reading any of these properties runs the static constructor first, so they return
            /// the registered definitions.
            /// </summary>
            public static FormulaDefinition FORMULA_WITH_ARBITRARY_ARGUMENTS
            {
                [HideFromJava] get { return arbitraryArguments; }
            }

            public static FormulaDefinition FORMULA_WITH_TWO_ARGUMENTS
            {
                [HideFromJava] get { return twoArguments; }
            }

            public static FormulaDefinition FORMULA_WITH_ONE_ARGUMENT
            {
                [HideFromJava] get { return oneArgument; }
            }

            public static FormulaDefinition FORMULA_WITH_THREE_ARGUMENTS
            {
                [HideFromJava] get { return threeArguments; }
            }

            public static FormulaDefinition FORMULA_WITH_FOUR_ARGUMENTS
            {
                [HideFromJava] get { return fourArguments; }
            }

            public static FormulaDefinition FORMULA_WITH_ZERO_ARGUMENTS
            {
                [HideFromJava] get { return zeroArguments; }
            }

            /// <summary>
            /// Returns the stored count; for example FORMULA_WITH_THREE_ARGUMENTS gives 3 and
            /// FORMULA_WITH_ARBITRARY_ARGUMENTS gives -1.
            /// </summary>
            public int getCardinality()
            {
                return this.cardinality;
            }

            /// <summary>
            /// False for every built-in, since the static constructor passes a null signature list
            /// to each.
            /// </summary>
            public bool hasSignature()
            {
                return this.hasFormulaSignature;
            }

            /// <summary>
            /// Returns the list given at construction, not a copy, or null when hasSignature is
            /// false. Callers that change the list change what every holder of this definition
            /// sees.
            /// </summary>
            [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$Formu" +
                "laDefinition$FormulaSignatureElement;>;")]
            public java.util.List getSignature()
            {
                return this.signature;
            }

            /// <summary>
            /// Stores the cardinality and signature, then registers the definition under its
            /// constant string. protected internal on a sealed class lets code in the same assembly
            /// create more definitions this way.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/String;ILcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$Form" +
                "ulaElementType;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvForm" +
                "ula$FormulaDefinition$FormulaSignatureElement;>;)V")]
            [LineNumberTable(new byte[] { 160, 88, 105, 103, 104, 106, 159, 3, 109 })]
            protected internal FormulaDefinition(string constant, int cardinality, FormulaElementType typeRestriction, java.util.List signature) : 
                    base(constant)
            {
                this.cardinality = cardinality;
                this.setSignature(signature);
                // The static field has no initialiser, so the first construction, which happens in
                // the static constructor, creates the map. Later constructions reuse it.
                if (instances == null)
                {
                    instances = new java.util.TreeMap();
                }
                // TreeMap.put replaces an earlier entry with the same constant, so a second
                // definition named "TWO_ARGUMENTS" would take over that key for get and
                // getAllConstants. The static field twoArguments would still hold the original.
                instances.put(constant, this);
            }

            /// <summary>
            /// Keeps the signature field and the hasFormulaSignature flag consistent. The
            /// constructors are its only callers, so it runs once per definition.
            /// </summary>
            [Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$Form" +
                "ulaDefinition$FormulaSignatureElement;>;)V")]
            private void setSignature(java.util.List signature)
            {
                if (signature != null)
                {
                    this.signature = signature;
                    this.hasFormulaSignature = true;
                }
                else
                {
                    // The signature field is left at its default null, so getSignature returns
                    // null in this case.
                    this.hasFormulaSignature = false;
                }
            }

            /// <summary>
            /// The factory's constructor. It fills and registers the definition exactly as the
            /// protected constructor does.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 160, 105, 105, 103, 104, 106, 159, 3, 109 })]
            [Signature("(Ljava/lang/String;ILcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$Form" +
                "ulaElementType;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormu" +
                "la$FormulaDefinition$FormulaSignatureElement;>;Z)V")]
            private FormulaDefinition(string constant, int cardinality, FormulaElementType typeRestriction, java.util.List signature, bool custom) : 
                    base(constant)
            {
                this.cardinality = cardinality;
                this.setSignature(signature);
                if (instances == null)
                {
                    instances = new java.util.TreeMap();
                }
                instances.put(constant, this);
            }

            /// <summary>
            /// Creates the six built-in definitions with cardinalities -1 and 0 to 4. Since they
            /// share a TreeMap, getAllConstants lists them as ARBITRARY_ARGUMENTS, FOUR_ARGUMENTS,
            /// ONE_ARGUMENT, THREE_ARGUMENTS, TWO_ARGUMENTS, ZERO_ARGUMENTS, in string order rather
            /// than creation order.
            /// </summary>
            [LineNumberTable(new byte[] {
                113, 242, 69, 242, 69, 242, 69, 242, 69, 242, 69
             })]
            static FormulaDefinition() 
            {
                // The first construction here also creates the instances map.
                arbitraryArguments = new FormulaDefinition("ARBITRARY_ARGUMENTS", -1, (FormulaElementType)null, (java.util.List)null);
                zeroArguments = new FormulaDefinition("ZERO_ARGUMENTS", 0, (FormulaElementType)null, (java.util.List)null);
                oneArgument = new FormulaDefinition("ONE_ARGUMENT", 1, (FormulaElementType)null, (java.util.List)null);
                twoArguments = new FormulaDefinition("TWO_ARGUMENTS", 2, (FormulaElementType)null, (java.util.List)null);
                threeArguments = new FormulaDefinition("THREE_ARGUMENTS", 3, (FormulaElementType)null, (java.util.List)null);
                fourArguments = new FormulaDefinition("FOUR_ARGUMENTS", 4, (FormulaElementType)null, (java.util.List)null);
            }

            /// <summary>
            /// Creates and registers a custom definition. Calling it twice with the same constant
            /// leaves only the second instance reachable through get; reusing a built-in key such
            /// as "ONE_ARGUMENT" likewise replaces that map entry while the ONE_ARGUMENT property
            /// keeps the original.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/String;ILcom/sap/ip/bi/bics/dataaccess/base/constants/QvFormula$Form" +
                "ulaElementType;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvForm" +
                "ula$FormulaDefinition$FormulaSignatureElement;>;)Lcom/sap/ip/bi/bics/dataaccess/" +
                "base/constants/QvFormula$FormulaDefinition;")]
            [LineNumberTable(238)]
            public static FormulaDefinition createCustomFormulaDefinition(string constant, int cardinality, FormulaElementType typeRestriction, java.util.List signature)
            {
                return new FormulaDefinition(constant, cardinality, typeRestriction, signature, true);
            }

            /// <summary>
            /// An exact, case-sensitive key lookup: get("ONE_ARGUMENT") finds the built-in, while
            /// get("one_argument") and get("FORMULA_WITH_ONE_ARGUMENT") return null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(248)]
            public static FormulaDefinition get(string name)
            {
                return (FormulaDefinition)instances.get(name);
            }

            /// <summary>
            /// Returns a new array of all registered definitions, custom ones included, in
            /// ascending key order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(257)]
            public static FormulaDefinition[] getAllConstants()
            {
                return (FormulaDefinition[])instances.values().toArray(new FormulaDefinition[0]);
            }

            /// <summary>
            /// FormulaSignatureElement names the kinds of argument a signature may contain. The
            /// instances are shared singletons with mutable descriptions, registered by constant
            /// string in a sorted map.
            /// </summary>
            [SourceFile("QvFormula.java")]
            [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
            public sealed class FormulaSignatureElement : dramevel.ip.bi.@base.constants.Constant
            {
                internal static FormulaSignatureElement characteristicMember;

                internal static FormulaSignatureElement keyfigure;

                internal static FormulaSignatureElement hierarchy;

                internal static FormulaSignatureElement transientHierarchy;

                internal static FormulaSignatureElement characteristic;

                internal static FormulaSignatureElement hierarchyLevel;

                internal static FormulaSignatureElement number;

                internal static FormulaSignatureElement set;

                /// <summary>
                /// A TreeMap keyed by the constant string and filled by the constructor, which
                /// creates it on first use.
                /// </summary>
                [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/" +
                    "QvFormula$FormulaDefinition$FormulaSignatureElement;>;")]
                private static java.util.Map instances;

                /// <summary>
                /// Starts as null and is set only through the setter. Because each element is a
                /// shared singleton, a description set once is seen by every signature that refers
                /// to the element.
                /// </summary>
                private string shortDescription;

                private string longDescription;

                /// <summary>
                /// Reading any of these properties runs the static constructor first, so all eight
                /// built-in elements are registered by then.
                /// </summary>
                public static FormulaSignatureElement CHARACTERISTIC_MEMBER
                {
                    [HideFromJava] get { return characteristicMember; }
                }

                public static FormulaSignatureElement KEYFIGURE
                {
                    [HideFromJava] get { return keyfigure; }
                }

                public static FormulaSignatureElement HIERARCHY
                {
                    [HideFromJava] get { return hierarchy; }
                }

                public static FormulaSignatureElement TRANSIENT_HIERARCHY
                {
                    [HideFromJava] get { return transientHierarchy; }
                }

                public static FormulaSignatureElement CHARACTERISTIC
                {
                    [HideFromJava] get { return characteristic; }
                }

                public static FormulaSignatureElement HIERARCHY_LEVEL
                {
                    [HideFromJava] get { return hierarchyLevel; }
                }

                public static FormulaSignatureElement NUMBER
                {
                    [HideFromJava] get { return number; }
                }

                /// <summary>
                /// Registers the element under its constant string; a repeated constant replaces
                /// the earlier map entry. Code in the same assembly can add elements through this
                /// constructor.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                [LineNumberTable(new byte[] { 53, 105, 106, 159, 3, 109 })]
                protected internal FormulaSignatureElement(string constant) : 
                        base(constant)
                {
                    // Lazy creation is needed because the static map has no initialiser and the
                    // first construction happens inside the static constructor.
                    if (instances == null)
                    {
                        instances = new java.util.TreeMap();
                    }
                    instances.put(constant, this);
                }

                public static FormulaSignatureElement SET
                {
                    [HideFromJava] get { return set; }
                }

                /// <summary>
                /// Creates the eight built-in elements. The SET element goes first and therefore
                /// creates the map; the creation order does not affect lookups, since the map sorts
                /// by key.
                /// </summary>
                [LineNumberTable(new byte[] {
                    4, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 
                    69, 143
                 })]
                static FormulaSignatureElement() 
                {
                    set = new FormulaSignatureElement("SET");
                    hierarchy = new FormulaSignatureElement("HIERARCHY");
                    transientHierarchy = new FormulaSignatureElement("TRANSIENT_HIERARCHY");
                    characteristic = new FormulaSignatureElement("CHARACTERISTIC");
                    hierarchyLevel = new FormulaSignatureElement("HIERARCHY_LEVEL");
                    keyfigure = new FormulaSignatureElement("KEYFIGURE");
                    characteristicMember = new FormulaSignatureElement("CHARACTERISTIC_MEMBER");
                    number = new FormulaSignatureElement("NUMBER");
                }

                /// <summary>
                /// An exact, case-sensitive lookup by constant string; for example get("KEYFIGURE")
                /// finds the element and get("keyfigure") returns null.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                [LineNumberTable(117)]
                public static FormulaSignatureElement get(string name)
                {
                    return (FormulaSignatureElement)instances.get(name);
                }

                public string getShortDescription()
                {
                    return this.shortDescription;
                }

                /// <summary>
                /// Changes the text on the shared singleton, so the new value is visible to every
                /// caller that holds this element.
                /// </summary>
                public void setShortDescription(string shortDescription)
                {
                    this.shortDescription = shortDescription;
                }

                public string getlongDescription()
                {
                    return this.longDescription;
                }

                /// <summary>
                /// Like setShortDescription, this changes state shared by every user of the
                /// element.
                /// </summary>
                public void setlongDescription(string longDescription)
                {
                    this.longDescription = longDescription;
                }
            }
        }

        /// <summary>
        /// FormulaElementType lists the kinds of element a formula can be built from. get also
        /// accepts two alias strings that map onto existing types.
        /// </summary>
        [SourceFile("QvFormula.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        public sealed class FormulaElementType : dramevel.ip.bi.@base.constants.Constant
        {
            internal static FormulaElementType characteristicMember;

            internal static FormulaElementType characteristic;

            internal static FormulaElementType operatorType;

            internal static FormulaElementType number;

            internal static FormulaElementType objectType;

            internal static FormulaElementType transientHierarchy;

            internal static FormulaElementType variable;

            internal static FormulaElementType exit;

            /// <summary>
            /// A TreeMap keyed by constant string and created on first construction, so
            /// getAllConstants returns the types in ascending string order.
            /// </summary>
            [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/" +
                "QvFormula$FormulaElementType;>;")]
            private static java.util.Map instances;

            public static FormulaElementType CHARACTERISTIC_MEMBER
            {
                [HideFromJava] get { return characteristicMember; }
            }

            public static FormulaElementType CHARACTERISTIC
            {
                [HideFromJava] get { return characteristic; }
            }

            public static FormulaElementType OPERATOR
            {
                [HideFromJava] get { return operatorType; }
            }

            public static FormulaElementType NUMBER
            {
                [HideFromJava] get { return number; }
            }

            public static FormulaElementType OBJECT
            {
                [HideFromJava] get { return objectType; }
            }

            public static FormulaElementType TRANSIENT_HIERARCHY
            {
                [HideFromJava] get { return transientHierarchy; }
            }

            /// <summary>
            /// Private, so the eight types built by the static constructor are the only instances;
            /// each is registered under its constant string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 161, 138, 105, 106, 159, 3, 109 })]
            private FormulaElementType(string constant) : 
                    base(constant)
            {
                if (instances == null)
                {
                    instances = new java.util.TreeMap();
                }
                instances.put(constant, this);
            }

            public static FormulaElementType VARIABLE
            {
                [HideFromJava] get { return variable; }
            }

            public static FormulaElementType EXIT
            {
                [HideFromJava] get { return exit; }
            }

            /// <summary>
            /// The OPERATOR type is created first and so creates the map. OPERATOR, VARIABLE and
            /// EXIT have no other use in these classes.
            /// </summary>
            [LineNumberTable(new byte[] {
                161, 95, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 
                69
             })]
            static FormulaElementType() 
            {
                operatorType = new FormulaElementType("OPERATOR");
                characteristicMember = new FormulaElementType("CHARACTERISTIC_MEMBER");
                variable = new FormulaElementType("VARIABLE");
                exit = new FormulaElementType("EXIT");
                number = new FormulaElementType("NUMBER");
                objectType = new FormulaElementType("OBJECT");
                transientHierarchy = new FormulaElementType("TRANSIENT_HIERARCHY");
                characteristic = new FormulaElementType("CHARACTERISTIC");
            }

            /// <summary>
            /// Resolves a type by exact string, with two aliases: "STRUCTURE_MEMBER" is looked up
            /// under the key that CHARACTERISTIC_MEMBER.getName() returns, and "CONSTANT" under
            /// NUMBER's. For example get("CONSTANT") and get("NUMBER") go through the same key,
            /// while get("number") returns null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 161, 153, 112, 122, 112, 154 })]
            public static FormulaElementType get(string name)
            {
                // The literal is the receiver of each comparison, so a null name gets through both
                // checks without an error and reaches the final lookup.
                if (global::java.lang.String.instancehelper_equals("STRUCTURE_MEMBER", name))
                {
                    return (FormulaElementType)instances.get(CHARACTERISTIC_MEMBER.getName());
                }
                if (global::java.lang.String.instancehelper_equals("CONSTANT", name))
                {
                    return (FormulaElementType)instances.get(NUMBER.getName());
                }
                // Any other string is looked up as given. For example "OBJECT" resolves to the
                // OBJECT type, while the field name "objectType" does not.
                return (FormulaElementType)instances.get(name);
            }

            /// <summary>
            /// Returns a new array of the eight registered types in key order, starting with
            /// CHARACTERISTIC and CHARACTERISTIC_MEMBER.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(537)]
            public static FormulaElementType[] getAllConstants()
            {
                return (FormulaElementType[])instances.values().toArray(new FormulaElementType[0]);
            }
        }

        /// <summary>
        /// FormulaFunctionType groups operators into categories that compare by name. The built-in
        /// groups carry a presentation key resolved against the Presentation class; custom groups
        /// carry literal short and long texts instead and stay out of the registry.
        /// </summary>
        [Signature("Lcom/sap/ip/bi/base/constants/Constant;Ljava/lang/Comparable<Lcom/sap/ip/bi/bics" +
            "/dataaccess/base/constants/QvFormula$FormulaFunctionType;>;")]
        [Implements(new[] { "java.lang.Comparable" })]
        [SourceFile("QvFormula.java")]
        [InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        public sealed class FormulaFunctionType : dramevel.ip.bi.@base.constants.Constant, global::java.lang.Comparable, System.IComparable
        {
            internal static FormulaFunctionType mathematicalFunctions;

            internal static FormulaFunctionType dataFunctions;

            internal static FormulaFunctionType trigonometricalFunctions;

            internal static FormulaFunctionType percentageFunctions;

            internal static FormulaFunctionType booleanOperators;

            internal static FormulaFunctionType aggregateFunctions;

            internal static FormulaFunctionType stringFunctions;

            internal static FormulaFunctionType dateTimeFunctions;

            internal static FormulaFunctionType basicFunctions;

            // A TreeMap keyed by name, filled only by the presentation-key constructor, so it
            // holds the nine built-in groups and no custom ones.
            [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvForm" +
                "ula$FormulaFunctionType;>;")]
            private static java.util.Map instances;

            // Holds the same text as FormulaOperator.CUSTOM_FORMULA_PREFIX.
            public const string FUNCTION_TYPE_PREFIX = "CUSTOM_";

            // Set only by the custom constructor; built-in groups leave this and customLongText
            // null.
            private string customShortText;

            private string customLongText;

            public static FormulaFunctionType MATHEMATICAL_FUNCTIONS
            {
                [HideFromJava] get { return mathematicalFunctions; }
            }

            public static FormulaFunctionType DATA_FUNCTIONS
            {
                [HideFromJava] get { return dataFunctions; }
            }

            public static FormulaFunctionType TRIGONOMETRICAL_FUNCTIONS
            {
                [HideFromJava] get { return trigonometricalFunctions; }
            }

            public static FormulaFunctionType PERCENTAGE_FUNCTIONS
            {
                [HideFromJava] get { return percentageFunctions; }
            }

            public static FormulaFunctionType BOOLEAN_OPERATORS
            {
                [HideFromJava] get { return booleanOperators; }
            }

            public static FormulaFunctionType AGGREGATE_FUNCTIONS
            {
                [HideFromJava] get { return aggregateFunctions; }
            }

            public static FormulaFunctionType STRING_FUNCTIONS
            {
                [HideFromJava] get { return stringFunctions; }
            }

            public static FormulaFunctionType DATE_TIME_FUNCTIONS
            {
                [HideFromJava] get { return dateTimeFunctions; }
            }

            // When a presentation key is given, passes the Presentation class and the key to the
            // base Constant; a null key passes null for both. The group is then registered under
            // its name.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 161, 5, 127, 1, 106, 159, 3, 109 })]
            private FormulaFunctionType(string name, string presentationKey) : 
                    base(name, presentationKey == null ? null : ikvm.runtime.Util.getClassFromTypeHandle(typeof(Presentation).TypeHandle), presentationKey)
            {
                // The map has no initialiser, so the first built-in group created in the static
                // constructor creates it.
                if (instances == null)
                {
                    instances = new java.util.TreeMap();
                }
                instances.put(name, this);
            }

            public static FormulaFunctionType BASIC_FUNCTIONS
            {
                [HideFromJava] get { return basicFunctions; }
            }

            // Stores the literal texts but, unlike the other constructor, does not put the group
            // into instances. get and getAllConstants therefore never return a custom group;
            // callers must keep the reference returned by the factory.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 161, 21, 107, 103, 103 })]
            private FormulaFunctionType(string name, string shortText, string longText, bool custom) : 
                    base(name, (global::java.lang.Class)null, (string)null)
            {
                this.customShortText = shortText;
                this.customLongText = longText;
            }

            // Orders groups by name with Java's String.compareTo, which returns the difference of
            // the first differing characters. For example, MATHEMATICAL_FUNCTIONS against
            // DATA_FUNCTIONS gives 'M' minus 'D' = 77 - 68 = 9. A null argument throws, because
            // its getName() is called.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(448)]
            public int compareTo(FormulaFunctionType o)
            {
                return global::java.lang.String.instancehelper_compareTo(this.getName(), o.getName());
            }

            // Creates the nine built-in groups. Since they share a TreeMap, getAllConstants lists
            // them as AGGREGATE_FUNCTION, BASIC_FUNCTION, BOOLEAN_OPERATORS, DATA_FUNCTIONS,
            // DATE_TIME_FUNCTIONS, MATHEMATICAL_FUNCTIONS, PERCENTAGE_FUNCTIONS, STRING_FUNCTION,
            // TRIGONOMETRICAL_FUNCTIONS, whatever the creation order.
            [LineNumberTable(new byte[] {
                160, 203, 244, 69, 244, 69, 244, 69, 244, 69, 244, 
                69, 244, 69, 244, 69, 244, 69, 244, 69
             })]
            static FormulaFunctionType() 
            {
                basicFunctions = new FormulaFunctionType("BASIC_FUNCTION", "formula_basic_functions");
                aggregateFunctions = new FormulaFunctionType("AGGREGATE_FUNCTION", "formula_aggregate_functions");
                stringFunctions = new FormulaFunctionType("STRING_FUNCTION", "formula_string_functions");
                mathematicalFunctions = new FormulaFunctionType("MATHEMATICAL_FUNCTIONS", "formula_math_functions");
                trigonometricalFunctions = new FormulaFunctionType("TRIGONOMETRICAL_FUNCTIONS", "formula_trig_functions");
                booleanOperators = new FormulaFunctionType("BOOLEAN_OPERATORS", "formula_bool_operators");
                dataFunctions = new FormulaFunctionType("DATA_FUNCTIONS", "formula_data_functions");
                dateTimeFunctions = new FormulaFunctionType("DATE_TIME_FUNCTIONS", "formula_date_time_functions");
                percentageFunctions = new FormulaFunctionType("PERCENTAGE_FUNCTIONS", "formula_percentage_function");
            }

            // Returns a new group named by displayValue with the given texts. Each call creates a
            // distinct instance, and because none is registered, two calls with the same
            // displayValue give two separate objects that compareTo still ranks as equal (result
            // 0).
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(406)]
            public static FormulaFunctionType createCustomFormulaFunctionType(string displayValue, string shortText, string longText)
            {
                return new FormulaFunctionType(displayValue, shortText, longText, true);
            }

            // Exact, case-sensitive lookup among the nine built-in groups; for example
            // get("STRING_FUNCTION") finds one, while get("STRING_FUNCTIONS") returns null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(416)]
            public static FormulaFunctionType get(string name)
            {
                return (FormulaFunctionType)instances.get(name);
            }

            // Returns a new array of the registered built-in groups in ascending name order.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(425)]
            public static FormulaFunctionType[] getAllConstants()
            {
                return (FormulaFunctionType[])instances.values().toArray(new FormulaFunctionType[0]);
            }

            // Null for the built-in groups, which keep their text behind a presentation key
            // instead.
            public string getCustomShortText()
            {
                return this.customShortText;
            }

            public string getCustomLongText()
            {
                return this.customLongText;
            }

            // The object-typed compareTo casts and delegates to the typed overload, so any
            // argument that is not a FormulaFunctionType makes the cast throw an
            // InvalidCastException.
            [EditorBrowsable(EditorBrowsableState.Never)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(1)]
            [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
            public int compareTo(object o)
            {
                return this.compareTo((FormulaFunctionType)o);
            }

            // Gives .NET sorting the same name order as the Java-facing compareTo, by routing
            // through the object-typed overload and its cast.
            [HideFromJava]
            int System.IComparable.CompareTo(object other)
            {
                return compareTo(other);
            }
        }
    }
}
