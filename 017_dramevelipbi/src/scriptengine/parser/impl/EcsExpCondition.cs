/*
 * Base for parsed script expressions that carry a condition sub-expression alongside their type.
 * The condition is fixed at construction and included in the text form.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using dramevel.ip.bi.scriptengine.parser;

namespace dramevel.ip.bi.scriptengine.parser.impl
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.scriptengine.parser.IEcsExpCondition"
	})]
	public abstract class EcsExpCondition : EcsExpression, IEcsExpCondition, IEcsExpression
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IEcsExpression m_conditionExpression;

		[LineNumberTable(new byte[]
		{
			159, 164, 105, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal EcsExpCondition(IEcsExpression.Type type, IEcsExpression condition) : base(type)
		{
			this.m_conditionExpression = condition;
		}

		// Returns the condition expression given to the constructor, which may be null.
		public IEcsExpression getConditionsOperator()
		{
			return this.m_conditionExpression;
		}

		[LineNumberTable(new byte[]
		{
			159, 180, 107, 159, 19
		})]
		[NameSig("toString", "()Ljava.lang.String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// A non-null condition is printed on its own line after the base text; a null
			// condition leaves the base text alone.
			if (this.m_conditionExpression != null)
			{
				return new java.lang.StringBuilder(global::java.lang.String.valueOf(base.ToString())).append("\n").append(this.m_conditionExpression).ToString();
			}
			return base.ToString();
		}
	}
}
