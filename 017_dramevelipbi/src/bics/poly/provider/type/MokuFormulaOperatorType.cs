/*
 * Defines a Java-style enum of 112 formula operator constants, each pairing one
 * QvFormula.FormulaOperator with one PolyFormulaOperatorType so code can translate an operator
 * from one model to the other. The static constructor creates every constant with its name and an
 * ordinal from 0 to 111, then gathers them in that same order into allValues. values() hands out a
 * fresh copy of that array. The two of() overloads scan such a copy for the first constant whose
 * paired operator is the argument, throwing IllegalArgumentException when none is. valueOf()
 * resolves a constant by its exact name through java.lang.Enum.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.type
{
	/// <summary>
	/// Extends java.lang.Enum, so each instance carries the name and ordinal handed to the base
	/// constructor, and Java-side ordering and name lookup follow enum rules. The Modifiers and
	/// Signature attributes describe the type to the Java view as a final enum over itself.
	/// Instances are created only by the static constructor, because the instance constructor is
	/// private.
	/// </summary>
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/type/MokuFormulaOperatorType;>;")]
	public sealed class MokuFormulaOperatorType : global::java.lang.Enum
	{
		/// <summary>
		/// A plain .NET enum that mirrors the constants by name and order. Its members take the
		/// default values 0, 1, 2 and so on, so each member's numeric value equals the ordinal of
		/// the same-named constant; for example TRUNCATE is 13 here and truncateOperator is built
		/// with ordinal 13. HideFromJava keeps it out of the Java view of the type.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			/// <summary>
			/// Value 0, matching ordinal 0 given to summationOperator in the static constructor;
			/// inserting a member anywhere but the end would shift every later value away from its
			/// constant's ordinal.
			/// </summary>
			SUMMATION,
			SUBTRACTION,
			MULTIPLICATION,
			DIVISION,
			ABSOLUTE,
			CEILING,
			FLOOR,
			LOG,
			LOG10,
			MOD,
			POWER,
			ROUND,
			SIGN,
			TRUNCATE,
			EXPONENT,
			SQUAREROOT,
			/// <summary>
			/// Value 16, the same position KEY holds in allValues and the ordinal passed for
			/// keyOperator.
			/// </summary>
			KEY,
			VALUE,
			FIRST,
			GROUP_VALUES,
			INDEX,
			LAST,
			NEXT,
			NTH_VALUE,
			PREVIOUS,
			/// <summary>
			/// Value 25; the matching constant pairs with AGGREGATE_AVG in both operator models,
			/// not with a member named AVG.
			/// </summary>
			AVG,
			COUNT,
			COUNT_DISTINCT,
			CUME_DIST,
			DENSE_RANK,
			MAX,
			MIN,
			MOVING_AVERAGE,
			MEDIAN,
			MSUM,
			PERCENT_VARIANCE,
			PERCENT_SHARE,
			PERCENT_RANK,
			RANK,
			RAVG,
			RCOUNT,
			RMAX,
			RMIN,
			RSUM,
			/// <summary>
			/// Value 44; SUM and SUMMATION are separate members here, just as sumOperator and
			/// summationOperator are separate constants with different pairings.
			/// </summary>
			SUM,
			VARIANCE,
			/// <summary>
			/// Value 46, first of a run of members whose paired bics and poly members carry exactly
			/// the same names as they do.
			/// </summary>
			CONCAT,
			EXCEPT_FIRST_WORD,
			EXCEPT_LAST_WORD,
			FIRST_WORD,
			LAST_WORD,
			LENGTH,
			LOWERCASE,
			PAD_LEFT,
			REPLACE,
			PAD_RIGHT,
			SUBSTR_TILL_BOUND,
			SUBSTR_TILL_END,
			TRIM,
			TRIM_LEFT,
			TRIM_RIGHT,
			UPPERCASE,
			/// <summary>
			/// Value 62, matching ordinal 62 of addDayToDateOperator; the date members keep their
			/// own order, with ADD_TIME between the month and week additions.
			/// </summary>
			ADD_DAY_TO_DATE,
			ADD_MONTH_TO_DATE,
			ADD_TIME,
			ADD_WEEK_TO_DATE,
			ADD_YEAR_TO_DATE,
			CURRENT_DATE,
			CURRENT_DATE_TIME,
			CURRENT_TIME,
			DATE_DIFF_IN_DAYS,
			DATE_DIFF_IN_MONTHS,
			DAY,
			DAY_OF_WEEK,
			DAY_OF_YEAR,
			HOUR,
			LAST_DAY_OF_MONTH,
			LAST_DAY_OF_WEEK,
			MAKE_DATE,
			MAKE_DATE_TIME,
			MAKE_TIME,
			MINUTE,
			MONTH,
			QUARTER,
			SECOND,
			TIME_DIFF,
			TO_DATE,
			TO_DATE_TIME,
			TO_TIME,
			WEEK,
			YEAR,
			/// <summary>
			/// Value 91, matching ordinal 91 of equalsOperator, whose bics counterpart is named EQ
			/// rather than EQUALS.
			/// </summary>
			EQUALS,
			AND,
			OR,
			XOR,
			NOT,
			GT,
			GTEQ,
			LT,
			LTEQ,
			CONTAIN,
			IS_NULL,
			IS_NOT_NULL,
			LIKE,
			IN_LIST,
			/// <summary>
			/// Value 105, the first of three conversion members; their order here must stay the
			/// same as in the static constructor.
			/// </summary>
			CONVERT_TO_DOUBLE,
			CONVERT_ROUNDED_DOUBLE_TO_STRING,
			CONVERT_TO_STRING,
			FOR,
			FOR_ALL_EXCEPT,
			IF_THEN_ELSE,
			/// <summary>
			/// Last member, value 111, matching the highest ordinal, so this enum has 112 members
			/// just as allValues has 112 entries.
			/// </summary>
			AS_LIST
		}

		/// <summary>
		/// Backing field for the SUMMATION property. Each of the 112 such fields starts null and
		/// receives its instance once, in the static constructor; C# runs that constructor before
		/// any static member of the class is first used, so code outside the class does not see
		/// these fields null.
		/// </summary>
		internal static MokuFormulaOperatorType summationOperator;

		internal static MokuFormulaOperatorType subtractionOperator;

		internal static MokuFormulaOperatorType multiplicationOperator;

		internal static MokuFormulaOperatorType divisionOperator;

		internal static MokuFormulaOperatorType absoluteOperator;

		internal static MokuFormulaOperatorType ceilingOperator;

		internal static MokuFormulaOperatorType floorOperator;

		internal static MokuFormulaOperatorType logOperator;

		internal static MokuFormulaOperatorType log10Operator;

		internal static MokuFormulaOperatorType modOperator;

		internal static MokuFormulaOperatorType powerOperator;

		internal static MokuFormulaOperatorType roundOperator;

		internal static MokuFormulaOperatorType signOperator;

		internal static MokuFormulaOperatorType truncateOperator;

		internal static MokuFormulaOperatorType exponentOperator;

		internal static MokuFormulaOperatorType squareRootOperator;

		internal static MokuFormulaOperatorType keyOperator;

		internal static MokuFormulaOperatorType valueOperator;

		/// <summary>
		/// Holds the constant with ordinal 18, paired with FIRST in both models; like its
		/// neighbours from keyOperator to previousOperator, its pairing keeps its own name.
		/// </summary>
		internal static MokuFormulaOperatorType firstOperator;

		internal static MokuFormulaOperatorType groupValuesOperator;

		internal static MokuFormulaOperatorType indexOperator;

		internal static MokuFormulaOperatorType lastOperator;

		internal static MokuFormulaOperatorType nextOperator;

		internal static MokuFormulaOperatorType nthValueOperator;

		internal static MokuFormulaOperatorType previousOperator;

		/// <summary>
		/// From avgOperator to varianceOperator many pairings use names other than the constant's
		/// own, such as AGGREGATE_AVG or MOVING_SUM, so translating these by name instead of
		/// through of() would miss them.
		/// </summary>
		internal static MokuFormulaOperatorType avgOperator;

		internal static MokuFormulaOperatorType countOperator;

		internal static MokuFormulaOperatorType countDistinctOperator;

		internal static MokuFormulaOperatorType cumeDistOperator;

		internal static MokuFormulaOperatorType denseRankOperator;

		internal static MokuFormulaOperatorType maxOperator;

		internal static MokuFormulaOperatorType minOperator;

		internal static MokuFormulaOperatorType movingAverageOperator;

		internal static MokuFormulaOperatorType medianOperator;

		internal static MokuFormulaOperatorType msumOperator;

		internal static MokuFormulaOperatorType percentVarianceOperator;

		internal static MokuFormulaOperatorType percentShareOperator;

		internal static MokuFormulaOperatorType percentRankOperator;

		internal static MokuFormulaOperatorType rankOperator;

		/// <summary>
		/// Holds RAVG, paired with RUNNING_AVERAGE in both models; the R-prefixed fields up to
		/// rsumOperator all pair with RUNNING_ members the same way.
		/// </summary>
		internal static MokuFormulaOperatorType ravgOperator;

		internal static MokuFormulaOperatorType rcountOperator;

		internal static MokuFormulaOperatorType rmaxOperator;

		internal static MokuFormulaOperatorType rminOperator;

		internal static MokuFormulaOperatorType rsumOperator;

		/// <summary>
		/// Distinct from summationOperator: this one pairs with AGGREGATE_SUM on the bics side and
		/// SUM on the poly side, while summationOperator pairs with SUMMATION on both, so
		/// of(PolyFormulaOperatorType.SUM) yields this constant and
		/// of(PolyFormulaOperatorType.SUMMATION) yields the other.
		/// </summary>
		internal static MokuFormulaOperatorType sumOperator;

		internal static MokuFormulaOperatorType varianceOperator;

		/// <summary>
		/// concatOperator through uppercaseOperator pair with bics and poly members of exactly
		/// their own constant names, so a paired member's name passed to valueOf finds the right
		/// constant for these, which is not the case for constants such as ABSOLUTE.
		/// </summary>
		internal static MokuFormulaOperatorType concatOperator;

		internal static MokuFormulaOperatorType exceptFirstWordOperator;

		internal static MokuFormulaOperatorType exceptLastWordOperator;

		internal static MokuFormulaOperatorType firstWordOperator;

		internal static MokuFormulaOperatorType lastWordOperator;

		internal static MokuFormulaOperatorType lengthOperator;

		internal static MokuFormulaOperatorType lowercaseOperator;

		internal static MokuFormulaOperatorType padLeftOperator;

		internal static MokuFormulaOperatorType replaceOperator;

		internal static MokuFormulaOperatorType padRightOperator;

		internal static MokuFormulaOperatorType substrTillBoundOperator;

		internal static MokuFormulaOperatorType substrTillEndOperator;

		internal static MokuFormulaOperatorType trimOperator;

		internal static MokuFormulaOperatorType trimLeftOperator;

		internal static MokuFormulaOperatorType trimRightOperator;

		internal static MokuFormulaOperatorType uppercaseOperator;

		/// <summary>
		/// addDayToDateOperator through yearOperator also pair with same-named members on both
		/// sides; their order in the static constructor fixes their ordinals at 62 to 90.
		/// </summary>
		internal static MokuFormulaOperatorType addDayToDateOperator;

		internal static MokuFormulaOperatorType addMonthToDateOperator;

		internal static MokuFormulaOperatorType addTimeOperator;

		internal static MokuFormulaOperatorType addWeekToDateOperator;

		internal static MokuFormulaOperatorType addYearToDateOperator;

		internal static MokuFormulaOperatorType currentDateOperator;

		internal static MokuFormulaOperatorType currentDateTimeOperator;

		internal static MokuFormulaOperatorType currentTimeOperator;

		internal static MokuFormulaOperatorType dateDiffInDaysOperator;

		internal static MokuFormulaOperatorType dateDiffInMonthsOperator;

		internal static MokuFormulaOperatorType dayOperator;

		internal static MokuFormulaOperatorType dayOfWeekOperator;

		internal static MokuFormulaOperatorType dayOfYearOperator;

		internal static MokuFormulaOperatorType hourOperator;

		internal static MokuFormulaOperatorType lastDayOfMonthOperator;

		internal static MokuFormulaOperatorType lastDayOfWeekOperator;

		internal static MokuFormulaOperatorType makeDateOperator;

		internal static MokuFormulaOperatorType makeDateTimeOperator;

		internal static MokuFormulaOperatorType makeTimeOperator;

		internal static MokuFormulaOperatorType minuteOperator;

		internal static MokuFormulaOperatorType monthOperator;

		internal static MokuFormulaOperatorType quarterOperator;

		internal static MokuFormulaOperatorType secondOperator;

		internal static MokuFormulaOperatorType timeDiffOperator;

		internal static MokuFormulaOperatorType toDateOperator;

		internal static MokuFormulaOperatorType toDateTimeOperator;

		internal static MokuFormulaOperatorType toTimeOperator;

		internal static MokuFormulaOperatorType weekOperator;

		internal static MokuFormulaOperatorType yearOperator;

		/// <summary>
		/// The only constant from here to the end whose bics member has a different name, EQ; the
		/// poly side keeps EQUALS.
		/// </summary>
		internal static MokuFormulaOperatorType equalsOperator;

		internal static MokuFormulaOperatorType andOperator;

		internal static MokuFormulaOperatorType orOperator;

		internal static MokuFormulaOperatorType xorOperator;

		internal static MokuFormulaOperatorType notOperator;

		internal static MokuFormulaOperatorType gtOperator;

		internal static MokuFormulaOperatorType gteqOperator;

		internal static MokuFormulaOperatorType ltOperator;

		internal static MokuFormulaOperatorType lteqOperator;

		internal static MokuFormulaOperatorType containOperator;

		internal static MokuFormulaOperatorType isNullOperator;

		internal static MokuFormulaOperatorType isNotNullOperator;

		internal static MokuFormulaOperatorType likeOperator;

		internal static MokuFormulaOperatorType inListOperator;

		/// <summary>
		/// Holds ordinal 105; the three conversion constants pair with same-named members in both
		/// models.
		/// </summary>
		internal static MokuFormulaOperatorType convertToDoubleOperator;

		internal static MokuFormulaOperatorType convertRoundedDoubleToStringOperator;

		internal static MokuFormulaOperatorType convertToStringOperator;

		/// <summary>
		/// Holds FOR at ordinal 108, paired with FOR in both models, followed by FOR_ALL_EXCEPT and
		/// IF_THEN_ELSE at 109 and 110.
		/// </summary>
		internal static MokuFormulaOperatorType forOperator;

		internal static MokuFormulaOperatorType forAllExceptOperator;

		internal static MokuFormulaOperatorType ifThenElseOperator;

		/// <summary>
		/// Last field assigned in the static constructor, ordinal 111; allValues is built right
		/// after it, the earliest point at which every property returns an instance.
		/// </summary>
		internal static MokuFormulaOperatorType asListOperator;

		/// <summary>
		/// Master array of all constants in ordinal order, index i holding the constant with
		/// ordinal i. It is private and not handed out directly: values() returns a copy, so a
		/// caller that writes into its array cannot change what later of() lookups scan.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static | Modifiers.Synthetic)]
		private static MokuFormulaOperatorType[] allValues;

		/// <summary>
		/// Counterpart of this constant in the QvFormula.FormulaOperator model, set in the
		/// constructor and read by getBicsOperator and by of(FormulaOperator).
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator bicsOperator;

		/// <summary>
		/// Counterpart of this constant in the PolyFormulaOperatorType model, set in the
		/// constructor and read by getPolyOperator and by of(PolyFormulaOperatorType).
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType polyOperator;

		/// <summary>
		/// Private, so the instances built by the static constructor are the only ones. name and
		/// ordinal go to java.lang.Enum, where name is what valueOf matches and ordinal sets the
		/// position used by ordinal() and compareTo. Callers must pass an ordinal equal to the
		/// constant's index in allValues, and a name equal to its property name.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			94,
			106,
			103,
			104
		})]
		private MokuFormulaOperatorType(string name, int ordinal, global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator bicsOperator, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType polyOperator) : base(name, ordinal)
		{
			// Stored as given; of(FormulaOperator) compares against this field with ==, so the
			// very value passed here is what a lookup must hand in to find this constant.
			this.bicsOperator = bicsOperator;
			// Likewise the value that of(PolyFormulaOperatorType) matches with == to return this
			// constant.
			this.polyOperator = polyOperator;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Each of these static properties returns the instance held in its backing field, the same
		/// object on every call, so constants can be compared with == as well as equals.
		/// HideFromJava keeps these accessors out of the Java view of the type.
		/// </summary>
		public static MokuFormulaOperatorType SUMMATION
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.summationOperator;
			}
		}

		public static MokuFormulaOperatorType SUBTRACTION
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.subtractionOperator;
			}
		}

		public static MokuFormulaOperatorType MULTIPLICATION
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.multiplicationOperator;
			}
		}

		public static MokuFormulaOperatorType DIVISION
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.divisionOperator;
			}
		}

		/// <summary>
		/// Its bics counterpart is named ABS, so of(FormulaOperator.ABS) returns this constant,
		/// while valueOf("ABS") finds no constant of that name and throws.
		/// </summary>
		public static MokuFormulaOperatorType ABSOLUTE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.absoluteOperator;
			}
		}

		/// <summary>
		/// Paired with bics CEIL and poly CEILING; of(FormulaOperator.CEIL) reaches it on the sixth
		/// comparison, at ordinal 5.
		/// </summary>
		public static MokuFormulaOperatorType CEILING
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.ceilingOperator;
			}
		}

		public static MokuFormulaOperatorType FLOOR
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.floorOperator;
			}
		}

		public static MokuFormulaOperatorType LOG
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.logOperator;
			}
		}

		/// <summary>
		/// The name contains a digit and no underscore, so valueOf needs exactly "LOG10"; it pairs
		/// with LOG10 in both models, separately from LOG at ordinal 7.
		/// </summary>
		public static MokuFormulaOperatorType LOG10
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.log10Operator;
			}
		}

		public static MokuFormulaOperatorType MOD
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.modOperator;
			}
		}

		public static MokuFormulaOperatorType POWER
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.powerOperator;
			}
		}

		public static MokuFormulaOperatorType ROUND
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.roundOperator;
			}
		}

		public static MokuFormulaOperatorType SIGN
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.signOperator;
			}
		}

		/// <summary>
		/// Paired with TRUNC_TO_DECIMAL on the bics side and TRUNCATE on the poly side, at ordinal
		/// 13.
		/// </summary>
		public static MokuFormulaOperatorType TRUNCATE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.truncateOperator;
			}
		}

		/// <summary>
		/// Paired with bics EXP and poly EXPONENT, so only the poly member shares this constant's
		/// name.
		/// </summary>
		public static MokuFormulaOperatorType EXPONENT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.exponentOperator;
			}
		}

		/// <summary>
		/// Paired with bics SQRT and poly SQUAREROOT; the name has no underscore, so
		/// valueOf("SQUARE_ROOT") finds nothing.
		/// </summary>
		public static MokuFormulaOperatorType SQUAREROOT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.squareRootOperator;
			}
		}

		public static MokuFormulaOperatorType KEY
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.keyOperator;
			}
		}

		public static MokuFormulaOperatorType VALUE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.valueOperator;
			}
		}

		public static MokuFormulaOperatorType FIRST
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.firstOperator;
			}
		}

		public static MokuFormulaOperatorType GROUP_VALUES
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.groupValuesOperator;
			}
		}

		public static MokuFormulaOperatorType INDEX
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.indexOperator;
			}
		}

		public static MokuFormulaOperatorType LAST
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.lastOperator;
			}
		}

		public static MokuFormulaOperatorType NEXT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.nextOperator;
			}
		}

		public static MokuFormulaOperatorType NTH_VALUE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.nthValueOperator;
			}
		}

		public static MokuFormulaOperatorType PREVIOUS
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.previousOperator;
			}
		}

		/// <summary>
		/// Paired with AGGREGATE_AVG in both models, so of() on either side returns this constant
		/// at ordinal 25 after checking ordinals 0 to 24 first.
		/// </summary>
		public static MokuFormulaOperatorType AVG
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.avgOperator;
			}
		}

		public static MokuFormulaOperatorType COUNT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.countOperator;
			}
		}

		public static MokuFormulaOperatorType COUNT_DISTINCT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.countDistinctOperator;
			}
		}

		/// <summary>
		/// Paired with CUMULATIVE_DISTRIBUTION in both models, at ordinal 28.
		/// </summary>
		public static MokuFormulaOperatorType CUME_DIST
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.cumeDistOperator;
			}
		}

		public static MokuFormulaOperatorType DENSE_RANK
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.denseRankOperator;
			}
		}

		public static MokuFormulaOperatorType MAX
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.maxOperator;
			}
		}

		public static MokuFormulaOperatorType MIN
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.minOperator;
			}
		}

		public static MokuFormulaOperatorType MOVING_AVERAGE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.movingAverageOperator;
			}
		}

		public static MokuFormulaOperatorType MEDIAN
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.medianOperator;
			}
		}

		/// <summary>
		/// Paired with MOVING_SUM in both models, while MOVING_AVERAGE at ordinal 32 keeps its own
		/// name on both sides.
		/// </summary>
		public static MokuFormulaOperatorType MSUM
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.msumOperator;
			}
		}

		/// <summary>
		/// Paired with bics PERCENT but poly PERCENT_VARIANCE, so only the poly side shares this
		/// constant's name.
		/// </summary>
		public static MokuFormulaOperatorType PERCENT_VARIANCE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.percentVarianceOperator;
			}
		}

		/// <summary>
		/// Paired with bics PERCENT_A and poly PERCENT_SHARE; of(FormulaOperator.PERCENT_A) returns
		/// this constant at ordinal 36.
		/// </summary>
		public static MokuFormulaOperatorType PERCENT_SHARE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.percentShareOperator;
			}
		}

		public static MokuFormulaOperatorType PERCENT_RANK
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.percentRankOperator;
			}
		}

		public static MokuFormulaOperatorType RANK
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.rankOperator;
			}
		}

		/// <summary>
		/// Paired with RUNNING_AVERAGE in both models; RCOUNT, RMAX, RMIN and RSUM follow the same
		/// pattern with RUNNING_COUNT, RUNNING_MAX, RUNNING_MIN and RUNNING_SUM.
		/// </summary>
		public static MokuFormulaOperatorType RAVG
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.ravgOperator;
			}
		}

		public static MokuFormulaOperatorType RCOUNT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.rcountOperator;
			}
		}

		public static MokuFormulaOperatorType RMAX
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.rmaxOperator;
			}
		}

		public static MokuFormulaOperatorType RMIN
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.rminOperator;
			}
		}

		public static MokuFormulaOperatorType RSUM
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.rsumOperator;
			}
		}

		/// <summary>
		/// Paired with bics AGGREGATE_SUM but poly SUM, unlike AVG, COUNT, MAX and MIN, whose poly
		/// counterparts also carry the AGGREGATE_ prefix.
		/// </summary>
		public static MokuFormulaOperatorType SUM
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.sumOperator;
			}
		}

		public static MokuFormulaOperatorType VARIANCE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.varianceOperator;
			}
		}

		public static MokuFormulaOperatorType CONCAT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.concatOperator;
			}
		}

		public static MokuFormulaOperatorType EXCEPT_FIRST_WORD
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.exceptFirstWordOperator;
			}
		}

		public static MokuFormulaOperatorType EXCEPT_LAST_WORD
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.exceptLastWordOperator;
			}
		}

		public static MokuFormulaOperatorType FIRST_WORD
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.firstWordOperator;
			}
		}

		public static MokuFormulaOperatorType LAST_WORD
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.lastWordOperator;
			}
		}

		public static MokuFormulaOperatorType LENGTH
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.lengthOperator;
			}
		}

		public static MokuFormulaOperatorType LOWERCASE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.lowercaseOperator;
			}
		}

		public static MokuFormulaOperatorType PAD_LEFT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.padLeftOperator;
			}
		}

		public static MokuFormulaOperatorType REPLACE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.replaceOperator;
			}
		}

		public static MokuFormulaOperatorType PAD_RIGHT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.padRightOperator;
			}
		}

		public static MokuFormulaOperatorType SUBSTR_TILL_BOUND
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.substrTillBoundOperator;
			}
		}

		public static MokuFormulaOperatorType SUBSTR_TILL_END
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.substrTillEndOperator;
			}
		}

		public static MokuFormulaOperatorType TRIM
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.trimOperator;
			}
		}

		public static MokuFormulaOperatorType TRIM_LEFT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.trimLeftOperator;
			}
		}

		public static MokuFormulaOperatorType TRIM_RIGHT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.trimRightOperator;
			}
		}

		public static MokuFormulaOperatorType UPPERCASE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.uppercaseOperator;
			}
		}

		public static MokuFormulaOperatorType ADD_DAY_TO_DATE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.addDayToDateOperator;
			}
		}

		public static MokuFormulaOperatorType ADD_MONTH_TO_DATE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.addMonthToDateOperator;
			}
		}

		public static MokuFormulaOperatorType ADD_TIME
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.addTimeOperator;
			}
		}

		public static MokuFormulaOperatorType ADD_WEEK_TO_DATE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.addWeekToDateOperator;
			}
		}

		public static MokuFormulaOperatorType ADD_YEAR_TO_DATE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.addYearToDateOperator;
			}
		}

		public static MokuFormulaOperatorType CURRENT_DATE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.currentDateOperator;
			}
		}

		public static MokuFormulaOperatorType CURRENT_DATE_TIME
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.currentDateTimeOperator;
			}
		}

		public static MokuFormulaOperatorType CURRENT_TIME
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.currentTimeOperator;
			}
		}

		public static MokuFormulaOperatorType DATE_DIFF_IN_DAYS
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.dateDiffInDaysOperator;
			}
		}

		public static MokuFormulaOperatorType DATE_DIFF_IN_MONTHS
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.dateDiffInMonthsOperator;
			}
		}

		public static MokuFormulaOperatorType DAY
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.dayOperator;
			}
		}

		public static MokuFormulaOperatorType DAY_OF_WEEK
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.dayOfWeekOperator;
			}
		}

		public static MokuFormulaOperatorType DAY_OF_YEAR
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.dayOfYearOperator;
			}
		}

		public static MokuFormulaOperatorType HOUR
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.hourOperator;
			}
		}

		public static MokuFormulaOperatorType LAST_DAY_OF_MONTH
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.lastDayOfMonthOperator;
			}
		}

		public static MokuFormulaOperatorType LAST_DAY_OF_WEEK
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.lastDayOfWeekOperator;
			}
		}

		public static MokuFormulaOperatorType MAKE_DATE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.makeDateOperator;
			}
		}

		public static MokuFormulaOperatorType MAKE_DATE_TIME
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.makeDateTimeOperator;
			}
		}

		public static MokuFormulaOperatorType MAKE_TIME
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.makeTimeOperator;
			}
		}

		public static MokuFormulaOperatorType MINUTE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.minuteOperator;
			}
		}

		public static MokuFormulaOperatorType MONTH
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.monthOperator;
			}
		}

		public static MokuFormulaOperatorType QUARTER
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.quarterOperator;
			}
		}

		public static MokuFormulaOperatorType SECOND
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.secondOperator;
			}
		}

		public static MokuFormulaOperatorType TIME_DIFF
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.timeDiffOperator;
			}
		}

		public static MokuFormulaOperatorType TO_DATE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.toDateOperator;
			}
		}

		public static MokuFormulaOperatorType TO_DATE_TIME
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.toDateTimeOperator;
			}
		}

		public static MokuFormulaOperatorType TO_TIME
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.toTimeOperator;
			}
		}

		public static MokuFormulaOperatorType WEEK
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.weekOperator;
			}
		}

		public static MokuFormulaOperatorType YEAR
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.yearOperator;
			}
		}

		/// <summary>
		/// Paired with bics EQ and poly EQUALS; a scan by of() reaches it at ordinal 91, after 92
		/// comparisons.
		/// </summary>
		public static MokuFormulaOperatorType EQUALS
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.equalsOperator;
			}
		}

		public static MokuFormulaOperatorType AND
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.andOperator;
			}
		}

		public static MokuFormulaOperatorType OR
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.orOperator;
			}
		}

		public static MokuFormulaOperatorType XOR
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.xorOperator;
			}
		}

		public static MokuFormulaOperatorType NOT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.notOperator;
			}
		}

		public static MokuFormulaOperatorType GT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.gtOperator;
			}
		}

		public static MokuFormulaOperatorType GTEQ
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.gteqOperator;
			}
		}

		public static MokuFormulaOperatorType LT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.ltOperator;
			}
		}

		public static MokuFormulaOperatorType LTEQ
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.lteqOperator;
			}
		}

		public static MokuFormulaOperatorType CONTAIN
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.containOperator;
			}
		}

		public static MokuFormulaOperatorType IS_NULL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.isNullOperator;
			}
		}

		public static MokuFormulaOperatorType IS_NOT_NULL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.isNotNullOperator;
			}
		}

		public static MokuFormulaOperatorType LIKE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.likeOperator;
			}
		}

		public static MokuFormulaOperatorType IN_LIST
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.inListOperator;
			}
		}

		public static MokuFormulaOperatorType CONVERT_TO_DOUBLE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.convertToDoubleOperator;
			}
		}

		public static MokuFormulaOperatorType CONVERT_ROUNDED_DOUBLE_TO_STRING
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.convertRoundedDoubleToStringOperator;
			}
		}

		public static MokuFormulaOperatorType CONVERT_TO_STRING
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.convertToStringOperator;
			}
		}

		public static MokuFormulaOperatorType FOR
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.forOperator;
			}
		}

		public static MokuFormulaOperatorType FOR_ALL_EXCEPT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.forAllExceptOperator;
			}
		}

		public static MokuFormulaOperatorType IF_THEN_ELSE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.ifThenElseOperator;
			}
		}

		/// <summary>
		/// Last constant, at ordinal 111; a lookup for an operator no constant holds scans past
		/// this entry and then throws.
		/// </summary>
		public static MokuFormulaOperatorType AS_LIST
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuFormulaOperatorType.asListOperator;
			}
		}

		/// <summary>
		/// Returns a new array of every constant in ordinal order, 112 entries copied from
		/// allValues; the constants are shared, only the array is new. Both of() overloads call
		/// this on each lookup, so every lookup allocates one such array before scanning it.
		/// </summary>
		[LineNumberTable(1)]
		public static MokuFormulaOperatorType[] values()
		{
			MokuFormulaOperatorType[] array;
			// array and array2 both reference allValues; array2 is the copy source and array
			// supplies the length.
			MokuFormulaOperatorType[] array2 = array = MokuFormulaOperatorType.allValues;
			int start = 0;
			int length;
			// Allocates the result with the same length as allValues, 112 here, and keeps that
			// length for the copy call.
			MokuFormulaOperatorType[] array3 = new MokuFormulaOperatorType[length = array.Length];
			MokuFormulaOperatorType[] array4 = array3;
			// All length entries are copied from index 0, so the copy has the same length and order
			// as allValues.
			java.lang.System2.arraycopy(array2, start, array3, 0, length);
			// array4 and array3 are the same array, now filled, so the caller holds its own array
			// and may write into it without touching allValues.
			return array4;
		}

		/// <summary>
		/// Returns the bics counterpart fixed at construction; of(FormulaOperator) inverts it, for
		/// example ABSOLUTE.getBicsOperator() gives ABS and of(ABS) gives ABSOLUTE back.
		/// </summary>
		public global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator getBicsOperator()
		{
			return this.bicsOperator;
		}

		/// <summary>
		/// Returns the poly counterpart; of(PolyFormulaOperatorType) inverts it, so
		/// SUM.getPolyOperator() gives the poly SUM and of() on that returns SUM, not SUMMATION.
		/// </summary>
		public global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType getPolyOperator()
		{
			return this.polyOperator;
		}

		/// <summary>
		/// Runs once, before any static member of the class is first used, and builds every
		/// constant in ordinal order before filling allValues. The order is needed: allValues reads
		/// the constants through the properties, which return the backing fields, so building the
		/// array before the assignments would fill it with 112 null references and the first of()
		/// lookup would fail on element 0.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			150,
			154,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			122,
			123,
			123,
			123,
			123,
			123,
			123,
			155,
			155,
			155,
			155,
			123,
			123,
			123,
			123,
			123,
			155,
			155,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			155,
			155,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			155,
			155,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			155,
			155,
			123,
			123,
			123,
			123,
			123,
			123,
			123,
			155,
			155,
			123,
			123,
			123,
			155,
			155,
			123,
			155,
			155,
			123,
			123,
			251,
			159,
			124
		})]
		static MokuFormulaOperatorType()
		{
			// Ordinal 0 and the first element of allValues; of() checks this constant first, so
			// of(FormulaOperator.SUMMATION) returns after one comparison.
			MokuFormulaOperatorType.summationOperator = new MokuFormulaOperatorType("SUMMATION", 0, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.SUMMATION, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.SUMMATION);
			MokuFormulaOperatorType.subtractionOperator = new MokuFormulaOperatorType("SUBTRACTION", 1, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.SUBTRACTION, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.SUBTRACTION);
			MokuFormulaOperatorType.multiplicationOperator = new MokuFormulaOperatorType("MULTIPLICATION", 2, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.MULTIPLICATION, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.MULTIPLICATION);
			MokuFormulaOperatorType.divisionOperator = new MokuFormulaOperatorType("DIVISION", 3, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.DIVISION, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.DIVISION);
			// First pairing whose names differ between the models: the constant ABSOLUTE maps to
			// bics ABS and poly ABSOLUTE.
			MokuFormulaOperatorType.absoluteOperator = new MokuFormulaOperatorType("ABSOLUTE", 4, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.ABS, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.ABSOLUTE);
			MokuFormulaOperatorType.ceilingOperator = new MokuFormulaOperatorType("CEILING", 5, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.CEIL, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.CEILING);
			MokuFormulaOperatorType.floorOperator = new MokuFormulaOperatorType("FLOOR", 6, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.FLOOR, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.FLOOR);
			MokuFormulaOperatorType.logOperator = new MokuFormulaOperatorType("LOG", 7, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LOG, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LOG);
			MokuFormulaOperatorType.log10Operator = new MokuFormulaOperatorType("LOG10", 8, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LOG10, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LOG10);
			MokuFormulaOperatorType.modOperator = new MokuFormulaOperatorType("MOD", 9, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.MOD, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.MOD);
			MokuFormulaOperatorType.powerOperator = new MokuFormulaOperatorType("POWER", 10, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.POWER, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.POWER);
			MokuFormulaOperatorType.roundOperator = new MokuFormulaOperatorType("ROUND", 11, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.ROUND, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.ROUND);
			MokuFormulaOperatorType.signOperator = new MokuFormulaOperatorType("SIGN", 12, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.SIGN, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.SIGN);
			// Ordinal 13; bics TRUNC_TO_DECIMAL, poly TRUNCATE.
			MokuFormulaOperatorType.truncateOperator = new MokuFormulaOperatorType("TRUNCATE", 13, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.TRUNC_TO_DECIMAL, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.TRUNCATE);
			MokuFormulaOperatorType.exponentOperator = new MokuFormulaOperatorType("EXPONENT", 14, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.EXP, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.EXPONENT);
			// Ordinal 15; bics SQRT, poly SQUAREROOT, the last of the numeric constants before KEY
			// at 16.
			MokuFormulaOperatorType.squareRootOperator = new MokuFormulaOperatorType("SQUAREROOT", 15, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.SQRT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.SQUAREROOT);
			MokuFormulaOperatorType.keyOperator = new MokuFormulaOperatorType("KEY", 16, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.KEY, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.KEY);
			MokuFormulaOperatorType.valueOperator = new MokuFormulaOperatorType("VALUE", 17, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.VALUE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.VALUE);
			MokuFormulaOperatorType.firstOperator = new MokuFormulaOperatorType("FIRST", 18, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.FIRST, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.FIRST);
			MokuFormulaOperatorType.groupValuesOperator = new MokuFormulaOperatorType("GROUP_VALUES", 19, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.GROUP_VALUES, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.GROUP_VALUES);
			MokuFormulaOperatorType.indexOperator = new MokuFormulaOperatorType("INDEX", 20, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.INDEX, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.INDEX);
			MokuFormulaOperatorType.lastOperator = new MokuFormulaOperatorType("LAST", 21, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LAST, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LAST);
			MokuFormulaOperatorType.nextOperator = new MokuFormulaOperatorType("NEXT", 22, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.NEXT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.NEXT);
			MokuFormulaOperatorType.nthValueOperator = new MokuFormulaOperatorType("NTH_VALUE", 23, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.NTH_VALUE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.NTH_VALUE);
			MokuFormulaOperatorType.previousOperator = new MokuFormulaOperatorType("PREVIOUS", 24, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.PREVIOUS, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.PREVIOUS);
			// From AVG on, the bics and poly names often carry prefixes such as AGGREGATE_ or
			// RUNNING_ that the constant names drop; the pairing, not the name, is what of() uses.
			MokuFormulaOperatorType.avgOperator = new MokuFormulaOperatorType("AVG", 25, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AGGREGATE_AVG, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.AGGREGATE_AVG);
			MokuFormulaOperatorType.countOperator = new MokuFormulaOperatorType("COUNT", 26, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AGGREGATE_COUNT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.AGGREGATE_COUNT);
			MokuFormulaOperatorType.countDistinctOperator = new MokuFormulaOperatorType("COUNT_DISTINCT", 27, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AGGREGATE_COUNT_DISTINCT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.AGGREGATE_COUNT_DISTINCT);
			// Ordinal 28; both sides use CUMULATIVE_DISTRIBUTION, a longer name than the
			// constant's own.
			MokuFormulaOperatorType.cumeDistOperator = new MokuFormulaOperatorType("CUME_DIST", 28, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.CUMULATIVE_DISTRIBUTION, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.CUMULATIVE_DISTRIBUTION);
			MokuFormulaOperatorType.denseRankOperator = new MokuFormulaOperatorType("DENSE_RANK", 29, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.DENSE_RANK, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.DENSE_RANK);
			MokuFormulaOperatorType.maxOperator = new MokuFormulaOperatorType("MAX", 30, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AGGREGATE_MAX, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.AGGREGATE_MAX);
			MokuFormulaOperatorType.minOperator = new MokuFormulaOperatorType("MIN", 31, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AGGREGATE_MIN, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.AGGREGATE_MIN);
			MokuFormulaOperatorType.movingAverageOperator = new MokuFormulaOperatorType("MOVING_AVERAGE", 32, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.MOVING_AVERAGE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.MOVING_AVERAGE);
			MokuFormulaOperatorType.medianOperator = new MokuFormulaOperatorType("MEDIAN", 33, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.MEDIAN, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.MEDIAN);
			// Ordinal 34; both sides use MOVING_SUM.
			MokuFormulaOperatorType.msumOperator = new MokuFormulaOperatorType("MSUM", 34, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.MOVING_SUM, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.MOVING_SUM);
			// PERCENT_VARIANCE pairs with bics PERCENT but poly PERCENT_VARIANCE, so only the poly
			// side shares its name.
			MokuFormulaOperatorType.percentVarianceOperator = new MokuFormulaOperatorType("PERCENT_VARIANCE", 35, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.PERCENT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.PERCENT_VARIANCE);
			// PERCENT_SHARE pairs with bics PERCENT_A and poly PERCENT_SHARE, at ordinal 36.
			MokuFormulaOperatorType.percentShareOperator = new MokuFormulaOperatorType("PERCENT_SHARE", 36, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.PERCENT_A, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.PERCENT_SHARE);
			MokuFormulaOperatorType.percentRankOperator = new MokuFormulaOperatorType("PERCENT_RANK", 37, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.PERCENT_RANK, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.PERCENT_RANK);
			MokuFormulaOperatorType.rankOperator = new MokuFormulaOperatorType("RANK", 38, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.RANK, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.RANK);
			// Ordinal 39; both sides use RUNNING_AVERAGE, and the next four constants use
			// RUNNING_COUNT, RUNNING_MAX, RUNNING_MIN and RUNNING_SUM.
			MokuFormulaOperatorType.ravgOperator = new MokuFormulaOperatorType("RAVG", 39, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.RUNNING_AVERAGE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.RUNNING_AVERAGE);
			MokuFormulaOperatorType.rcountOperator = new MokuFormulaOperatorType("RCOUNT", 40, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.RUNNING_COUNT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.RUNNING_COUNT);
			MokuFormulaOperatorType.rmaxOperator = new MokuFormulaOperatorType("RMAX", 41, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.RUNNING_MAX, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.RUNNING_MAX);
			MokuFormulaOperatorType.rminOperator = new MokuFormulaOperatorType("RMIN", 42, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.RUNNING_MIN, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.RUNNING_MIN);
			MokuFormulaOperatorType.rsumOperator = new MokuFormulaOperatorType("RSUM", 43, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.RUNNING_SUM, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.RUNNING_SUM);
			// SUM at ordinal 44 pairs with bics AGGREGATE_SUM but poly SUM, so
			// of(PolyFormulaOperatorType.SUM) lands here rather than on SUMMATION at ordinal 0.
			MokuFormulaOperatorType.sumOperator = new MokuFormulaOperatorType("SUM", 44, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AGGREGATE_SUM, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.SUM);
			MokuFormulaOperatorType.varianceOperator = new MokuFormulaOperatorType("VARIANCE", 45, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.VARIANCE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.VARIANCE);
			MokuFormulaOperatorType.concatOperator = new MokuFormulaOperatorType("CONCAT", 46, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.CONCAT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.CONCAT);
			MokuFormulaOperatorType.exceptFirstWordOperator = new MokuFormulaOperatorType("EXCEPT_FIRST_WORD", 47, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.EXCEPT_FIRST_WORD, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.EXCEPT_FIRST_WORD);
			MokuFormulaOperatorType.exceptLastWordOperator = new MokuFormulaOperatorType("EXCEPT_LAST_WORD", 48, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.EXCEPT_LAST_WORD, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.EXCEPT_LAST_WORD);
			MokuFormulaOperatorType.firstWordOperator = new MokuFormulaOperatorType("FIRST_WORD", 49, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.FIRST_WORD, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.FIRST_WORD);
			MokuFormulaOperatorType.lastWordOperator = new MokuFormulaOperatorType("LAST_WORD", 50, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LAST_WORD, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LAST_WORD);
			MokuFormulaOperatorType.lengthOperator = new MokuFormulaOperatorType("LENGTH", 51, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LENGTH, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LENGTH);
			MokuFormulaOperatorType.lowercaseOperator = new MokuFormulaOperatorType("LOWERCASE", 52, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LOWERCASE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LOWERCASE);
			MokuFormulaOperatorType.padLeftOperator = new MokuFormulaOperatorType("PAD_LEFT", 53, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.PAD_LEFT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.PAD_LEFT);
			MokuFormulaOperatorType.replaceOperator = new MokuFormulaOperatorType("REPLACE", 54, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.REPLACE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.REPLACE);
			MokuFormulaOperatorType.padRightOperator = new MokuFormulaOperatorType("PAD_RIGHT", 55, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.PAD_RIGHT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.PAD_RIGHT);
			MokuFormulaOperatorType.substrTillBoundOperator = new MokuFormulaOperatorType("SUBSTR_TILL_BOUND", 56, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.SUBSTR_TILL_BOUND, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.SUBSTR_TILL_BOUND);
			MokuFormulaOperatorType.substrTillEndOperator = new MokuFormulaOperatorType("SUBSTR_TILL_END", 57, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.SUBSTR_TILL_END, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.SUBSTR_TILL_END);
			MokuFormulaOperatorType.trimOperator = new MokuFormulaOperatorType("TRIM", 58, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.TRIM, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.TRIM);
			MokuFormulaOperatorType.trimLeftOperator = new MokuFormulaOperatorType("TRIM_LEFT", 59, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.TRIM_LEFT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.TRIM_LEFT);
			MokuFormulaOperatorType.trimRightOperator = new MokuFormulaOperatorType("TRIM_RIGHT", 60, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.TRIM_RIGHT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.TRIM_RIGHT);
			MokuFormulaOperatorType.uppercaseOperator = new MokuFormulaOperatorType("UPPERCASE", 61, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.UPPERCASE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.UPPERCASE);
			MokuFormulaOperatorType.addDayToDateOperator = new MokuFormulaOperatorType("ADD_DAY_TO_DATE", 62, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.ADD_DAY_TO_DATE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.ADD_DAY_TO_DATE);
			MokuFormulaOperatorType.addMonthToDateOperator = new MokuFormulaOperatorType("ADD_MONTH_TO_DATE", 63, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.ADD_MONTH_TO_DATE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.ADD_MONTH_TO_DATE);
			MokuFormulaOperatorType.addTimeOperator = new MokuFormulaOperatorType("ADD_TIME", 64, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.ADD_TIME, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.ADD_TIME);
			MokuFormulaOperatorType.addWeekToDateOperator = new MokuFormulaOperatorType("ADD_WEEK_TO_DATE", 65, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.ADD_WEEK_TO_DATE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.ADD_WEEK_TO_DATE);
			MokuFormulaOperatorType.addYearToDateOperator = new MokuFormulaOperatorType("ADD_YEAR_TO_DATE", 66, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.ADD_YEAR_TO_DATE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.ADD_YEAR_TO_DATE);
			MokuFormulaOperatorType.currentDateOperator = new MokuFormulaOperatorType("CURRENT_DATE", 67, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.CURRENT_DATE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.CURRENT_DATE);
			MokuFormulaOperatorType.currentDateTimeOperator = new MokuFormulaOperatorType("CURRENT_DATE_TIME", 68, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.CURRENT_DATE_TIME, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.CURRENT_DATE_TIME);
			MokuFormulaOperatorType.currentTimeOperator = new MokuFormulaOperatorType("CURRENT_TIME", 69, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.CURRENT_TIME, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.CURRENT_TIME);
			MokuFormulaOperatorType.dateDiffInDaysOperator = new MokuFormulaOperatorType("DATE_DIFF_IN_DAYS", 70, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.DATE_DIFF_IN_DAYS, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.DATE_DIFF_IN_DAYS);
			MokuFormulaOperatorType.dateDiffInMonthsOperator = new MokuFormulaOperatorType("DATE_DIFF_IN_MONTHS", 71, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.DATE_DIFF_IN_MONTHS, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.DATE_DIFF_IN_MONTHS);
			MokuFormulaOperatorType.dayOperator = new MokuFormulaOperatorType("DAY", 72, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.DAY, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.DAY);
			MokuFormulaOperatorType.dayOfWeekOperator = new MokuFormulaOperatorType("DAY_OF_WEEK", 73, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.DAY_OF_WEEK, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.DAY_OF_WEEK);
			MokuFormulaOperatorType.dayOfYearOperator = new MokuFormulaOperatorType("DAY_OF_YEAR", 74, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.DAY_OF_YEAR, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.DAY_OF_YEAR);
			MokuFormulaOperatorType.hourOperator = new MokuFormulaOperatorType("HOUR", 75, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.HOUR, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.HOUR);
			MokuFormulaOperatorType.lastDayOfMonthOperator = new MokuFormulaOperatorType("LAST_DAY_OF_MONTH", 76, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LAST_DAY_OF_MONTH, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LAST_DAY_OF_MONTH);
			MokuFormulaOperatorType.lastDayOfWeekOperator = new MokuFormulaOperatorType("LAST_DAY_OF_WEEK", 77, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LAST_DAY_OF_WEEK, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LAST_DAY_OF_WEEK);
			MokuFormulaOperatorType.makeDateOperator = new MokuFormulaOperatorType("MAKE_DATE", 78, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.MAKE_DATE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.MAKE_DATE);
			MokuFormulaOperatorType.makeDateTimeOperator = new MokuFormulaOperatorType("MAKE_DATE_TIME", 79, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.MAKE_DATE_TIME, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.MAKE_DATE_TIME);
			MokuFormulaOperatorType.makeTimeOperator = new MokuFormulaOperatorType("MAKE_TIME", 80, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.MAKE_TIME, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.MAKE_TIME);
			MokuFormulaOperatorType.minuteOperator = new MokuFormulaOperatorType("MINUTE", 81, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.MINUTE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.MINUTE);
			MokuFormulaOperatorType.monthOperator = new MokuFormulaOperatorType("MONTH", 82, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.MONTH, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.MONTH);
			MokuFormulaOperatorType.quarterOperator = new MokuFormulaOperatorType("QUARTER", 83, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.QUARTER, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.QUARTER);
			MokuFormulaOperatorType.secondOperator = new MokuFormulaOperatorType("SECOND", 84, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.SECOND, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.SECOND);
			MokuFormulaOperatorType.timeDiffOperator = new MokuFormulaOperatorType("TIME_DIFF", 85, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.TIME_DIFF, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.TIME_DIFF);
			MokuFormulaOperatorType.toDateOperator = new MokuFormulaOperatorType("TO_DATE", 86, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.TO_DATE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.TO_DATE);
			MokuFormulaOperatorType.toDateTimeOperator = new MokuFormulaOperatorType("TO_DATE_TIME", 87, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.TO_DATE_TIME, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.TO_DATE_TIME);
			MokuFormulaOperatorType.toTimeOperator = new MokuFormulaOperatorType("TO_TIME", 88, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.TO_TIME, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.TO_TIME);
			MokuFormulaOperatorType.weekOperator = new MokuFormulaOperatorType("WEEK", 89, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.WEEK, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.WEEK);
			MokuFormulaOperatorType.yearOperator = new MokuFormulaOperatorType("YEAR", 90, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.YEAR, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.YEAR);
			// EQUALS at ordinal 91 pairs with bics EQ and poly EQUALS.
			MokuFormulaOperatorType.equalsOperator = new MokuFormulaOperatorType("EQUALS", 91, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.EQ, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.EQUALS);
			MokuFormulaOperatorType.andOperator = new MokuFormulaOperatorType("AND", 92, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AND, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.AND);
			MokuFormulaOperatorType.orOperator = new MokuFormulaOperatorType("OR", 93, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.OR, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.OR);
			MokuFormulaOperatorType.xorOperator = new MokuFormulaOperatorType("XOR", 94, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.XOR, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.XOR);
			MokuFormulaOperatorType.notOperator = new MokuFormulaOperatorType("NOT", 95, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.NOT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.NOT);
			MokuFormulaOperatorType.gtOperator = new MokuFormulaOperatorType("GT", 96, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.GT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.GT);
			MokuFormulaOperatorType.gteqOperator = new MokuFormulaOperatorType("GTEQ", 97, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.GTEQ, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.GTEQ);
			MokuFormulaOperatorType.ltOperator = new MokuFormulaOperatorType("LT", 98, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LT);
			MokuFormulaOperatorType.lteqOperator = new MokuFormulaOperatorType("LTEQ", 99, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LTEQ, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LTEQ);
			MokuFormulaOperatorType.containOperator = new MokuFormulaOperatorType("CONTAIN", 100, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.CONTAIN, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.CONTAIN);
			MokuFormulaOperatorType.isNullOperator = new MokuFormulaOperatorType("IS_NULL", 101, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.IS_NULL, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.IS_NULL);
			MokuFormulaOperatorType.isNotNullOperator = new MokuFormulaOperatorType("IS_NOT_NULL", 102, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.IS_NOT_NULL, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.IS_NOT_NULL);
			MokuFormulaOperatorType.likeOperator = new MokuFormulaOperatorType("LIKE", 103, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.LIKE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LIKE);
			MokuFormulaOperatorType.inListOperator = new MokuFormulaOperatorType("IN_LIST", 104, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.IN_LIST, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.IN_LIST);
			MokuFormulaOperatorType.convertToDoubleOperator = new MokuFormulaOperatorType("CONVERT_TO_DOUBLE", 105, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.CONVERT_TO_DOUBLE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.CONVERT_TO_DOUBLE);
			MokuFormulaOperatorType.convertRoundedDoubleToStringOperator = new MokuFormulaOperatorType("CONVERT_ROUNDED_DOUBLE_TO_STRING", 106, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.CONVERT_ROUNDED_DOUBLE_TO_STRING, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.CONVERT_ROUNDED_DOUBLE_TO_STRING);
			MokuFormulaOperatorType.convertToStringOperator = new MokuFormulaOperatorType("CONVERT_TO_STRING", 107, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.CONVERT_TO_STRING, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.CONVERT_TO_STRING);
			MokuFormulaOperatorType.forOperator = new MokuFormulaOperatorType("FOR", 108, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.FOR, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.FOR);
			MokuFormulaOperatorType.forAllExceptOperator = new MokuFormulaOperatorType("FOR_ALL_EXCEPT", 109, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.FOR_ALL_EXCEPT, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.FOR_ALL_EXCEPT);
			MokuFormulaOperatorType.ifThenElseOperator = new MokuFormulaOperatorType("IF_THEN_ELSE", 110, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.IF_THEN_ELSE, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.IF_THEN_ELSE);
			// Last constant, ordinal 111; a new constant must take ordinal 112 and be appended to
			// allValues and to __Enum, so that the three orders still match.
			MokuFormulaOperatorType.asListOperator = new MokuFormulaOperatorType("AS_LIST", 111, dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator.AS_LIST, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.AS_LIST);
			// Built only after all 112 assignments above; each entry goes through its property,
			// which returns the field just set. The element order must equal the ordinals, since
			// Java enum code such as EnumMap or ordinal-indexed arrays assumes that
			// values()[i].ordinal() equals i.
			MokuFormulaOperatorType.allValues = new MokuFormulaOperatorType[]
			{
				MokuFormulaOperatorType.SUMMATION,
				MokuFormulaOperatorType.SUBTRACTION,
				MokuFormulaOperatorType.MULTIPLICATION,
				MokuFormulaOperatorType.DIVISION,
				MokuFormulaOperatorType.ABSOLUTE,
				MokuFormulaOperatorType.CEILING,
				MokuFormulaOperatorType.FLOOR,
				MokuFormulaOperatorType.LOG,
				MokuFormulaOperatorType.LOG10,
				MokuFormulaOperatorType.MOD,
				MokuFormulaOperatorType.POWER,
				MokuFormulaOperatorType.ROUND,
				MokuFormulaOperatorType.SIGN,
				MokuFormulaOperatorType.TRUNCATE,
				MokuFormulaOperatorType.EXPONENT,
				MokuFormulaOperatorType.SQUAREROOT,
				MokuFormulaOperatorType.KEY,
				MokuFormulaOperatorType.VALUE,
				MokuFormulaOperatorType.FIRST,
				MokuFormulaOperatorType.GROUP_VALUES,
				MokuFormulaOperatorType.INDEX,
				MokuFormulaOperatorType.LAST,
				MokuFormulaOperatorType.NEXT,
				MokuFormulaOperatorType.NTH_VALUE,
				MokuFormulaOperatorType.PREVIOUS,
				MokuFormulaOperatorType.AVG,
				MokuFormulaOperatorType.COUNT,
				MokuFormulaOperatorType.COUNT_DISTINCT,
				MokuFormulaOperatorType.CUME_DIST,
				MokuFormulaOperatorType.DENSE_RANK,
				MokuFormulaOperatorType.MAX,
				MokuFormulaOperatorType.MIN,
				MokuFormulaOperatorType.MOVING_AVERAGE,
				MokuFormulaOperatorType.MEDIAN,
				MokuFormulaOperatorType.MSUM,
				MokuFormulaOperatorType.PERCENT_VARIANCE,
				MokuFormulaOperatorType.PERCENT_SHARE,
				MokuFormulaOperatorType.PERCENT_RANK,
				MokuFormulaOperatorType.RANK,
				MokuFormulaOperatorType.RAVG,
				MokuFormulaOperatorType.RCOUNT,
				MokuFormulaOperatorType.RMAX,
				MokuFormulaOperatorType.RMIN,
				MokuFormulaOperatorType.RSUM,
				MokuFormulaOperatorType.SUM,
				MokuFormulaOperatorType.VARIANCE,
				MokuFormulaOperatorType.CONCAT,
				MokuFormulaOperatorType.EXCEPT_FIRST_WORD,
				MokuFormulaOperatorType.EXCEPT_LAST_WORD,
				MokuFormulaOperatorType.FIRST_WORD,
				MokuFormulaOperatorType.LAST_WORD,
				MokuFormulaOperatorType.LENGTH,
				MokuFormulaOperatorType.LOWERCASE,
				MokuFormulaOperatorType.PAD_LEFT,
				MokuFormulaOperatorType.REPLACE,
				MokuFormulaOperatorType.PAD_RIGHT,
				MokuFormulaOperatorType.SUBSTR_TILL_BOUND,
				MokuFormulaOperatorType.SUBSTR_TILL_END,
				MokuFormulaOperatorType.TRIM,
				MokuFormulaOperatorType.TRIM_LEFT,
				MokuFormulaOperatorType.TRIM_RIGHT,
				MokuFormulaOperatorType.UPPERCASE,
				MokuFormulaOperatorType.ADD_DAY_TO_DATE,
				MokuFormulaOperatorType.ADD_MONTH_TO_DATE,
				MokuFormulaOperatorType.ADD_TIME,
				MokuFormulaOperatorType.ADD_WEEK_TO_DATE,
				MokuFormulaOperatorType.ADD_YEAR_TO_DATE,
				MokuFormulaOperatorType.CURRENT_DATE,
				MokuFormulaOperatorType.CURRENT_DATE_TIME,
				MokuFormulaOperatorType.CURRENT_TIME,
				MokuFormulaOperatorType.DATE_DIFF_IN_DAYS,
				MokuFormulaOperatorType.DATE_DIFF_IN_MONTHS,
				MokuFormulaOperatorType.DAY,
				MokuFormulaOperatorType.DAY_OF_WEEK,
				MokuFormulaOperatorType.DAY_OF_YEAR,
				MokuFormulaOperatorType.HOUR,
				MokuFormulaOperatorType.LAST_DAY_OF_MONTH,
				MokuFormulaOperatorType.LAST_DAY_OF_WEEK,
				MokuFormulaOperatorType.MAKE_DATE,
				MokuFormulaOperatorType.MAKE_DATE_TIME,
				MokuFormulaOperatorType.MAKE_TIME,
				MokuFormulaOperatorType.MINUTE,
				MokuFormulaOperatorType.MONTH,
				MokuFormulaOperatorType.QUARTER,
				MokuFormulaOperatorType.SECOND,
				MokuFormulaOperatorType.TIME_DIFF,
				MokuFormulaOperatorType.TO_DATE,
				MokuFormulaOperatorType.TO_DATE_TIME,
				MokuFormulaOperatorType.TO_TIME,
				MokuFormulaOperatorType.WEEK,
				MokuFormulaOperatorType.YEAR,
				MokuFormulaOperatorType.EQUALS,
				MokuFormulaOperatorType.AND,
				MokuFormulaOperatorType.OR,
				MokuFormulaOperatorType.XOR,
				MokuFormulaOperatorType.NOT,
				MokuFormulaOperatorType.GT,
				MokuFormulaOperatorType.GTEQ,
				MokuFormulaOperatorType.LT,
				MokuFormulaOperatorType.LTEQ,
				MokuFormulaOperatorType.CONTAIN,
				MokuFormulaOperatorType.IS_NULL,
				MokuFormulaOperatorType.IS_NOT_NULL,
				MokuFormulaOperatorType.LIKE,
				MokuFormulaOperatorType.IN_LIST,
				MokuFormulaOperatorType.CONVERT_TO_DOUBLE,
				MokuFormulaOperatorType.CONVERT_ROUNDED_DOUBLE_TO_STRING,
				MokuFormulaOperatorType.CONVERT_TO_STRING,
				MokuFormulaOperatorType.FOR,
				MokuFormulaOperatorType.FOR_ALL_EXCEPT,
				MokuFormulaOperatorType.IF_THEN_ELSE,
				MokuFormulaOperatorType.AS_LIST
			};
		}

		/// <summary>
		/// Translates a bics operator to its constant by linear search in ordinal order over a
		/// fresh values() copy, returning the first constant whose bicsOperator is the same
		/// reference as the argument. For FormulaOperator.CEIL it compares ordinals 0 to 5 and
		/// returns CEILING on the sixth check; for an operator no constant holds, all 112 are
		/// checked and IllegalArgumentException is thrown. A bare null literal argument cannot pick
		/// between the two overloads and must be cast.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			108,
			116,
			108,
			2,
			232,
			69
		})]
		public static MokuFormulaOperatorType of(global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator bicsOperator)
		{
			MokuFormulaOperatorType[] array;
			// Takes one copy and its length up front, so the loop bound stays fixed at 112 for the
			// whole scan.
			int count = (array = MokuFormulaOperatorType.values()).Length;
			for (int i = 0; i < count; i++)
			{
				MokuFormulaOperatorType mokuFormulaOperatorType = array[i];
				// Compares with ==, not equals, so the argument must be the very instance stored
				// in the constant; a null argument finds a match only if some constant was built
				// with null.
				if (mokuFormulaOperatorType.getBicsOperator() == bicsOperator)
				{
					// Returns on the first hit, so if two constants ever held the same bics
					// operator, the one with the lower ordinal would always win and the other
					// could not be reached through this overload.
					return mokuFormulaOperatorType;
				}
			}
			// Reached only after every constant failed to match, including a null argument when no
			// constant holds null; the exception carries no message naming the operator.
			throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException());
		}

		/// <summary>
		/// Same search as the FormulaOperator overload, but over polyOperator, chosen by the
		/// argument's static type. of(PolyFormulaOperatorType.SUM) passes over SUMMATION at ordinal
		/// 0, whose poly counterpart is SUMMATION, and returns SUM at ordinal 44 after 45
		/// comparisons.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			117,
			116,
			108,
			2,
			232,
			69
		})]
		public static MokuFormulaOperatorType of(global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType polyOperator)
		{
			MokuFormulaOperatorType[] array;
			// Length fixed from one copy, as in the other overload; writes into arrays returned by
			// earlier values() calls cannot affect this scan, because each call gets its own copy.
			int count = (array = MokuFormulaOperatorType.values()).Length;
			for (int i = 0; i < count; i++)
			{
				MokuFormulaOperatorType mokuFormulaOperatorType = array[i];
				// == against the poly counterpart; AGGREGATE_AVG, for example, matches AVG at
				// ordinal 25.
				if (mokuFormulaOperatorType.getPolyOperator() == polyOperator)
				{
					// First match wins, the same ordering rule as in the other overload.
					return mokuFormulaOperatorType;
				}
			}
			// No constant holds the argument: throws IllegalArgumentException without a message
			// after scanning all 112 entries.
			throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException());
		}

		/// <summary>
		/// Looks up a constant by the exact name given to its constructor, through
		/// java.lang.Enum.valueOf with this type's java.lang.Class. Names are the constants' own,
		/// not those of the paired operators: valueOf("EQUALS") returns EQUALS, while valueOf("EQ")
		/// or valueOf("equals") find nothing. Enum.valueOf throws IllegalArgumentException for an
		/// unknown name and NullPointerException for null.
		/// </summary>
		[LineNumberTable(1)]
		public static MokuFormulaOperatorType valueOf(string s)
		{
			// getClassFromTypeHandle turns the .NET type handle into the java.lang.Class that
			// Enum.valueOf needs; the untyped result is then cast back to this type, which cannot
			// fail for a name that resolved, because every constant is an instance of this class.
			return (MokuFormulaOperatorType)global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuFormulaOperatorType).TypeHandle), s);
		}
	}
}
