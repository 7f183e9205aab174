/*
 * Bytecode fragment holding exactly one byte taken from an int, stored as its bytecode through the
 * JvmBxRaw base.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java;
using java.math;
using java.text;
using java.lang;
using java.io;
using java.util;
using java.util.regex;
using java.util.zip;
using java.util.concurrent;
using dramevel.ip.bi.scriptengine.assembler.jvm;
namespace dramevel.ip.bi.scriptengine.assembler.jvm.fragments
{
	public class JvmBxU1 : JvmBxRaw
	{
		[LineNumberTable(new byte[]
		{
			159,
			154,
			104,
			103,
			101,
			103
		})]
		public JvmBxU1(int value)
		{
			byte[] array = new byte[1];
			// Keeps only the low 8 bits in an unchecked context. For example, 200 stays 200, 300
			// becomes 44, and -1 becomes 255.
			array[0] = (byte)((sbyte) value);
			base.setBytecode(array);
		}
	}
}
