/*
 * Passes a fixed four-byte sequence to JvmBxRaw at construction and adds no members, so its
 * behavior is entirely JvmBxRaw's.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;

namespace dramevel.ip.bi.scriptengine.assembler.jvm.classdef
{
	public class JvmBxMinorMajorVersion : JvmBxRaw
	{
		[LineNumberTable(new byte[]
		{
			159, 156, 113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JvmBxMinorMajorVersion() : base(new byte[]
		{
			0,
			0,
			0,
			50
		})
		{
		}
	}
}
