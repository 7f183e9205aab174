/*
 * Describes the object-services provider gateway as a system service. It adds nothing to the base
 * description except the service type, which the constructor fixes to the gateway interface's
 * SERVICE_TYPE constant. Through its base class it answers the system service, service and
 * session-bound interfaces it lists.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using __String = System.String;
using __StringComparison = System.StringComparison;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.objectservices.provider.impl
{

	using IOsProviderGateway = dramevel.ip.bi.bics.objectservices.provider.IOsProviderGateway;
	using IOsProviderGatewayDescription = dramevel.ip.bi.bics.objectservices.provider.IOsProviderGatewayDescription;

	[Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderGatewayDescription" }), Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/" + "bi/bics/objectservices/provider/IOsProviderGateway;>;Lcom/sap/ip/bi/bics/objectserv" + "ices/provider/IOsProviderGatewayDescription;")]
	public class OsProviderGatewayDescription : dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription, IOsProviderGatewayDescription, dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{

		// This constructor takes no arguments, so every instance carries the same gateway service
		// type.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 160, 107})]
		public OsProviderGatewayDescription() : base(IOsProviderGateway.SERVICE_TYPE)
		{

		}
	}

}
