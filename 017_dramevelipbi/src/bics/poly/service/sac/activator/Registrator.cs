/*
 * Registers SacService under the object type key "SAC_SERVICE" when initialize runs; the activator
 * passed in goes to the base unchanged.
 */
namespace dramevel.ip.bi.bics.poly.service.sac.activator
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using global::dramevel.ip.bi.@base.bundle;
	using global::dramevel.ip.bi.@base.bundle.impl;
	using global::dramevel.ip.bi.bics.poly.boc.sac.impl.service;

	public class Registrator : RegistratorBase
	{
		[LineNumberTable(new byte[] { 159, 160, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		public Registrator(IActivatorBase activatorBase)
			: base(activatorBase)
		{
		}

		[LineNumberTable(new byte[] { 159, 165, 117 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override void initialize()
		{
			// Pairs the key with the class object obtained from SacService's .NET type handle.
			this.addObjectType("SAC_SERVICE", ikvm.runtime.Util.@getClassFromTypeHandle(typeof(SacService).TypeHandle));
		}
	}
}
