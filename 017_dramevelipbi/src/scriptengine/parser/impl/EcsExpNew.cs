/*
 * Represents a NEW expression in the script parser's tree: a named type with parameter
 * expressions, either as a constructor call or as an array allocation. The private constructor
 * passes Type.NEW and the name to EcsExpName, so the two static factories, which differ only in
 * the array flag, are the only way to build one. getParameters hands out a copy of the array, and
 * ToString renders the two forms differently.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.parser.impl 
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.scriptengine.parser.IEcsExpNew"
	})]
	[Modifiers(Modifiers.Super)]
	internal sealed partial class EcsExpNew : dramevel.ip.bi.scriptengine.parser.impl.EcsExpName, dramevel.ip.bi.scriptengine.parser.IEcsExpNew, dramevel.ip.bi.scriptengine.parser.IEcsExpName, dramevel.ip.bi.scriptengine.parser.IEcsExpression
	{
		// Builds the constructor-call form. The parameters array is stored as given, so later
		// changes the caller makes to that array show through.
		[LineNumberTable(47)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.scriptengine.parser.IEcsExpNew create(string name, global::dramevel.ip.bi.scriptengine.parser.IEcsExpression[] parameters)
		{
			return (global::dramevel.ip.bi.scriptengine.parser.IEcsExpNew)new global::dramevel.ip.bi.scriptengine.parser.impl.EcsExpNew(name, parameters, false);
		}

		// Same as create but flagged as an array allocation, so ToString renders each parameter in
		// its own brackets.
		[LineNumberTable(58)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.scriptengine.parser.IEcsExpNew createArrayAllocation(string name, global::dramevel.ip.bi.scriptengine.parser.IEcsExpression[] parameters)
		{
			return (global::dramevel.ip.bi.scriptengine.parser.IEcsExpNew)new global::dramevel.ip.bi.scriptengine.parser.impl.EcsExpNew(name, parameters, true);
		}

		// Returns a shallow clone, so callers cannot replace or reorder the stored entries; the
		// expression objects themselves are shared.
		[LineNumberTable(68)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::dramevel.ip.bi.scriptengine.parser.IEcsExpression[] getParameters()
		{
			return (global::dramevel.ip.bi.scriptengine.parser.IEcsExpression[])(global::dramevel.ip.bi.scriptengine.parser.IEcsExpression[])global::java.lang.Object.instancehelper_clone((object)((global::dramevel.ip.bi.scriptengine.parser.impl.EcsExpNew)this).m_parameters);
		}

		public bool isArrayAllocation()
		{
			return ((global::dramevel.ip.bi.scriptengine.parser.impl.EcsExpNew)this).m_isArrayAllocation;
		}
		
		// Worked results, with T standing for the type's string: a call of Foo with a and b prints
		// T: Foo( a, b ); an array allocation of int with 3 and n prints T: int[3][n]. With no
		// parameters, the call form prints T: Foo(  ) with two spaces and the array form prints T:
		// int. A null array renders the same as no parameters.
		[LineNumberTable(new byte[] { 33, 144, 114, 108, 141, 107, 107, 118, 108, 110, 236, 61, 232, 70, 101, 140, 107, 104, 104, 172, 245, 59, 241, 73, 172 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = global::dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.scriptengine.parser.impl.EcsExpNew).TypeHandle));
			biStringBuilder.append(((dramevel.ip.bi.scriptengine.parser.impl.EcsExpNew)this).getType().ToString());
			biStringBuilder.append(": ");
			biStringBuilder.append(((dramevel.ip.bi.scriptengine.parser.impl.EcsExpName)this).getName());
			if (((dramevel.ip.bi.scriptengine.parser.impl.EcsExpNew)this).m_isArrayAllocation)
			{
				if (((dramevel.ip.bi.scriptengine.parser.impl.EcsExpNew)this).m_parameters != null)
				{
					dramevel.ip.bi.scriptengine.parser.IEcsExpression[] array = ((dramevel.ip.bi.scriptengine.parser.impl.EcsExpNew)this).m_parameters;
					int count = array.Length;
					for (int i = 0; i < count; i++)
					{
						dramevel.ip.bi.scriptengine.parser.IEcsExpression iEcsExpression = (dramevel.ip.bi.scriptengine.parser.IEcsExpression)array[i];
						biStringBuilder.append("[");
						biStringBuilder.append(((dramevel.ip.bi.scriptengine.parser.IEcsExpression)iEcsExpression).ToString());
						biStringBuilder.append("]");
					}
				}
			}
			else
			{
				biStringBuilder.append("( ");
				if (((dramevel.ip.bi.scriptengine.parser.impl.EcsExpNew)this).m_parameters != null)
				{
					// The comma goes before every parameter except the first, so no trailing
					// separator is left.
					for (int j = 0; j < ((dramevel.ip.bi.scriptengine.parser.impl.EcsExpNew)this).m_parameters.Length; j++)
					{
						if (j > 0)
						{
							biStringBuilder.append(", ");
						}
						biStringBuilder.append(((global::dramevel.ip.bi.scriptengine.parser.impl.EcsExpNew)this).m_parameters[j].ToString());
					}
				}
				biStringBuilder.append(" )");
			}
			return biStringBuilder.resolveAndRelease();
		}

		// Private, so callers go through create or createArrayAllocation, and the NEW expression
		// type is fixed here.
		private EcsExpNew(string name, global::dramevel.ip.bi.scriptengine.parser.IEcsExpression[] parameters, bool isArrayAllocation)
			: base(global::dramevel.ip.bi.scriptengine.parser.IEcsExpression.Type.NEW, name)
		{
			m_parameters = parameters;
			m_isArrayAllocation = isArrayAllocation;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.scriptengine.parser.IEcsExpression[] m_parameters;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool m_isArrayAllocation;
	}
}
