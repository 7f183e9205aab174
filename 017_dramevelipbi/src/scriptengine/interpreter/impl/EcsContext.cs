/*
 * Scope for script variables. It maps names to variables, can have a parent scope, and can hold an
 * optional this object. Lookups search this scope first and then go up the parent chain, while
 * adding a variable checks only this scope. A scope without a this object reports itself as
 * static.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.scriptengine.interpreter.impl
{
	[Implements(new string[] { "dramevel.ip.bi.scriptengine.interpreter.IEcsContext" })]
	public class EcsContext : Object, IEcsContext, IEcsVariableSet
	{
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/scriptengine/interpreter/IEcsVariable;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Map m_members;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_description;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IEcsContext m_parent;

		private IEcsObject m_thisObject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			0, 232, 50, 235, 79, 103, 103
		})]
		public EcsContext(string description, IEcsContext parent)
		{
			// Member storage is a HashMap, so the order of names in ToString is not defined.
			m_members = new HashMap();
			m_description = description;
			m_parent = parent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 13, 106, 103 })]
		public EcsContext(string description, IEcsContext parent, IEcsObject thisObject)
			: this(description, parent)
		{
			m_thisObject = thisObject;
		}

		public virtual IEcsObject getThisObject()
		{
			return m_thisObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			66, 118, 176, 115
		})]
		public virtual void setMemberVariable(IEcsVariable variable)
		{
			// A name that already exists in this scope throws. The same name in a parent scope is
			// allowed, and the new variable shadows the parent's.
			if (m_members.containsKey(variable.getName()))
			{
				throw Throwable.__unmap(new IllegalArgumentException("Assertion: Cannot set variable again"));
			}
			m_members.put(variable.getName(), variable);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			76, 178, 113, 205, 198
		})]
		public virtual IEcsVariable getMemberVariable(string name)
		{
			IEcsVariable ecsVariable = (IEcsVariable)m_members.get(name);
			// Returns null when the name is not found in this scope or in any ancestor.
			if (ecsVariable == null && m_parent != null)
			{
				ecsVariable = m_parent.getMemberVariable(name);
			}
			return ecsVariable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[]
		{
			103, 144, 108, 109, 140, 156, 103, 103, 172, 234,
			59, 233, 72
		})]
		public override string ToString()
		{
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EcsContext).TypeHandle));
			nextAvailable.append("Context: ");
			nextAvailable.append(m_description);
			nextAvailable.append("\n");
			// Lists only the names in this scope, one per line, after the description line.
			string[] array = (string[])m_members.keySet().toArray(new string[0]);
			for (int i = 0; i < array.Length; i++)
			{
				if (i > 0)
				{
					nextAvailable.append("\n");
				}
				nextAvailable.append(array[i]);
			}
			return nextAvailable.resolveAndRelease();
		}

		public virtual bool isStaticContext()
		{
			// Static means that no this object was given, which happens with the two-argument
			// constructor.
			if (m_thisObject == null)
			{
				return true;
			}
			return false;
		}
	}
}
