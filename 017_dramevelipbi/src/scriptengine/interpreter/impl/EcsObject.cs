/*
 * Represents one script object instance. It holds the script class it belongs to, a native object
 * passed in as its superobject, and its member variables, kept in a map keyed by each variable's
 * name. Members are added through setMemberVariable and read back through getMemberVariable, and
 * each name can be registered only once.
 */
using System;
using dramevel.ip.bi.scriptengine.interpreter;
using java;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.interpreter.impl
{
	[Implements(new string[] {"dramevel.ip.bi.scriptengine.interpreter.IEcsObject"})]
	[Modifiers(Modifiers.Super)]
	internal sealed class EcsObject : global::java.lang.Object, dramevel.ip.bi.scriptengine.interpreter.IEcsObject, dramevel.ip.bi.scriptengine.interpreter.IEcsVariableSet
	{
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/scriptengine/interpreter/IEcsVariable;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::java.util.Map m_members;

		protected internal global::dramevel.ip.bi.scriptengine.interpreter.IEcsClass m_scriptClass;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private object m_nativeSuperobject;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			179,
			232,
			46,
			235,
			83,
			103,
			103
		})]
		internal EcsObject(dramevel.ip.bi.scriptengine.interpreter.IEcsClass scriptClass, object nativeSuperobject)
		{
			m_members = new global::java.util.HashMap();
			m_scriptClass = scriptClass;
			m_nativeSuperobject = nativeSuperobject;
		}

		public object getNativeSuperobject()
		{
			return m_nativeSuperobject;
		}

		public dramevel.ip.bi.scriptengine.interpreter.IEcsClass getScriptClass()
		{
			return m_scriptClass;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(54)]
		public dramevel.ip.bi.scriptengine.interpreter.IEcsVariable getMemberVariable(string name)
		{
			// Returns null when no member of that name has been set, as java.util.HashMap.get does
			// for a missing key.
			return (dramevel.ip.bi.scriptengine.interpreter.IEcsVariable)m_members.@get(name);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			9,
			118,
			176,
			115
		})]
		public void setMemberVariable(dramevel.ip.bi.scriptengine.interpreter.IEcsVariable variable)
		{
			// A second variable with a name already present throws IllegalArgumentException and
			// leaves the first in place, so a member cannot be replaced through this method.
			if (m_members.containsKey(variable.getName()))
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException("Assertion: Cannot set variable again"));
			}
			m_members.put(variable.getName(), variable);
		}
	}
}
