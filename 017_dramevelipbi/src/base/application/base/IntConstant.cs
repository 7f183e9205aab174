/*
 * Wraps an int as a constant whose base name is the value's decimal text, so 42 gets the name
 * "42". getValue returns the number, and ToString returns the same decimal text.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace dramevel.ip.bi.@base.application.@base
{
	public class IntConstant : dramevel.ip.bi.@base.constants.Constant
	{
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(31)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return new StringBuilder(java.lang.String.valueOf(this.constant)).ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			164,
			110,
			103
		})]
		protected internal IntConstant(int constant) : base(java.lang.String.valueOf(constant))
		{
			this.constant = constant;
		}

		public virtual int getValue()
		{
			return this.constant;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly int constant;
	}
}
