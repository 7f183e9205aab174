/*
 * Models a Java-style enum of formula operators, pairing each constant with a
 * PolyFormulaOperatorType and an INA key string. The static constructor creates the 25 instances,
 * then collects them into s_values, which values() copies and both of() lookups scan. of(string)
 * maps an INA key to its constant, and of(PolyFormulaOperatorType) maps a poly operator to its
 * constant. Both lookups throw IllegalArgumentException when nothing matches. valueOf resolves by
 * constant name instead.
 */
using System;

using IKVM.Attributes;

using ikvm.@internal;

using java;
using java.lang;
using java.util;

using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator;

namespace dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type
{
	/// <summary>
	/// Each instance carries two final values, the poly operator it stands for and the INA key; the
	/// name and ordinal are kept by the java.lang.Enum base.
	/// </summary>
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/internal/reqresp/type/InaFormulaOperatorType;>;")]
	public sealed class InaFormulaOperatorType : java.lang.Enum
	{
		/// <summary>
		/// Returns the INA symbol, for example "**" for POWER or "CEIL" for CEILING; it is null for
		/// PERCENT_VARIANCE and PERCENT_SHARE.
		/// </summary>
		public string getKey()
		{
			return key;
		}

		/// <summary>
		/// The ordinal passed here matches the constant's position in s_values and in __Enum; name
		/// and ordinal go to the base enum.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 182, 106, 103, 104 })]
		InaFormulaOperatorType(string enumName, int enumOrdinal, PolyFormulaOperatorType poly, string ina)
			: base(enumName, enumOrdinal)
		{
			this.polyOperator = poly;
			this.key = ina;
		}

