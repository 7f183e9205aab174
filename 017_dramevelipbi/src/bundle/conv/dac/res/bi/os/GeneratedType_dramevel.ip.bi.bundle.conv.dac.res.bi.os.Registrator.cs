/*
 * Registers the object-services implementations of this bundle with the base registrator when
 * initialize runs.
 */
namespace dramevel.ip.bi.bundle.conv.dac.res.bi.os
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;

	
	public class Registrator : dramevel.ip.bi.@base.bundle.impl.RegistratorBase
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 161, 103 })]
		public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase) : 
				base(activatorBase)
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 166, 122, 122, 117 })]
		public override void initialize() 
		{
			// Two services are registered under a service type plus a key, and the master gateway
			// under its type alone.
			this.addService("RFC_FUNCTION_MODULE", 
				"RSOBJS_GET_PORTAL_VIEWS_RFC", 
				global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.objectservices.resource.impl.bi.rfclistener.RfcListenerRSOBJS_GET_PORTAL_VIEWS_RFC).TypeHandle));
			this.addService("BICS_PROVIDER_OBJECT_SERVICES", 
				"BW", 
				global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.objectservices.resource.impl.bi.BWOsProvider).TypeHandle));
			this.addService("BICS_MASTER_OBJECT_SERVICES", global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.objectservices.resource.impl.bi.BWOsMasterGateway).TypeHandle));
		}
	}
}
