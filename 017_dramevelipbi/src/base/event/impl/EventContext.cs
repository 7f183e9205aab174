/*
 * Holds the name and argument array of a method call as an event context. Both are fixed at
 * construction and handed out through getMethodName and getMethodArgs.
 */
namespace dramevel.ip.bi.@base.@event.impl
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.event.IEventContext" })]
	public class EventContext : global::java.lang.Object, dramevel.ip.bi.@base.@event.IEventContext
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string m_methodName;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private object[] m_args;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 167, 104, 103, 103 })]
		public EventContext(string methodName, object[] args)
			: base()
		{
			m_methodName = methodName;
			// The array reference is stored as given, so later writes by the caller into that same
			// array show through here.
			m_args = args;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)32)]
		public virtual object[] getMethodArgs()
		{
			// Returns a new clone on each call, so callers can't replace entries in the stored
			// array; the element objects themselves are shared.
			return (object[])global::java.lang.Object.instancehelper_clone(m_args);
		}

		public virtual string getMethodName()
		{
			return m_methodName;
		}
	}
}
