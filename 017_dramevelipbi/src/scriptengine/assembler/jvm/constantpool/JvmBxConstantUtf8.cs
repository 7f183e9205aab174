/*
 * Encodes a string as a JVM class-file constant-pool UTF-8 entry, as the tag byte 1, a two-byte
 * length and then the encoded bytes.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using java;
using java.lang;
using java.util;
using java.io;
using IKVM.Attributes;
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.constantpool
{
	[Implements(new string[] { "dramevel.ip.bi.scriptengine.assembler.jvm.constantpool.IJvmBxConstant" })]
	public class JvmBxConstantUtf8 : JvmBxContainer, IJvmBxConstant, IJvmBytecodeFragment
	{
		[LineNumberTable(new byte[]
		{
			159, 158, 200, 127, 21, 102, 172, 
			103, 104, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JvmBxConstantUtf8(string value)
		{
			byte[] bytes;
			try
			{
				// The length written below counts encoded bytes, not characters, so a two-byte
				// character such as "é" adds 2 to it.
				bytes = java.lang.String.instancehelper_getBytes(value, "utf-8");
			}
			catch (UnsupportedEncodingException ex)
			{
				// The checked encoding exception is wrapped so the constructor declares no checked
				// exception.
				throw new RuntimeException(ex);
			}
			// Order matters: tag, then length, then data. Example: "ab" becomes 01, 00 02, 61 62.
			this.addU1(1);
			this.addU2(bytes.Length);
			this.add(bytes);
		}
	}
}
