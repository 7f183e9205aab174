/*
 * Abstract base for named system capabilities; each subclass passes its fixed name string through
 * this constructor to the Constant base, as BlendingCapability does with "BLENDING".
 */
using System.Runtime.CompilerServices;
using ikvm.@internal;
using java;
using java.lang;
using java.util;
using java.io;
using IKVM.Attributes;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.@base.application.environment
{
	public abstract class SystemCapability : Constant
	{
		[LineNumberTable(new byte[]
		{
			159, 162, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal SystemCapability(string constant) : base(constant)
		{
		}
	}
}
