/*
 * Expression node for a method declaration. It adds a name and parameter declarations to the block
 * body handled by the base class. It renders itself as the name followed by its parameters in
 * parentheses.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.scriptengine.parser.impl;
using java;
using ikvm;
using dramevel.ip.bi.util.builder.bi;
using java.lang;
using ikvm.runtime;

namespace dramevel.ip.bi.scriptengine.parser.impl
{
	[Implements(new string[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareMethod" })]
	public class EcsExpDeclareMethod : EcsExpBlock, IEcsExpDeclareMethod, IEcsExpBlock, IEcsExpression
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_name;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IEcsExpDeclareVariable[] m_parameters;

		[LineNumberTable(new byte[] {
			159, 175, 105, 139, 103, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal EcsExpDeclareMethod(string name, IEcsExpDeclareVariable[] parameters, IEcsExpression[] body)
			: base(body)
		{
			// Tags the node as a method declaration so that code reading the expression type can
			// identify it.
			setType(IEcsExpression.Type.DECLARE_METHOD);
			m_name = name;
			// The array is stored as passed, so later changes by the caller to that array are
			// visible here.
			m_parameters = parameters;
		}

		public virtual string getName()
		{
			return m_name;
		}

		[LineNumberTable(47), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEcsExpDeclareVariable[] getParameters()
		{
			// Returns a copy of the array, so callers replacing entries do not alter the stored
			// parameters.
			return (IEcsExpDeclareVariable[])java.lang.Object.instancehelper_clone(m_parameters);
		}

		[LineNumberTable(new byte[] {
			7, 112, 109, 140, 107, 103, 103, 172,
			244, 59, 238, 73, 140
		}), MethodImpl(MethodImplOptions.NoInlining), NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The builder comes from a factory and is handed back by resolveAndRelease, which also
			// yields the finished string.
			BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(EcsExpDeclareMethod).TypeHandle));
			builder.append(m_name);
			builder.append("(");
			// A null parameter array prints as "name()". For name f with parameters a and b the
			// result is "f(a, b)", built from each parameter's ToString. The body is not included.
			if (m_parameters != null)
				for (int i = 0; i < m_parameters.Length; i++)
				{
					if (i > 0)
						builder.append(", ");
					builder.append(m_parameters[i].ToString());
				}
			builder.append(")");
			return builder.resolveAndRelease();
		}
	}
}
