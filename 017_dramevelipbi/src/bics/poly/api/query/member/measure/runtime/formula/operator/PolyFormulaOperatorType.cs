/*
 * Defines a fixed set of 112 formula operator constants as a java.lang.Enum subclass that runs on
 * the IKVM runtime. The static constructor builds every instance once, with a name and an ordinal
 * from 0 to 111, and then fills the private allValues array in that same ordinal order. Each
 * public property returns one of the internal static fields that the static constructor fills.
 * values() hands out copies of allValues, and valueOf() resolves a constant from its exact name
 * through the Java enum lookup. The order of the properties and fields in the source does not
 * match the ordinals; only the constructor calls set the order that compareTo, ordinal() and
 * values() follow.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator {
    /// <summary>
    /// The Modifiers attribute records the Java-side modifiers (public, final, enum) that IKVM
    /// shows to Java code. The Signature attribute carries the generic superclass signature as an
    /// opaque string that Java reflection reads; the C# type itself does not use it.
    /// </summary>
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/operator/PolyFormulaOperatorType;>;")]
    public sealed class PolyFormulaOperatorType : java.lang.Enum {
        /// <summary>
        /// This property comes first in the source, but its constant gets ordinal 4 in the static
        /// constructor. Sorting or comparing operators follows the ordinal, not this declaration
        /// order: SUMMATION.compareTo(AS_LIST) is positive because 4 is greater than 0.
        /// </summary>
        public static PolyFormulaOperatorType SUMMATION {
            // HideFromJava keeps this C# property out of the Java view of the type. Java callers
            // reach the same object through the enum constant instead. The getter only reads the
            // static field, and the static constructor has set that field before any static member
            // can be used.
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.summationOp; }
        }
        /// <summary>
        /// SUBTRACTION, MULTIPLICATION and DIVISION follow SUMMATION with ordinals 5, 6 and 7, so
        /// the four of them form one unbroken ordinal run.
        /// </summary>
        public static PolyFormulaOperatorType SUBTRACTION {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.subtractionOp; }
        }
        public static PolyFormulaOperatorType MULTIPLICATION {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.multiplicationOp; }
        }
        public static PolyFormulaOperatorType DIVISION {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.divisionOp; }
        }
        /// <summary>
        /// ABSOLUTE through SQUAREROOT are declared in the same order as their ordinals, 8 through
        /// 19. A range test on ordinal() over this block would still hold if nothing is inserted
        /// between these constructor calls.
        /// </summary>
        public static PolyFormulaOperatorType ABSOLUTE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.absoluteOp; }
        }
        public static PolyFormulaOperatorType CEILING {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.ceilingOp; }
        }
        public static PolyFormulaOperatorType FLOOR {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.floorOp; }
        }
        /// <summary>
        /// LOG (ordinal 11) and LOG10 (ordinal 12) are separate constants. valueOf("LOG") never
        /// returns LOG10, because the name lookup needs an exact match of the whole string.
        /// </summary>
        public static PolyFormulaOperatorType LOG {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.logOp; }
        }
        public static PolyFormulaOperatorType LOG10 {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.log10Op; }
        }
        public static PolyFormulaOperatorType MOD {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.modOp; }
        }
        public static PolyFormulaOperatorType POWER {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.powerOp; }
        }
        public static PolyFormulaOperatorType ROUND {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.roundOp; }
        }
        public static PolyFormulaOperatorType SIGN {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.signOp; }
        }
        public static PolyFormulaOperatorType TRUNCATE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.truncateOp; }
        }
        public static PolyFormulaOperatorType EXPONENT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.exponentOp; }
        }
        public static PolyFormulaOperatorType SQUAREROOT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.squareRootOp; }
        }
        /// <summary>
        /// KEY through PREVIOUS hold ordinals 22 to 30. Their properties appear right after
        /// SQUAREROOT (19), but ordinals 20 and 21 are taken by PERCENT_VARIANCE and PERCENT_SHARE,
        /// whose properties are declared much further down.
        /// </summary>
        public static PolyFormulaOperatorType KEY {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.keyOp; }
        }
        public static PolyFormulaOperatorType VALUE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.valueOp; }
        }
        public static PolyFormulaOperatorType FIRST {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.firstOp; }
        }
        public static PolyFormulaOperatorType GROUP_VALUES {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.groupValuesOp; }
        }
        public static PolyFormulaOperatorType INDEX {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.indexOp; }
        }
        public static PolyFormulaOperatorType LAST {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.lastOp; }
        }
        public static PolyFormulaOperatorType NEXT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.nextOp; }
        }
        public static PolyFormulaOperatorType NTH_VALUE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.nthValueOp; }
        }
        public static PolyFormulaOperatorType PREVIOUS {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.previousOp; }
        }
        /// <summary>
        /// AGGREGATE_AVG opens the run of ordinals 31 through 49. That run ends with VARIANCE and
        /// does not include PERCENT_VARIANCE or PERCENT_SHARE, even though their properties are
        /// declared in the middle of it.
        /// </summary>
        public static PolyFormulaOperatorType AGGREGATE_AVG {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.aggregateAvgOp; }
        }
        public static PolyFormulaOperatorType AGGREGATE_COUNT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.aggregateCountOp; }
        }
        public static PolyFormulaOperatorType AGGREGATE_COUNT_DISTINCT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.aggregateCountDistinctOp; }
        }
        public static PolyFormulaOperatorType CUMULATIVE_DISTRIBUTION {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.cumulativeDistributionOp; }
        }
        public static PolyFormulaOperatorType DENSE_RANK {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.denseRankOp; }
        }
        /// <summary>
        /// AGGREGATE_MAX (36) and AGGREGATE_MIN (37) come after DENSE_RANK (35), so the AGGREGATE_
        /// names do not form one ordinal block. They are split by CUMULATIVE_DISTRIBUTION (34) and
        /// DENSE_RANK.
        /// </summary>
        public static PolyFormulaOperatorType AGGREGATE_MAX {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.aggregateMaxOp; }
        }
        public static PolyFormulaOperatorType AGGREGATE_MIN {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.aggregateMinOp; }
        }
        public static PolyFormulaOperatorType MOVING_AVERAGE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.movingAverageOp; }
        }
        public static PolyFormulaOperatorType MEDIAN {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.medianOp; }
        }
        public static PolyFormulaOperatorType MOVING_SUM {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.movingSumOp; }
        }
        /// <summary>
        /// This property sits among the aggregate-style properties, but its constant has ordinal 20
        /// and PERCENT_SHARE has 21. Both are assigned right after SQUAREROOT in the static
        /// constructor. Code that treats ordinals 31–49 as one group will not see these two.
        /// </summary>
        public static PolyFormulaOperatorType PERCENT_VARIANCE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.percentVarianceOp; }
        }
        public static PolyFormulaOperatorType PERCENT_SHARE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.percentShareOp; }
        }
        /// <summary>
        /// PERCENT_RANK has ordinal 41, the slot right after MOVING_SUM (40). That places it apart
        /// from PERCENT_VARIANCE and PERCENT_SHARE at 20 and 21.
        /// </summary>
        public static PolyFormulaOperatorType PERCENT_RANK {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.percentRankOp; }
        }
        public static PolyFormulaOperatorType RANK {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.rankOp; }
        }
        public static PolyFormulaOperatorType RUNNING_AVERAGE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.runningAverageOp; }
        }
        public static PolyFormulaOperatorType RUNNING_COUNT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.runningCountOp; }
        }
        public static PolyFormulaOperatorType RUNNING_MAX {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.runningMaxOp; }
        }
        public static PolyFormulaOperatorType RUNNING_MIN {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.runningMinOp; }
        }
        public static PolyFormulaOperatorType RUNNING_SUM {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.runningSumOp; }
        }
        /// <summary>
        /// SUM (ordinal 48) and SUMMATION (ordinal 4) are distinct constants with distinct names.
        /// valueOf("SUM") returns only the former.
        /// </summary>
        public static PolyFormulaOperatorType SUM {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.sumOp; }
        }
        public static PolyFormulaOperatorType VARIANCE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.varianceOp; }
        }
        /// <summary>
        /// CONCAT through UPPERCASE hold ordinals 50 to 65. Within this block, REPLACE (58) sits
        /// between PAD_LEFT (57) and PAD_RIGHT (59), both in the properties and in the constructor
        /// calls.
        /// </summary>
        public static PolyFormulaOperatorType CONCAT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.concatOp; }
        }
        public static PolyFormulaOperatorType EXCEPT_FIRST_WORD {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.exceptFirstWordOp; }
        }
        public static PolyFormulaOperatorType EXCEPT_LAST_WORD {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.exceptLastWordOp; }
        }
        public static PolyFormulaOperatorType FIRST_WORD {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.firstWordOp; }
        }
        public static PolyFormulaOperatorType LAST_WORD {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.lastWordOp; }
        }
        public static PolyFormulaOperatorType LENGTH {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.lengthOp; }
        }
        public static PolyFormulaOperatorType LOWERCASE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.lowercaseOp; }
        }
        public static PolyFormulaOperatorType PAD_LEFT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.padLeftOp; }
        }
        public static PolyFormulaOperatorType REPLACE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.replaceOp; }
        }
        public static PolyFormulaOperatorType PAD_RIGHT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.padRightOp; }
        }
        public static PolyFormulaOperatorType SUBSTR_TILL_BOUND {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.substrTillBoundOp; }
        }
        public static PolyFormulaOperatorType SUBSTR_TILL_END {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.substrTillEndOp; }
        }
        public static PolyFormulaOperatorType TRIM {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.trimOp; }
        }
        public static PolyFormulaOperatorType TRIM_LEFT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.trimLeftOp; }
        }
        public static PolyFormulaOperatorType TRIM_RIGHT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.trimRightOp; }
        }
        public static PolyFormulaOperatorType UPPERCASE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.uppercaseOp; }
        }
        /// <summary>
        /// ADD_DAY_TO_DATE through YEAR hold ordinals 66 to 94, the largest unbroken run in the
        /// type, at 29 constants. The properties follow the constructor order throughout it.
        /// </summary>
        public static PolyFormulaOperatorType ADD_DAY_TO_DATE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.addDayToDateOp; }
        }
        public static PolyFormulaOperatorType ADD_MONTH_TO_DATE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.addMonthToDateOp; }
        }
        public static PolyFormulaOperatorType ADD_TIME {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.addTimeOp; }
        }
        public static PolyFormulaOperatorType ADD_WEEK_TO_DATE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.addWeekToDateOp; }
        }
        public static PolyFormulaOperatorType ADD_YEAR_TO_DATE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.addYearToDateOp; }
        }
        public static PolyFormulaOperatorType CURRENT_DATE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.currentDateOp; }
        }
        public static PolyFormulaOperatorType CURRENT_DATE_TIME {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.currentDateTimeOp; }
        }
        public static PolyFormulaOperatorType CURRENT_TIME {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.currentTimeOp; }
        }
        public static PolyFormulaOperatorType DATE_DIFF_IN_DAYS {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.dateDiffInDaysOp; }
        }
        public static PolyFormulaOperatorType DATE_DIFF_IN_MONTHS {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.dateDiffInMonthsOp; }
        }
        public static PolyFormulaOperatorType DAY {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.dayOp; }
        }
        public static PolyFormulaOperatorType DAY_OF_WEEK {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.dayOfWeekOp; }
        }
        public static PolyFormulaOperatorType DAY_OF_YEAR {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.dayOfYearOp; }
        }
        public static PolyFormulaOperatorType HOUR {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.hourOp; }
        }
        public static PolyFormulaOperatorType LAST_DAY_OF_MONTH {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.lastDayOfMonthOp; }
        }
        public static PolyFormulaOperatorType LAST_DAY_OF_WEEK {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.lastDayOfWeekOp; }
        }
        public static PolyFormulaOperatorType MAKE_DATE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.makeDateOp; }
        }
        public static PolyFormulaOperatorType MAKE_DATE_TIME {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.makeDateTimeOp; }
        }
        public static PolyFormulaOperatorType MAKE_TIME {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.makeTimeOp; }
        }
        public static PolyFormulaOperatorType MINUTE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.minuteOp; }
        }
        public static PolyFormulaOperatorType MONTH {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.monthOp; }
        }
        public static PolyFormulaOperatorType QUARTER {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.quarterOp; }
        }
        public static PolyFormulaOperatorType SECOND {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.secondOp; }
        }
        public static PolyFormulaOperatorType TIME_DIFF {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.timeDiffOp; }
        }
        public static PolyFormulaOperatorType TO_DATE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.toDateOp; }
        }
        public static PolyFormulaOperatorType TO_DATE_TIME {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.toDateTimeOp; }
        }
        public static PolyFormulaOperatorType TO_TIME {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.toTimeOp; }
        }
        public static PolyFormulaOperatorType WEEK {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.weekOp; }
        }
        public static PolyFormulaOperatorType YEAR {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.yearOp; }
        }
        /// <summary>
        /// EQUALS through IN_LIST hold ordinals 95 to 108. IS_NULL (105) and IS_NOT_NULL (106) are
        /// separate constants, so code that checks for one does not match the other.
        /// </summary>
        public static PolyFormulaOperatorType EQUALS {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.equalsOp; }
        }
        public static PolyFormulaOperatorType AND {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.andOp; }
        }
        public static PolyFormulaOperatorType OR {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.orOp; }
        }
        public static PolyFormulaOperatorType XOR {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.xorOp; }
        }
        public static PolyFormulaOperatorType NOT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.notOp; }
        }
        public static PolyFormulaOperatorType GT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.gtOp; }
        }
        public static PolyFormulaOperatorType GTEQ {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.gteqOp; }
        }
        public static PolyFormulaOperatorType LT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.ltOp; }
        }
        public static PolyFormulaOperatorType LTEQ {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.lteqOp; }
        }
        public static PolyFormulaOperatorType CONTAIN {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.containOp; }
        }
        public static PolyFormulaOperatorType IS_NULL {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.isNullOp; }
        }
        public static PolyFormulaOperatorType IS_NOT_NULL {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.isNotNullOp; }
        }
        public static PolyFormulaOperatorType LIKE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.likeOp; }
        }
        public static PolyFormulaOperatorType IN_LIST {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.inListOp; }
        }
        /// <summary>
        /// The three conversion constants take ordinals 109, 110 and 111. CONVERT_TO_STRING, at
        /// 111, is the highest ordinal and the last element of values().
        /// </summary>
        public static PolyFormulaOperatorType CONVERT_TO_DOUBLE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.convertToDoubleOp; }
        }
        public static PolyFormulaOperatorType CONVERT_ROUNDED_DOUBLE_TO_STRING {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.convertRoundedDoubleToStringOp; }
        }
        public static PolyFormulaOperatorType CONVERT_TO_STRING {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.convertToStringOp; }
        }
        /// <summary>
        /// FOR and FOR_ALL_EXCEPT are declared near the end of the properties but have ordinals 1
        /// and 2. They therefore sort before every arithmetic operator.
        /// </summary>
        public static PolyFormulaOperatorType FOR {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.forOp; }
        }
        public static PolyFormulaOperatorType FOR_ALL_EXCEPT {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.forAllExceptOp; }
        }
        /// <summary>
        /// IF_THEN_ELSE has ordinal 3, just before SUMMATION at 4.
        /// </summary>
        public static PolyFormulaOperatorType IF_THEN_ELSE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.ifThenElseOp; }
        }
        /// <summary>
        /// AS_LIST is the last property declared, but it is constructed first with ordinal 0. So
        /// values()[0] is AS_LIST, and AS_LIST.compareTo(x) is negative for every other constant x.
        /// </summary>
        public static PolyFormulaOperatorType AS_LIST {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] [HideFromJava] get { return PolyFormulaOperatorType.asListOp; }
        }
        /// <summary>
        /// Private, so instances come only from the static constructor below. The name and ordinal
        /// passed to the base become what name() and ordinal() return. A new constant must get the
        /// next unused ordinal and be inserted into allValues at the same index, to keep
        /// values()[i].ordinal() equal to i.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PolyFormulaOperatorType(string name, int ordinal) : base(name, ordinal) {
            // Apart from the base call, this is the constructor's only statement. It changes
            // neither the name nor the ordinal and stores nothing on the instance.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Runs once per application domain, before the first use of any static member. Because of
        /// that, none of the property getters can return a field that has not been assigned yet.
        /// The constructor calls must all finish before allValues is built, since the array
        /// initializer reads the fields; any constant assigned after that line would appear as null
        /// in values().
        /// </summary>
        static PolyFormulaOperatorType() {
            // Ordinal 0. The ordinals count up by one with each following call, with no gaps or
            // repeats, ending at 111.
            PolyFormulaOperatorType.asListOp = new PolyFormulaOperatorType("AS_LIST", 0);
            PolyFormulaOperatorType.forOp = new PolyFormulaOperatorType("FOR", 1);
            PolyFormulaOperatorType.forAllExceptOp = new PolyFormulaOperatorType("FOR_ALL_EXCEPT", 2);
            PolyFormulaOperatorType.ifThenElseOp = new PolyFormulaOperatorType("IF_THEN_ELSE", 3);
            // The arithmetic constants get ordinals 4 to 7 here, right after the four constants
            // that are declared last among the properties.
            PolyFormulaOperatorType.summationOp = new PolyFormulaOperatorType("SUMMATION", 4);
            PolyFormulaOperatorType.subtractionOp = new PolyFormulaOperatorType("SUBTRACTION", 5);
            PolyFormulaOperatorType.multiplicationOp = new PolyFormulaOperatorType("MULTIPLICATION", 6);
            PolyFormulaOperatorType.divisionOp = new PolyFormulaOperatorType("DIVISION", 7);
            PolyFormulaOperatorType.absoluteOp = new PolyFormulaOperatorType("ABSOLUTE", 8);
            PolyFormulaOperatorType.ceilingOp = new PolyFormulaOperatorType("CEILING", 9);
            PolyFormulaOperatorType.floorOp = new PolyFormulaOperatorType("FLOOR", 10);
            PolyFormulaOperatorType.logOp = new PolyFormulaOperatorType("LOG", 11);
            PolyFormulaOperatorType.log10Op = new PolyFormulaOperatorType("LOG10", 12);
            PolyFormulaOperatorType.modOp = new PolyFormulaOperatorType("MOD", 13);
            PolyFormulaOperatorType.powerOp = new PolyFormulaOperatorType("POWER", 14);
            PolyFormulaOperatorType.roundOp = new PolyFormulaOperatorType("ROUND", 15);
            PolyFormulaOperatorType.signOp = new PolyFormulaOperatorType("SIGN", 16);
            PolyFormulaOperatorType.truncateOp = new PolyFormulaOperatorType("TRUNCATE", 17);
            PolyFormulaOperatorType.exponentOp = new PolyFormulaOperatorType("EXPONENT", 18);
            PolyFormulaOperatorType.squareRootOp = new PolyFormulaOperatorType("SQUAREROOT", 19);
            // PERCENT_VARIANCE and PERCENT_SHARE are created here, between SQUAREROOT (19) and KEY
            // (22). This constructor order, not the property order, decides their ordinals of 20
            // and 21.
            PolyFormulaOperatorType.percentVarianceOp = new PolyFormulaOperatorType("PERCENT_VARIANCE", 20);
            PolyFormulaOperatorType.percentShareOp = new PolyFormulaOperatorType("PERCENT_SHARE", 21);
            PolyFormulaOperatorType.keyOp = new PolyFormulaOperatorType("KEY", 22);
            PolyFormulaOperatorType.valueOp = new PolyFormulaOperatorType("VALUE", 23);
            PolyFormulaOperatorType.firstOp = new PolyFormulaOperatorType("FIRST", 24);
            PolyFormulaOperatorType.groupValuesOp = new PolyFormulaOperatorType("GROUP_VALUES", 25);
            PolyFormulaOperatorType.indexOp = new PolyFormulaOperatorType("INDEX", 26);
            PolyFormulaOperatorType.lastOp = new PolyFormulaOperatorType("LAST", 27);
            PolyFormulaOperatorType.nextOp = new PolyFormulaOperatorType("NEXT", 28);
            PolyFormulaOperatorType.nthValueOp = new PolyFormulaOperatorType("NTH_VALUE", 29);
            PolyFormulaOperatorType.previousOp = new PolyFormulaOperatorType("PREVIOUS", 30);
            // Ordinals 31 through 49 go to the constants from AGGREGATE_AVG to VARIANCE. MEDIAN at
            // 39 falls between MOVING_AVERAGE (38) and MOVING_SUM (40).
            PolyFormulaOperatorType.aggregateAvgOp = new PolyFormulaOperatorType("AGGREGATE_AVG", 31);
            PolyFormulaOperatorType.aggregateCountOp = new PolyFormulaOperatorType("AGGREGATE_COUNT", 32);
            PolyFormulaOperatorType.aggregateCountDistinctOp = new PolyFormulaOperatorType("AGGREGATE_COUNT_DISTINCT", 33);
            PolyFormulaOperatorType.cumulativeDistributionOp = new PolyFormulaOperatorType("CUMULATIVE_DISTRIBUTION", 34);
            PolyFormulaOperatorType.denseRankOp = new PolyFormulaOperatorType("DENSE_RANK", 35);
            PolyFormulaOperatorType.aggregateMaxOp = new PolyFormulaOperatorType("AGGREGATE_MAX", 36);
            PolyFormulaOperatorType.aggregateMinOp = new PolyFormulaOperatorType("AGGREGATE_MIN", 37);
            PolyFormulaOperatorType.movingAverageOp = new PolyFormulaOperatorType("MOVING_AVERAGE", 38);
            PolyFormulaOperatorType.medianOp = new PolyFormulaOperatorType("MEDIAN", 39);
            PolyFormulaOperatorType.movingSumOp = new PolyFormulaOperatorType("MOVING_SUM", 40);
            PolyFormulaOperatorType.percentRankOp = new PolyFormulaOperatorType("PERCENT_RANK", 41);
            PolyFormulaOperatorType.rankOp = new PolyFormulaOperatorType("RANK", 42);
            PolyFormulaOperatorType.runningAverageOp = new PolyFormulaOperatorType("RUNNING_AVERAGE", 43);
            PolyFormulaOperatorType.runningCountOp = new PolyFormulaOperatorType("RUNNING_COUNT", 44);
            PolyFormulaOperatorType.runningMaxOp = new PolyFormulaOperatorType("RUNNING_MAX", 45);
            PolyFormulaOperatorType.runningMinOp = new PolyFormulaOperatorType("RUNNING_MIN", 46);
            PolyFormulaOperatorType.runningSumOp = new PolyFormulaOperatorType("RUNNING_SUM", 47);
            PolyFormulaOperatorType.sumOp = new PolyFormulaOperatorType("SUM", 48);
            PolyFormulaOperatorType.varianceOp = new PolyFormulaOperatorType("VARIANCE", 49);
            // Ordinals 50 through 65 are given in the same sequence as the CONCAT through
            // UPPERCASE properties.
            PolyFormulaOperatorType.concatOp = new PolyFormulaOperatorType("CONCAT", 50);
            PolyFormulaOperatorType.exceptFirstWordOp = new PolyFormulaOperatorType("EXCEPT_FIRST_WORD", 51);
            PolyFormulaOperatorType.exceptLastWordOp = new PolyFormulaOperatorType("EXCEPT_LAST_WORD", 52);
            PolyFormulaOperatorType.firstWordOp = new PolyFormulaOperatorType("FIRST_WORD", 53);
            PolyFormulaOperatorType.lastWordOp = new PolyFormulaOperatorType("LAST_WORD", 54);
            PolyFormulaOperatorType.lengthOp = new PolyFormulaOperatorType("LENGTH", 55);
            PolyFormulaOperatorType.lowercaseOp = new PolyFormulaOperatorType("LOWERCASE", 56);
            PolyFormulaOperatorType.padLeftOp = new PolyFormulaOperatorType("PAD_LEFT", 57);
            PolyFormulaOperatorType.replaceOp = new PolyFormulaOperatorType("REPLACE", 58);
            PolyFormulaOperatorType.padRightOp = new PolyFormulaOperatorType("PAD_RIGHT", 59);
            PolyFormulaOperatorType.substrTillBoundOp = new PolyFormulaOperatorType("SUBSTR_TILL_BOUND", 60);
            PolyFormulaOperatorType.substrTillEndOp = new PolyFormulaOperatorType("SUBSTR_TILL_END", 61);
            PolyFormulaOperatorType.trimOp = new PolyFormulaOperatorType("TRIM", 62);
            PolyFormulaOperatorType.trimLeftOp = new PolyFormulaOperatorType("TRIM_LEFT", 63);
            PolyFormulaOperatorType.trimRightOp = new PolyFormulaOperatorType("TRIM_RIGHT", 64);
            PolyFormulaOperatorType.uppercaseOp = new PolyFormulaOperatorType("UPPERCASE", 65);
            // Ordinals 66 through 94 cover ADD_DAY_TO_DATE to YEAR. The five ADD_ constants are
            // contiguous at 66 to 70, and ADD_TIME (68) sits between the month and week variants.
            PolyFormulaOperatorType.addDayToDateOp = new PolyFormulaOperatorType("ADD_DAY_TO_DATE", 66);
            PolyFormulaOperatorType.addMonthToDateOp = new PolyFormulaOperatorType("ADD_MONTH_TO_DATE", 67);
            PolyFormulaOperatorType.addTimeOp = new PolyFormulaOperatorType("ADD_TIME", 68);
            PolyFormulaOperatorType.addWeekToDateOp = new PolyFormulaOperatorType("ADD_WEEK_TO_DATE", 69);
            PolyFormulaOperatorType.addYearToDateOp = new PolyFormulaOperatorType("ADD_YEAR_TO_DATE", 70);
            PolyFormulaOperatorType.currentDateOp = new PolyFormulaOperatorType("CURRENT_DATE", 71);
            PolyFormulaOperatorType.currentDateTimeOp = new PolyFormulaOperatorType("CURRENT_DATE_TIME", 72);
            PolyFormulaOperatorType.currentTimeOp = new PolyFormulaOperatorType("CURRENT_TIME", 73);
            PolyFormulaOperatorType.dateDiffInDaysOp = new PolyFormulaOperatorType("DATE_DIFF_IN_DAYS", 74);
            PolyFormulaOperatorType.dateDiffInMonthsOp = new PolyFormulaOperatorType("DATE_DIFF_IN_MONTHS", 75);
            PolyFormulaOperatorType.dayOp = new PolyFormulaOperatorType("DAY", 76);
            PolyFormulaOperatorType.dayOfWeekOp = new PolyFormulaOperatorType("DAY_OF_WEEK", 77);
            PolyFormulaOperatorType.dayOfYearOp = new PolyFormulaOperatorType("DAY_OF_YEAR", 78);
            PolyFormulaOperatorType.hourOp = new PolyFormulaOperatorType("HOUR", 79);
            PolyFormulaOperatorType.lastDayOfMonthOp = new PolyFormulaOperatorType("LAST_DAY_OF_MONTH", 80);
            PolyFormulaOperatorType.lastDayOfWeekOp = new PolyFormulaOperatorType("LAST_DAY_OF_WEEK", 81);
            PolyFormulaOperatorType.makeDateOp = new PolyFormulaOperatorType("MAKE_DATE", 82);
            PolyFormulaOperatorType.makeDateTimeOp = new PolyFormulaOperatorType("MAKE_DATE_TIME", 83);
            PolyFormulaOperatorType.makeTimeOp = new PolyFormulaOperatorType("MAKE_TIME", 84);
            PolyFormulaOperatorType.minuteOp = new PolyFormulaOperatorType("MINUTE", 85);
            PolyFormulaOperatorType.monthOp = new PolyFormulaOperatorType("MONTH", 86);
            PolyFormulaOperatorType.quarterOp = new PolyFormulaOperatorType("QUARTER", 87);
            PolyFormulaOperatorType.secondOp = new PolyFormulaOperatorType("SECOND", 88);
            PolyFormulaOperatorType.timeDiffOp = new PolyFormulaOperatorType("TIME_DIFF", 89);
            PolyFormulaOperatorType.toDateOp = new PolyFormulaOperatorType("TO_DATE", 90);
            PolyFormulaOperatorType.toDateTimeOp = new PolyFormulaOperatorType("TO_DATE_TIME", 91);
            PolyFormulaOperatorType.toTimeOp = new PolyFormulaOperatorType("TO_TIME", 92);
            PolyFormulaOperatorType.weekOp = new PolyFormulaOperatorType("WEEK", 93);
            PolyFormulaOperatorType.yearOp = new PolyFormulaOperatorType("YEAR", 94);
            // Ordinals 95 through 108 go to EQUALS through IN_LIST, in the same order as their
            // properties.
            PolyFormulaOperatorType.equalsOp = new PolyFormulaOperatorType("EQUALS", 95);
            PolyFormulaOperatorType.andOp = new PolyFormulaOperatorType("AND", 96);
            PolyFormulaOperatorType.orOp = new PolyFormulaOperatorType("OR", 97);
            PolyFormulaOperatorType.xorOp = new PolyFormulaOperatorType("XOR", 98);
            PolyFormulaOperatorType.notOp = new PolyFormulaOperatorType("NOT", 99);
            PolyFormulaOperatorType.gtOp = new PolyFormulaOperatorType("GT", 100);
            PolyFormulaOperatorType.gteqOp = new PolyFormulaOperatorType("GTEQ", 101);
            PolyFormulaOperatorType.ltOp = new PolyFormulaOperatorType("LT", 102);
            PolyFormulaOperatorType.lteqOp = new PolyFormulaOperatorType("LTEQ", 103);
            PolyFormulaOperatorType.containOp = new PolyFormulaOperatorType("CONTAIN", 104);
            PolyFormulaOperatorType.isNullOp = new PolyFormulaOperatorType("IS_NULL", 105);
            PolyFormulaOperatorType.isNotNullOp = new PolyFormulaOperatorType("IS_NOT_NULL", 106);
            PolyFormulaOperatorType.likeOp = new PolyFormulaOperatorType("LIKE", 107);
            PolyFormulaOperatorType.inListOp = new PolyFormulaOperatorType("IN_LIST", 108);
            // The last three constructor calls give ordinals 109 to 111. Including ordinal 0, that
            // makes 112 constants, which is the length of allValues and of every array that
            // values() returns.
            PolyFormulaOperatorType.convertToDoubleOp = new PolyFormulaOperatorType("CONVERT_TO_DOUBLE", 109);
            PolyFormulaOperatorType.convertRoundedDoubleToStringOp = new PolyFormulaOperatorType("CONVERT_ROUNDED_DOUBLE_TO_STRING", 110);
            PolyFormulaOperatorType.convertToStringOp = new PolyFormulaOperatorType("CONVERT_TO_STRING", 111);
            // Lists the constants in exactly the order of their ordinals, so allValues[i] is the
            // constant whose ordinal() is i. For example, allValues[48] is SUM and allValues[111]
            // is CONVERT_TO_STRING. If a new constant is added without adding it here at its
            // ordinal's index, values() would skip it or shift later indexes out of line with
            // ordinal().
            PolyFormulaOperatorType.allValues = new PolyFormulaOperatorType[] {PolyFormulaOperatorType.asListOp, PolyFormulaOperatorType.forOp, PolyFormulaOperatorType.forAllExceptOp, PolyFormulaOperatorType.ifThenElseOp, PolyFormulaOperatorType.summationOp, PolyFormulaOperatorType.subtractionOp, PolyFormulaOperatorType.multiplicationOp, PolyFormulaOperatorType.divisionOp, PolyFormulaOperatorType.absoluteOp, PolyFormulaOperatorType.ceilingOp, PolyFormulaOperatorType.floorOp, PolyFormulaOperatorType.logOp, PolyFormulaOperatorType.log10Op, PolyFormulaOperatorType.modOp, PolyFormulaOperatorType.powerOp, PolyFormulaOperatorType.roundOp, PolyFormulaOperatorType.signOp, PolyFormulaOperatorType.truncateOp, PolyFormulaOperatorType.exponentOp, PolyFormulaOperatorType.squareRootOp, PolyFormulaOperatorType.percentVarianceOp, PolyFormulaOperatorType.percentShareOp, PolyFormulaOperatorType.keyOp, PolyFormulaOperatorType.valueOp, PolyFormulaOperatorType.firstOp, PolyFormulaOperatorType.groupValuesOp, PolyFormulaOperatorType.indexOp, PolyFormulaOperatorType.lastOp, PolyFormulaOperatorType.nextOp, PolyFormulaOperatorType.nthValueOp, PolyFormulaOperatorType.previousOp, PolyFormulaOperatorType.aggregateAvgOp, PolyFormulaOperatorType.aggregateCountOp, PolyFormulaOperatorType.aggregateCountDistinctOp, PolyFormulaOperatorType.cumulativeDistributionOp, PolyFormulaOperatorType.denseRankOp, PolyFormulaOperatorType.aggregateMaxOp, PolyFormulaOperatorType.aggregateMinOp, PolyFormulaOperatorType.movingAverageOp, PolyFormulaOperatorType.medianOp, PolyFormulaOperatorType.movingSumOp, PolyFormulaOperatorType.percentRankOp, PolyFormulaOperatorType.rankOp, PolyFormulaOperatorType.runningAverageOp, PolyFormulaOperatorType.runningCountOp, PolyFormulaOperatorType.runningMaxOp, PolyFormulaOperatorType.runningMinOp, PolyFormulaOperatorType.runningSumOp, PolyFormulaOperatorType.sumOp, PolyFormulaOperatorType.varianceOp, PolyFormulaOperatorType.concatOp, PolyFormulaOperatorType.exceptFirstWordOp, PolyFormulaOperatorType.exceptLastWordOp, PolyFormulaOperatorType.firstWordOp, PolyFormulaOperatorType.lastWordOp, PolyFormulaOperatorType.lengthOp, PolyFormulaOperatorType.lowercaseOp, PolyFormulaOperatorType.padLeftOp, PolyFormulaOperatorType.replaceOp, PolyFormulaOperatorType.padRightOp, PolyFormulaOperatorType.substrTillBoundOp, PolyFormulaOperatorType.substrTillEndOp, PolyFormulaOperatorType.trimOp, PolyFormulaOperatorType.trimLeftOp, PolyFormulaOperatorType.trimRightOp, PolyFormulaOperatorType.uppercaseOp, PolyFormulaOperatorType.addDayToDateOp, PolyFormulaOperatorType.addMonthToDateOp, PolyFormulaOperatorType.addTimeOp, PolyFormulaOperatorType.addWeekToDateOp, PolyFormulaOperatorType.addYearToDateOp, PolyFormulaOperatorType.currentDateOp, PolyFormulaOperatorType.currentDateTimeOp, PolyFormulaOperatorType.currentTimeOp, PolyFormulaOperatorType.dateDiffInDaysOp, PolyFormulaOperatorType.dateDiffInMonthsOp, PolyFormulaOperatorType.dayOp, PolyFormulaOperatorType.dayOfWeekOp, PolyFormulaOperatorType.dayOfYearOp, PolyFormulaOperatorType.hourOp, PolyFormulaOperatorType.lastDayOfMonthOp, PolyFormulaOperatorType.lastDayOfWeekOp, PolyFormulaOperatorType.makeDateOp, PolyFormulaOperatorType.makeDateTimeOp, PolyFormulaOperatorType.makeTimeOp, PolyFormulaOperatorType.minuteOp, PolyFormulaOperatorType.monthOp, PolyFormulaOperatorType.quarterOp, PolyFormulaOperatorType.secondOp, PolyFormulaOperatorType.timeDiffOp, PolyFormulaOperatorType.toDateOp, PolyFormulaOperatorType.toDateTimeOp, PolyFormulaOperatorType.toTimeOp, PolyFormulaOperatorType.weekOp, PolyFormulaOperatorType.yearOp, PolyFormulaOperatorType.equalsOp, PolyFormulaOperatorType.andOp, PolyFormulaOperatorType.orOp, PolyFormulaOperatorType.xorOp, PolyFormulaOperatorType.notOp, PolyFormulaOperatorType.gtOp, PolyFormulaOperatorType.gteqOp, PolyFormulaOperatorType.ltOp, PolyFormulaOperatorType.lteqOp, PolyFormulaOperatorType.containOp, PolyFormulaOperatorType.isNullOp, PolyFormulaOperatorType.isNotNullOp, PolyFormulaOperatorType.likeOp, PolyFormulaOperatorType.inListOp, PolyFormulaOperatorType.convertToDoubleOp, PolyFormulaOperatorType.convertRoundedDoubleToStringOp, PolyFormulaOperatorType.convertToStringOp};
        }
        /// <summary>
        /// Returns the constants in ordinal order as a new array on each call. Callers may sort or
        /// overwrite the result freely: setting copy[0] to null leaves allValues and later calls
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyFormulaOperatorType[] values() {
            // Reads the shared array that the static constructor built. That array holds 112
            // entries and nothing outside this class can modify it.
            PolyFormulaOperatorType[] source = PolyFormulaOperatorType.allValues;
            // Allocates a fresh array of the same length, 112, so each call costs one allocation
            // plus the copy below.
            PolyFormulaOperatorType[] copy = new PolyFormulaOperatorType[source.Length];
            // Copies every element from index 0 onward, keeping the ordinal order. The copy holds
            // references to the same constant objects, so identity comparisons against the
            // properties still work on its elements.
            System2.arraycopy(source, 0, copy, 0, source.Length);
            return copy;
        }
        /// <summary>
        /// Looks up a constant by its exact name through java.lang.Enum.valueOf. The match is
        /// case-sensitive: "LOG10" returns log10Op, while "log10" or any unknown name throws
        /// IllegalArgumentException, and a null name throws NullPointerException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyFormulaOperatorType valueOf(string s) {
            // Util.getClassFromTypeHandle turns the CLR type handle into the java.lang.Class that
            // the Java enum lookup needs. The result is cast back to this type, which always
            // succeeds for a constant found in this class.
            return (PolyFormulaOperatorType)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(PolyFormulaOperatorType).TypeHandle), s);
        }

        /// <summary>
        /// The constant objects behind the properties are held in these internal static fields.
        /// Each is assigned exactly once, in the static constructor. Their declaration order here
        /// plays no part in ordinals or in values(), since only the constructor calls and the
        /// allValues initializer decide that order.
        /// </summary>
        internal static PolyFormulaOperatorType summationOp;

        internal static PolyFormulaOperatorType subtractionOp;

        internal static PolyFormulaOperatorType multiplicationOp;

        internal static PolyFormulaOperatorType divisionOp;

        internal static PolyFormulaOperatorType absoluteOp;

        internal static PolyFormulaOperatorType ceilingOp;

        internal static PolyFormulaOperatorType floorOp;

        internal static PolyFormulaOperatorType logOp;

        internal static PolyFormulaOperatorType log10Op;

        internal static PolyFormulaOperatorType modOp;

        internal static PolyFormulaOperatorType powerOp;

        internal static PolyFormulaOperatorType roundOp;

        internal static PolyFormulaOperatorType signOp;

        internal static PolyFormulaOperatorType truncateOp;

        internal static PolyFormulaOperatorType exponentOp;

        internal static PolyFormulaOperatorType squareRootOp;

        internal static PolyFormulaOperatorType keyOp;

        internal static PolyFormulaOperatorType valueOp;

        internal static PolyFormulaOperatorType firstOp;

        internal static PolyFormulaOperatorType groupValuesOp;

        internal static PolyFormulaOperatorType indexOp;

        internal static PolyFormulaOperatorType lastOp;

        internal static PolyFormulaOperatorType nextOp;

        internal static PolyFormulaOperatorType nthValueOp;

        internal static PolyFormulaOperatorType previousOp;

        internal static PolyFormulaOperatorType aggregateAvgOp;

        internal static PolyFormulaOperatorType aggregateCountOp;

        internal static PolyFormulaOperatorType aggregateCountDistinctOp;

        internal static PolyFormulaOperatorType cumulativeDistributionOp;

        internal static PolyFormulaOperatorType denseRankOp;

        internal static PolyFormulaOperatorType aggregateMaxOp;

        internal static PolyFormulaOperatorType aggregateMinOp;

        internal static PolyFormulaOperatorType movingAverageOp;

        internal static PolyFormulaOperatorType medianOp;

        internal static PolyFormulaOperatorType movingSumOp;

        /// <summary>
        /// Although declared in the middle of the aggregate fields, percentVarianceOp and
        /// percentShareOp hold ordinals 20 and 21, as set in the static constructor.
        /// </summary>
        internal static PolyFormulaOperatorType percentVarianceOp;

        internal static PolyFormulaOperatorType percentShareOp;

        internal static PolyFormulaOperatorType percentRankOp;

        internal static PolyFormulaOperatorType rankOp;

        internal static PolyFormulaOperatorType runningAverageOp;

        internal static PolyFormulaOperatorType runningCountOp;

        internal static PolyFormulaOperatorType runningMaxOp;

        internal static PolyFormulaOperatorType runningMinOp;

        internal static PolyFormulaOperatorType runningSumOp;

        internal static PolyFormulaOperatorType sumOp;

        internal static PolyFormulaOperatorType varianceOp;

        /// <summary>
        /// The fields from concatOp down to uppercaseOp hold ordinals 50 to 65, in the order shown.
        /// </summary>
        internal static PolyFormulaOperatorType concatOp;

        internal static PolyFormulaOperatorType exceptFirstWordOp;

        internal static PolyFormulaOperatorType exceptLastWordOp;

        internal static PolyFormulaOperatorType firstWordOp;

        internal static PolyFormulaOperatorType lastWordOp;

        internal static PolyFormulaOperatorType lengthOp;

        internal static PolyFormulaOperatorType lowercaseOp;

        internal static PolyFormulaOperatorType padLeftOp;

        internal static PolyFormulaOperatorType replaceOp;

        internal static PolyFormulaOperatorType padRightOp;

        internal static PolyFormulaOperatorType substrTillBoundOp;

        internal static PolyFormulaOperatorType substrTillEndOp;

        internal static PolyFormulaOperatorType trimOp;

        internal static PolyFormulaOperatorType trimLeftOp;

        internal static PolyFormulaOperatorType trimRightOp;

        internal static PolyFormulaOperatorType uppercaseOp;

        /// <summary>
        /// The fields from addDayToDateOp to yearOp hold ordinals 66 to 94, in the order shown.
        /// </summary>
        internal static PolyFormulaOperatorType addDayToDateOp;

        internal static PolyFormulaOperatorType addMonthToDateOp;

        internal static PolyFormulaOperatorType addTimeOp;

        internal static PolyFormulaOperatorType addWeekToDateOp;

        internal static PolyFormulaOperatorType addYearToDateOp;

        internal static PolyFormulaOperatorType currentDateOp;

        internal static PolyFormulaOperatorType currentDateTimeOp;

        internal static PolyFormulaOperatorType currentTimeOp;

        internal static PolyFormulaOperatorType dateDiffInDaysOp;

        internal static PolyFormulaOperatorType dateDiffInMonthsOp;

        internal static PolyFormulaOperatorType dayOp;

        internal static PolyFormulaOperatorType dayOfWeekOp;

        internal static PolyFormulaOperatorType dayOfYearOp;

        internal static PolyFormulaOperatorType hourOp;

        internal static PolyFormulaOperatorType lastDayOfMonthOp;

        internal static PolyFormulaOperatorType lastDayOfWeekOp;

        internal static PolyFormulaOperatorType makeDateOp;

        internal static PolyFormulaOperatorType makeDateTimeOp;

        internal static PolyFormulaOperatorType makeTimeOp;

        internal static PolyFormulaOperatorType minuteOp;

        internal static PolyFormulaOperatorType monthOp;

        internal static PolyFormulaOperatorType quarterOp;

        internal static PolyFormulaOperatorType secondOp;

        internal static PolyFormulaOperatorType timeDiffOp;

        internal static PolyFormulaOperatorType toDateOp;

        internal static PolyFormulaOperatorType toDateTimeOp;

        internal static PolyFormulaOperatorType toTimeOp;

        internal static PolyFormulaOperatorType weekOp;

        internal static PolyFormulaOperatorType yearOp;

        /// <summary>
        /// The fields from equalsOp to inListOp hold ordinals 95 to 108, and the conversion fields
        /// that follow hold 109 to 111.
        /// </summary>
        internal static PolyFormulaOperatorType equalsOp;

        internal static PolyFormulaOperatorType andOp;

        internal static PolyFormulaOperatorType orOp;

        internal static PolyFormulaOperatorType xorOp;

        internal static PolyFormulaOperatorType notOp;

        internal static PolyFormulaOperatorType gtOp;

        internal static PolyFormulaOperatorType gteqOp;

        internal static PolyFormulaOperatorType ltOp;

        internal static PolyFormulaOperatorType lteqOp;

        internal static PolyFormulaOperatorType containOp;

        internal static PolyFormulaOperatorType isNullOp;

        internal static PolyFormulaOperatorType isNotNullOp;

        internal static PolyFormulaOperatorType likeOp;

        internal static PolyFormulaOperatorType inListOp;

        internal static PolyFormulaOperatorType convertToDoubleOp;

        internal static PolyFormulaOperatorType convertRoundedDoubleToStringOp;

        internal static PolyFormulaOperatorType convertToStringOp;

        /// <summary>
        /// forOp, forAllExceptOp and ifThenElseOp are declared at the end here but hold the low
        /// ordinals 1, 2 and 3.
        /// </summary>
        internal static PolyFormulaOperatorType forOp;

        internal static PolyFormulaOperatorType forAllExceptOp;

        internal static PolyFormulaOperatorType ifThenElseOp;

        /// <summary>
        /// Declared last among the constant fields, yet assigned first with ordinal 0, so it is
        /// element 0 of allValues.
        /// </summary>
        internal static PolyFormulaOperatorType asListOp;

        /// <summary>
        /// Private, and read only by values(), which never returns it directly but copies it first.
        /// The Modifiers attribute marks it private, static, final and synthetic for the Java view
        /// of the type.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)] private static PolyFormulaOperatorType[] allValues;
    }
}
