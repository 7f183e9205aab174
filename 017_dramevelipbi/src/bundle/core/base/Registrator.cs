/*
 * Registers nothing of its own: the constructor hands the activator to RegistratorBase, and
 * initialize is an empty override.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;

namespace dramevel.ip.bi.bundle.core.@base
{
	public class Registrator : RegistratorBase
	{
		[LineNumberTable(16)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Registrator(IActivatorBase activatorBase)
			: base(activatorBase)
		{
		}

		public override void initialize()
		{
		}
	}
}
