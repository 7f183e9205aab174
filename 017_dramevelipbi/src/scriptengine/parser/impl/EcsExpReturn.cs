/*
 * Models a return statement in the script expression tree as an expression of type RETURN that may
 * hold the expression being returned. Because the constructor is private, instances come only from
 * the static create method. ToString writes the statement back as script text.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using __String = System.String;
using __StringComparison = System.StringComparison;

#pragma warning disable 1591

namespace dramevel.ip.bi.scriptengine.parser.impl
{

	/// <summary>
	/// Represents "return expression" scripting expression.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpReturn" }), Modifiers(Modifiers.Super)]
	internal sealed class EcsExpReturn : EcsExpression, IEcsExpReturn, IEcsExpression
	{

		private readonly IEcsExpression m_returnExpression;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 165, 109, 103 })]
		private EcsExpReturn(IEcsExpression expression) : base(IEcsExpression.Type.RETURN)
		{
			// A null expression is accepted and stands for a bare return, a case ToString handles.
			m_returnExpression = expression;
		}


		// JAVADOC INHERITED
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(34)]
		public static IEcsExpReturn create(IEcsExpression expression)
		{
			return new EcsExpReturn(expression);
		}

		// JAVADOC INHERITED
		public IEcsExpression getReturnExpression()
		{
			return m_returnExpression;
		}


		// JAVADOC INHERITED
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 186, 107, 157 })]
		public override string ToString()
		{
			if (m_returnExpression != null)
			{
				// Appends the returned expression's string form. Example: an expression that
				// prints as "x + 1" gives "return x + 1".
				return (new java.lang.StringBuilder("return ")).append(m_returnExpression).ToString();
			}

			// With no returned expression the result is "return" with no trailing space.
			return "return";
		}
	}

}
