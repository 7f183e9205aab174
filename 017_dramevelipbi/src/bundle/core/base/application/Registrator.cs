/*
 * Passes the activator to RegistratorBase's constructor and overrides initialize with an empty
 * body, so it adds no setup beyond the base class.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.util;
using java;
using java.lang;

namespace dramevel.ip.bi.bundle.core.@base.application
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