		/// <summary>
		/// Each of these static properties only returns the backing field set in the static
		/// constructor, so all callers share the same instance per operator.
		/// </summary>
		public static InaFormulaOperatorType SUMMATION
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_summation;
			}
		}

		public static InaFormulaOperatorType SUBTRACTION
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_subtraction;
			}
		}

		public static InaFormulaOperatorType MULTIPLICATION
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_multiplication;
			}
		}

		public static InaFormulaOperatorType DIVISION
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_division;
			}
		}

		public static InaFormulaOperatorType ABSOLUTE
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_absolute;
			}
		}

		public static InaFormulaOperatorType CEILING
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_ceiling;
			}
		}

		public static InaFormulaOperatorType FLOOR
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_floor;
			}
		}

		public static InaFormulaOperatorType LOG
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_log;
			}
		}

		public static InaFormulaOperatorType LOG10
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_log10;
			}
		}

		public static InaFormulaOperatorType MOD
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_mod;
			}
		}

		public static InaFormulaOperatorType POWER
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_power;
			}
		}

		public static InaFormulaOperatorType EXPONENT
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_exponent;
			}
		}

		public static InaFormulaOperatorType SQUAREROOT
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_squareRoot;
			}
		}

		public static InaFormulaOperatorType PERCENT_VARIANCE
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_percentVariance;
			}
		}

		public static InaFormulaOperatorType PERCENT_SHARE
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_percentShare;
			}
		}

		public static InaFormulaOperatorType EQUALS
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_equals;
			}
		}

		public static InaFormulaOperatorType AND
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_and;
			}
		}

		public static InaFormulaOperatorType OR
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_or;
			}
		}

		public static InaFormulaOperatorType XOR
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_xor;
			}
		}

		public static InaFormulaOperatorType NOT
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_not;
			}
		}

		public static InaFormulaOperatorType GT
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_gt;
			}
		}

		public static InaFormulaOperatorType GTEQ
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_gteq;
			}
		}

		public static InaFormulaOperatorType LT
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_lt;
			}
		}

		public static InaFormulaOperatorType LTEQ
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_lteq;
			}
		}

		public static InaFormulaOperatorType IF_THEN_ELSE
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return s_ifThenElse;
			}
		}

		/// <summary>
		/// Returns a new copy of s_values on each call, so changing the returned array does not
		/// change the master array or later lookups.
		/// </summary>
		[LineNumberTable(1)]
		public static InaFormulaOperatorType[] values()
		{
			int length = s_values.Length;
			InaFormulaOperatorType[] result = new InaFormulaOperatorType[length];
			System2.arraycopy(s_values, 0, result, 0, length);
			return result;
		}

		/// <summary>
		/// The instances must be created before s_values is built, since the array holds references
		/// to the already assigned fields.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 149, 154, 122, 122, 122, 122, 122, 122, 122, 122, 123, 123, 123, 123, 119, 151, 155, 123, 123, 123, 123, 123, 123, 123, 123, 251, 35 })]
		static InaFormulaOperatorType()
		{
			s_summation = new InaFormulaOperatorType("SUMMATION", 0, PolyFormulaOperatorType.SUMMATION, "+");
			s_subtraction = new InaFormulaOperatorType("SUBTRACTION", 1, PolyFormulaOperatorType.SUBTRACTION, "-");
			s_multiplication = new InaFormulaOperatorType("MULTIPLICATION", 2, PolyFormulaOperatorType.MULTIPLICATION, "*");
			s_division = new InaFormulaOperatorType("DIVISION", 3, PolyFormulaOperatorType.DIVISION, "/");
			s_absolute = new InaFormulaOperatorType("ABSOLUTE", 4, PolyFormulaOperatorType.ABSOLUTE, "ABS");
			s_ceiling = new InaFormulaOperatorType("CEILING", 5, PolyFormulaOperatorType.CEILING, "CEIL");
			s_floor = new InaFormulaOperatorType("FLOOR", 6, PolyFormulaOperatorType.FLOOR, "FLOOR");
			s_log = new InaFormulaOperatorType("LOG", 7, PolyFormulaOperatorType.LOG, "LOG");
			s_log10 = new InaFormulaOperatorType("LOG10", 8, PolyFormulaOperatorType.LOG10, "LOG10");
			s_mod = new InaFormulaOperatorType("MOD", 9, PolyFormulaOperatorType.MOD, "%");
			s_power = new InaFormulaOperatorType("POWER", 10, PolyFormulaOperatorType.POWER, "**");
			s_exponent = new InaFormulaOperatorType("EXPONENT", 11, PolyFormulaOperatorType.EXPONENT, "EXP");
			s_squareRoot = new InaFormulaOperatorType("SQUAREROOT", 12, PolyFormulaOperatorType.SQUAREROOT, "SQRT");
			// These two operators have no INA key; the null key still takes part in string
			// lookups.
			s_percentVariance = new InaFormulaOperatorType("PERCENT_VARIANCE", 13, PolyFormulaOperatorType.PERCENT_VARIANCE, null);
			s_percentShare = new InaFormulaOperatorType("PERCENT_SHARE", 14, PolyFormulaOperatorType.PERCENT_SHARE, null);
			s_equals = new InaFormulaOperatorType("EQUALS", 15, PolyFormulaOperatorType.EQUALS, "==");
			s_and = new InaFormulaOperatorType("AND", 16, PolyFormulaOperatorType.AND, "AND");
			s_or = new InaFormulaOperatorType("OR", 17, PolyFormulaOperatorType.OR, "OR");
			s_xor = new InaFormulaOperatorType("XOR", 18, PolyFormulaOperatorType.XOR, "XOR");
			s_not = new InaFormulaOperatorType("NOT", 19, PolyFormulaOperatorType.NOT, "NOT");
			s_gt = new InaFormulaOperatorType("GT", 20, PolyFormulaOperatorType.GT, ">");
			s_gteq = new InaFormulaOperatorType("GTEQ", 21, PolyFormulaOperatorType.GTEQ, ">=");
			s_lt = new InaFormulaOperatorType("LT", 22, PolyFormulaOperatorType.LT, "<");
			s_lteq = new InaFormulaOperatorType("LTEQ", 23, PolyFormulaOperatorType.LTEQ, "<=");
			s_ifThenElse = new InaFormulaOperatorType("IF_THEN_ELSE", 24, PolyFormulaOperatorType.IF_THEN_ELSE, "IF");
			// The order here fixes the order of values() and therefore which constant of() finds
			// first.
			s_values = new InaFormulaOperatorType[]
			{
				s_summation, s_subtraction, s_multiplication, s_division, s_absolute,
				s_ceiling, s_floor, s_log, s_log10, s_mod, s_power, s_exponent,
				s_squareRoot, s_percentVariance, s_percentShare, s_equals, s_and,
				s_or, s_xor, s_not, s_gt, s_gteq, s_lt, s_lteq, s_ifThenElse
			};
		}

		/// <summary>
		/// Scans values() in ordinal order with a case-sensitive exact compare, so "**" gives POWER
		/// and "FLOOR" gives FLOOR; an unknown key throws. A null argument matches
		/// PERCENT_VARIANCE, because static string.Equals treats two nulls as equal and that
		/// constant comes before PERCENT_SHARE.
		/// </summary>
		[LineNumberTable(new byte[] { 4, 116, 108, 2, 232, 69 })]
		public static InaFormulaOperatorType of(string inaOperator)
		{
			foreach (InaFormulaOperatorType inaFormulaOperatorType in values())
			{
				if (string.Equals(inaFormulaOperatorType.key, inaOperator))
				{
					return inaFormulaOperatorType;
				}
			}
			throw new IllegalArgumentException();
		}

		public PolyFormulaOperatorType getPolyOperator()
		{
			return polyOperator;
		}

		/// <summary>
		/// Compares by reference; each constant holds a different poly operator, so at most one
		/// constant can match, and a poly operator not listed here throws.
		/// </summary>
		[LineNumberTable(new byte[] { 13, 116, 108, 2, 232, 69 })]
		public static InaFormulaOperatorType of(PolyFormulaOperatorType polyOperator)
		{
			foreach (InaFormulaOperatorType inaFormulaOperatorType in values())
			{
				if ((object)inaFormulaOperatorType.polyOperator == polyOperator)
				{
					return inaFormulaOperatorType;
				}
			}
			throw new IllegalArgumentException();
		}

		/// <summary>
		/// Resolves by the constant's name, such as "POWER", not by its INA key "**"; use
		/// of(string) for keys.
		/// </summary>
		[LineNumberTable(1)]
		public static InaFormulaOperatorType valueOf(string s)
		{
			return (InaFormulaOperatorType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaFormulaOperatorType).TypeHandle), s);
		}

		/// <summary>
		/// The operator fields are assigned once in the static constructor and read by the matching
		/// static properties.
		/// </summary>
		internal static InaFormulaOperatorType s_summation;

		internal static InaFormulaOperatorType s_subtraction;

		internal static InaFormulaOperatorType s_multiplication;

		internal static InaFormulaOperatorType s_division;

		internal static InaFormulaOperatorType s_absolute;

		internal static InaFormulaOperatorType s_ceiling;

		internal static InaFormulaOperatorType s_floor;

		internal static InaFormulaOperatorType s_log;

		internal static InaFormulaOperatorType s_log10;

		internal static InaFormulaOperatorType s_mod;

		internal static InaFormulaOperatorType s_power;

		internal static InaFormulaOperatorType s_exponent;

		internal static InaFormulaOperatorType s_squareRoot;

		internal static InaFormulaOperatorType s_percentVariance;

		internal static InaFormulaOperatorType s_percentShare;

		internal static InaFormulaOperatorType s_equals;

		internal static InaFormulaOperatorType s_and;

		internal static InaFormulaOperatorType s_or;

		internal static InaFormulaOperatorType s_xor;

		internal static InaFormulaOperatorType s_not;

		internal static InaFormulaOperatorType s_gt;

		internal static InaFormulaOperatorType s_gteq;

		internal static InaFormulaOperatorType s_lt;

		internal static InaFormulaOperatorType s_lteq;

		internal static InaFormulaOperatorType s_ifThenElse;

		/// <summary>
		/// Master list of all constants; callers only ever receive copies of it through values().
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaFormulaOperatorType[] s_values;

		/// <summary>
		/// The poly operator this INA operator maps to, compared by reference in
		/// of(PolyFormulaOperatorType).
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyFormulaOperatorType polyOperator;

		/// <summary>
		/// INA operator symbol matched by of(string); may be null.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string key;

		/// <summary>
		/// Lists the same 25 names in the same order as the ordinals given in the static
		/// constructor.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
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
			EXPONENT,
			SQUAREROOT,
			PERCENT_VARIANCE,
			PERCENT_SHARE,
			EQUALS,
			AND,
			OR,
			XOR,
			NOT,
			GT,
			GTEQ,
			LT,
			LTEQ,
			IF_THEN_ELSE
		}
	}
}
