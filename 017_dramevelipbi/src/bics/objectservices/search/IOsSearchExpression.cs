/*
 * Defines a single search condition for object services: an attribute, an operator, a low value
 * and a high value, plus an integer of string search options, each with a getter and a setter.
 * Operator is a type-safe constant class whose five instances are created once in its static
 * constructor; with its constructor private, these are the only operators and compare by
 * reference.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.objectservices.search
{
	public interface IOsSearchExpression
	{
		
		IOsSearchExpression.Operator getOperator();

		dramevel.ip.bi.bics.objectservices.generic.OsAttributeType getAttribute();

		/// <summary>
		/// Values are untyped objects, so their type must match what the chosen attribute expects.
		/// </summary>
		object getLowValue();

		void setAttribute(dramevel.ip.bi.bics.objectservices.generic.OsAttributeType
			 oat);

		void setLowValue(object o);

		object getHighValue();

		void setHighValue(object o);

		void setOperator(IOsSearchExpression.Operator ioseo);

		void setStringSearchOptions(int i);

		int getStringSearchOptions();

		[InnerClassAttribute((string)null, Modifiers.Public | Modifiers.Static | Modifiers
			.Final)]
		[SourceFileAttribute("IOsSearchExpression.java")]
		public sealed class Operator : java.lang.Object
		{
			 /// <summary>
			 /// Creates EQUAL, NOT_EQUAL, LOWER, GREATER and BETWEEN with the names "Equal",
			 /// "NotEqual", "Lower", "Greater" and "Between".
			 /// </summary>
			 [LineNumberTableAttribute(new byte[] {159, 167, 239, 69, 239, 69, 239, 69, 239
				, 69})]
			static Operator()
			{
				equal = new IOsSearchExpression.Operator("Equal");
				notEqual = new IOsSearchExpression.Operator("NotEqual");
				lower = new IOsSearchExpression.Operator("Lower");
				greater = new IOsSearchExpression.Operator("Greater");
				between = new IOsSearchExpression.Operator("Between");
			}

			internal static IOsSearchExpression.Operator equal;

			internal static IOsSearchExpression.Operator notEqual;

			internal static IOsSearchExpression.Operator lower;

			internal static IOsSearchExpression.Operator greater;

			internal static IOsSearchExpression.Operator between;

			/// <summary>
			/// The name given at construction, which ToString returns; for example EQUAL yields
			/// "Equal".
			/// </summary>
			[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
			private string m_constant;
			
			[NameSigAttribute("toString", "()Ljava.lang.String;")]
			public override string ToString()
			{
				return m_constant;
			}

			/// <summary>
			/// Hidden from Java, which reads the static field directly; .NET callers use these
			/// properties.
			/// </summary>
			public static IOsSearchExpression.Operator EQUAL
			{
				[HideFromJava]
				get
				{
					return equal;
				}
			}

			public static IOsSearchExpression.Operator NOT_EQUAL
			{
				[HideFromJava]
				get
				{
					return notEqual;
				}
			}

			public static IOsSearchExpression.Operator LOWER
			{
				[HideFromJava]
				get
				{
					return lower;
				}
			}

			public static IOsSearchExpression.Operator GREATER
			{
				[HideFromJava]
				get
				{
					return greater;
				}
			}

			public static IOsSearchExpression.Operator BETWEEN
			{
				[HideFromJava]
				get
				{
					return between;
				}
			}

			[LineNumberTableAttribute(new byte[] {2, 104, 103})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Operator(string constant)
			{
				IOsSearchExpression.Operator _ = this;
				m_constant = constant;
			}
		}
	}
}
