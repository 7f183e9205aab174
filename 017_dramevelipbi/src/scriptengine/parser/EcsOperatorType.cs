/*
 * Defines a fixed set of script-engine operators as a type-safe enumeration, where each instance
 * pairs an int code, its source symbol and a priority. The static constructor creates one instance
 * per code, twenty in all. The private constructor stops any other code from adding more, so
 * instances can be compared by reference. Callers reach them through the upper-case static
 * properties and read the code, symbol or priority through the getters.
 */
using System;
using java;
using ikvm.runtime;
using ikvm.@internal;
using IKVM.Attributes;
using Object = java.lang.Object;

namespace dramevel.ip.bi.scriptengine.parser
{
	public class EcsOperatorType : Object
	{
		/// <summary>
		/// Equals one of the C_ constants below. getIntConstant exposes it so callers can switch on
		/// an int rather than on an instance.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int m_intConstant;

		/// <summary>
		/// The operator's source text, returned by both getName and ToString.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private String m_constant;

		/// <summary>
		/// Ranks operators against each other as plain ints. For example, MULT has 80 and PLUS has
		/// 70, so getPriority ranks MULT above PLUS, and several operators share each value.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int m_priority;

		/// <summary>
		/// The codes run from 1 to 20 with no gaps, and the static constructor uses each code for
		/// exactly one instance.
		/// </summary>
		public const int C_INCREMENT = 1;

		public const int C_DECREMENT = 2;

		public const int C_MULT = 3;

		public const int C_DIV = 4;

		public const int C_PLUS = 5;

		public const int C_MINUS = 6;

		public const int C_BINARY_NEGATE = 7;

		public const int C_BINARY_AND = 8;

		public const int C_BINARY_OR = 9;

		public const int C_INSTANCE_OF = 10;

		public const int C_EQUAL = 11;

		public const int C_NOT_EQUAL = 12;

		public const int C_GREATER = 13;

		public const int C_GREATER_EQUAL = 14;

		public const int C_SMALLER = 15;

		public const int C_SMALLER_EQUAL = 16;

		public const int C_BOOLEAN_AND = 17;

		public const int C_BOOLEAN_OR = 18;

		public const int C_ASSIGN = 19;

		public const int C_GET = 20;

		/// <summary>
		/// These backing fields for the public properties are set once in the static constructor.
		/// The runtime runs that constructor before any static member is first used, so the
		/// properties never see them unset.
		/// </summary>
		internal static EcsOperatorType s_increment;

		internal static EcsOperatorType s_decrement;

		internal static EcsOperatorType s_plus;

		internal static EcsOperatorType s_equal;

		internal static EcsOperatorType s_notEqual;

		internal static EcsOperatorType s_booleanAnd;

		internal static EcsOperatorType s_booleanOr;

		internal static EcsOperatorType s_get;

		internal static EcsOperatorType s_assign;

		internal static EcsOperatorType s_instanceOf;

		internal static EcsOperatorType s_mult;

		internal static EcsOperatorType s_div;

		internal static EcsOperatorType s_binaryAnd;

		internal static EcsOperatorType s_binaryOr;

		internal static EcsOperatorType s_greaterEqual;

		internal static EcsOperatorType s_greater;

		internal static EcsOperatorType s_smallerEqual;

		internal static EcsOperatorType s_smaller;

		internal static EcsOperatorType s_binaryNegate;

		internal static EcsOperatorType s_minus;

		/// <summary>
		/// getName and ToString return the same symbol, for example "instanceof" for INSTANCE_OF or
		/// "[]" for GET.
		/// </summary>
		public virtual String getName()
		{
			return m_constant;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override String ToString()
		{
			return m_constant;
		}

		/// <summary>
		/// Each property returns its single shared instance. HideFromJava marks these accessors as
		/// not visible to Java code.
		/// </summary>
		public static EcsOperatorType INCREMENT
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_increment;
			}
		}

