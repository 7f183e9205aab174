/*
 * Represents a script-parser block expression: a fixed array of sub-expressions tagged with the
 * BLOCK type. getBlockExpressions hands out a shallow copy of that array. ToString renders each
 * sub-expression wrapped in square brackets, one after another.
 */
using System;using ikvm.@internal;
using IKVM.Attributes;
using java;
using java.text;

namespace dramevel.ip.bi.scriptengine.parser.impl
{
	public class EcsExpBlock : EcsExpression, IEcsExpBlock, IEcsExpression
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IEcsExpression[] m_blockExpressions;

		[LineNumberTable(new byte[]
		{
			159, 167, 109,
			103
		})]
		internal EcsExpBlock(IEcsExpression[] m_blockExpressions)
			: base(IEcsExpression.Type.@BLOCK)
		{

			this.m_blockExpressions = m_blockExpressions;
		}

		[LineNumberTable(31)]
		public virtual IEcsExpression[] getBlockExpressions()
		{
			// Only the array is copied; the expression objects are shared, and a null array makes
			// this call fail.
			return (IEcsExpression[])m_blockExpressions.Clone();
		}

		[LineNumberTable(new byte[]
		{
			159, 178, 144,
			118, 108, 110,
			236, 61, 232,
			70
		})]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The builder comes from the factory keyed by this class and must not be used after
			// resolveAndRelease, which also produces the text.
			dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EcsExpBlock).TypeHandle));
			foreach (IEcsExpression expression in m_blockExpressions)
			{
				// Children "a" and "b" render as "[a][b]"; an empty block appends nothing.
				biStringBuilder.append("[");
				biStringBuilder.append(expression.ToString());
				biStringBuilder.append("]");
			}
			return biStringBuilder.resolveAndRelease();
		}
	}
}
