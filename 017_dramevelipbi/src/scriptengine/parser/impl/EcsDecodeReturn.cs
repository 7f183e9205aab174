/*
 * Carries the result of decoding one expression: the token type expected to close it, fixed at
 * construction, and the decoded expression, set afterwards through setExpression. getExpression
 * returns null until that call.
 */
namespace dramevel.ip.bi.scriptengine.parser.impl
{
	using IKVM.Attributes;
	using System;
	using System.Runtime.CompilerServices;
	using java;
	public class EcsDecodeReturn : global::java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private EcsTokenType m_closingType;

		private IEcsExpression m_expression;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 168, 104, 103
		})]
		public EcsDecodeReturn(EcsTokenType closingType)
		{
			this.m_closingType = closingType;
		}

		public virtual IEcsExpression getExpression()
		{
			return this.m_expression;
		}

		public virtual void setExpression(IEcsExpression expression)
		{
			this.m_expression = expression;
		}

		public virtual EcsTokenType getClosingTokenType()
		{
			return this.m_closingType;
		}
	}
}