		public static EcsOperatorType DECREMENT
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_decrement;
			}
		}

		public static EcsOperatorType PLUS
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_plus;
			}
		}

		public static EcsOperatorType EQUAL
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_equal;
			}
		}

		public static EcsOperatorType NOT_EQUAL
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_notEqual;
			}
		}

		public static EcsOperatorType BOOLEAN_AND
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_booleanAnd;
			}
		}

		public static EcsOperatorType BOOLEAN_OR
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_booleanOr;
			}
		}

		/// <summary>
		/// Returns the matching C_ constant, for example 19 for ASSIGN or 20 for GET.
		/// </summary>
		public virtual int getIntConstant()
		{
			return m_intConstant;
		}

		/// <summary>
		/// GET's symbol is "[]", so its name and ToString show the bracket pair rather than a word.
		/// </summary>
		public static EcsOperatorType GET
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_get;
			}
		}

		public static EcsOperatorType ASSIGN
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_assign;
			}
		}

		public static EcsOperatorType INSTANCE_OF
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_instanceOf;
			}
		}

		public static EcsOperatorType MULT
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_mult;
			}
		}

		public static EcsOperatorType DIV
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_div;
			}
		}

		public static EcsOperatorType BINARY_AND
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_binaryAnd;
			}
		}

		public static EcsOperatorType BINARY_OR
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_binaryOr;
			}
		}

		public static EcsOperatorType GREATER_EQUAL
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_greaterEqual;
			}
		}

		public static EcsOperatorType GREATER
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_greater;
			}
		}

		public static EcsOperatorType SMALLER_EQUAL
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_smallerEqual;
			}
		}

		public static EcsOperatorType SMALLER
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_smaller;
			}
		}

		public static EcsOperatorType BINARY_NEGATE
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_binaryNegate;
			}
		}

		public static EcsOperatorType MINUS
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[HideFromJava]
			get
			{
				return s_minus;
			}
		}

		/// <summary>
		/// Private, so the only instances are the twenty that the static constructor creates. All
		/// three values are stored as given and never change afterwards.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private EcsOperatorType(int intConstant, String constant, int priority)
		{
			m_intConstant = intConstant;
			m_constant = constant;
			m_priority = priority;
		}

		/// <summary>
		/// The priorities fall into six tiers: 100 for ++ and --, 80 for * and /, 70 for + - !
		/// &amp; |, 60 for instanceof and the six comparisons, 50 for &amp;&amp; and ||, and 10 for
		/// = and [].
		/// </summary>
		static EcsOperatorType()
		{
			s_increment = new EcsOperatorType(C_INCREMENT, "++", 100);
			s_decrement = new EcsOperatorType(C_DECREMENT, "--", 100);
			s_mult = new EcsOperatorType(C_MULT, "*", 80);
			s_div = new EcsOperatorType(C_DIV, "/", 80);
			s_plus = new EcsOperatorType(C_PLUS, "+", 70);
			s_minus = new EcsOperatorType(C_MINUS, "-", 70);
			// "!" is registered as BINARY_NEGATE and shares tier 70 with the additive and bitwise
			// operators.
			s_binaryNegate = new EcsOperatorType(C_BINARY_NEGATE, "!", 70);
			s_binaryAnd = new EcsOperatorType(C_BINARY_AND, "&", 70);
			s_binaryOr = new EcsOperatorType(C_BINARY_OR, "|", 70);
			// instanceof sits in the same tier, 60, as equality and the ordering comparisons.
			s_instanceOf = new EcsOperatorType(C_INSTANCE_OF, "instanceof", 60);
			s_equal = new EcsOperatorType(C_EQUAL, "==", 60);
			s_notEqual = new EcsOperatorType(C_NOT_EQUAL, "!=", 60);
			s_greater = new EcsOperatorType(C_GREATER, ">", 60);
			s_greaterEqual = new EcsOperatorType(C_GREATER_EQUAL, ">=", 60);
			s_smaller = new EcsOperatorType(C_SMALLER, "<", 60);
			s_smallerEqual = new EcsOperatorType(C_SMALLER_EQUAL, "<=", 60);
			s_booleanAnd = new EcsOperatorType(C_BOOLEAN_AND, "&&", 50);
			s_booleanOr = new EcsOperatorType(C_BOOLEAN_OR, "||", 50);
			// ASSIGN and GET share the lowest tier, 10.
			s_assign = new EcsOperatorType(C_ASSIGN, "=", 10);
			s_get = new EcsOperatorType(C_GET, "[]", 10);
		}

		/// <summary>
		/// Returns the fixed tier set in the static constructor. Two operators in the same tier,
		/// such as PLUS and MINUS at 70, compare equal here, so any tie-breaking has to come from
		/// the caller.
		/// </summary>
		public virtual int getPriority()
		{
			return m_priority;
		}
	}
}
