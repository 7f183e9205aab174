/*
 * Holds one intermediate value for the script interpreter: a plain value, a named member of a
 * context, or a position in an array. An initialize method sets the kind, and getValue resolves it
 * on demand, with a stored direct value taking precedence over any reference. Only context members
 * can be assigned or have operators run on them. reset, which the constructor also calls, returns
 * the register to the undefined state.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using java;

namespace dramevel.ip.bi.scriptengine.interpreter.impl
{
	[NonNestedInnerClass("dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegister$Type")]
	[Modifiers(Modifiers.Super)]
	internal sealed class EcsTemporaryRegister : java.lang.Object
	{
		/// <summary>
		/// When true, getValue returns m_directValue whatever m_type says; runOperator sets it for
		/// context members to keep a copy of the value.
		/// </summary>
		private bool m_hasDirectValue;
		
		private object m_directValue;
		
		private dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegisterType m_type;
		
		private dramevel.ip.bi.scriptengine.interpreter.IEcsContext m_context;
		
		private string m_name;
		
		private dramevel.ip.bi.scriptengine.interpreter.IEcsArray m_array;
		
		/// <summary>
		/// Holds -1 while no array position is set.
		/// </summary>
		private int m_position;
		
		/// <summary>
		/// Clears every field, setting the type to UNDEFINED and the position to -1, so getValue
		/// and assign throw until an initialize method runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 46, 103, 103, 107, 103, 103, 103, 103 })]
		internal void reset()
		{
			this.m_hasDirectValue = false;
			this.m_directValue = null;
			this.m_type = dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegisterType.UNDEFINED;
			this.m_context = null;
			this.m_name = null;
			this.m_array = null;
			this.m_position = - 1;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 58, 107, 135, 112, 121, 112, 159, 3 })]
		internal object getValue()
		{
			// A stored direct value hides any later change to the referenced variable.
			if (this.m_hasDirectValue)
			{
				return m_directValue;
			}
			else
			{
				if (  this.m_type == dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegisterType.CONTEXT  )
				{
					return m_context.getMemberVariable(m_name).getValue();
				}
				else
				{
					if (  this.m_type == dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegisterType.ARRAY_ACCESS  )
					{
						// The element is read through the array's GET operator, with the position
						// as its only index.
						return m_array.runOperator(dramevel.ip.bi.scriptengine.parser.EcsOperatorType.GET, new int[] { m_position });
					}
					else
					{
						
						// An UNDEFINED register ends here.
						throw java.lang.Throwable.__unmap(new java.lang.IllegalAccessError(new java.lang.StringBuilder().append($"Cannot get register value of type ").append(m_type.ToString()).ToString()));
					}
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 41, 104, 102 })]
		internal EcsTemporaryRegister() : base()
		{
			this.reset();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 74, 112, 119, 101, 159, 11 })]
		internal void assign(object value)
		{
			// Only context members can be written; direct values and array positions throw
			// IllegalAccessError.
			if (  this.m_type == dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegisterType.CONTEXT  )
			{
				m_context.getMemberVariable(m_name).setValue(value);
			}
			else
			{
				
				throw java.lang.Throwable.__unmap(new java.lang.IllegalAccessError(new java.lang.StringBuilder().append($"Cannot set register value of type ").append(m_type.ToString()).ToString()));
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 82, 112, 146, 172, 103, 209, 140 })]
		internal void runOperator(dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperatorSingle op)
		{
			if (  this.m_type == dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegisterType.CONTEXT  )
			{
				dramevel.ip.bi.scriptengine.interpreter.IEcsVariable variable = m_context.getMemberVariable(m_name);
				
				// In mode 1 the register stores the result of cloneValue taken before the operator
				// runs, so getValue afterwards returns the old value while the variable itself
				// changes. Other modes store nothing, so getValue reads the updated variable.
				// Registers that are not context members ignore the call.
				if ( op.getMode() == 1 )
				{
					m_hasDirectValue = true;
					m_directValue = variable.getValueByRegister().cloneValue();
				}
				
				variable.runOperator(op.getOperator());
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 105, 107, 176, 107, 103, 135, 103, 103 })]
		internal void initializeWithValue(object value)
		{
			// A variable is rejected, so a DIRECT register always holds a plain value; a reference
			// has to go through initializeWithContextMember.
			if (value is dramevel.ip.bi.scriptengine.interpreter.IEcsVariable)
			{
				
				throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException($"Assertion: Variable is not allowed to be set, only values are allowed"));
			}
			else
			{
				
				m_type = dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegisterType.DIRECT;
				m_context = null;
				m_name = null;
				
				m_hasDirectValue = true;
				m_directValue = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 118, 107, 103, 135, 103, 103 })]
		internal void initializeWithContextMember(dramevel.ip.bi.scriptengine.interpreter.IEcsContext context, string name)
		{
			// Clearing the direct value makes getValue read the member each time instead of an old
			// copy.
			m_type = dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegisterType.CONTEXT;
			m_context = context;
			m_name = name;
			
			m_hasDirectValue = false;
			m_directValue = null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 127, 107, 103, 135, 103, 103 })]
		internal void initializeWithArrayMember(dramevel.ip.bi.scriptengine.interpreter.IEcsArray array, int position)
		{
			// As with context members, any earlier direct value is cleared, so reads go to the
			// array.
			m_type = dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegisterType.ARRAY_ACCESS;
			m_array = array;
			m_position = position;
			
			m_hasDirectValue = false;
			m_directValue = null;
		}
		
		/// <summary>
		/// Prints any direct value between lines of stars, then the type, the member name for
		/// context registers and the resolved value. Resolving reads the context or array, so this
		/// can throw wherever getValue does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[] { 160, 75, 144, 107, 108, 114, 172, 108, 146, 112, 108, 109, 172, 112, 140, 135, 102, 108, 101, 205 })]
		public override string ToString()
		{
			dramevel.ip.bi.util.builder.bi.BiStringBuilder sb = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegister).TypeHandle));
			if (  m_hasDirectValue  )
			{
				sb.append($"Direct Value:\n****************************\n");
				sb.append(m_directValue == null ? "null" : m_directValue.ToString());
				sb.append($"\n****************************\n");
			}
			
			sb.append($"Variable: ");
			sb.append(m_type.ToString());
			
			if (  this.m_type == dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegisterType.CONTEXT  )
			{
				sb.append($" [");
				sb.append(m_name);
				sb.append($"]");
			}
			
			if (  this.m_type != dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegisterType.UNDEFINED  )
			{
				sb.append($": ");
				
				object value = getValue();
				if (  value == null  )
				{
					sb.append($"null");
				}
				else
				{
					sb.append(value.ToString());
				}
			}
			
			return sb.resolveAndRelease();
		}
	}
}
