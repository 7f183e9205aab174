/*
 * Holds the state of one call: a flag fixed at construction telling whether it is a method
 * context, a flag asking for an immediate return, and the value to return.
 */
namespace dramevel.ip.bi.scriptengine.interpreter.impl
{
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	sealed class EcsCallContext : global::java.lang.Object
	{
		private bool m_immediateReturn;
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private bool m_isMethodContext;
		/// <summary>
		/// Null until setReturnValue is called; each call replaces the stored value.
		/// </summary>
		private object m_returnValue;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
			159, 136, 67, 232, 52, 231, 77, 103
		})]
		internal EcsCallContext(bool isMethodContext)
		{
			// Starts false. setImmediateReturn only sets it and nothing here clears it, so once
			// set it stays set for this context.
			this.m_immediateReturn = false;
			this.m_isMethodContext = isMethodContext;
		}
		
		internal bool isImmediateReturn()
		{
			return this.m_immediateReturn;
		}
		
		internal void setReturnValue(object aReturnValue)
		{
			this.m_returnValue = aReturnValue;
		}
		
		internal void setImmediateReturn()
		{
			this.m_immediateReturn = true;
		}
		
		internal object getReturnValue()
		{
			return this.m_returnValue;
		}
		
		internal bool isMethodContext()
		{
			return this.m_isMethodContext;
		}
	}
}
