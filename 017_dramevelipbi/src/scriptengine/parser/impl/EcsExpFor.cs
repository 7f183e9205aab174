/*
 * Represents a for loop as a while expression whose condition and body go to the base, plus an
 * init and a turnaround expression; the type is changed to FOR after the base is built.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.scriptengine.parser;
using dramevel.ip.bi.util.builder.bi;
using ikvm.runtime;
namespace dramevel.ip.bi.scriptengine.parser.impl
{

	public class EcsExpFor : EcsExpWhile, IEcsExpFor
        {
            
			[MethodImpl(MethodImplOptions.NoInlining)]protected internal EcsExpFor(IEcsExpression initExpression, IEcsExpression condition, IEcsExpression turnaroundExpression, IEcsExpression loopExpression) : base(condition, loopExpression)
			{
				base.setType(IEcsExpression.Type.FOR);
				m_initExpression = initExpression;
				m_turnaroundExpression = turnaroundExpression;
			}
			/// <summary>
			/// Appends the init and turnaround sections only when those parts are non-null, so a
			/// for loop with neither prints just like the underlying while.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]public override string ToString()
			{
				BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(EcsExpFor).TypeHandle));
				sb.append(base.ToString());
				if (m_initExpression != null)
				{
					sb.append("\nInit:\n");
					sb.append(((java.lang.Object)m_initExpression).ToString());
				}
				if (m_turnaroundExpression != null)
				{
					sb.append("\nTurnaround:\n");
					sb.append(((java.lang.Object)m_turnaroundExpression).ToString());
				}
				// The builder comes from a factory and is finished by resolveAndRelease, which
				// supplies the returned text.
				return sb.resolveAndRelease();
			}
			public virtual IEcsExpression getInitExpression()
			{
				return m_initExpression;
			}
			public virtual IEcsExpression getTurnaroundExpression()
			{
				return m_turnaroundExpression;
			}
			

			private readonly IEcsExpression m_initExpression;
			private readonly IEcsExpression m_turnaroundExpression;
		}
	}
