/*
 * Adds no registrations of its own: it passes the activator to RegistratorBase, and its initialize
 * override does nothing.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;

namespace dramevel.ip.bi.bundle.core.metadata
{
	public class Registrator : RegistratorBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(16)]
		public Registrator(IActivatorBase activatorBase)
			: base(activatorBase)
		{
		}

		public override void initialize()
		{
		}
	}
}
