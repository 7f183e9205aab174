/*
 * Defines a fixed set of two parameter existence values, Optional and Mandatory, created once in
 * the static constructor. The constructor is not public, so outside code can only use these two
 * shared instances and compare them by reference. ToString returns the text each instance was
 * built with, "Optional" or "Mandatory".
 */
using System;

using IKVM.Attributes;

using ikvm.@internal;

using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.metadata
{
	public class MdParameterExistence : java.lang.Object
	{
		[LineNumberTable(new byte[] { 159, 175, 104, 103 })]
		MdParameterExistence(string constant)
		{
			// The constant text is kept only to be returned by ToString.
			this.m_constant = constant;
		}

		public static MdParameterExistence OPTIONAL
		{
			[HideFromJava]
			get
			{
				return s_optional;
			}
		}

		public static MdParameterExistence MANDATORY
		{
			[HideFromJava]
			get
			{
				return s_mandatory;
			}
		}

		[LineNumberTable(new byte[] { 159, 163, 239, 69 })]
		static MdParameterExistence()
		{
			MdParameterExistence.s_optional = new MdParameterExistence("Optional");
			MdParameterExistence.s_mandatory = new MdParameterExistence("Mandatory");
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return this.m_constant;
		}

		internal static MdParameterExistence s_optional;

		internal static MdParameterExistence s_mandatory;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_constant;
	}
}
