/*
 * Registers the formatter factory class under the object-type key "FORMATTER_FACTORY" when
 * initialize runs; construction only hands the activator to the base class.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.@base.service.formatter.impl;

namespace dramevel.ip.bi.bundle.@base.formatter
{
	public class Registrator : RegistratorBase
	{
		[LineNumberTable(new byte[] {
			159, 159, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public Registrator(IActivatorBase activatorBase)
			: base(activatorBase)
		{
		}

		[LineNumberTable(new byte[] {
			159, 165, 117
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void initialize()
		{
			// The class object is obtained from the .NET type handle through the IKVM runtime
			// helper.
			addObjectType("FORMATTER_FACTORY", ikvm.runtime.Util.getClassFromTypeHandle(typeof(FormatterFactory).TypeHandle));
		}
	}
}
