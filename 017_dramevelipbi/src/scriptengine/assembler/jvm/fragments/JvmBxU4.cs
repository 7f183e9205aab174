/*
 * Writes a value as four big-endian bytes and stores them as the fragment's raw bytecode.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;
using java;
using ikvm;
using dramevel.ip.bi.util.builder.bi;
using ikvm.runtime;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.fragments
{
	public class JvmBxU4 : JvmBxRaw
	{
		[LineNumberTable(new byte[] {
			159, 154, 104, 103, 112, 112, 111, 109, 
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public JvmBxU4(long value)
		{
			byte[] bc = new byte[4];
			// Only the low 32 bits survive: 0x100000102 yields bytes 00 00 01 02, with the top
			// byte first.
			bc[0] = (byte)(unchecked((int)(value >> 24 & 255L)));
			bc[1] = (byte)(unchecked((int)(value >> 16 & 255L)));
			bc[2] = (byte)(unchecked((int)(value >> 8 & 255L)));
			bc[3] = (byte)(unchecked((int)(value & 255L)));
			setBytecode(bc);
		}
	}
}
