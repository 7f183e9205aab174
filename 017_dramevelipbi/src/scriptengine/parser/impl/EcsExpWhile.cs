/*
 * Models a parsed while loop. The condition lives in the base class and the loop body here, and
 * the text form shows both.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using dramevel.ip.bi.scriptengine.parser;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.scriptengine.parser.impl
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.scriptengine.parser.IEcsExpWhile"
	})]
	public class EcsExpWhile : EcsExpCondition, IEcsExpWhile, IEcsExpCondition, IEcsExpression
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IEcsExpression m_loopExpression;

		[LineNumberTable(new byte[]
		{
			159, 166, 110, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal EcsExpWhile(IEcsExpression condition, IEcsExpression loopExpression) : base(IEcsExpression.Type.WHILE, condition)
		{
			this.m_loopExpression = loopExpression;
		}

		public virtual IEcsExpression getLoopExpression()
		{
			return this.m_loopExpression;
		}

		[LineNumberTable(new byte[]
		{
			159, 177, 144, 141, 107, 108, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The builder comes from BiStringBuilderFactory, keyed by this class, and
			// resolveAndRelease is its last use, giving the final string.
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(typeof(EcsExpWhile));
			nextAvailable.append(base.ToString());
			// With a body, the output is the base text, then "Loop:" on its own line, then the
			// body. With no body only the base text is returned.
			if (this.m_loopExpression != null)
			{
				nextAvailable.append("\nLoop:\n");
				nextAvailable.append(((java.lang.Object)this.m_loopExpression).ToString());
			}
			return nextAvailable.resolveAndRelease();
		}

		// Delegates to the inherited accessor and returns the loop condition.
		[HideFromReflection]
		public IEcsExpression getConditionsOperator()
		{
			return base.getConditionsOperator();
		}
	}
}
