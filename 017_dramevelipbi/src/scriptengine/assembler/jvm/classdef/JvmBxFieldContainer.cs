/*
 * Starts a raw fragment from a new two-byte array whose bytes are zero, and adds nothing else to
 * JvmBxRaw.
 */
using IKVM.Attributes;
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.classdef
{
	public class JvmBxFieldContainer : JvmBxRaw
	{
		[LineNumberTable(new byte[] {
    159, 156, 108
})]
		public JvmBxFieldContainer() : base(new byte[2])
		{
		}
    }
}
