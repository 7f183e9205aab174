/*
 * An if-expression node in the parsed script tree. The base class receives the IF type and the
 * condition, and this class holds the branches evaluated on true and on false. Either branch may
 * be null.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using ikvm.runtime;


namespace dramevel.ip.bi.scriptengine.parser.impl
{
	using dramevel.ip.bi.util.builder.bi;

	using java.lang;


	[Implements(new string[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpIf" })]
	public class EcsExpIf : EcsExpCondition, IEcsExpIf
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IEcsExpression m_trueExpression;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IEcsExpression m_falseExpression;
		// Either branch may be null. ToString leaves out a branch that is null.
		[LineNumberTable(new byte[] { 159, 172, 110, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal EcsExpIf(IEcsExpression condition, IEcsExpression trueExpression, IEcsExpression falseExpression) : base(IEcsExpression.Type.IF, condition)
		{
			this.m_trueExpression = trueExpression;
			this.m_falseExpression = falseExpression;
		}

		public virtual IEcsExpression getTrueConditionsExpression()
		{
			return this.m_trueExpression;
		}

		public virtual IEcsExpression getFalseConditionsExpression()
		{
			return this.m_falseExpression;
		}

		[LineNumberTable(new byte[] { 2, 144, 109, 140, 107, 108, 178, 107, 108, 178 }), NameSig("toString", "()Ljava.lang.String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// A builder is taken from the factory on each call and handed back through
			// resolveAndRelease, which also produces the result.
			BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(EcsExpIf).TypeHandle));
			sb.append(base.ToString());
			sb.append("\n");
			// Each branch is printed under its label only when present. The branch text is
			// followed directly by the next label, with no newline added.
			if (this.m_trueExpression != null)
			{
				sb.append("On True:\n");
				sb.append(m_trueExpression.ToString());
			}
			if (this.m_falseExpression != null)
			{
				sb.append("On False:\n");
				sb.append(m_falseExpression.ToString());
			}
			return sb.resolveAndRelease();
		}

		// Forwards to the base implementation unchanged.
		[HideFromReflection]
		public new IEcsExpression getConditionsOperator()
		{
			return base.getConditionsOperator();
		}
	}

}
