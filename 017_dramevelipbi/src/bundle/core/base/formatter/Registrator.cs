/*
 * Registers this bundle part with the activator through the base class; initialize performs no
 * further setup.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using IKVM.Attributes;

namespace dramevel.ip.bi.bundle.core.@base.formatter
{
	public class Registrator : RegistratorBase
	{
		[LineNumberTable((ushort)16), MethodImpl(MethodImplOptions.NoInlining)]
		public Registrator(IActivatorBase activatorBase) : base(activatorBase)
		{
		}

		public override void initialize()
		{
		}
	}
}
