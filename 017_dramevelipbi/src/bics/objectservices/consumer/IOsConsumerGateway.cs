/*
 * Gives session-bound access to an object services node tree. It offers the root node, a system
 * node per alias, lookups by node key or by leaf node types, and a text and MIME type for each
 * node type.
 */
using java;

namespace dramevel.ip.bi.bics.objectservices.consumer
{
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;

	using OsNodeType = dramevel.ip.bi.bics.objectservices.generic.OsNodeType;
	using OsNodeTypeLeaf = dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf;

	public interface IOsConsumerGateway : IService, ISessionBoundObject
	{
		/// <summary>
		/// Unlike the ServiceTypes created with a null first argument, this one is named
		/// BICS_CONSUMER_OBJECT_SERVICES. It is bound to the gateway, its description interface and
		/// OsConsumerGatewayDescription.
		/// </summary>
		static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_CONSUMER_OBJECT_SERVICES", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IOsConsumerGateway).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IOsConsumerGatewayDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.objectservices.consumer.impl.OsConsumerGatewayDescription).TypeHandle));

		IOsConsumerNode getRootNode();

		IOsConsumerNodeSystem getSystemNode(string systemAlias);

		/// <summary>
		/// Takes an array of leaf node types and returns an array of system nodes.
		/// </summary>
		IOsConsumerNodeSystem[] lookupSystemsForTypes(OsNodeTypeLeaf[] types);

		// throws IOException
		IOsConsumerNode[] lookupNodes(string nodeKey);

		// throws IOException
		IOsConsumerNode lookupNode(string nodeKey);

		/// <summary>
		/// getMimeForType below takes the same OsNodeType argument.
		/// </summary>
		string getTextForType(OsNodeType nodeType);

		string getMimeForType(OsNodeType nodeType);

		string getMasterSystemAlias();
	}
}
