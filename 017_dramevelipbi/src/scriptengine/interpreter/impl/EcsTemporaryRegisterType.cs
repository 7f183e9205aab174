/*
 * Fixed set of named temporary-register kinds: undefined, direct, by context and by array access.
 * The constructor is private and the class is sealed, so the four instances created in the static
 * constructor are the only ones. Each instance carries a text label that ToString returns.
 */
using java.lang;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.scriptengine.interpreter.impl
{
	[SourceFile("EcsTemporaryRegister.java")]
	[NonNestedOuterClass("dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegister")]
	[InnerClass("dramevel.ip.bi.scriptengine.interpreter.impl.EcsTemporaryRegister$Type", Modifiers.Public | Modifiers.Static | Modifiers.Final)]
	public sealed class EcsTemporaryRegisterType : Object
{

		/// <summary>
		/// Label given at construction and returned unchanged by ToString.
		/// </summary>
		[Modifiers(Modifiers.Private)]
		private System.String m_type;

		public static EcsTemporaryRegisterType UNDEFINED
		{
			[HideFromJava]
			get
			{
				return undefinedType;
			}
		}

		public static EcsTemporaryRegisterType CONTEXT
		{
			[HideFromJava]
			get
			{
				return contextType;
			}
		}

		public static EcsTemporaryRegisterType ARRAY_ACCESS
		{
			[HideFromJava]
			get
			{
				return arrayAccessType;
			}
		}

		[LineNumberTable(new byte[] { 159, 188, 104, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EcsTemporaryRegisterType(System.String text)
		{
			m_type = text;
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override System.String ToString()
		{
			return m_type;
		}

		public static EcsTemporaryRegisterType DIRECT
		{
			[HideFromJava]
			get
			{
				return directType;
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 171, 239, 69, 239, 69, 239, 69
		})]
		static EcsTemporaryRegisterType()
		{
			// Created once when the type is initialized. Because no other instances exist, the
			// static properties always return these same four objects.
			undefinedType = new EcsTemporaryRegisterType("Undefined");
			directType = new EcsTemporaryRegisterType("Direct");
			contextType = new EcsTemporaryRegisterType("ByContext");
			arrayAccessType = new EcsTemporaryRegisterType("ByArrayAccess");
		}

		/// <summary>
		/// Backing fields for the public static properties above, which return them.
		/// </summary>
		internal static EcsTemporaryRegisterType undefinedType;

		internal static EcsTemporaryRegisterType contextType;

		internal static EcsTemporaryRegisterType arrayAccessType;

		internal static EcsTemporaryRegisterType directType;
	}
}
