/*
 * RFC-based service that acts as the object-services provider gateway and creates provider nodes.
 * Each node is built from the service's application and the RFC proxy current at the moment of the
 * call: one system node, or a virtual node with a caller-given type, name and description. The
 * service reports itself as not shareable.
 */
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi
{
	[Implements(new System.String[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderGateway" })]
	[Signature("Lcom/sap/ip/bi/base/application/service/RfcService<Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderGateway;>;Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderGateway;")
	]
	public class BWOsProvider : RfcService, IOsProviderGateway, dramevel.ip.bi.@base.application.service.ISystemService, IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{

		[LineNumberTable(15)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BWOsProvider()
		{
		}

		// Tells the service base that this provider is not shareable.
		public override bool isShareable()
		{
			return false;
		}

		[LineNumberTable(new byte[] { 159, 166, 103, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IOsProviderNodeSystem createProviderSystemNode()
		{
			// The proxy is fetched on each call, so every new node gets whatever proxy the service
			// holds at that moment.
			IRfcProxy rfcProxy = getRfcProxy();
			BWOsProviderSystem bWOsProviderSystem = new BWOsProviderSystem(getApplication(), rfcProxy);
			return bWOsProviderSystem;
		}

		[LineNumberTable(new byte[] { 159, 174, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IOsProviderNode createProviderVirtualNode(OsNodeType nodeType, System.String name, System.String description)
		{
			IRfcProxy rfcProxy = getRfcProxy();
			// Type, name and description go to the node unchanged; nothing here validates them.
			return new BWOsProviderVirtualNode(getApplication(), rfcProxy, nodeType, name, description);
		}

		[HideFromJava]
		dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			// The IService view of getApplication forwards to __n1756ead56718482edca34106.
			return __n1756ead56718482edca34106();
		}
	}
}
